/*
 * Collects references to the widgets of the hall screen, an NGUI hierarchy under
 * UIsystem/Camera/Anchor/Panel/HallUI, and exposes them as public fields for other code to read
 * and drive. HallUI is a plain class, not a component, so only Initialize fills these fields.
 * Initialize finds the root once and then resolves every other reference by a fixed path relative
 * to that root. Until Initialize has run, every reference field is null, apart from the four
 * six-slot arrays, whose slots are null. The lookups run in dependency order: each parent, such as
 * EquipedProp, ShowToEquip or UIShowpropertyToogles, is stored before its children are found
 * through it.
 */
using UnityEngine;

/// <summary>
/// Fields are grouped by screen area: the character showcase, the attribute list, the rank and
/// score detail pages, the ranking tabs, the equipped props and the ShowToEquip prop panel. The
/// Task and prop groups are declared at the end of the class but are filled by the same Initialize
/// call.
/// </summary>
public class HallUI
{
    /// <summary>
    /// Computed from the type by reflection, so it yields "HallUI" and follows the class if it is
    /// renamed, rather than being a literal that could drift.
    /// </summary>
    public static string UIName
    {
        get { return typeof(HallUI).Name; }
    }

    /// <summary>
    /// Set by a scene-wide GameObject.Find, which only returns active objects. If the HallUI object
    /// is inactive or moved, this stays null and the first FindChild call in Initialize throws.
    /// </summary>
    public GameObject _uiRoot;
    /// <summary>
    /// Enter and EnterPveGame both sit under Friends/Button, next to the Honor and Girl buttons,
    /// not under the Showcase button group.
    /// </summary>
    public UIButton _btnEnter;
    public UIButton _btnEnterPve;
    /// <summary>
    /// Found through _btnEnter's own transform, so _btnEnter must be assigned before this label.
    /// </summary>
    public UILabel _btnEnterlabel;
    public UIButton _btnFriend;
    public UIButton _btnFashion;
    public UIButton _btnProp;
    public UIButton _settingsBtn;
    public UIButton _storeBtn;
    /// <summary>
    /// Its mainTexture is what GetrenderTexture hands out.
    /// </summary>
    public UITexture CharacterTexture;
    public UILabel Playername;
    public UILabel PlayerLv;
    public UILabel fightingnum;//战力
    public UIButton LatestActivityButton;

    //角色属性-------------
    public UILabel EscapeProb;
    public UILabel DiscountSpecialFee;
    public UILabel GoodcardsProb;
    public UILabel BuildDiscount;
    public UILabel RollPrecision;
    public UILabel BuyDiscount;
    public UILabel IncreaseHonor;
    /// <summary>
    /// Each ItemN bar is found under the next row, item(N+1), so item1 has no bar and
    /// Item7ProgressBar lives under an item8 row. Keep this offset in mind when pairing a bar with
    /// its label.
    /// </summary>
    public UISlider Item1ProgressBar;
    public UISlider Item2ProgressBar;
    public UISlider Item3ProgressBar;
    public UISlider Item4ProgressBar;
    public UISlider Item5ProgressBar;
    public UISlider Item6ProgressBar;
    public UISlider Item7ProgressBar;
    /// <summary>
    /// The Name child of item1 to item7, except that the seventh row's node is named Name7.
    /// </summary>
    public GameObject Propertyitem1;
    public GameObject Propertyitem2;
    public GameObject Propertyitem3;
    public GameObject Propertyitem4;
    public GameObject Propertyitem5;
    public GameObject Propertyitem6;
    public GameObject Propertyitem7;
    /// <summary>
    /// The scroll view sits on PropertyPanel itself, the parent of every attribute row above.
    /// </summary>
    public UIScrollView PropertyUIScrollView;

    //贴士
    public UILabel tips1, tips2;
    
    //排行榜---------------------------
    public GameObject rankDetialPage;
    /// <summary>
    /// Close button of the rankDetial page. _btnCloseDetial2 is the matching button on the
    /// scoreDetial page.
    /// </summary>
    public UIButton _btnCloseDetial;
    /// <summary>
    /// The four tab buttons of the rank detail page, bound to the worldH, worldC, friendH and
    /// friendC toggle nodes in that order.
    /// </summary>
    public UIButton buttonWarldH, buttonWarldC, buttonFriendH, buttonFriendC;
    /// <summary>
    /// Each toggle is read from the same GameObject as the button of the same position, so every
    /// tab node must carry both a UIButton and a UIToggle.
    /// </summary>
    public UIToggle rankToogleWorldH, rankToogleWorldC, rankToogleFriendH, rankToogleFriendC;
    /// <summary>
    /// Each grid is the Stretch/Girl descendant of the scroll view with the same suffix in the next
    /// line.
    /// </summary>
    public UIGrid rankWarldH, rankWarldC, rankFriendH, rankFriendC;
    public UIScrollView rankWarldH_PN, rankWarldC_PN, rankFriendH_PN, rankFriendC_PN;
    
