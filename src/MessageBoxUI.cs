/*
 * Caches references to the message box widgets: the panel, the confirm and close buttons with
 * their labels and sprites, the title, info text, item row and backgrounds. Each is looked up by a
 * fixed path under a root found in the scene. Initialize must run before any field or SetVisible
 * is used. If the root is missing, Initialize returns early and every field stays null; if a child
 * path is missing, reading .gameObject on the null lookup throws.
 */
using UnityEngine;


public class MessageBoxUI
{
    public UIPanel MessageBoxUIUIPanel;

    public GameObject _uiRoot;

    public UIButton ConfirmBtnUIButton;

    public UIButtonScale ConfirmBtnUIButtonScale;

    public UISprite ConfirmBtnBGUISprite;

    public UILabel ConfirmBtnInfoUILabel;

    public UILabel ConfirmUILabel;

    public UILabel ConfirmBtnLBUILabel;

    public UISprite IconUISprite;

    public UIButton CloseBtnUIButton;

    public UISprite CloseBtnBGUISprite;

    public UILabel ItemInfoUILabel;

    public UISprite ItemIconUISprite;

    public UILabel TitlelbUILabel;

    public UISprite TitleBGUISprite;

    public UILabel InfoUILabel;

    public UISprite BG1UISprite;

    public UISprite BG3UISprite;

    public UISprite BG2UISprite;

    public GameObject ConfirmObj;

    public GameObject ItemObj;

    /// <summary>
    /// Matches the root object's name in the lookup path below.
    /// </summary>
    public static string UIName = "MessageBoxUI";

    public void Initialize()
    {
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/MessageBoxUI");
        if (_uiRoot == null)
        {
            return;
        }
        MessageBoxUIUIPanel = _uiRoot.GetComponent<UIPanel>();
        ConfirmBtnUIButton = _uiRoot.transform.FindChild("ConfirmBtn").gameObject.GetComponent<UIButton>();
        ConfirmBtnBGUISprite = _uiRoot.transform.FindChild("ConfirmBtn/ConfirmBtnBG").gameObject.GetComponent<UISprite>();
        ConfirmBtnInfoUILabel = _uiRoot.transform.FindChild("ConfirmBtn/ConfirmBtnInfo").gameObject.GetComponent<UILabel>();
        // The confirm label, button label and icon all sit under ConfirmBtn/Confirm, the same
        // object cached as ConfirmObj.
        ConfirmUILabel = _uiRoot.transform.FindChild("ConfirmBtn/Confirm/Confirm").gameObject.GetComponent<UILabel>();
        ConfirmBtnLBUILabel = _uiRoot.transform.FindChild("ConfirmBtn/Confirm/ConfirmBtnLB").gameObject.GetComponent<UILabel>();
        IconUISprite = _uiRoot.transform.FindChild("ConfirmBtn/Confirm/Icon").gameObject.GetComponent<UISprite>();
        CloseBtnUIButton = _uiRoot.transform.FindChild("CloseBtn").gameObject.GetComponent<UIButton>();
        CloseBtnBGUISprite = _uiRoot.transform.FindChild("CloseBtn/CloseBtnBG").gameObject.GetComponent<UISprite>();
        ItemInfoUILabel = _uiRoot.transform.FindChild("ItemObj/ItemInfo").gameObject.GetComponent<UILabel>();
        ItemIconUISprite = _uiRoot.transform.FindChild("ItemObj/ItemIcon").gameObject.GetComponent<UISprite>();
        TitlelbUILabel = _uiRoot.transform.FindChild("Title/Titlelb").gameObject.GetComponent<UILabel>();
        TitleBGUISprite = _uiRoot.transform.FindChild("Title/TitleBG").gameObject.GetComponent<UISprite>();
        InfoUILabel = _uiRoot.transform.FindChild("Info").gameObject.GetComponent<UILabel>();
        BG1UISprite = _uiRoot.transform.FindChild("BG/BG1").gameObject.GetComponent<UISprite>();
        BG3UISprite = _uiRoot.transform.FindChild("BG/BG3").gameObject.GetComponent<UISprite>();
        BG2UISprite = _uiRoot.transform.FindChild("BG/BG2").gameObject.GetComponent<UISprite>();
        // These two are cached as GameObjects rather than components.
        ConfirmObj = _uiRoot.transform.FindChild("ConfirmBtn/Confirm").gameObject;
        ItemObj = _uiRoot.transform.FindChild("ItemObj").gameObject;
    }

    public void Uninitialize()
    {

    }

    public void SetVisible(bool isVisible)
    {
        // Toggles the whole root; this throws if Initialize did not find it.
        _uiRoot.SetActive(isVisible);
    }
}
