/*
 * Holds the scene objects and the 512x512 RenderTexture (16-bit depth, 2 antialiasing samples)
 * that FashionModelControl reads through CharacterTexture and ModelGameObject after calling
 * Initialize and SetCameraName. GameObject.Find returns only active objects, so these lookups need
 * the scene hierarchy active.
 */
using System;
using UnityEngine;
public class FashionModelUIControl
{
		
	public GameObject UiRoot;
		
	public Camera Camera;
		
	public UITexture UiTexture;
		
	public GameObject ModelGameObject;

	public RenderTexture CharacterTexture;
		
	public string CameraName;
	
	public static string UIName
	{
        get {return typeof(FashionModelUIControl).Name;}	
	}
				
	public void Initialize()
	{
		UiRoot = GameObject.Find("FashionModelUIControl");	
		CharacterTexture = new RenderTexture(512,512,16);
		CharacterTexture.anisoLevel = 0;
		CharacterTexture.antiAliasing = 2;
		CharacterTexture.isPowerOfTwo = true;
	}
		
	public UITexture GetHallUITexture()
	{
		UiTexture = Singleton<UISystem>.Instance.HallUI._ui._uiRoot.transform.FindChild("Showcase/BackGround/Texture").GetComponent<UITexture>();
		return UiTexture;
	}
	
	public void SetCameraName(string camera)
	{	
		// Resolves only after a camera with this name has been parented under
		// FashionModelUIControl.
		ModelGameObject = GameObject.Find("FashionModelUIControl/"+camera+"/ModelGameObject");
	}
	
	public void Uninitialize()
	{	
			if (CharacterTexture!=null)
			{
				UnityEngine.Object.Destroy(CharacterTexture);
			}
	}
}
