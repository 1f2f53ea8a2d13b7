/*
 * Holds the help window's widgets, found under a fixed scene path by Initialize, which must run
 * before any field is used. SetVisible shows or hides the whole window root.
 */
using UnityEngine;

public class PVEHelp
{
    public GameObject _uiRoot;
    
    public UIPanel PVEHelpUIPanel;
    
    public UIButton CloseBtnUIButton;
    
    public UILabel InfoUILabel;
    
    public UISprite TitleUISprite;
    
    public UILabel TitleLBUILabel;
    
    public UISprite PVEHelpBGUISprite;

    public static string UIName = "PVEHelp";

    public void Initialize()
    {
        // GameObject.Find only finds an active object, so the window must exist and be active when
        // Initialize runs.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/PVEHelp");
        PVEHelpUIPanel = _uiRoot.GetComponent<UIPanel>();

        CloseBtnUIButton = _uiRoot.transform.FindChild("CloseBtn").gameObject.GetComponent<UIButton>();
        PVEHelpBGUISprite = _uiRoot.transform.FindChild("PVEHelpBG").gameObject.GetComponent<UISprite>();

        InfoUILabel = _uiRoot.transform.FindChild("Info").gameObject.GetComponent<UILabel>();
        TitleUISprite = _uiRoot.transform.FindChild("Title").gameObject.GetComponent<UISprite>();
        TitleLBUILabel = _uiRoot.transform.FindChild("Title/TitleLB").gameObject.GetComponent<UILabel>();
    }

    public void Uninitialize()
    {
       
    }

    public void SetVisible(bool isVisible)
    {
        // Acts on the root, so every child widget follows it.
        _uiRoot.SetActive(isVisible);
    }

}
