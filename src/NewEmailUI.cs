/*
 * Holds references to the widgets of an email screen and looks them up by hierarchy path in
 * Initialize. Initialize first finds the screen's root object in the scene. It then resolves each
 * widget relative to that root, or relative to the send and buy page objects it finds along the
 * way. Other code reads the public fields afterwards, so Initialize must run before any of them is
 * used. The fields cover the gift-sending panel, the mailbox tabs and lists, the mail reader, the
 * reward and system-mail pages, and the send and buy pages.
 */
using UnityEngine;

/// <summary>
/// A plain class, not a MonoBehaviour, so Unity never calls Initialize on it; whoever creates it
/// with new must call Initialize itself.
/// </summary>
public class NewEmailUI  {
	
	/// <summary>
	/// Every lookup in Initialize starts from this root, either directly or through an object found
	/// from it.
	/// </summary>
	public GameObject _uiRoot;
	/// <summary>
	/// The two top-level children of the root: the gift-sending panel and the combined mailbox
	/// panel that most of the fields below live under.
	/// </summary>
	public GameObject SendMail;
	public GameObject TaskAndMail;
    public UIScrollView ChooseGiftUIScrollView;
    public UIGrid ChooseGiftUIGrid;
    public UIButton SendMailEnter;
    public UIButton SendMailCancel;
    /// <summary>
    /// SendMailContent is the input itself, and SendMailContentLabel is the Label child inside that
    /// input.
    /// </summary>
    public UIInput SendMailContent;
    public UILabel SendMailContentLabel;
    public UILabel SurplusFlowerLabel ;

    public UIButton ReceiveCloseButton;
    public UIButton RClearMailButton;
    public UISprite RClearMailButtonBG;
    public UIButton DelMailButton;
    public UISprite DelMailButtonBG;
    public UIGrid EmailItemsGrid;

    /// <summary>
    /// ReadFlowerMailUI and ReadFlowerMailPanel refer to the same node, once as a GameObject and
    /// once through its UIPanel.
    /// </summary>
    public GameObject ReadFlowerMailUI ;
    public UIPanel ReadFlowerMailPanel;
    public UILabel MailNameLabel;
    public UIPanel MsgRecordPanel;
    public UIButton SendMsgCloseUIButton;
    public UIButton SendMsgEnterUIButton;
    public UIInput ReceiveUIInput;

    public UIToggle MailDetailsUIToggle;
    public UIToggle MsgRecordOpenUIToggle;
    public UILabel MailDetailsDataUILabel;
    public UILabel MailDetailsSenderNameUILabel;
    public UILabel MailDetailsReplyMsgUILabel;
    public UITable MailRecordUIGrid;
    public UIScrollView MsgRecordOpenUIScrollView;
    public GameObject FlowerIcon;
    public UILabel FlowerIconLabel;
    /// <summary>
    /// This label lives in the mail reader and is separate from OwnFlowerNumberLabel, which sits on
    /// the send page under its own FlowerNum child.
    /// </summary>
    public UILabel FlowerNum;
    public UILabel FlowerLastMsgDate;
    public UIButton MailDetailsUIButton;
    public UIButton MsgRecordOpenUIButton;
    /// <summary>
    /// Taken from the same tab objects as MailDetailsUIButton and MsgRecordOpenUIButton, so each of
    /// those tabs has a button, a toggle and a collider that all point at one GameObject.
    /// </summary>
    public BoxCollider MailDetailsUIBoxCollider;
    public BoxCollider MsgRecordOpenUIBoxCollider;
    public GameObject MsgRecordOpenGameobject;
    public UILabel PayNoUILabel1;
    public UILabel PayNoUILabel2;
    public UILabel PayNoUILabel3;
    public UIScrollView EmailItemsUIScrollView;
    public UIPanel EmailitemsPalel;

