/*
 * Holds references to the two-choice dialog's widgets, found once by Initialize under a fixed
 * scene path. The dialog has two body layouts that the controller toggles: the Info label, or the
 * NoInfoobj group with a style sprite and two labels. UIName is the key the controller uses to
 * close the dialog.
 */
using UnityEngine;

public class MessageTwochooseUI
{
    public GameObject _uiRoot;

    public UIButton ConfirmBtn;
    public UIButton CancelBtn;
    public UIButton CloseBtn;

    public UILabel InfoUILabel;
    public UILabel NoInfoUILabel1;
    public UILabel NoInfoUILabel2;

    public UILabel TitleUILabel;

    public GameObject NoInfoobj;

    public UILabel ComfirmUILabel;
    public UILabel CountDownUILabel;

    public UISprite style;

    public static string UIName = "MessageTwochooseUI";

    public void Initialize()
    {
        // GameObject.Find returns null when the object is missing or inactive, so every lookup
        // below needs this root present and active at the time.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/MessageTwochooseUI");

        ConfirmBtn = _uiRoot.transform.FindChild("Confirm").GetComponent<UIButton>();
        CancelBtn = _uiRoot.transform.FindChild("Cancel").GetComponent<UIButton>();
        CloseBtn = _uiRoot.transform.FindChild("CloseBtn").GetComponent<UIButton>();

        InfoUILabel = _uiRoot.transform.FindChild("Info").GetComponent<UILabel>();
        TitleUILabel = _uiRoot.transform.FindChild("Title/Label").GetComponent<UILabel>();
        // The caption and the countdown label both sit under the confirm button; the controller
        // shifts the caption sideways while the countdown shows.
        ComfirmUILabel = _uiRoot.transform.FindChild("Confirm/Label").GetComponent<UILabel>();
        CountDownUILabel = _uiRoot.transform.FindChild("Confirm/CountDownLabel").GetComponent<UILabel>();

        NoInfoobj = _uiRoot.transform.FindChild("NoInfoobj").gameObject;

        style = _uiRoot.transform.FindChild("NoInfoobj/style").GetComponent<UISprite>();
        NoInfoUILabel1 = _uiRoot.transform.FindChild("NoInfoobj/NoInfo1").GetComponent<UILabel>();
        NoInfoUILabel2 = _uiRoot.transform.FindChild("NoInfoobj/NoInfo2").GetComponent<UILabel>();

    }


    public void Uninitialize()
    {
      
    }
}