    //积分详情
    public GameObject scoreDetialPage;
    /// <summary>
    /// Score-page counterparts of the rank page widgets, resolved under scoreDetial with the same
    /// child names.
    /// </summary>
    public UIButton _btnCloseDetial2;
    /// <summary>
    /// buttonScore binds to the worldH node and buttonScoreDetial to the worldC node of
    /// scoreDetial/Toggle.
    /// </summary>
    public UIButton buttonScore, buttonScoreDetial;
    public UIToggle rankToogleScore, rankToogleDetial;
    public UIGrid rankScore, rankDetial;
    public UIScrollView rankScore_PN, rankDetial_PN;

    //积分
    public BoxCollider scoreBoxCollider;
    /// <summary>
    /// A separate popup under ScoreMessageUI with its own close button, title label and content
    /// label.
    /// </summary>
    public GameObject scoreMessageUI;
    public UIButton buttonScoreClosed;
    public UILabel scoreTitle;
    public UILabel scoreContent;

    //排行榜
    public UIGrid rankMyFriend;//我的好友
    public UIGrid rankNearBy;//附近玩家
    public UIGrid rankWorld;//世界排行
    public UIGrid rankIntegral;//充值排行

    public UIScrollView rankFriendPN;//我的好友排行ScrollView
    public UIScrollView rankNearByPN;//附近玩家排行ScrollView
    public UIScrollView rankWorldPN;//世界排行ScrollView
    public UIScrollView rankIntegralPN;//充值排行ScrollView


    /// <summary>
    /// The four list tabs sit under Friends/Toggle and match the four Items lists: Friend,
    /// NearPeople, World and Recharge.
    /// </summary>
    public UIButton buttonMyFriend;
    public UIButton buttonNearBy;
    public UIButton buttonWorld;
    public UIButton buttonRecharge;

    /// <summary>
    /// Taken from the rankDetial root object, like scoreBoxCollider on the score page.
    /// </summary>
    public BoxCollider rankBoxCollider;
    /// <summary>
    /// Bound to the Honor and Girl nodes under Friends/Button. Their Background children are stored
    /// as buttonHonorBG and buttonSexBG.
    /// </summary>
    public UIButton buttonHonor;
    public UIButton buttonSex;
    public UISprite buttonHonorBG;
    public UISprite buttonSexBG;

    /// <summary>
    /// Read from the Friend and World tab objects, so both tabs must carry a UIToggle as well as a
    /// UIButton.
    /// </summary>
    public UIToggle myMenuToggle;
    public UIToggle myWorldToddle;
    /// <summary>
    /// A RankItem component on Friends/MySelf. The gift notice widgets below it sit under Tips/Gift
    /// on the same object.
    /// </summary>
    public RankItem mySelfItem;

    /// <summary>
    /// The unread count label, its background sprite and the MAX sprite are siblings under
    /// Friends/MySelf/Tips/Gift.
    /// </summary>
    public UILabel giftNoticeNum;
    public UISprite giftNoticeBG;
    public UISprite giftMax;

    public UIButton AttPageSwitchOverBtn;//属性页面的切换按钮
    public UIButton InfoPageSwitchOverBtn;//基本资料页面的切换按钮
    public GameObject ClickRoleCutDetailsBtn;//角色截图后面的透明按钮

    public GameObject InfoUIPage;//角色数据UI页面
    public GameObject AttributeUIPage;//角色属性UI界面
    /// <summary>
    /// PropOne to PropSix are item1 to item6 under EquipedProp. Slot i of each array below belongs
    /// to item(i+1).
    /// </summary>
    public GameObject PropOne;
    public GameObject PropTwo;
    public GameObject PropThree;
    public GameObject PropFour;
    public GameObject PropFive;
    public GameObject PropSix;
    public GameObject EquipedProp;//装备道具

    /// <summary>
    /// Read from the state node itself, while GenderUISprite is that node's Gender child, so one
    /// node carries the label and parents the sprite.
    /// </summary>
    public UILabel stateUILabel;//状态显示为
    public UILabel IDUILabel;//guid 游戏账户
    public UILabel PlatIDUILabel;//OpenID 平台账户
    public UITexture IconUITexture;
    public UILabel honourUISprite;//成就数量
    public UISprite GenderUISprite;//sex性别的图片
    public UILabel CharmUISprite;//char魅力
    /// <summary>
    /// Allocated with six slots at construction so Initialize can write by index. Initialize fills
    /// slots 0 to 5, and an index of 6 or more throws IndexOutOfRangeException.
    /// </summary>
    public UISprite[] propiconUISprite = new UISprite[6];
    public UILabel[] propLvUILabel = new UILabel[6];
    public UISprite[] proprankUISprite = new UISprite[6];
    public UISprite[] propiconBGUISprite = new UISprite[6];

    /// <summary>
    /// The Friends and Items root objects, stored as a whole apart from the widgets resolved inside
    /// them.
    /// </summary>
    public GameObject _friend;
    public GameObject _items;


