/*
 * Caches the notice window's widgets from the scene by fixed child paths: a title label, a scroll
 * area with a content label and an item grid, a close button and a background box. Initialize must
 * run before the controller touches any field, and the root must exist and be active for
 * GameObject.Find to return it.
 */
using UnityEngine;

public class NoticeUI
{
    public GameObject _uiRoot;

    public UIPanel NoticeUIUIPanel;

    public UISprite BackGroundUISprite;

    public UISprite BackGroundBoxUISprite;

    public GameObject BackGroundBox;

    public UIDragScrollView BackGroundBoxUIDragScrollView;

    public UILabel TittleLabelUILabel;

    public UILabel ContentLabelUILabel;

    public UIPanel NoticeViewUIPanel;

    public UIScrollView NoticeViewUIScrollView;

    public UIGrid GridUIGrid;

    public UISprite TittleUISprite;

    public UIButton CloseButton;

    public static string UIName = "NoticeUI";

    public void Initialize()
    {
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/NoticeUI");
        NoticeUIUIPanel = _uiRoot.GetComponent<UIPanel>();

        // BackGroundBox is looked up once per component; its GameObject is what the controller
        // binds the close click to.
        BackGroundUISprite = _uiRoot.transform.FindChild("BackGround").gameObject.GetComponent<UISprite>();
        BackGroundBoxUISprite = _uiRoot.transform.FindChild("BackGroundBox").gameObject.GetComponent<UISprite>();
        BackGroundBox = _uiRoot.transform.FindChild("BackGroundBox").gameObject;

        BackGroundBoxUIDragScrollView = _uiRoot.transform.FindChild("BackGroundBox").gameObject.GetComponent<UIDragScrollView>();

        TittleLabelUILabel = _uiRoot.transform.FindChild("TittleLabel").gameObject.GetComponent<UILabel>();
        // ContentText and Grid are children of NoticeView, the object holding the scroll view.
        ContentLabelUILabel = _uiRoot.transform.FindChild("NoticeView/ContentText").gameObject.GetComponent<UILabel>();
		NoticeViewUIPanel = _uiRoot.transform.FindChild("NoticeView").gameObject.GetComponent<UIPanel>();
        NoticeViewUIScrollView = _uiRoot.transform.FindChild("NoticeView").gameObject.GetComponent<UIScrollView>();
        GridUIGrid = _uiRoot.transform.FindChild("NoticeView/Grid").gameObject.GetComponent<UIGrid>();
        TittleUISprite = _uiRoot.transform.FindChild("Tittle").gameObject.GetComponent<UISprite>();

        CloseButton = _uiRoot.transform.FindChild("CloseButton").gameObject.GetComponent<UIButton>();
    }
}
