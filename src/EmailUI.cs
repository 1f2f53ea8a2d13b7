/*
 * Caches references to the widgets of the mail, task, sign-in and event screens under one UI root.
 * Initialize finds the EmailUI root by its absolute scene path, then resolves each field by a
 * child path relative to it, so the fields hold nothing until it has run. Several nodes are
 * fetched more than once for different components; for example, each tab node is read for both its
 * UIButton and its UIToggle.
 */
using UnityEngine;

/// <summary>
/// A plain class rather than a MonoBehaviour, so Unity never calls into it. An instance is useful
/// only after Initialize.
/// </summary>
public class EmailUI
{
    /// <summary>
    /// The node every other lookup is relative to. It is assigned only in Initialize.
    /// </summary>
    public GameObject _uiRoot;
    /// <summary>
    /// SendMail and TaskAndMail are the two top-level branches: the gift-giving screen, and the
    /// tabbed screen that holds every other panel below.
    /// </summary>
    public GameObject SendMail;
    public GameObject TaskAndMail;

    /// <summary>
    /// The scroll view and its child Grid that list the gift choices.
    /// </summary>
    public UIScrollView ChooseGiftUIScrollView;
    public UIGrid ChooseGiftUIGrid;

    /// <summary>
    /// Send screen controls, all found under SendMail/GiftGiving.
    /// </summary>
    public UIButton SendMailEnter;
    public UIButton SendMailCancel;
    public UIInput SendMailContent;
    public UILabel SendMailContentLabel;
    public UILabel SurplusFlowerLabel;

    public UIButton ReceiveCloseButton;         //读邮件界面关闭按钮
    public UIButton RClearMailButton;            //读邮件界面一键删除按钮
    public UIGrid EmailItemsGrid;      //读邮件界面信箱列表     

    /// <summary>
    /// ReadFlowerMailUI and ReadFlowerMailPanel are the same node, one kept as a GameObject and one
    /// as its UIPanel.
    /// </summary>
    public GameObject ReadFlowerMailUI;
    public UIPanel ReadFlowerMailPanel;
    public UILabel MailNameLabel;

    /// <summary>
    /// The same ToggleItems/MsgRecordOpen node as MsgRecordOpenUIScrollView and
    /// MsgRecordOpenGameobject.
    /// </summary>
    public UIPanel MsgRecordPanel;
    public UIButton SendMsgCloseUIButton;
    public UIButton SendMsgEnterUIButton;
    public UIInput ReceiveUIInput;
    /// <summary>
    /// These two toggles share their nodes under ReadFlowerMail/Toggle with the matching buttons
    /// and box colliders.
    /// </summary>
    public UIToggle MailDetailsUIToggle;
    public UIToggle MsgRecordOpenUIToggle;
    public UILabel MailDetailsDataUILabel;

    public UILabel MailDetailsSenderNameUILabel;
    public UILabel MailDetailsReplyMsgUILabel;
    /// <summary>
    /// Holds a UITable, not a UIGrid.
    /// </summary>
    public UITable MailRecordUIGrid;
    public UIScrollView MsgRecordOpenUIScrollView;
    public GameObject FlowerIcon;
    public UILabel FlowerIconLabel;
    public UILabel FlowerNum;
    public UILabel FlowerLastMsgDate;
    public UIButton MailDetailsUIButton;
    public UIButton MsgRecordOpenUIButton;
    public BoxCollider MailDetailsUIBoxCollider;            //此bbox主要作用是增大点击的范围方便玩家操作
    public BoxCollider MsgRecordOpenUIBoxCollider;
    public GameObject MsgRecordOpenGameobject;
    public UILabel PayNoUILabel1;
    public UILabel PayNoUILabel2;
    public UILabel PayNoUILabel3;
    /// <summary>
    /// The EmailItems node, seen as both its scroll view and its panel. The grid of mail entries is
    /// a descendant of it.
    /// </summary>
    public UIScrollView EmailItemsUIScrollView;
    public UIPanel EmailitemsPalel;


    public UIButton LatestActivityUIButton;                 //最新活动按钮
    public UIButton MajorObjectivesUIButton;                //主要目标按钮
    public UIButton DailyTaskUIButton;               //每日任务按钮
    public UIButton signInUIButton;                 //签到按钮
    public UIButton MailUIButton;                           //邮件按钮  


