/*
 * Shows a 3D character in the UI by rendering it off-screen. Initialize creates the
 * FashionModelUIControl helper that owns the RenderTexture. LoadCamera then instantiates a camera
 * prefab under the scene's FashionModelUIControl object, registers it by name, finds its
 * ModelGameObject child and calls LoadModel. LoadModel instantiates the model prefab for the
 * gender under that child and sends the camera's output into the RenderTexture shown on the given
 * UITexture. Initialize must run before LoadCamera, since every later step reads ModelUI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class FashionModelControl
{		
	public FashionModelUIControl ModelUI;
	
	GameObject _ModelCamera;
	
	public GameObject  Character;
	
	UITexture  _uiTexture;
	
	public Dictionary<string, GameObject> CameraprefabDic = new Dictionary<string, GameObject>();
	
	/// <summary>
	/// 性别 0：女，1:男 
	/// </summary>
	public int _Gender;
	
	public void Initialize()
	{
			ModelUI = new FashionModelUIControl();
			ModelUI.Initialize();	
	}
	
	public void LoadCamera(Vector3 pVector3,UITexture texture,string CameraName,int gender)
	{
			_uiTexture = texture;
			_Gender = gender;
			ModelUI.UiRoot = GameObject.Find("FashionModelUIControl");	
			GameObject standard = ResourceLoadManager.Instance.GetResources("Prefabs_Model/ModelCamera",true)as GameObject;	
			_ModelCamera = UnityEngine.Object.Instantiate(standard) as GameObject;	
			// The name must be set before SetCameraName, which finds the ModelGameObject child by
			// a path containing this name.
			_ModelCamera.transform.name = CameraName;
			_ModelCamera.transform.parent = ModelUI.UiRoot.transform;
			_ModelCamera.transform.localPosition = pVector3;
			_ModelCamera.transform.localRotation = Quaternion.identity;	
			_ModelCamera.transform.localScale = Vector3.one;		
			// A repeated name replaces the dictionary entry; the earlier camera object is left in
			// the scene.
			if(!CameraprefabDic.ContainsKey(CameraName))
			{
				CameraprefabDic.Add(CameraName,_ModelCamera);
			}
			else
			{
				CameraprefabDic.Remove(CameraName);
				CameraprefabDic.Add(CameraName,_ModelCamera);
			}
			ModelUI.SetCameraName(CameraName);	
			LoadModel(); 	
	}	
	
	public GameObject GetModelCameraGo()
	{
		return _ModelCamera;
	}
	
	public void LoadModel()
	{	
		string _ModelName = string.Empty;
		if (_Gender==0)//女
		{			
			_ModelName = "Prefabs_Model/female_model";		
		}
		else if(_Gender==1)//男
		{			
			_ModelName = "Prefabs_Model/male_model";
		}
		// A gender other than 0 or 1 logs and returns, so no model is made and the texture is not
		// wired up.
		if(_ModelName==string.Empty)
		{
			CommonFunction.DebugLog("ModelName == null",LogType.Log);
			return;
		}
		GameObject standard = ResourceLoadManager.Instance.GetResources(_ModelName,true)as GameObject;	
		Character = UnityEngine.Object.Instantiate(standard) as GameObject;
		Character.transform.parent 			= ModelUI.ModelGameObject.transform;
		Character.transform.localPosition 	= Vector3.zero;
		Character.transform.localRotation 	= Quaternion.identity;
		Character.transform.localScale 		= Vector3.one;		
		renderTexture(_uiTexture);
	}
	
	public GameObject GetModel ()
	{
		if(Character!=null)
			return Character;
		else
			return null;
	}
	
	public void renderTexture(UITexture uiTexture)
	{
		// The camera draws into the shared RenderTexture and the UITexture displays that same
		// texture, which is how the model appears in the UI.
		_ModelCamera.camera.targetTexture = ModelUI.CharacterTexture;
		_ModelCamera.camera.clearFlags = CameraClearFlags.Skybox;
		uiTexture.mainTexture = ModelUI.CharacterTexture;
	}
	
	/// <summary>
	/// Gets the character texture.
	/// </summary>
	/// <returns>
	/// The character texture.
	/// </returns>
	public RenderTexture GetCharacterTexture()
	{
		return ModelUI.CharacterTexture;
	}
	
	public void Uninitialize()
	{
		ModelUI.Uninitialize();
		ModelUI = null;
	}
}