    public UIButton SystemMailUIButton;
    public UIButton GetHPUIButton;
    public UIButton FriendRequestUIButton;
    public UIButton MailUIButton;
    public UIToggle SystemMailUIToggle;
    public UIToggle GetHPUIToggle;
    public UIToggle FriendRequestUIToggle;
    public UIToggle MailUIToggle;

    public GameObject SystemMailNotice;
    public GameObject GetHPNotice;
    public GameObject FriendRequestNotice;
    public GameObject MailNotice;
    public UILabel SystemMailNoticeAmount;
    public UILabel GetHPNoticeAmount;
    public UILabel FriendRequestNoticeAmount;
    public UILabel MailNoticeAmount;

    public UIGrid SystemMailUIGrid;
    public UIGrid GetHPUIGrid;
    public UIGrid FriendRequestUIGrid;
    public UIScrollView SystemMailPageUIScrollView;
    public UIScrollView GetHPPageUIScrollView;
    public UIScrollView FriendRequestPageUIScrollView;

    public GameObject GetRewardsPageUI;
    public UILabel TaskDescUILabel;
    public UIButton EnterCloseUIButton;
    public UIScrollView AwardViewUIScrollView;
    public UIGrid GridUIGrid;
    public GameObject SystemMailDetails;
    public UILabel SNameLabel;
    public UILabel SDescLabel;
    public UILabel STimeLabel;
    public UIButton SCloseButton;
    public UIButton SGetAwardButton;

    public GameObject NewSendMailPageObj;
    public GameObject SendPageObj;
    public GameObject BuyPageObj;
    public UIButton OpenBuyPageButton;
    public UILabel  OwnFlowerNumberLabel;
    public UIInput MailContentInput;
    public UIButton MessageSendButton;
    public UIButton MessageCancelCutton;
    /// <summary>
    /// One NumInputItem sits on the send page and another on the buy page, and each is found under
    /// its own page object.
    /// </summary>
    public NumInputItem SendFlowerNumber;
    public UIButton BuyFlowerButton;
    public UIButton BuyFlowerCancelButton;
    public NumInputItem BuyFlowerNumber;
    public UILabel NeedDiamondLabel;