    public UIToggle LatestActivityUIToggle;                 //最新活动按钮
    public UIToggle MajorObjectivesUIToggle;                //主要目标按钮
    public UIToggle DailyTaskUIToggle;               //每日任务按钮
    public UIToggle signInUIToggle;                 //签到按钮
    public UIToggle MailUIToggle;                           //邮件按钮  

    /// <summary>
    /// Each Notice object wraps an Amount label below. Four tabs have one; signIn has none here.
    /// </summary>
    public GameObject LatestActivityNotice;                 
    public GameObject MajorObjectivesNotice;               
    public GameObject DailyTaskNotice;               
    public GameObject MailNotice;

    public UILabel LatestActivityNoticeAmount;
    public UILabel MajorObjectivesNoticeAmount;
    public UILabel DailyTaskNoticeAmount;
    public UILabel MailNoticeAmount;
    
    
    /// <summary>
    /// Each grid is the UIGrid child of its page, and the page node itself is the matching scroll
    /// view.
    /// </summary>
    public UIGrid LatestActivityUIGrid;
    public UIGrid MajorObjectivesUIGrid;
    public UIGrid signInUIGrid;
    public UIGrid DailyTaskUIGrid;


    public UIScrollView LatestActivityPageUIScrollView;
    public UIScrollView MajorObjectivesPageUIScrollView;
    public UIScrollView signInPageUIScrollView;
    public UIScrollView DailyTaskPageUIScrollView;

    public UIButton AwardExplainUIButton;           //签到界面说明按钮
    public UIButton ExplainCloseButton;             //签到界面说明关闭按钮
    public GameObject ExplainPanel;                 //签到界面说明面板
    /// <summary>
    /// Label under SignInAbout, next to the explain button.
    /// </summary>
    public UILabel Sign_timesUILabel;

    public GameObject GetRewardsPageUI;            //领取邮件物品界面
    public UILabel TaskDescUILabel;                //物品领取说明
    public UIButton EnterCloseUIButton;                       //领取邮件物品界面关闭
    public UIScrollView AwardViewUIScrollView;      //奖励展示界面滑动
    public UIGrid GridUIGrid;                       //奖励展示界面格子存放

    public GameObject EventDetails;                 //活动详情界面
    /// <summary>
    /// The same node as EventDetails, read for its UIPanel.
    /// </summary>
    public UIPanel EventDetailsPanel;
    public UILabel EventTittle;                     //活动详情界面标题
    public UIButton CloseEventButton;               //活动详情界面关闭
    public UIPanel ContentPanel;
    public UIButton ContentEnterBtn;                //活动详情界面进入
    public UILabel ContentDesc;                     //描述内容
    public UITexture ContentTex;                    //活动图片


    public GameObject SystemMailDetails;           //系统邮件文本界面
    public UILabel SNameLabel;                     //邮件名字
    public UILabel SDescLabel;                     //邮件描述
    public UILabel STimeLabel;                     //邮件时间
    public UIButton SCloseButton;                  //系统邮件文本界面关闭按钮
    public UIButton SGetAwardButton;               //系统邮件文本界面邮件奖励物品领取

    /// <summary>
    /// Component on the SignInDetail node, looked up from TaskAndMail rather than from the root.
    /// </summary>
    public SignInDetail signInDetail;