    /// <summary>
    /// Resolves every widget in one pass. A path that FindChild cannot find yields null, and the
    /// chained .gameObject or GetComponent call then throws NullReferenceException, so a renamed
    /// node aborts the rest of the method. A missing component only yields null for that field.
    /// Calling it again repeats all lookups and overwrites the fields; the arrays keep their
    /// instances.
    /// </summary>
    public void Initialize()
    {
        // Every later lookup goes through this root, so this assignment must stay first.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/HallUI");
        //任务页面
        TaskQuick = _uiRoot.transform.FindChild("Showcase/Button/TaskQuick").gameObject;
        TaskQuickCloseBox = _uiRoot.transform.FindChild("Showcase/Button/TaskQuick/BGBox").GetComponent<BoxCollider>();
        TaskQuickButton = _uiRoot.transform.FindChild("Showcase/Button/TaskQuick/TaskQuickButton").GetComponent<UIButton>();
        TaskQuickButtonBG = _uiRoot.transform.FindChild("Showcase/Button/TaskQuick/TaskQuickButton/Background").GetComponent<UISprite>();
        QuickMainTaskButton = _uiRoot.transform.FindChild("Showcase/Button/TaskQuick/MainTask").GetComponent<UIButton>();
        QuickMainTaskButtonNotice = _uiRoot.transform.FindChild("Showcase/Button/TaskQuick/MainTask/Notice").gameObject;
        QuickDailyTaskButton = _uiRoot.transform.FindChild("Showcase/Button/TaskQuick/DailyTask").GetComponent<UIButton>();
        QuickDailyTaskButtonNotice = _uiRoot.transform.FindChild("Showcase/Button/TaskQuick/DailyTask/Notice").gameObject;
        QucikSignTaskButton = _uiRoot.transform.FindChild("Showcase/Button/TaskQuick/SignTask").GetComponent<UIButton>();
        TaskNotice = _uiRoot.transform.FindChild("Showcase/Button/TaskQuick/TaskNotice").gameObject;



        // Only Enter's child label is fetched; EnterPveGame has no label reference.
        _btnEnter = _uiRoot.transform.FindChild("Friends/Button/Enter").GetComponent<UIButton>();
        _btnEnterPve = _uiRoot.transform.FindChild("Friends/Button/EnterPveGame").GetComponent<UIButton>();
        
        _btnEnterlabel = _btnEnter.transform.FindChild("EnterBtnLB").GetComponent<UILabel>();

        buttonHonor = _uiRoot.transform.FindChild("Friends/Button/Honor").GetComponent<UIButton>();
        buttonSex = _uiRoot.transform.FindChild("Friends/Button/Girl").GetComponent<UIButton>();
        
        _btnFriend = _uiRoot.transform.FindChild("Showcase/Button/Friend").GetComponent<UIButton>();
        _btnFashion = _uiRoot.transform.FindChild("Showcase/Button/Fashion").GetComponent<UIButton>();
        FashionNotice = _uiRoot.transform.FindChild("Showcase/Button/Fashion/FashionNotice").gameObject;
        _btnProp = _uiRoot.transform.FindChild("Showcase/Button/Prop").GetComponent<UIButton>();
        PropNotice = _uiRoot.transform.FindChild("Showcase/Button/Prop/PropNotice").gameObject;
        _storeBtn = _uiRoot.transform.FindChild("Showcase/Button/Store").GetComponent<UIButton>();
        LatestActivityButton = _uiRoot.transform.FindChild("Showcase/Button/LatestActivityButton").GetComponent<UIButton>();

        // Set is a direct child of the root, not part of the Showcase button group.
        _settingsBtn = _uiRoot.transform.FindChild("Set").GetComponent<UIButton>();

        CharacterTexture = _uiRoot.transform.FindChild("Showcase/BackGround/Texture").GetComponent<UITexture>();
        buttonHonorBG = _uiRoot.transform.FindChild("Friends/Button/Honor/Background").GetComponent<UISprite>();
        buttonSexBG = _uiRoot.transform.FindChild("Friends/Button/Girl/Background").GetComponent<UISprite>();

        // The attribute page has its own switch button, and InfoPageSwitchOverBtn is its
        // counterpart on the info page.
        AttPageSwitchOverBtn=_uiRoot.transform.FindChild("Showcase/AttributePage/Button").GetComponent<UIButton>();//属性页面的切换按钮
        ClickRoleCutDetailsBtn = _uiRoot.transform.FindChild("Showcase/BackGround/ClickRoleCutDetails").gameObject;//角色截图后面的透明按钮

        /***角色属性***/
        //各项属性I
        EscapeProb = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item1/Number1").GetComponent<UILabel>();//躲避几率
        DiscountSpecialFee = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item2/Number1").GetComponent<UILabel>();//折扣特价费
        GoodcardsProb = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item3/Number1").GetComponent<UILabel>();//好卡几率
        BuildDiscount = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item4/Number1").GetComponent<UILabel>();//建造折扣
        RollPrecision = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item5/Number1").GetComponent<UILabel>();//投骰精准度
        BuyDiscount = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item6/Number1").GetComponent<UILabel>();//收购折扣
        IncreaseHonor = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item7/Number1").GetComponent<UILabel>();//增益荣誉

        //进度条
        Item1ProgressBar = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item2/Item1ProgressBar").GetComponent<UISlider>();
        Item2ProgressBar = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item3/Item2ProgressBar").GetComponent<UISlider>();
        Item3ProgressBar = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item4/Item3ProgressBar").GetComponent<UISlider>();
        Item4ProgressBar = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item5/Item4ProgressBar").GetComponent<UISlider>();
        Item5ProgressBar = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item6/Item5ProgressBar").GetComponent<UISlider>();
        Item6ProgressBar = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item7/Item6ProgressBar").GetComponent<UISlider>();
        Item7ProgressBar = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item8/Item7ProgressBar").GetComponent<UISlider>();

        //属性项的名称
        Propertyitem1 = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item1/Name").gameObject;
        Propertyitem2 = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item2/Name").gameObject;
        Propertyitem3 = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item3/Name").gameObject;
        Propertyitem4 = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item4/Name").gameObject;
        Propertyitem5 = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item5/Name").gameObject;
        Propertyitem6 = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item6/Name").gameObject;
        // Unlike rows 1 to 6, the seventh name node is looked up as Name7.
        Propertyitem7 = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel/Property/item7/Name7").gameObject;

        PropertyUIScrollView = _uiRoot.transform.FindChild("Showcase/AttributePage/PropertyPanel").GetComponent<UIScrollView>();//各项属性的滚动条

        /***积分详情***/
        scoreDetialPage = _uiRoot.transform.FindChild("scoreDetial").gameObject;
        scoreBoxCollider = scoreDetialPage.GetComponent<BoxCollider>();
        _btnCloseDetial2 = _uiRoot.transform.FindChild("scoreDetial/CloseBtn").GetComponent<UIButton>();
        buttonScore = _uiRoot.transform.FindChild("scoreDetial/Toggle/worldH").GetComponent<UIButton>();
        buttonScoreDetial = _uiRoot.transform.FindChild("scoreDetial/Toggle/worldC").GetComponent<UIButton>();
        // Toggles come from the button objects just assigned, so these two lines depend on the two
        // above.
        rankToogleScore = buttonScore.gameObject.GetComponent<UIToggle>();
        rankToogleDetial = buttonScoreDetial.gameObject.GetComponent<UIToggle>();
        // Grids live at Stretch/Girl under each scroll view, the same layout the rank page uses.
        rankScore = _uiRoot.transform.FindChild("scoreDetial/RankDetialGrid/worldH/Stretch/Girl").GetComponent<UIGrid>();
        rankDetial = _uiRoot.transform.FindChild("scoreDetial/RankDetialGrid/worldC/Stretch/Girl").GetComponent<UIGrid>();
        rankScore_PN = _uiRoot.transform.FindChild("scoreDetial/RankDetialGrid/worldH").GetComponent<UIScrollView>();
        rankDetial_PN = _uiRoot.transform.FindChild("scoreDetial/RankDetialGrid/worldC").GetComponent<UIScrollView>();
        // The score page's tips label; the rank page's label is tips1.
        tips2 = _uiRoot.transform.FindChild("scoreDetial/TipsLabel").GetComponent<UILabel>();

        /***积分信息****/
        scoreMessageUI = _uiRoot.transform.FindChild("ScoreMessageUI").gameObject;
        buttonScoreClosed = _uiRoot.transform.FindChild("ScoreMessageUI/CloseBtn").GetComponent<UIButton>();
        scoreTitle = _uiRoot.transform.FindChild("ScoreMessageUI/Title/Titlelb").GetComponent<UILabel>();
        scoreContent = _uiRoot.transform.FindChild("ScoreMessageUI/Info").GetComponent<UILabel>();


        /*********排行榜*********/
        rankDetialPage = _uiRoot.transform.FindChild("rankDetial").gameObject;
        rankBoxCollider = rankDetialPage.GetComponent<BoxCollider>();
        tips1 = _uiRoot.transform.FindChild("rankDetial/TipsLabel").GetComponent<UILabel>();
        _btnCloseDetial = _uiRoot.transform.FindChild("rankDetial/CloseBtn").GetComponent<UIButton>();
        buttonWarldH = _uiRoot.transform.FindChild("rankDetial/Toggle/worldH").GetComponent<UIButton>();
        buttonWarldC = _uiRoot.transform.FindChild("rankDetial/Toggle/worldC").GetComponent<UIButton>();
        buttonFriendH = _uiRoot.transform.FindChild("rankDetial/Toggle/friendH").GetComponent<UIButton>();
        buttonFriendC = _uiRoot.transform.FindChild("rankDetial/Toggle/friendC").GetComponent<UIButton>();
        // Read from the four tab buttons assigned just above, so this block must follow them.
        rankToogleWorldH = buttonWarldH.gameObject.GetComponent<UIToggle>();
        rankToogleWorldC = buttonWarldC.gameObject.GetComponent<UIToggle>();
        rankToogleFriendH = buttonFriendH.gameObject.GetComponent<UIToggle>();
        rankToogleFriendC = buttonFriendC.gameObject.GetComponent<UIToggle>();
        // Same Stretch/Girl layout as the score page, one grid per tab.
        rankWarldH = _uiRoot.transform.FindChild("rankDetial/RankDetialGrid/worldH/Stretch/Girl").GetComponent<UIGrid>();
        rankWarldC = _uiRoot.transform.FindChild("rankDetial/RankDetialGrid/worldC/Stretch/Girl").GetComponent<UIGrid>();
        rankFriendH = _uiRoot.transform.FindChild("rankDetial/RankDetialGrid/friendH/Stretch/Girl").GetComponent<UIGrid>();
        rankFriendC = _uiRoot.transform.FindChild("rankDetial/RankDetialGrid/friendC/Stretch/Girl").GetComponent<UIGrid>();
        rankWarldH_PN = _uiRoot.transform.FindChild("rankDetial/RankDetialGrid/worldH").GetComponent<UIScrollView>();
        rankWarldC_PN = _uiRoot.transform.FindChild("rankDetial/RankDetialGrid/worldC").GetComponent<UIScrollView>();
        rankFriendH_PN = _uiRoot.transform.FindChild("rankDetial/RankDetialGrid/friendH").GetComponent<UIScrollView>();
        rankFriendC_PN = _uiRoot.transform.FindChild("rankDetial/RankDetialGrid/friendC").GetComponent<UIScrollView>();

        // The four ranking lists on the main hall, each a grid under its own Items scroll view.
        rankMyFriend = _uiRoot.transform.FindChild("Items/FriendItems/Stretch/Girl").GetComponent<UIGrid>();
        rankNearBy = _uiRoot.transform.FindChild("Items/NearpeopleItems/Stretch/Girl").GetComponent<UIGrid>();
        rankWorld = _uiRoot.transform.FindChild("Items/WorldItems/Stretch/Girl").GetComponent<UIGrid>();
        rankIntegral = _uiRoot.transform.FindChild("Items/RechargeItems/Stretch/Girl").GetComponent<UIGrid>();

        rankFriendPN = _uiRoot.transform.FindChild("Items/FriendItems").GetComponent<UIScrollView>();
        rankNearByPN = _uiRoot.transform.FindChild("Items/NearpeopleItems").GetComponent<UIScrollView>();
        rankWorldPN = _uiRoot.transform.FindChild("Items/WorldItems").GetComponent<UIScrollView>();
        rankIntegralPN = _uiRoot.transform.FindChild("Items/RechargeItems").GetComponent<UIScrollView>();

        // These tabs select among the four Items lists above.
        buttonMyFriend = _uiRoot.transform.FindChild("Friends/Toggle/Friend").GetComponent<UIButton>();
        buttonNearBy = _uiRoot.transform.FindChild("Friends/Toggle/NearPeople").GetComponent<UIButton>();
        buttonWorld = _uiRoot.transform.FindChild("Friends/Toggle/World").GetComponent<UIButton>();
        buttonRecharge = _uiRoot.transform.FindChild("Friends/Toggle/Recharge").GetComponent<UIButton>();

        InfoUIPage = _uiRoot.transform.FindChild("Showcase/InfoPage").gameObject;//角色信息界面
        AttributeUIPage = _uiRoot.transform.FindChild("Showcase/AttributePage").gameObject;//角色属性界面
        fightingnum=_uiRoot.transform.FindChild("Showcase/fightingnum").GetComponent<UILabel>();//战力

        // Depends on buttonMyFriend and buttonWorld, assigned a few lines earlier.
        myMenuToggle = buttonMyFriend.gameObject.GetComponent<UIToggle>();
        myWorldToddle = buttonWorld.gameObject.GetComponent<UIToggle>();

        // Fails with null only if RankItem is missing; a missing MySelf node throws instead.
        mySelfItem = _uiRoot.transform.FindChild("Friends/MySelf").GetComponent<RankItem>();
        giftNoticeNum = _uiRoot.transform.FindChild("Friends/MySelf/Tips/Gift/UnReadnum").GetComponent<UILabel>();
        giftNoticeBG = _uiRoot.transform.FindChild("Friends/MySelf/Tips/Gift/UnReadBG").gameObject.GetComponent<UISprite>();
        giftMax = _uiRoot.transform.FindChild("Friends/MySelf/Tips/Gift/MAX").gameObject.GetComponent<UISprite>();

        
        // Name and level come from the message group of the info page.
        Playername = _uiRoot.transform.FindChild("Showcase/InfoPage/message/Name").GetComponent<UILabel>();//玩家名字
        PlayerLv = _uiRoot.transform.FindChild("Showcase/InfoPage/message/Level/Lv").GetComponent<UILabel>();//玩家等级
        Levelitem = _uiRoot.transform.FindChild("Showcase/InfoPage/message/Level/Levelitem").GetComponent<UISprite>();//玩家等级的Icon
        // The info page's own switch button, matching AttPageSwitchOverBtn on the attribute page.
        InfoPageSwitchOverBtn = _uiRoot.transform.FindChild("Showcase/InfoPage/Button").gameObject.GetComponent<UIButton>();
        CharmUISprite = _uiRoot.transform.FindChild("Showcase/InfoPage/Charm/charm").gameObject.GetComponent<UILabel>();
        GenderUISprite = _uiRoot.transform.FindChild("Showcase/InfoPage/state/Gender").gameObject.GetComponent<UISprite>();
        honourUISprite = _uiRoot.transform.FindChild("Showcase/InfoPage/honour").gameObject.GetComponent<UILabel>();//成就
        IconUITexture = _uiRoot.transform.FindChild("Showcase/InfoPage/Icon").gameObject.GetComponent<UITexture>();
        IDUILabel = _uiRoot.transform.FindChild("Showcase/InfoPage/ID/ID").gameObject.GetComponent<UILabel>();
        PlatIDUILabel = _uiRoot.transform.FindChild("Showcase/InfoPage/PlatID/ID").gameObject.GetComponent<UILabel>();

        // EquipedProp must be stored before its item children are found through it.
        EquipedProp = _uiRoot.transform.FindChild("Showcase/InfoPage/Prop").gameObject;//装备的道具
        PropOne = EquipedProp.transform.FindChild("item1").gameObject;//装备1
        // Each slot takes four widgets from one item node: the rank sprite, the icon sprite, the
        // Lv label under the icon, and the BG sprite.
        proprankUISprite[0] = PropOne.transform.FindChild("proprank").gameObject.GetComponent<UISprite>();//道具稀有度
        propiconUISprite[0] = PropOne.transform.FindChild("propicon").gameObject.GetComponent<UISprite>();
        propLvUILabel[0] = PropOne.transform.FindChild("propicon/Lv").gameObject.GetComponent<UILabel>();
        propiconBGUISprite[0] = PropOne.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        PropTwo = EquipedProp.transform.FindChild("item2").gameObject;//装备2
        propiconUISprite[1] = PropTwo.transform.FindChild("propicon").gameObject.GetComponent<UISprite>();
        propLvUILabel[1] = PropTwo.transform.FindChild("propicon/Lv").gameObject.GetComponent<UILabel>();
        proprankUISprite[1] = PropTwo.transform.FindChild("proprank").gameObject.GetComponent<UISprite>();//道具稀有度
        propiconBGUISprite[1] = PropTwo.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        PropThree = EquipedProp.transform.FindChild("item3").gameObject;//装备3
        propiconUISprite[2] = PropThree.transform.FindChild("propicon").gameObject.GetComponent<UISprite>();
        propLvUILabel[2] = PropThree.transform.FindChild("propicon/Lv").gameObject.GetComponent<UILabel>();
        proprankUISprite[2] = PropThree.transform.FindChild("proprank").gameObject.GetComponent<UISprite>();//道具稀有度
        propiconBGUISprite[2] = PropThree.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        PropFour = EquipedProp.transform.FindChild("item4").gameObject;//装备4
        propiconUISprite[3] = PropFour.transform.FindChild("propicon").gameObject.GetComponent<UISprite>();
        propLvUILabel[3] = PropFour.transform.FindChild("propicon/Lv").gameObject.GetComponent<UILabel>();
        proprankUISprite[3] = PropFour.transform.FindChild("proprank").gameObject.GetComponent<UISprite>();//道具稀有度
        propiconBGUISprite[3] = PropFour.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        PropFive = EquipedProp.transform.FindChild("item5").gameObject;//装备5
        propiconUISprite[4] = PropFive.transform.FindChild("propicon").gameObject.GetComponent<UISprite>();
        propLvUILabel[4] = PropFive.transform.FindChild("propicon/Lv").gameObject.GetComponent<UILabel>();
        proprankUISprite[4] = PropFive.transform.FindChild("proprank").gameObject.GetComponent<UISprite>();//道具稀有度
        propiconBGUISprite[4] = PropFive.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        PropSix = EquipedProp.transform.FindChild("item6").gameObject;//装备6
        propiconUISprite[5] = PropSix.transform.FindChild("propicon").gameObject.GetComponent<UISprite>();
        propLvUILabel[5] = PropSix.transform.FindChild("propicon/Lv").gameObject.GetComponent<UILabel>();
        proprankUISprite[5] =PropSix.transform.FindChild("proprank").gameObject.GetComponent<UISprite>();//道具稀有度
        propiconBGUISprite[5] = PropSix.transform.FindChild("BG").gameObject.GetComponent<UISprite>();

        // The label on the state node; its Gender child was read above.
        stateUILabel = _uiRoot.transform.FindChild("Showcase/InfoPage/state").gameObject.GetComponent<UILabel>();


        /********角色信息————道具********/
        showcasePN = _uiRoot.transform.FindChild("Showcase").gameObject;

        // ShowToEquip is stored first because every prop-panel lookup below goes through it.
        ShowToEquip = _uiRoot.transform.FindChild("ShowToEquip").gameObject;
        _left = ShowToEquip.transform.FindChild("Left").gameObject;
        _right = ShowToEquip.transform.FindChild("Right").gameObject;

        _friend = _uiRoot.transform.FindChild("Friends").gameObject;
        _items = _uiRoot.transform.FindChild("Items").gameObject;


        // Icon, quality and background sprites share the PropIcon parent, while name, level, exp
        // bar and exp label are direct children.
        _close = ShowToEquip.transform.FindChild("Close").GetComponent<UIButton>();
        PropIcon = ShowToEquip.transform.FindChild("PropIcon/propicon").GetComponent<UISprite>();
        PropQuality = ShowToEquip.transform.FindChild("PropIcon/quality").GetComponent<UISprite>();
        PropQualityBG = ShowToEquip.transform.FindChild("PropIcon/background").GetComponent<UISprite>();
        PropName = ShowToEquip.transform.FindChild("name").GetComponent<UILabel>();
        PropLv = ShowToEquip.transform.FindChild("LV").GetComponent<UILabel>();
        PropExp = ShowToEquip.transform.FindChild("ExpLine").GetComponent<UISlider>();
        currexp = ShowToEquip.transform.FindChild("currentexp").GetComponent<UILabel>();

        // The Tip node under PropIcon, stored as a whole object.
        EquipTips = ShowToEquip.transform.FindChild("PropIcon/Tip").gameObject;
        // The toggle group is stored before its four toggles are found through it.
        UIShowpropertyToogles = ShowToEquip.transform.FindChild("Toggle").gameObject;
        Showpropertytog = UIShowpropertyToogles.transform.FindChild("property").GetComponent<UIToggle>();
        Showpropertyskillonetog = UIShowpropertyToogles.transform.FindChild("skillone").GetComponent<UIToggle>();
        // Background and Checkmark are read through the toggle's transform, so each toggle must be
        // assigned before its two sprites.
        ShowpropertyskillonetogBG = Showpropertyskillonetog.transform.FindChild("Background").GetComponent<UISprite>();
        ShowpropertyskillonetogCheckmark = Showpropertyskillonetog.transform.FindChild("Checkmark").GetComponent<UISprite>();
        Showpropertyskilltwotog = UIShowpropertyToogles.transform.FindChild("skilltwo").GetComponent<UIToggle>();
        ShowpropertyskilltwotogBG = Showpropertyskilltwotog.transform.FindChild("Background").GetComponent<UISprite>();
        ShowpropertyskilltwotogCheckmark = Showpropertyskilltwotog.transform.FindChild("Checkmark").GetComponent<UISprite>();
        Showpropertyskillthreetog = UIShowpropertyToogles.transform.FindChild("skillthree").GetComponent<UIToggle>();
        ShowpropertyskillthreetogBG = Showpropertyskillthreetog.transform.FindChild("Background").GetComponent<UISprite>();
        ShowpropertyskillthreetogCheckmark = Showpropertyskillthreetog.transform.FindChild("Checkmark").GetComponent<UISprite>();
        // Nesting is StrengthSkill, then Showskilldescribed, then currentlvtonextlv with the level
        // labels. UnLockskill is a sibling of Showskilldescribed, so each parent is stored before
        // the next lookup.
        ShowSpropertykill = ShowToEquip.transform.FindChild("StrengthSkill").gameObject;
        ShowSpropertyObj = ShowSpropertykill.transform.FindChild("Showskilldescribed").gameObject;
        ShowSpropertyUnLockskill = ShowSpropertykill.transform.FindChild("UnLockskill").gameObject;
        ShowSpropertycurrentlvtonextlv = ShowSpropertyObj.transform.FindChild("currentlvtonextlv").gameObject;
        ShowSpropertycurrentlv = ShowSpropertycurrentlvtonextlv.transform.FindChild("currentlv").GetComponent<UILabel>();
        ShowSpropertycurrentlvproperty = ShowSpropertycurrentlvtonextlv.transform.FindChild("currentlvproperty").GetComponent<UILabel>();
        ShowSpropertycurrentlocklvproperty = ShowSpropertyUnLockskill.transform.FindChild("currentlocklvproperty").GetComponent<UILabel>();
        ShowSpropertyUnlockTips = ShowSpropertyUnLockskill.transform.FindChild("UnlockTips").GetComponent<UILabel>();

        // These buttons come from the same four nodes as the toggles above, so each node carries
        // both a UIToggle and a UIButton.
        ShowSpropertyprop = UIShowpropertyToogles.transform.FindChild("property").GetComponent<UIButton>();
        ShowSpropertyskillone = UIShowpropertyToogles.transform.FindChild("skillone").GetComponent<UIButton>();
        ShowSpropertyskilltwo = UIShowpropertyToogles.transform.FindChild("skilltwo").GetComponent<UIButton>();
        ShowSpropertyskillthree = UIShowpropertyToogles.transform.FindChild("skillthree").GetComponent<UIButton>();


        // Eight value labels, each the Label child of Label1 to Label8 under the property node.
        property = ShowToEquip.transform.FindChild("property").gameObject;
        property1 = ShowToEquip.transform.FindChild("property/Label1/Label").GetComponent<UILabel>();
        property2 = ShowToEquip.transform.FindChild("property/Label2/Label").GetComponent<UILabel>();
        property3 = ShowToEquip.transform.FindChild("property/Label3/Label").GetComponent<UILabel>();
        property4 = ShowToEquip.transform.FindChild("property/Label4/Label").GetComponent<UILabel>();
        property5 = ShowToEquip.transform.FindChild("property/Label5/Label").GetComponent<UILabel>();
        property6 = ShowToEquip.transform.FindChild("property/Label6/Label").GetComponent<UILabel>();
        property7 = ShowToEquip.transform.FindChild("property/Label7/Label").GetComponent<UILabel>();
        property8 = ShowToEquip.transform.FindChild("property/Label8/Label").GetComponent<UILabel>();

        //没有积分
        NoIntegraTips = _uiRoot.transform.FindChild("Friends/NointegraTips").gameObject;
        NoIntegratipslable = _uiRoot.transform.FindChild("Friends/NointegraTips/NointegraTipsLabel").GetComponent<UILabel>();
    }

