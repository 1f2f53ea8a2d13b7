/*
 * Holds references to the logo screen's widgets, found under one fixed scene path. The tip label
 * stays hidden until LogoUIControl finishes its progress bar.
 */
using Assets.Script.Common;
using UnityEngine;

public class LogoUI
{
    public GameObject _uiRoot;

    public UISlider LoadProgress;

    public UILabel Tips;

    public GameObject Star;

    public GameObject Texture_enter;

    public static string UIName
    {
        get
        {
            // The name comes from the type itself through typeof.
            return typeof(LogoUI).Name;
        }
    }

    public void Initialize()
    {
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/LogoUI");
        LoadProgress = _uiRoot.transform.FindChild("LoadProgress").GetComponent<UISlider>();
        Tips = _uiRoot.transform.FindChild("Label").GetComponent<UILabel>();
        Texture_enter = _uiRoot.transform.FindChild("EnterBox").gameObject;
        Tips.gameObject.SetActive(false);
    }



    public void Uninitialize()
    {

    }


}