    /// <summary>
    /// Resolves the widgets by name path. It must run after the scene hierarchy exists and while
    /// the root is active, because GameObject.Find returns only active objects. If a path is
    /// missing, FindChild returns null and the next .gameObject or GetComponent throws
    /// NullReferenceException. That stops the method and leaves every later field unset. A missing
    /// component behaves differently: GetComponent returns null and the field is simply null, with
    /// no error.
    /// </summary>
    public void Initialize()
    {
        // An absolute path from the scene top. If any level in it is renamed or inactive, the
        // result is null and the very next line throws.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/NewEmailUI");
        SendMail = _uiRoot.transform.FindChild("SendMail").gameObject;
        TaskAndMail =_uiRoot.transform.FindChild("TaskAndMail"). gameObject;

        // Paths are relative to _uiRoot and can span several levels. For example,
        // SendMail/GiftGiving/ChooseGift/ScrollView walks four children down from the root.
        ChooseGiftUIScrollView = _uiRoot.transform.FindChild("SendMail/GiftGiving/ChooseGift/ScrollView").gameObject.GetComponent<UIScrollView>();
        ChooseGiftUIGrid = _uiRoot.transform.FindChild("SendMail/GiftGiving/ChooseGift/ScrollView/Grid").gameObject.GetComponent<UIGrid>();
        SendMailEnter = _uiRoot.transform.FindChild("SendMail/GiftGiving/SendMsgEnter").gameObject.GetComponent<UIButton>();
        SendMailCancel = _uiRoot.transform.FindChild("SendMail/GiftGiving/SendMsgCancel").gameObject.GetComponent<UIButton>();
        SendMailContent = _uiRoot.transform.FindChild("SendMail/GiftGiving/Input").gameObject.GetComponent<UIInput>();
        SendMailContentLabel = _uiRoot.transform.FindChild("SendMail/GiftGiving/Input/Label").gameObject.GetComponent<UILabel>();
        SurplusFlowerLabel = _uiRoot.transform.FindChild("SendMail/GiftGiving/SurplusFlowerLabel").gameObject.GetComponent<UILabel>();

        // These calls use GetComponent directly on the Transform instead of going through
        // .gameObject first; both reach the same component.
        ReceiveCloseButton = _uiRoot.transform.FindChild("TaskAndMail/MyEmail/CloseButton").GetComponent<UIButton>();
        RClearMailButton = _uiRoot.transform.FindChild("TaskAndMail/MyEmail/ClearEmail").GetComponent<UIButton>();
        RClearMailButtonBG = _uiRoot.transform.FindChild("TaskAndMail/MyEmail/ClearEmail/Background").GetComponent<UISprite>();
        DelMailButton = _uiRoot.transform.FindChild("TaskAndMail/MyEmail/DelEmail").GetComponent<UIButton>();
        DelMailButtonBG = _uiRoot.transform.FindChild("TaskAndMail/MyEmail/DelEmail/Background").GetComponent<UISprite>();

        ReadFlowerMailUI = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail").gameObject;
        ReadFlowerMailPanel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail").gameObject.GetComponent<UIPanel>();
        MailNameLabel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/MailNameLabel").gameObject.GetComponent<UILabel>();
        // Two different nodes are named MsgRecordOpen. The one under ToggleItems supplies this
        // panel, the scroll view and the record container. The one under Toggle, read just below,
        // is the tab that supplies the button, toggle and collider.
        MsgRecordPanel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MsgRecordOpen").gameObject.GetComponent<UIPanel>();
        SendMsgCloseUIButton = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/SendMsgClose").gameObject.GetComponent<UIButton>();
        SendMsgEnterUIButton = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/SendMsgEnter").gameObject.GetComponent<UIButton>();
        ReceiveUIInput = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Input").gameObject.GetComponent<UIInput>();

        // The MailDetails and MsgRecordOpen nodes under Toggle are each queried three times, for
        // UIButton, BoxCollider and UIToggle. Changing one path without the others would split a
        // tab's references across different objects.
        MailDetailsUIButton = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Toggle/MailDetails").gameObject.GetComponent<UIButton>();
        MsgRecordOpenUIButton = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Toggle/MsgRecordOpen").gameObject.GetComponent<UIButton>();
        MailDetailsUIBoxCollider = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Toggle/MailDetails").gameObject.GetComponent<BoxCollider>();
        MsgRecordOpenUIBoxCollider = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Toggle/MsgRecordOpen").gameObject.GetComponent<BoxCollider>();
        MailDetailsUIToggle = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Toggle/MailDetails").gameObject.GetComponent<UIToggle>();
        MsgRecordOpenUIToggle = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Toggle/MsgRecordOpen").gameObject.GetComponent<UIToggle>();
        MailDetailsDataUILabel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MailDetails/Data").gameObject.GetComponent<UILabel>();

        FlowerIcon = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/FlowerIcon").gameObject;
        FlowerIconLabel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/FlowerIcon/Label").gameObject.GetComponent<UILabel>();
        FlowerNum = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/FlowerIcon/Num").gameObject.GetComponent<UILabel>();
        FlowerLastMsgDate = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/FlowerIcon/Date").gameObject.GetComponent<UILabel>();
        MailDetailsSenderNameUILabel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MailDetails/Message/SenderName").gameObject.GetComponent<UILabel>();
        MailDetailsReplyMsgUILabel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MailDetails/Message/ReplyMsg").gameObject.GetComponent<UILabel>();
        // The content container under Stretch/Girl is read as a UITable here, whereas the matching
        // container in the mailbox list is read as a UIGrid.
        MailRecordUIGrid = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MsgRecordOpen/Stretch/Girl").gameObject.GetComponent<UITable>();
        MsgRecordOpenUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MsgRecordOpen").gameObject.GetComponent<UIScrollView>();
        MsgRecordOpenGameobject = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MsgRecordOpen").gameObject;
        

        // The mailbox list node supplies both its UIScrollView and its UIPanel, and its
        // Stretch/Girl child supplies the grid.
        EmailItemsGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/EmailItems/Stretch/Girl").GetComponent<UIGrid>();
        EmailItemsUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/EmailItems").gameObject.GetComponent<UIScrollView>();
        EmailitemsPalel = _uiRoot.transform.FindChild("TaskAndMail/Items/EmailItems").gameObject.GetComponent<UIPanel>();

        // Each of the four tab objects under TaskAndMail/Toggle supplies a UIButton and a UIToggle
        // from the same node. Their Notice children and Amount labels follow in the same order.
        SystemMailUIButton = _uiRoot.transform.FindChild("TaskAndMail/Toggle/SystemMail").gameObject.GetComponent<UIButton>();
        GetHPUIButton = _uiRoot.transform.FindChild("TaskAndMail/Toggle/GetHP").gameObject.GetComponent<UIButton>();
        FriendRequestUIButton = _uiRoot.transform.FindChild("TaskAndMail/Toggle/FriendRequest").gameObject.GetComponent<UIButton>();
        MailUIButton = _uiRoot.transform.FindChild("TaskAndMail/Toggle/Mail").gameObject.GetComponent<UIButton>();
        SystemMailUIToggle = _uiRoot.transform.FindChild("TaskAndMail/Toggle/SystemMail").gameObject.GetComponent<UIToggle>();
        GetHPUIToggle = _uiRoot.transform.FindChild("TaskAndMail/Toggle/GetHP").gameObject.GetComponent<UIToggle>();
        FriendRequestUIToggle = _uiRoot.transform.FindChild("TaskAndMail/Toggle/FriendRequest").gameObject.GetComponent<UIToggle>();
        MailUIToggle = _uiRoot.transform.FindChild("TaskAndMail/Toggle/Mail").gameObject.GetComponent<UIToggle>();

        // Each tab has one pair of fields: the Notice object is kept as a GameObject, and its
        // Amount child is kept as a separate label.
        SystemMailNotice = _uiRoot.transform.FindChild("TaskAndMail/Toggle/SystemMail/Notice").gameObject;
        GetHPNotice = _uiRoot.transform.FindChild("TaskAndMail/Toggle/GetHP/Notice").gameObject;
        FriendRequestNotice = _uiRoot.transform.FindChild("TaskAndMail/Toggle/FriendRequest/Notice").gameObject;
        MailNotice = _uiRoot.transform.FindChild("TaskAndMail/Toggle/Mail/Notice").gameObject;
        SystemMailNoticeAmount = _uiRoot.transform.FindChild("TaskAndMail/Toggle/SystemMail/Notice/Amount").gameObject.GetComponent<UILabel>();
        GetHPNoticeAmount = _uiRoot.transform.FindChild("TaskAndMail/Toggle/GetHP/Notice/Amount").gameObject.GetComponent<UILabel>();
        FriendRequestNoticeAmount = _uiRoot.transform.FindChild("TaskAndMail/Toggle/FriendRequest/Notice/Amount").gameObject.GetComponent<UILabel>();
        MailNoticeAmount = _uiRoot.transform.FindChild("TaskAndMail/Toggle/Mail/Notice/Amount").gameObject.GetComponent<UILabel>();

        // Three tab pages each have a UIScrollView on the page node and a UIGrid on its child
        // named UIGrid. The fourth list, EmailItemsGrid, was resolved above under
        // Items/EmailItems.
        SystemMailUIGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/SystemMailPage/UIGrid").gameObject.GetComponent<UIGrid>();
        GetHPUIGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/GetHPPage/UIGrid").gameObject.GetComponent<UIGrid>();
        FriendRequestUIGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/FriendRequestPage/UIGrid").gameObject.GetComponent<UIGrid>();
        SystemMailPageUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/SystemMailPage").gameObject.GetComponent<UIScrollView>();
        GetHPPageUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/GetHPPage").gameObject.GetComponent<UIScrollView>();
        FriendRequestPageUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/FriendRequestPage").gameObject.GetComponent<UIScrollView>();

        // The reward page and the system-mail details node sit directly under TaskAndMail, next to
        // the Items pages rather than inside them.
        GetRewardsPageUI = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage").gameObject;
        TaskDescUILabel = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage/TaskDesc").gameObject.GetComponent<UILabel>();
        EnterCloseUIButton = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage/EnterButton").gameObject.GetComponent<UIButton>();
        AwardViewUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage/AwardView").gameObject.GetComponent<UIScrollView>();
        GridUIGrid = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage/AwardView/Grid").gameObject.GetComponent<UIGrid>();
        SystemMailDetails = _uiRoot.transform.FindChild("TaskAndMail/SystemMailDetails").gameObject;
        SNameLabel = _uiRoot.transform.FindChild("TaskAndMail/SystemMailDetails/NameLabel").gameObject.GetComponent<UILabel>();
        SDescLabel = _uiRoot.transform.FindChild("TaskAndMail/SystemMailDetails/DescLabel").gameObject.GetComponent<UILabel>();
        STimeLabel = _uiRoot.transform.FindChild("TaskAndMail/SystemMailDetails/TimeLabel").gameObject.GetComponent<UILabel>();
        SCloseButton = _uiRoot.transform.FindChild("TaskAndMail/SystemMailDetails/CloseButton").gameObject.GetComponent<UIButton>();
        SGetAwardButton = _uiRoot.transform.FindChild("TaskAndMail/SystemMailDetails/GetAwardButton").gameObject.GetComponent<UIButton>();

        // From here on, lookups chain off NewSendMailPageObj, SendPageObj and BuyPageObj, so these
        // three assignments must stay ahead of the lines that use them.
        NewSendMailPageObj = _uiRoot.transform.FindChild("NewSendMailPage").gameObject;
        SendPageObj = NewSendMailPageObj.transform.FindChild("SendPage").gameObject;
        BuyPageObj = NewSendMailPageObj.transform.FindChild("BuyPage").gameObject;
        OpenBuyPageButton = SendPageObj.transform.FindChild("BtnOpenBuyPage").gameObject.GetComponent<UIButton>();
        OwnFlowerNumberLabel = SendPageObj.transform.FindChild("FlowerNum").gameObject.GetComponent<UILabel>();
        MailContentInput = SendPageObj.transform.FindChild("Input").gameObject.GetComponent<UIInput>();
        MessageSendButton = SendPageObj.transform.FindChild("SendMsgEnter").gameObject.GetComponent<UIButton>();
        MessageCancelCutton = SendPageObj.transform.FindChild("SendMsgCancel").gameObject.GetComponent<UIButton>();
        // The send page and the buy page each have a child named NumInputItem. Searching from
        // different parents keeps the two apart, whereas a search from the root with the bare name
        // could not tell them apart.
        SendFlowerNumber = SendPageObj.transform.FindChild("NumInputItem").gameObject.GetComponent<NumInputItem>();
        BuyFlowerButton = BuyPageObj.transform.FindChild("BtnBuy").gameObject.GetComponent<UIButton>();
        BuyFlowerCancelButton = BuyPageObj.transform.FindChild("BtnCancel").gameObject.GetComponent<UIButton>();
        BuyFlowerNumber = BuyPageObj.transform.FindChild("NumInputItem").gameObject.GetComponent<NumInputItem>();
        NeedDiamondLabel = BuyPageObj.transform.FindChild("DiamondNum").gameObject.GetComponent<UILabel>();
    }

   
}