    /// <summary>
    /// Has an empty body, so every reference set by Initialize stays in place after this call.
    /// </summary>
    public void Uninitialize()
    { }

    /// <summary>
    /// Reads CharacterTexture directly, so it throws NullReferenceException if Initialize has not
    /// run.
    /// </summary>
    public Texture GetrenderTexture()
    { return  CharacterTexture.mainTexture; }

    #region Task

    /// <summary>
    /// TaskQuick is the container, and the close collider, buttons and notice objects are all its
    /// descendants.
    /// </summary>
    public GameObject TaskQuick;
    public BoxCollider TaskQuickCloseBox;
    public UIButton TaskQuickButton;
    public UISprite TaskQuickButtonBG;
    public UIButton QuickMainTaskButton;
    public GameObject QuickMainTaskButtonNotice;
    public UIButton QuickDailyTaskButton;
    public GameObject QuickDailyTaskButtonNotice;
    public UIButton QucikSignTaskButton;
    /// <summary>
    /// The group-level notice object, separate from the per-task notices of the main and daily
    /// tasks.
    /// </summary>
    public GameObject TaskNotice;
    /// <summary>
    /// PropNotice and FashionNotice are children of the Prop and Fashion showcase buttons, though
    /// they are declared here.
    /// </summary>
    public GameObject PropNotice;
    public GameObject FashionNotice;
    public GameObject NoIntegraTips;
    public UILabel NoIntegratipslable;
    #endregion
    #region 道具

