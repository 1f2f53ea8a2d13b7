/*
 * Shows an enlarged head image in a popup. HeadPortraitsUI finds a fixed scene path and caches its
 * three child widgets. HeadPortraitsUIControl builds that view once and wires a click on the BG
 * sprite to close the popup by its UIName. SetHeadTex puts a caller's texture on the HeadTex
 * widget. Initialize must run before SetHeadTex or AddEventListener, because both read _ui.
 */
using UnityEngine;
using telnorix.proto.msg;
using Assets.Script.Common;

public class HeadPortraitsUI
{
    public GameObject _uiRoot;
    public UISprite HeadBGUISprite;
    public UITexture HeadTexUITexture;
    public UISprite BGUISprite;
    public static string UIName = "HeadPortraitsUI";

    public void Initialize()
    {
        // GameObject.Find only returns active objects, so the panel must be active when this runs;
        // otherwise _uiRoot is null and the following lines throw.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/HeadPortraitsUI");
        HeadBGUISprite = _uiRoot.transform.FindChild("HeadBG").gameObject.GetComponent<UISprite>();
        HeadTexUITexture = _uiRoot.transform.FindChild("HeadTex").gameObject.GetComponent<UITexture>();
        BGUISprite = _uiRoot.transform.FindChild("BG").gameObject.GetComponent<UISprite>();
    }

    public void Uninitialize()
    {
    }

    public void SetVisible(bool isVisible)
    {
        _uiRoot.SetActive(isVisible);
    }
}

public class HeadPortraitsUIControl : UIBase
{
    public HeadPortraitsUI _ui = null;

    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new HeadPortraitsUI();
        }
        _ui.Initialize();
        AddEventListener();
        base.Initialize();
    }

    public override void Uninitialize()
    {
        base.Uninitialize();
    }

    public void SetHeadTex(Texture tex)
    {
        _ui.HeadTexUITexture.mainTexture = tex;
    }

    public void AddEventListener()
    {
        UIEventListener.Get(_ui.BGUISprite.gameObject).onClick = CloseUI;
    }
    public void CloseUI(GameObject go)
    {
       Singleton<UISystem>.Instance.CloseGameUI(HeadPortraitsUI.UIName);
    }
}