    /// <summary>
    /// Must run before any field is read. GameObject.Find only returns active objects, so the
    /// EmailUI root must be active when this runs. If a child path is missing, FindChild returns
    /// null and the following .gameObject or GetComponent call throws, which stops every assignment
    /// after it. A node that lacks the requested component leaves that field null without an error.
    /// </summary>
    public void Initialize()
    {
       // Absolute path from the scene root. Renaming any node on it breaks every lookup below.
       _uiRoot = UnityEngine.GameObject.Find("UIsystem/Camera/Anchor/Panel/EmailUI");

       SendMail = _uiRoot.transform.FindChild ("SendMail").gameObject;
       TaskAndMail = _uiRoot.transform.FindChild ("TaskAndMail").gameObject;

       // Event detail widgets are resolved from the root through TaskAndMail/EventDetails.
       EventDetails = _uiRoot.transform.FindChild ("TaskAndMail/EventDetails").gameObject;
       // Relative to TaskAndMail, so it reaches the same node as the root path
       // TaskAndMail/SignInDetail.
       signInDetail = TaskAndMail.transform.FindChild("SignInDetail").gameObject.GetComponent<SignInDetail>();
       EventDetailsPanel = _uiRoot.transform.FindChild("TaskAndMail/EventDetails").gameObject.GetComponent<UIPanel>();
       EventTittle = _uiRoot.transform.FindChild ("TaskAndMail/EventDetails/Tittle").gameObject.GetComponent<UILabel>();
       CloseEventButton = _uiRoot.transform.FindChild ("TaskAndMail/EventDetails/CloseEventButton").gameObject.GetComponent<UIButton>();
       ContentPanel = _uiRoot.transform.FindChild("TaskAndMail/EventDetails/Content").gameObject.GetComponent<UIPanel>();
       ContentEnterBtn = _uiRoot.transform.FindChild ("TaskAndMail/EventDetails/EnterBtn").gameObject.GetComponent<UIButton>();
       ContentDesc = _uiRoot.transform.FindChild ("TaskAndMail/EventDetails/Content/Desc").gameObject.GetComponent<UILabel>();                     
       ContentTex = _uiRoot.transform.FindChild ("TaskAndMail/EventDetails/Content/Texture").gameObject.GetComponent<UITexture>();   
        
		//鲜花选择界面
       ChooseGiftUIScrollView = _uiRoot.transform.FindChild("SendMail/GiftGiving/ChooseGift/ScrollView").gameObject.GetComponent<UIScrollView>();
       // The Grid is a child of the scroll view resolved just above.
       ChooseGiftUIGrid = _uiRoot.transform.FindChild("SendMail/GiftGiving/ChooseGift/ScrollView/Grid").gameObject.GetComponent<UIGrid>();

       SendMailEnter = _uiRoot.transform.FindChild("SendMail/GiftGiving/SendMsgEnter").gameObject.GetComponent<UIButton>();
       SendMailCancel = _uiRoot.transform.FindChild("SendMail/GiftGiving/SendMsgCancel").gameObject.GetComponent<UIButton>();
       SendMailContent = _uiRoot.transform.FindChild("SendMail/GiftGiving/Input").gameObject.GetComponent<UIInput>();
       // The Label inside the Input node, kept separate from the UIInput itself.
       SendMailContentLabel = _uiRoot.transform.FindChild("SendMail/GiftGiving/Input/Label").gameObject.GetComponent<UILabel>();
       SurplusFlowerLabel = _uiRoot.transform.FindChild("SendMail/GiftGiving/SurplusFlowerLabel").gameObject.GetComponent<UILabel>();

        //邮件界面
        ReceiveCloseButton = _uiRoot.transform.FindChild("TaskAndMail/MyEmail/CloseButton").GetComponent<UIButton>();
        // The mail list screen's buttons live under TaskAndMail/MyEmail.
        RClearMailButton = _uiRoot.transform.FindChild("TaskAndMail/MyEmail/ClearEmail").GetComponent<UIButton>();


        // Two lookups of one node, for its GameObject and for its UIPanel.
        ReadFlowerMailUI = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail").gameObject;
        ReadFlowerMailPanel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail").gameObject.GetComponent<UIPanel>();
        MailNameLabel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/MailNameLabel").gameObject.GetComponent<UILabel>();

        // ToggleItems holds each tab's content and Toggle holds the tab buttons. Both have
        // children named MailDetails and MsgRecordOpen, so the path prefix decides which node is
        // fetched.
        MsgRecordPanel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MsgRecordOpen").gameObject.GetComponent<UIPanel>();
        SendMsgCloseUIButton = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/SendMsgClose").gameObject.GetComponent<UIButton>();
        SendMsgEnterUIButton = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/SendMsgEnter").gameObject.GetComponent<UIButton>();
        ReceiveUIInput = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Input").gameObject.GetComponent<UIInput>();
        // These buttons are the tab nodes under ReadFlowerMail/Toggle.
        MailDetailsUIButton = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Toggle/MailDetails").gameObject.GetComponent<UIButton>();
        MsgRecordOpenUIButton = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Toggle/MsgRecordOpen").gameObject.GetComponent<UIButton>();

        // The Data label of the mail detail content.
        MailDetailsDataUILabel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MailDetails/Data").gameObject.GetComponent<UILabel>();
 
        //通信礼物
       

        FlowerIcon = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/FlowerIcon").gameObject;
        // The label, count and date labels are children of FlowerIcon, the GameObject cached just
        // above.
        FlowerIconLabel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/FlowerIcon/Label").gameObject.GetComponent<UILabel>();
        FlowerNum = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/FlowerIcon/Num").gameObject.GetComponent<UILabel>();
        FlowerLastMsgDate = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/FlowerIcon/Date").gameObject.GetComponent<UILabel>();

        // Box colliders from the same tab nodes as the buttons above.
        MailDetailsUIBoxCollider = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Toggle/MailDetails").gameObject.GetComponent<UnityEngine.BoxCollider>();
        MsgRecordOpenUIBoxCollider = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Toggle/MsgRecordOpen").gameObject.GetComponent<UnityEngine.BoxCollider>();

        // The third component read from each of those tab nodes.
        MailDetailsUIToggle = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Toggle/MailDetails").gameObject.GetComponent<UIToggle>();
        MsgRecordOpenUIToggle = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/Toggle/MsgRecordOpen").gameObject.GetComponent<UIToggle>();


        // Sender name and reply text under the MailDetails content's Message node.
        MailDetailsSenderNameUILabel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MailDetails/Message/SenderName").gameObject.GetComponent<UILabel>();
        MailDetailsReplyMsgUILabel = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MailDetails/Message/ReplyMsg").gameObject.GetComponent<UILabel>();
        // Girl under Stretch is read as a UITable.
        MailRecordUIGrid = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MsgRecordOpen/Stretch/Girl").gameObject.GetComponent<UITable>();
        // Scroll view on the MsgRecordOpen content node; the table above sits inside it.
        MsgRecordOpenUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MsgRecordOpen").gameObject.GetComponent<UIScrollView>();

        // The same node again, kept as a GameObject.
        MsgRecordOpenGameobject = _uiRoot.transform.FindChild("TaskAndMail/ReadFlowerMail/ToggleItems/MsgRecordOpen").gameObject;

        //信箱里所有邮件
        EmailItemsGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/EmailItems/Stretch/Girl").GetComponent<UIGrid>();
        // The scroll view and panel are the EmailItems node itself; the grid above is its
        // Stretch/Girl descendant.
        EmailItemsUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/EmailItems").gameObject.GetComponent<UIScrollView>();
        EmailitemsPalel = _uiRoot.transform.FindChild("TaskAndMail/Items/EmailItems").gameObject.GetComponent<UIPanel>();

        //选项
        LatestActivityUIButton = _uiRoot.transform.FindChild("TaskAndMail/Toggle/LatestActivity").gameObject.GetComponent<UIButton>();
        // Each tab node under TaskAndMail/Toggle yields a UIButton here and a UIToggle below.
        MajorObjectivesUIButton = _uiRoot.transform.FindChild("TaskAndMail/Toggle/MajorObjectives").gameObject.GetComponent<UIButton>();
        // The daily task fields use the node name NapiFeladatlista for the tab and
        // NapiFeladatlistaPage for its page. These names must match the scene exactly in all six
        // paths.
        DailyTaskUIButton = _uiRoot.transform.FindChild("TaskAndMail/Toggle/NapiFeladatlista").gameObject.GetComponent<UIButton>();
        signInUIButton = _uiRoot.transform.FindChild("TaskAndMail/Toggle/signIn").gameObject.GetComponent<UIButton>();
        MailUIButton = _uiRoot.transform.FindChild("TaskAndMail/Toggle/Mail").gameObject.GetComponent<UIButton>();


        // UIToggle components of the same five tab nodes.
        LatestActivityUIToggle = _uiRoot.transform.FindChild("TaskAndMail/Toggle/LatestActivity").gameObject.GetComponent<UIToggle>();
        MajorObjectivesUIToggle = _uiRoot.transform.FindChild("TaskAndMail/Toggle/MajorObjectives").gameObject.GetComponent<UIToggle>();
        DailyTaskUIToggle = _uiRoot.transform.FindChild("TaskAndMail/Toggle/NapiFeladatlista").gameObject.GetComponent<UIToggle>();
        signInUIToggle = _uiRoot.transform.FindChild("TaskAndMail/Toggle/signIn").gameObject.GetComponent<UIToggle>();
        MailUIToggle = _uiRoot.transform.FindChild("TaskAndMail/Toggle/Mail").gameObject.GetComponent<UIToggle>();


        //选项的红点提示
        LatestActivityNotice = _uiRoot.transform.FindChild("TaskAndMail/Toggle/LatestActivity/Notice").gameObject;
        // Notice children of four of the tab nodes.
        MajorObjectivesNotice = _uiRoot.transform.FindChild("TaskAndMail/Toggle/MajorObjectives/Notice").gameObject;
        DailyTaskNotice = _uiRoot.transform.FindChild("TaskAndMail/Toggle/NapiFeladatlista/Notice").gameObject;
        MailNotice = _uiRoot.transform.FindChild("TaskAndMail/Toggle/Mail/Notice").gameObject;

        // The Amount labels inside each Notice.
        LatestActivityNoticeAmount = _uiRoot.transform.FindChild("TaskAndMail/Toggle/LatestActivity/Notice/Amount").gameObject.GetComponent<UILabel>();
        MajorObjectivesNoticeAmount = _uiRoot.transform.FindChild("TaskAndMail/Toggle/MajorObjectives/Notice/Amount").gameObject.GetComponent<UILabel>();
        DailyTaskNoticeAmount = _uiRoot.transform.FindChild("TaskAndMail/Toggle/NapiFeladatlista/Notice/Amount").gameObject.GetComponent<UILabel>();
        MailNoticeAmount = _uiRoot.transform.FindChild("TaskAndMail/Toggle/Mail/Notice/Amount").gameObject.GetComponent<UILabel>();





        //分类
        LatestActivityUIGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/LatestActivityPage/UIGrid").gameObject.GetComponent<UIGrid>();
        // The grids are the UIGrid children of each page under TaskAndMail/Items.
        MajorObjectivesUIGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/MajorObjectivesPage/UIGrid").gameObject.GetComponent<UIGrid>();
        signInUIGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/signInPage/UIGrid").gameObject.GetComponent<UIGrid>();
        DailyTaskUIGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/NapiFeladatlistaPage/UIGrid").gameObject.GetComponent<UIGrid>();

        
        // The scroll views are the page nodes themselves.
        LatestActivityPageUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/LatestActivityPage").gameObject.GetComponent<UIScrollView>();
        MajorObjectivesPageUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/MajorObjectivesPage").gameObject.GetComponent<UIScrollView>();
        signInPageUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/signInPage").gameObject.GetComponent<UIScrollView>();
        DailyTaskPageUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/NapiFeladatlistaPage").gameObject.GetComponent<UIScrollView>();

        AwardExplainUIButton = _uiRoot.transform.FindChild("TaskAndMail/SignInAbout/AwardExplain").gameObject.GetComponent<UIButton>();//奖励说明按钮
        // The close button sits inside ExplainPanel, which is cached on the next line.
        ExplainCloseButton = _uiRoot.transform.FindChild("TaskAndMail/SignInAbout/ExplainPanel/ClosedButton").gameObject.GetComponent<UIButton>();
        ExplainPanel = _uiRoot.transform.FindChild("TaskAndMail/SignInAbout/ExplainPanel").gameObject;
        // Sign-in count label in SignInAbout.
        Sign_timesUILabel = _uiRoot.transform.FindChild("TaskAndMail/SignInAbout/Sign_times").gameObject.GetComponent<UILabel>();

        // Reward page root; its label, button, scroll view and grid are resolved as its
        // descendants.
        GetRewardsPageUI = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage").gameObject;
        TaskDescUILabel = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage/TaskDesc").gameObject.GetComponent<UILabel>();
        EnterCloseUIButton = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage/EnterButton").gameObject.GetComponent<UIButton>();
        AwardViewUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage/AwardView").gameObject.GetComponent<UIScrollView>();
        // The Grid inside AwardView, the scroll view from the previous line.
        GridUIGrid = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage/AwardView/Grid").gameObject.GetComponent<UIGrid>();

        // System mail text screen root; the five widgets below are its direct children.
        SystemMailDetails = _uiRoot.transform.FindChild ("TaskAndMail/SystemMailDetails").gameObject;
        SNameLabel = _uiRoot.transform.FindChild ("TaskAndMail/SystemMailDetails/NameLabel").gameObject.GetComponent<UILabel>();
        SDescLabel = _uiRoot.transform.FindChild ("TaskAndMail/SystemMailDetails/DescLabel").gameObject.GetComponent<UILabel>();
        STimeLabel = _uiRoot.transform.FindChild ("TaskAndMail/SystemMailDetails/TimeLabel").gameObject.GetComponent<UILabel>();
        SCloseButton = _uiRoot.transform.FindChild ("TaskAndMail/SystemMailDetails/CloseButton").gameObject.GetComponent<UIButton>();
        // The last lookup. If any earlier path throws, this field and the others after that point
        // stay unassigned.
        SGetAwardButton = _uiRoot.transform.FindChild ("TaskAndMail/SystemMailDetails/GetAwardButton").gameObject.GetComponent<UIButton>();


    }
}