    /// <summary>
    /// The seven prop-detail widgets are all read from the ShowToEquip panel.
    /// </summary>
    public UISprite PropIcon;
    public UISprite PropQuality;
    public UISprite PropQualityBG;
    public UILabel PropName;
    public UILabel PropLv;
    public UISlider PropExp;
    public UILabel currexp;
    public GameObject EquipTips;
    /// <summary>
    /// Read from InfoPage/message/Level, next to the PlayerLv label, not from the prop panel.
    /// </summary>
    public UISprite Levelitem;//等级的icon

    /// <summary>
    /// The equip panel root, a direct child of the hall root and a sibling of Showcase.
    /// </summary>
    public GameObject ShowToEquip;
    public GameObject showcasePN;

    /// <summary>
    /// The Left and Right children of ShowToEquip.
    /// </summary>
    public GameObject _left;
    public GameObject _right;

    /// <summary>
    /// The ShowToEquip panel's own close button, separate from the close buttons of the rank and
    /// score pages.
    /// </summary>
    public UIButton _close;

    public GameObject UIShowpropertyToogles;
    public UIToggle Showpropertytog;//打开页面的按钮
    public UIToggle Showpropertyskillonetog;//显示获取技能按钮
    public UISprite ShowpropertyskillonetogBG;
    public UISprite ShowpropertyskillonetogCheckmark;
    public UIToggle Showpropertyskilltwotog;//显示使用技能一
    public UISprite ShowpropertyskilltwotogBG;
    public UISprite ShowpropertyskilltwotogCheckmark;
    public UIToggle Showpropertyskillthreetog;//显示使用技能二
    public UISprite ShowpropertyskillthreetogBG;
    public UISprite ShowpropertyskillthreetogCheckmark;
    public GameObject ShowSpropertykill;//显示技能界面
    public GameObject ShowSpropertyObj;//显示解锁技能界面
    public GameObject ShowSpropertyUnLockskill;//显示未解锁界面  
    public UILabel ShowSpropertycurrentlocklvproperty;//显示下个解锁等级
    public UILabel ShowSpropertyUnlockTips;//显示解锁条件提示
    public GameObject ShowSpropertycurrentlvtonextlv;//当前左等级
    public UILabel ShowSpropertycurrentlvproperty;//当前左等级属性
    public UILabel ShowSpropertycurrentlv;//显示当前等级
    public GameObject ShowSpropertynextlvtonextlv;//右当前等级NEXT
    /// <summary>
    /// Button components on the same nodes as Showpropertytog and the three skill toggles.
    /// </summary>
    public UIButton ShowSpropertyprop;
    public UIButton ShowSpropertyskillone;
    public UIButton ShowSpropertyskilltwo;
    public UIButton ShowSpropertyskillthree;

    /// <summary>
    /// Parent node of property1 to property8.
    /// </summary>
    public GameObject property;

    /// <summary>
    /// property1 to property8 map in order to Label1 through Label8 under the property node.
    /// </summary>
    public UILabel property1;
    public UILabel property2;
    public UILabel property3;
    public UILabel property4;
    public UILabel property5;
    public UILabel property6;
    public UILabel property7;
    public UILabel property8;


    #endregion
}
