/*
 * Drives the main hall screen: it fills the player's own profile, equipped-prop slots and
 * attribute panel, runs the ranking tabs with their reward-detail pages, opens other players'
 * detail views, and routes the hall buttons to other screens. Initialize must run first: it loads
 * the row and effect prefabs, subscribes to player, upload and settings events, wires the buttons,
 * then opens the friend ranking as the default tab, and Uninitialize removes those subscriptions.
 * Ranking rows are pooled GameObjects per tab, hidden rather than destroyed between rebuilds, and
 * each visible row is indexed by account id in _rankItems so name, head, add-friend and HP updates
 * can reach it. World and score rankings arrive page by page from the server and are cached per
 * page, while friend and nearby rankings are sorted locally from in-memory lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Assets.Script.Common;
using Assets.Script.Common.StateMachine;
using telnorix.proto.msg;
using UnityEngine;

/// <summary>
/// Hall screen controller derived from UIBase; it overrides Initialize, Uninitialize and Destroy
/// for its lifecycle.
/// </summary>
public class HallUIControl : UIBase
{
    #region 变量声明

    /// <summary>
    /// Holds the widget references; Initialize creates one if none was assigned, and many methods
    /// return early while it is null.
    /// </summary>
    public HallUI _ui;
	/// <summary>
	/// Page index sent with the next world or score rank request; ChangeBtnInit resets it to 1 and
	/// each reply overwrites it, capped at the reply's maxpage.
	/// </summary>
	private int _currentPage=1;
    private int version;
    /// <summary>
    /// Name of the arrow sprite child inside a property explanation button; only a child with this
    /// name gets its rotation snapped.
    /// </summary>
    public const string AttExplainBtnNameSprite = "Sprite";

    /// <summary>
    /// Seconds the task quick panel takes to slide, also used as the lock time before the quick
    /// buttons accept clicks again.
    /// </summary>
    public float DurationTime = 0.3f;
    /// <summary>
    /// Counter behind the sort button, kept in 0..1 by modulo and cast to RankSortType.
    /// </summary>
    private int _sortTypeCount;
    /// <summary>
    /// Counter behind the sex filter, kept in 0..2 by modulo and cast to RankBySex.
    /// </summary>
    private int _SexTypeCount;
    private int _currentSortType;

    /// <summary>
    /// Pooled row objects per ranking tab; rows are hidden and reused, and a new row is cloned only
    /// when the pool is shorter than the rows needed.
    /// </summary>
    public List<GameObject> _worldListObj = new List<GameObject>();        //排行榜  world
    public List<GameObject> _friendListObj = new List<GameObject>();        //排行榜  朋友
    public List<GameObject> _nearByListObj = new List<GameObject>();        //排行榜  附近
    public List<GameObject> _integralListObj = new List<GameObject>();        //排行榜  积分

    public int Showpropskillindex = 0;
    public int SeeRolepropNum = 0;
    public string CameraName;
    /// <summary>
    /// Prefabs loaded by LoadInitRes and cloned for ranking rows, award rows and score detail rows.
    /// </summary>
    private GameObject _rankItemObj = null;        //排行榜rank物体
    private GameObject _rankDetialItemObj = null;        //排行榜详情rank物体
    private GameObject _scoreDetialItemObj = null;        //排行榜详情rank物体
    /// <summary>
    /// Property explanation button currently expanded, or null; OnClickPropertyitem and
    /// OpenInfoDetails collapse it.
    /// </summary>
    public GameObject _BtnLast = null;
    /// <summary>
    /// Effect prefab spawned on a friend row when its HP countdown is set.
    /// </summary>
    public GameObject _DCTLObj = null;
    public GameObject prefab_HallFriendDetailsUI;
    /// <summary>
    /// Prop shown in the equip detail panel; while null, the skill-tab and property-tab methods
    /// return early.
    /// </summary>
    public Prop CurrentSeeRoleprop = null;
    public RenderTexture ModelRenderTexture;
    public Animation animation;
    public PlayerAnimationControl playAni;

    /// <summary>
    /// Role whose equipped items are browsed in the equip panel; ShowEquipProp fills it from the
    /// local player, and SeeRolepropNum indexes its f_item list.
    /// </summary>
    public Friend SeeRole = null;
    private List<BaseInfo> _nearByList = new List<BaseInfo>(); 
    private List<BaseInfo> _friendList = new List<BaseInfo>();
    /// <summary>
    /// Cached world charm, world honour and score pages keyed by page id, so a page that arrives
    /// twice is shown once and the sex filter can rebuild from every loaded page.
    /// </summary>
    private Dictionary<int, List<RankCharDetail>> _worldCharmList = new Dictionary<int, List<RankCharDetail>>();
    private Dictionary<int, List<RankCharDetail>> _worldHonorList = new Dictionary<int, List<RankCharDetail>>();
    private Dictionary<int, List<RankCharDetail>> _integralList = new Dictionary<int, List<RankCharDetail>>();
    /// <summary>
    /// Visible ranking rows keyed by account id cast to int; DestroyItemList clears it, and
    /// SetAddFriendBtn, SetHPCountDownTime and the head and name callbacks look rows up here.
    /// </summary>
    private Dictionary<int, RankItem> _rankItems = new Dictionary<int, RankItem>();
    private RankBySex _rankDisplayBySex;
    /// <summary>
    /// Last chosen info or attribute page, reapplied whenever the player's own details are shown
    /// again.
    /// </summary>
    public HallSeeFriendDetailsType seeFriendDetailsType;
    /// <summary>
    /// Whether the task quick panel is open or closed; the quick button and close collider switch
    /// on it.
    /// </summary>
    public  TaskQuickType TaskQuickState;
    /// <summary>
    /// Active ranking tab; the Refresh methods return early when it already matches, and the
    /// network reply handlers drop data meant for another tab.
    /// </summary>
    private RankType _rankType;
    /// <summary>
    /// False while the task quick panel slides; SetBtnCanClick sets it back after DurationTime.
    /// </summary>
    public bool IsCanClickTaskQuickBtn;

    /// <summary>
    /// Local positions of the task quick panel when closed (left) and open (right).
    /// </summary>
    public Vector3 TaskQuickButtonLeftPos = new Vector3(-395f, 200f, 0);
    public Vector3 TaskQuickButtonRightPos = new Vector3(-189f, 200f, 0);
	/// <summary>
	/// Starts as SortCharm, but ChangeBtnInit sets SortHonour during Initialize and RefreshIntegral
	/// sets SortIntegral.
	/// </summary>
	private RankSortType _rankSortType = RankSortType.SortCharm;
    //存储打开的详情界面ID
    private Dictionary<uint, GameObject> mFDetail = new Dictionary<uint, GameObject>();

    public bool FirstOpenHallUI = true;
    /// <summary>
    /// One-time flags: each award list is cloned on its first display and only repositioned
    /// afterwards; Destroy resets them.
    /// </summary>
    private bool hasInitWorldH = false;
    private bool hasInitWorldC = false;
    private bool hasInitFriendH = false;
    private bool hasInitFriendC = false;
    /// <summary>
    /// Whether the rank or score detail page is slid in; the outside-click colliders and
    /// DestoryFriendDetail check these.
    /// </summary>
    private bool rankDetialShow = false;
    private bool scoreDetialShow = false;

    public bool hasShowScore = false;
    public bool hasShowScoreDetial = false;

    /// <summary>
    /// Lets CheckNewguid show the system notice only once after the rule guide is passed, until
    /// something sets it back to true.
    /// </summary>
    public bool IsShowNotice = true;
    #endregion

    #region 初始化以及显示

    /// <summary>
    /// Order matters: prefabs load before anything clones them, delegates and listeners are
    /// attached, InitValue sets _rankType to None so the following RefreshMyFriend is not stopped
    /// by its same-tab guard, and the friend ranking becomes the default tab. Each call adds the
    /// event handlers again, so it needs a matching Uninitialize.
    /// </summary>
    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new HallUI();
        }
        _ui.Initialize();

        LoadInitRes();
        AddDelegate();
        AddEventListener();
        InitValue();
        SetMySelfInfoDetails();
        ChangeBtnInit();
        RefreshMyFriend(_ui.buttonMyFriend.gameObject);
        ShowRolemessageValue();
        // Invoking UpdateAtt here runs ShowFinalAttribute, which AddDelegate subscribed above, so
        // the attribute panel is filled with the values ShowRolemessageValue just pushed.
        MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAtt();
        // The idle animation is started through the Scheduler rather than called directly, after
        // the other setup steps.
        Scheduler.Instance.AddFrame(1, false, OnNativePlayerIdle);
        // Closes any player detail view left from an earlier visit and restores the player's own
        // character and page.
        DestoryFriendDetail();
        SetUnReadTaskAndMailTotal();
        SetQuickPosInitialize();
        Singleton<PropModule>.Instance.ItemInfoNotifyRequest();
        SetFashionNotice();
    }

    /// <summary>
    /// Resets the tab to None and reapplies the remembered info or attribute page.
    /// </summary>
    public void InitValue()
    {
        _rankType = RankType.None;
        _ui.myMenuToggle.value = true;
        ShowMyDetail(seeFriendDetailsType);
        _ui._btnEnterlabel.color = Color.white;
    }

    /// <summary>
    /// Each prefab is loaded only while its field is null, so repeated Initialize calls reuse
    /// assets already loaded.
    /// </summary>
    public void LoadInitRes()
    {
        if (_rankItemObj == null)
        {
            _rankItemObj = Resources.Load("Prefabs_UI/ItemPrefabs/RankItem") as GameObject;
        }

        if (_rankDetialItemObj == null)
        {
            _rankDetialItemObj = Resources.Load("Prefabs_UI/ItemPrefabs/RankDetialItem") as GameObject;
        }

        if (_scoreDetialItemObj == null)
        {
            _scoreDetialItemObj = Resources.Load("Prefabs_UI/ItemPrefabs/RankScoreItem") as GameObject;
        }

        if (_DCTLObj == null)
        {
            _DCTLObj = Resources.Load("Prefabs_Effects/DCTL01") as GameObject;
        }

        if (prefab_HallFriendDetailsUI == null)
        {
            prefab_HallFriendDetailsUI = Resources.Load("Prefabs_UI/UIScene/HallFriendDetailsUI") as GameObject;
        }
    }

    /// <summary>
    /// Each subscription here has a matching removal in Uninitialize; setPlayerName gets two
    /// handlers, one for the profile label and one for the player's own rank rows.
    /// </summary>
    public void AddDelegate()
    {
        MonoSingleton<UpLoadFileManager>.Instance.mCallBack += SetMySelfHeadTex;
        MonoSingleton<UpLoadFileManager>.Instance.mCallBack += SetHeadTex;

        Singleton<SettingMoudle>.Instance.setPlayerName += SetName;
        Singleton<SettingMoudle>.Instance.setPlayerState += SetState;
        Singleton<SettingMoudle>.Instance.setPlayerName += SetMyName;
        MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAtt += ShowFinalAttribute;
        // Uninitialize clears this delegate by assigning null rather than removing this handler
        // with -=.
        Singleton<HallModule>.Instance._SetUnReadTaskAndMailView += SetUnReadTaskAndMailTotal;
    }
    
    #endregion

    #region 事件监听
    /// <summary>
    /// Handlers are assigned with =, not +=, so calling this again replaces rather than stacks
    /// them.
    /// </summary>
    public void AddEventListener()
    {
        UIEventListener.Get(_ui._btnEnter.gameObject).onClick = HallEnter;
        UIEventListener.Get(_ui._btnEnter.gameObject).onPress = ChangeHallEnterLabelColor;
        UIEventListener.Get(_ui._btnEnterPve.gameObject).onClick = HallEnterPve;

        UIEventListener.Get(_ui._btnFashion.gameObject).onClick = JumpFashion;
        UIEventListener.Get(_ui._btnFriend.gameObject).onClick = JumpFriend;
        UIEventListener.Get(_ui._btnProp.gameObject).onClick = JumpProp;

        UIEventListener.Get(_ui.buttonMyFriend.gameObject).onClick = RefreshMyFriend;
        UIEventListener.Get(_ui.buttonNearBy.gameObject).onClick = RefreshNearBy;
        UIEventListener.Get(_ui.buttonWorld.gameObject).onClick = RefreshWorld;
        UIEventListener.Get(_ui.buttonRecharge.gameObject).onClick = RefreshIntegral;
        UIEventListener.Get(_ui.buttonHonor.gameObject).onClick = ChangeRankByHonor;
        UIEventListener.Get(_ui.buttonSex.gameObject).onClick = showDetial;
        UIEventListener.Get(_ui.mySelfItem.gameObject).onClick = OnClickMySelf;

        UIEventListener.Get(_ui._settingsBtn.gameObject).onClick = OpenSettingPN;
        UIEventListener.Get(_ui._storeBtn.gameObject).onClick = OpenStorePN;

        // The info page's switch button opens the attribute page and the attribute page's button
        // opens the info page.
        UIEventListener.Get(_ui.InfoPageSwitchOverBtn.gameObject).onClick = OpenAttDetails;
        UIEventListener.Get(_ui.AttPageSwitchOverBtn.gameObject).onClick = OpenInfoDetails;
        
        UIEventListener.Get(_ui.ClickRoleCutDetailsBtn).onClick = OpenAttDetails;

        // All seven property rows share one handler, which tells them apart by the clicked object.
        UIEventListener.Get(_ui.Propertyitem1).onClick = OnClickPropertyitem;
        UIEventListener.Get(_ui.Propertyitem2).onClick = OnClickPropertyitem;
        UIEventListener.Get(_ui.Propertyitem3).onClick = OnClickPropertyitem;
        UIEventListener.Get(_ui.Propertyitem4).onClick = OnClickPropertyitem;
        UIEventListener.Get(_ui.Propertyitem5).onClick = OnClickPropertyitem;
        UIEventListener.Get(_ui.Propertyitem6).onClick = OnClickPropertyitem;
        UIEventListener.Get(_ui.Propertyitem7).onClick = OnClickPropertyitem;
        // The six equipped slots share one handler, which identifies the slot by the button's
        // name, item1 to item6.
        UIEventListener.Get(_ui.PropOne.gameObject).onClick = ShowEquipProp;
        UIEventListener.Get(_ui.PropTwo.gameObject).onClick = ShowEquipProp;
        UIEventListener.Get(_ui.PropThree.gameObject).onClick = ShowEquipProp;
        UIEventListener.Get(_ui.PropFour.gameObject).onClick = ShowEquipProp;
        UIEventListener.Get(_ui.PropFive.gameObject).onClick = ShowEquipProp;
        UIEventListener.Get(_ui.PropSix.gameObject).onClick = ShowEquipProp;
        UIEventListener.Get(_ui._left.gameObject).onClick = ShowEquipLeft;
        UIEventListener.Get(_ui._right.gameObject).onClick = ShowEquipRight;
        UIEventListener.Get(_ui._close.gameObject).onClick = ClosePanel;
        UIEventListener.Get(_ui.ShowSpropertyprop.gameObject).onClick = ShowSpropertyprop;
        UIEventListener.Get(_ui.ShowSpropertyskillone.gameObject).onClick = ShowSpropertyskillone;
        UIEventListener.Get(_ui.ShowSpropertyskilltwo.gameObject).onClick = ShowSpropertyskilltwo;
        UIEventListener.Get(_ui.ShowSpropertyskillthree.gameObject).onClick = ShowSpropertyskillthree;

        // 主界面按钮
        UIEventListener.Get(_ui.LatestActivityButton.gameObject).onClick = OnClickOpenLatestActivity;
        UIEventListener.Get(_ui.TaskQuickButton.gameObject).onClick = OnClickTaskQuickButton;
        UIEventListener.Get(_ui.TaskQuickCloseBox.gameObject).onClick = OnClickTaskQuickCloseBtn;
        UIEventListener.Get(_ui.QuickMainTaskButton.gameObject).onClick = OnClickQuickMainTask;
        UIEventListener.Get(_ui.QuickDailyTaskButton.gameObject).onClick = OnClickQuickDailyTask;
        UIEventListener.Get(_ui.QucikSignTaskButton.gameObject).onClick = OnClickQuickSignTask;

        //排行榜

        //详情按钮
        UIEventListener.Get(_ui._btnCloseDetial.gameObject).onClick = closeRankDetial;
        UIEventListener.Get(_ui.buttonWarldH.gameObject).onClick = showWorldH;
        UIEventListener.Get(_ui.buttonWarldC.gameObject).onClick = showWorldC;
        UIEventListener.Get(_ui.buttonFriendH.gameObject).onClick = showFriendH;
        UIEventListener.Get(_ui.buttonFriendC.gameObject).onClick = showFriendC;
        UIEventListener.Get(_ui.rankBoxCollider.gameObject).onClick = rankBoxClicked;

        UIEventListener.Get(_ui._btnCloseDetial2.gameObject).onClick = closeScoreDetial;
        UIEventListener.Get(_ui.scoreBoxCollider.gameObject).onClick = scoreBoxClicked;
        UIEventListener.Get(_ui.buttonScore.gameObject).onClick = showScore;
        UIEventListener.Get(_ui.buttonScoreDetial.gameObject).onClick = showScoreDetialPage;
    }
    #endregion

    #region 界面操作


    /// <summary>
    /// While the base rule guide is unpassed and guide step 9 is still 0, forces the hall state and
    /// reports the PVE guide step to the server; once the guide is passed, shows the system notice
    /// the first time only.
    /// </summary>
    public void CheckNewguid()
    {
        if (!Singleton<MainPlayer>.Instance.IsLevelGuidePass(LevelGuideType.BASE_GAME_RULE)
            && Singleton<MainPlayer>.Instance.Guide_schedule[9] == 0)
        {
            // The state changes only when the hall state is not already current, avoiding
            // re-entering the same state.
            if (MonoSingleton<Boot>.Instance.GetFSM().CurrentState() !=
                    MonoSingleton<Boot>.Instance.GetFSM().FindState(HallState.StateName))
            {
                MonoSingleton<Boot>.Instance.StateMachine.ChangeState(HallState.StateName);
            }

            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest( GuideType.GT_PVE, Singleton<MainPlayer>.Instance.Guide_schedule[9]);
        }
        
        if(Singleton<MainPlayer>.Instance.IsLevelGuidePass(LevelGuideType.BASE_GAME_RULE) && IsShowNotice)
        {
            Singleton<TaskAndMailMoudle>.Instance.ShowSystemNotice();
            IsShowNotice = false;
        }
    }
    /// <summary>
    /// Copies the local player's equipped props (id, experience, level, skills) into a Friend
    /// message, so browsing, left and right stepping treat the player's own items the same way as
    /// another role's.
    /// </summary>
    public void ShowEquipProp(GameObject button)
    {
        Friend Fmsg = new Friend();
        Fmsg.f_item.Clear();
        for (int i = 0; i < Singleton<MainPlayer>.Instance.propsEquiped.Count; i++)
        {
            Friend.ItemIDList test = new Friend.ItemIDList();
            test.id = (uint)Singleton<MainPlayer>.Instance.propsEquiped[i].item_id;
            test.exp = Singleton<MainPlayer>.Instance.propsEquiped[i].curExp;
            test.level = Singleton<MainPlayer>.Instance.propsEquiped[i].GetCurLevel();
            test.skill_list.AddRange(Singleton<MainPlayer>.Instance.propsEquiped[i].Skillid);
            Fmsg.f_item.Add(test);
        }
        Fmsg.item_slots_num = Singleton<MainPlayer>.Instance.EquipPropMaxNumber;
        SeeRole = Fmsg;

        List<Prop> propsAll = Singleton<MainPlayer>.Instance.propsEquiped;
        GetPropCard getprop = new GetPropCard();
        // Slot buttons item1 to item6 map to indexes 0 to 5 and only open when at least that many
        // props are equipped; with three props, clicking item5 selects nothing new.
        if (button.name.Equals("item1") == true && propsAll.Count >= 1)
        {
            SeeRolepropNum = 0;
            ShowEquipPropmessage(getprop.GetCardprop((int)SeeRole.f_item[SeeRolepropNum].id, SeeRole.f_item[SeeRolepropNum].exp, SeeRole.f_item[SeeRolepropNum].level, SeeRole.f_item[SeeRolepropNum].skill_list));
        }

        if (button.name.Equals("item2") == true && propsAll.Count >= 2)
        {
            SeeRolepropNum = 1;
            ShowEquipPropmessage(getprop.GetCardprop((int)SeeRole.f_item[SeeRolepropNum].id, SeeRole.f_item[SeeRolepropNum].exp, SeeRole.f_item[SeeRolepropNum].level, SeeRole.f_item[SeeRolepropNum].skill_list));
        }

        if (button.name.Equals("item3") == true && propsAll.Count >= 3)
        {
            SeeRolepropNum = 2;
            ShowEquipPropmessage(getprop.GetCardprop((int)SeeRole.f_item[SeeRolepropNum].id, SeeRole.f_item[SeeRolepropNum].exp, SeeRole.f_item[SeeRolepropNum].level, SeeRole.f_item[SeeRolepropNum].skill_list));
        }
        if (button.name.Equals("item4") == true && propsAll.Count >= 4)
        {
            SeeRolepropNum = 3;
            ShowEquipPropmessage(getprop.GetCardprop((int)SeeRole.f_item[SeeRolepropNum].id, SeeRole.f_item[SeeRolepropNum].exp, SeeRole.f_item[SeeRolepropNum].level, SeeRole.f_item[SeeRolepropNum].skill_list));
        }

        if (button.name.Equals("item5") == true && propsAll.Count >= 5)
        {
            SeeRolepropNum = 4;
            ShowEquipPropmessage(getprop.GetCardprop((int)SeeRole.f_item[SeeRolepropNum].id, SeeRole.f_item[SeeRolepropNum].exp, SeeRole.f_item[SeeRolepropNum].level, SeeRole.f_item[SeeRolepropNum].skill_list));
            Debug.Log("aaaaaaaaaaaaaaa");
        }

        if (button.name.Equals("item6") == true && propsAll.Count >= 6)
        {
            SeeRolepropNum = 5;
            ShowEquipPropmessage(getprop.GetCardprop((int)SeeRole.f_item[SeeRolepropNum].id, SeeRole.f_item[SeeRolepropNum].exp, SeeRole.f_item[SeeRolepropNum].level, SeeRole.f_item[SeeRolepropNum].skill_list));
        }
        // These run even when no slot matched, using whatever prop is already in
        // CurrentSeeRoleprop.
        CheckShowpropertySkillNo();
        ShowSpropertyprop(_BtnLast);
    }
    /// <summary>
    /// 检查技能
    /// </summary>
    public void CheckShowpropertySkillNo()
    {
        if (CurrentSeeRoleprop == null)
        {
            return;
        }
        // Shows one skill tab per skill on the current prop and swaps sprites so the last visible
        // tab uses the M pair and earlier tabs the L pair; with two skills, tab two is shown and
        // gets buttonM while tab one gets buttonL. Counts outside 1 to 3 leave the tabs unchanged.
        int targetNo = CurrentSeeRoleprop.Skillid.Count;
        switch (targetNo)
        {
            case 1:
                _ui.Showpropertyskilltwotog.gameObject.SetActive(false);
                _ui.Showpropertyskillthreetog.gameObject.SetActive(false);
                _ui.ShowpropertyskillonetogBG.spriteName = "buttonM02";
                _ui.ShowpropertyskillonetogCheckmark.spriteName = "buttonM";
                break;
            case 2:
                _ui.Showpropertyskilltwotog.gameObject.SetActive(true);
                _ui.Showpropertyskillthreetog.gameObject.SetActive(false);
                _ui.ShowpropertyskillonetogBG.spriteName = "buttonL02";
                _ui.ShowpropertyskillonetogCheckmark.spriteName = "buttonL";
                _ui.ShowpropertyskilltwotogBG.spriteName = "buttonM02";
                _ui.ShowpropertyskilltwotogCheckmark.spriteName = "buttonM";
                break;
            case 3:
                _ui.Showpropertyskilltwotog.gameObject.SetActive(true);
                _ui.Showpropertyskillthreetog.gameObject.SetActive(true);
                _ui.ShowpropertyskillonetogBG.spriteName = "buttonL02";
                _ui.ShowpropertyskillonetogCheckmark.spriteName = "buttonL";
                _ui.ShowpropertyskilltwotogBG.spriteName = "buttonL02";
                _ui.ShowpropertyskilltwotogCheckmark.spriteName = "buttonL";
                _ui.ShowpropertyskillthreetogBG.spriteName = "buttonM02";
                _ui.ShowpropertyskillthreetogCheckmark.spriteName = "buttonM";
                break;
        }
    }
    //查看道具基本属性
    public void ShowSpropertyprop(GameObject go)
    {
        if (CurrentSeeRoleprop == null)
        {
            return;
        }
        // Selects the property tab and hides both skill views; needs a prop in CurrentSeeRoleprop.
        _ui.Showpropertytog.value = true;
        _ui.property.SetActive(true);
        _ui.ShowSpropertyObj.SetActive(false);
        _ui.ShowSpropertyUnLockskill.SetActive(false);
    }
    //查看技能一
    public void ShowSpropertyskillone(GameObject go)
    {
        // Skill tabs one to three pass indexes 0 to 2 into the current prop's Skillid list.
        Showpropskillindex = 0;
        ShowSpropertyskillmessage(Showpropskillindex);
    }

    //查看技能二
    public void ShowSpropertyskilltwo(GameObject go)
    {
        Showpropskillindex = 1;
        ShowSpropertyskillmessage(Showpropskillindex);
    }

    //查看技能三
    public void ShowSpropertyskillthree(GameObject go)
    {
        Showpropskillindex = 2;
        ShowSpropertyskillmessage(Showpropskillindex);
    }


    /// <summary>
    /// Looks up the skill config by id and level of entry No on the current prop, so No must be
    /// below the skill count. A state of 1 shows the unlocked view with the current level, or Max
    /// when current equals max level; any other state shows the locked view with the unlock level
    /// from config.
    /// </summary>
    public void ShowSpropertyskillmessage(int No)
    {
        _ui.property.SetActive(false);
        Itemskill skill = MonoSingleton<Boot>.Instance.PropSkillConfigData.GetPropskillData(CurrentSeeRoleprop.Skillid[No].id, CurrentSeeRoleprop.Skillid[No].level);
            
        if (CurrentSeeRoleprop.Skillid[No].state == 1)
        {
            _ui.ShowSpropertyObj.SetActive(true);
            _ui.ShowSpropertyUnLockskill.SetActive(false);
            if (skill.skillcurrentlevel == skill.skillmaxlevel)
            {
                _ui.ShowSpropertycurrentlv.text = string.Format("Lv.{0}", "Max"); 
            }
            else
            {
                _ui.ShowSpropertycurrentlv.text = string.Format("Lv.{0}", skill.skillcurrentlevel);
            }
            _ui.ShowSpropertycurrentlvproperty.text = skill.skill_description;
        }
        else
        {
            _ui.ShowSpropertyObj.SetActive(false);
            _ui.ShowSpropertyUnLockskill.SetActive(true);
            _ui.ShowSpropertyUnlockTips.text = string.Format("道具等级达到{0}级后激活技能", skill.skillunlocklevel);
            _ui.ShowSpropertycurrentlocklvproperty.text = skill.skill_description;
        }
    }
    /// <summary>
    /// Hides the equip panel, brings back the item and friend areas and forgets the viewed prop.
    /// </summary>
    public void ClosePanel(GameObject button)
    {
        _ui.ShowToEquip.SetActive(false);
        _ui._items.SetActive(true);
        _ui._friend.SetActive(true);
        if (CurrentSeeRoleprop != null)
        {
            CurrentSeeRoleprop = null;
        }
    }
    /// <summary>
    /// Steps to the previous item and wraps: with three items, index 0 becomes 2.
    /// </summary>
    public void ShowEquipLeft(GameObject button)
    {

        GetPropCard getprop = new GetPropCard();
        if (SeeRolepropNum >= 1)
        {
            SeeRolepropNum--;
        }
        else
        {
            SeeRolepropNum = SeeRole.f_item.Count - 1;
        }
        ShowEquipPropmessage(getprop.GetCardprop((int)SeeRole.f_item[SeeRolepropNum].id, SeeRole.f_item[SeeRolepropNum].exp, SeeRole.f_item[SeeRolepropNum].level, SeeRole.f_item[SeeRolepropNum].skill_list));
        CheckShowpropertySkillNo();
        ShowSpropertyprop(_BtnLast);
    }
    public void ShowEquipRight(GameObject button)
    {
        GetPropCard getprop = new GetPropCard();
        // Advances while a next item exists; with three items, index 1 becomes 2, and index 2
        // wraps to 0 because 2 is not at most 1.
        if (SeeRolepropNum <= SeeRole.f_item.Count - 2)
        {
            SeeRolepropNum++;
        }
        else
        {
            SeeRolepropNum = 0;
        }
        ShowEquipPropmessage(getprop.GetCardprop((int)SeeRole.f_item[SeeRolepropNum].id, SeeRole.f_item[SeeRolepropNum].exp, SeeRole.f_item[SeeRolepropNum].level, SeeRole.f_item[SeeRolepropNum].skill_list));
        CheckShowpropertySkillNo();
        ShowSpropertyprop(_BtnLast);
    }

    /// <summary>
    /// Returns the hall to its normal layout with the equip panel hidden; the jump and enter
    /// handlers call it when leaving the hall.
    /// </summary>
    public void Resthallui()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._items.SetActive(true);
        _ui._friend.SetActive(true);
        _ui.ShowToEquip.SetActive(false);
    }
    /// <summary>
    /// Shows one prop's card: icon, quality frame, name, level, experience bar, attributes and
    /// level requirement, and records the prop in CurrentSeeRoleprop for the skill tabs.
    /// </summary>
    public void ShowEquipPropmessage(Prop prop)
    {
        if (_ui == null)
        {
            return;
        }
        CurrentSeeRoleprop = prop;
        _ui._items.SetActive(false);
        _ui._friend.SetActive(false);
        _ui.ShowToEquip.SetActive(true);
        // Raises the equip panel one depth above the friend panel so it draws on top.
        _ui.ShowToEquip.GetComponent<UIPanel>().depth = _ui._friend.GetComponent<UIPanel>().depth + 1;
        _ui.PropIcon.spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(prop.GetItemId()).spritename;
        _ui.PropQuality.spriteName = "quality" + prop.GetItemQuanlity();
        _ui.PropQualityBG.spriteName = "qualityBG" + prop.GetItemQuanlity();
        _ui.PropName.text = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(prop.GetItemId()).name;
        _ui.PropLv.text = string.Format("Lv.{0}", prop.GetCurLevel());
        // At or above max level the bar is full and reads MAX; otherwise the needed experience
        // comes from the vice-exp table for the current level and the prop's quality, so 30 of 120
        // gives a bar of 0.25 and the label 30/120.
        if (prop.GetCurLevel() >= prop.item_maxLevel)
        {
            _ui.PropExp.value = 1;
            _ui.currexp.text = "MAX";
        }
        else
        {
            PropDate_viceExp prop_exp = MonoSingleton<Boot>.Instance.PropConfigViceExpData.GetPropViceExpData(prop.GetCurLevel());
            int itemEq = GetItemQualityViceExp(prop_exp, prop.GetItemQuanlity());
            _ui.PropExp.value = (float)prop.GetCurExp() / itemEq;
            _ui.currexp.text = string.Format("{0}/{1}", prop.GetCurExp(), itemEq);
        }

        // Attributes are applied through the prop UI only when an attribute row exists for the
        // prop's current level.
        if (MonoSingleton<Boot>.Instance.PropConfigAttributeData.GetPropAttribuateData((uint)prop.GetCurLevel()) != null)
        {
            Singleton<UISystem>.Instance.PropUI.SetAttribute(prop);
        }
        _ui.property.SetActive(true);
        _ui.property2.text = prop.GetItemAttribute().GetEscapeProb().ToString();
        _ui.property3.text = prop.GetItemAttribute().GetDiscountSpecialFee().ToString();
        _ui.property4.text = prop.GetItemAttribute().GetGoodcardsProb().ToString();
        _ui.property5.text = prop.GetItemAttribute().GetBuildDiscount().ToString();
        _ui.property6.text = prop.GetItemAttribute().GetRollPrecision().ToString();
        _ui.property7.text = prop.GetItemAttribute().GetBuyDiscount().ToString();
        _ui.property8.text = prop.GetItemAttribute().GetIncreaseHonor().ToString();
        // The level requirement is tinted green when the player's role level meets it and red
        // otherwise, with NGUI color markup on the label text.
        if (Singleton<MainPlayer>.Instance.RoleLevel >= prop.GetLevellimit())
        {
            _ui.property1.transform.parent.GetComponent<UIWidget>().color = Color.green;
            _ui.property1.text = string.Format("[ffcc33]{0}[-]", prop.GetLevellimit().ToString());
        }
        else
        {
            _ui.property1.transform.parent.GetComponent<UIWidget>().color = Color.red;
            _ui.property1.text = string.Format("[ff0000]{0}[-]", prop.GetLevellimit().ToString());
        }
    }

    /// <summary>
    /// Picks the column for qualities 1 to 6 from an attribute row; any other quality returns 0.
    /// </summary>
    public uint GetItemQualityAttribute(PropDate_attribute data, int itemQuality)
    {
        uint texp = 0;
        switch (itemQuality)
        {
            case 1:
                texp = data.quality1;
                break;
            case 2:
                texp = data.quality2;
                break;
            case 3:
                texp = data.quality3;
                break;
            case 4:
                texp = data.quality4;
                break;
            case 5:
                texp = data.quality5;
                break;
            case 6:
                texp = data.quality6;
                break;
        }
        return texp;
    }
    /// <summary>
    /// Same quality-to-column choice for the experience table: quality 3 returns data.quality3, and
    /// quality 7 returns 0.
    /// </summary>
    public int GetItemQualityViceExp(PropDate_viceExp data, int itemQuality)
    {
        int texp = 0;
        switch (itemQuality)
        {
            case 1:
                texp = data.quality1;
                break;
            case 2:
                texp = data.quality2;
                break;
            case 3:
                texp = data.quality3;
                break;
            case 4:
                texp = data.quality4;
                break;
            case 5:
                texp = data.quality5;
                break;
            case 6:
                texp = data.quality6;
                break;
        }
        return texp;
    }
    /// <summary>
    /// Accordion behaviour for the property explanation rows: the open row's tween is played
    /// backwards and its arrow snapped to 90 degrees; clicking the open row again only closes it,
    /// while clicking another opens that one with its arrow at 0.
    /// </summary>
    private void OnClickPropertyitem(GameObject obj)
    {
        if (_ui == null)
        {
            return;
        }
        if (_BtnLast != null)
        {
            _BtnLast.GetComponent<UIPlayTween>().Play(false);
            Transform tstf = _BtnLast.GetComponentInChildren<UISprite>().transform;
            if (tstf.name == AttExplainBtnNameSprite)//立即设置动画位置
            {
                tstf.eulerAngles = new Vector3(0, 0, 90);
            }
        }

        if (_BtnLast == obj)
        {
            // Setting obj to null makes a click on the already open row act as a close and also
            // skips the scroll below.
            obj = null;
        }
        _BtnLast = obj;
        if (_BtnLast != null)
        {
            Transform ttPos = _BtnLast.GetComponentInChildren<UISprite>().transform;
            if (ttPos.name == AttExplainBtnNameSprite)//立即设置动画位置
            {
                ttPos.eulerAngles = new Vector3(0, 0, 0);
            }
        }
        _ui.PropertyUIScrollView.ResetPosition();
        if (obj != null)
        {
            // Opening row Name7 scrolls the list by -100 after the position reset.
            if (obj.name == "Name7")
            {
                _ui.PropertyUIScrollView.Scroll(-100f);
            }
        }
    }


    public void DraggablePanelDown()
    {
    }

    #endregion

    #region 与界面相关事件监听处理

    //启动界面待机
    public void OnNativePlayerIdle()
    {
   
        // Takes the Animation from the local player's model and replaces any previous controller,
        // removing its animation first, before playing idle for the player's gender.
        animation = MonoSingleton<Boot>.Instance.NativeUserControl.ModelPlayer.Character.GetComponent<Animation>();
        if (playAni != null)
        {
            playAni.RemoveAni();
            playAni = null;
        }
        playAni = new PlayerAnimationControl();
        playAni.PlayIdleAni(animation,"idle",Singleton<MainPlayer>.Instance.Gender);
    }



    /// <summary>
    /// Upload callback: sets the new head texture on the self row and on any ranking row whose
    /// account id is the local player's.
    /// </summary>
    public void SetMySelfHeadTex(Texture2D tex)
    {
        if (_ui == null)
        {
            return;
        }
        if (_ui!=null)
        {
            _ui.mySelfItem.SetHeadTex(tex);
        }
        foreach (var item in _rankItems)
        {
            if (item.Value.mPlayerData.accid == Singleton<MainPlayer>.Instance.AccountID)
            {
                item.Value.SetHeadTex(tex);
            }
        }
    }

    /// <summary>
    /// Name-change callback that refreshes the self row and the local player's ranking row.
    /// </summary>
    public void SetMyName()
    {
        if (_ui == null)
        {
            return;
        }
        if (_ui!=null)
        {
            _ui.mySelfItem.SetName();
        }
        foreach (var item in _rankItems)
        {
            if (item.Value.mPlayerData.accid == Singleton<MainPlayer>.Instance.AccountID)
            {
                item.Value.SetName();
            }
        }
    }
    #endregion

    #region 与数据相关的操作

    /// <summary>
    /// Resets ranking state to defaults: honour sort, all sexes, page 1, counters at 0, pooled rows
    /// hidden, cached world, score and friend lists emptied. It does not touch _rankType or
    /// _nearByList, so callers set the tab themselves.
    /// </summary>
    public void ChangeBtnInit()
    {
        if (_ui == null)
        {
            return;
        }
        _rankSortType = RankSortType.SortHonour;
        _rankDisplayBySex = RankBySex.ALL;
        DestroyItemList();
        
        _sortTypeCount = 0;
        _SexTypeCount = 0;
        _currentSortType = 0;
        _currentPage = 1;
        _worldCharmList.Clear();
        _worldHonorList.Clear();
        _integralList.Clear();
        _friendList.Clear();
        _ui.mySelfItem.gameObject.SetActive(false);
        CommonFunction.SetBtnEnabled(_ui.buttonHonor, true);
        _ui.buttonHonorBG.spriteName = "buttonM_RY01";
    }

    /// <summary>
    /// Copies the player's name into the profile label; a settings callback.
    /// </summary>
    public void SetName()
    {
        if (_ui == null)
        {
            return;
        }
        _ui.Playername.text = Singleton<MainPlayer>.Instance.CharName;
    }
    /// <summary>
    /// Copies the player's signature into the state label; a settings callback.
    /// </summary>
    public void SetState()
    {
        if (_ui == null)
        {
            return;
        }
        _ui.stateUILabel.text = Singleton<MainPlayer>.Instance.MySelfInfo.signature;
    }

    /// <summary>
    /// Shows the unread count badge when non-zero; the full-mailbox check runs afterwards, so the
    /// full marker replaces the count when both apply. The task entry dot follows the unclaimed
    /// task count.
    /// </summary>
    public void SetUnReadTaskAndMailTotal()
    {
        if (Singleton<TaskAndMailMoudle>.Instance.GetUnReadTotal() != 0)
        {
            _ui.giftMax.gameObject.SetActive(false);
            _ui.giftNoticeNum.gameObject.SetActive(true);
            _ui.giftNoticeBG.gameObject.SetActive(true);
            _ui.giftNoticeNum.text = Singleton<TaskAndMailMoudle>.Instance.GetUnReadTotal().ToString();
        }
        else
        {
            _ui.giftNoticeNum.gameObject.SetActive(false);
            _ui.giftNoticeBG.gameObject.SetActive(false);
        }

        if (Singleton<TaskAndMailMoudle>.Instance.MailCountIsFull())
        {
            _ui.giftMax.gameObject.SetActive(true);
            _ui.giftNoticeNum.gameObject.SetActive(false);
            _ui.giftNoticeBG.gameObject.SetActive(false);
        }
        //查看是否需要显示task入口红点
        if (Singleton<TaskAndMailMoudle>.Instance.GetUnclaimedTaskNum()!=0)
        {
            _ui.TaskNotice.SetActive(true);
        }
        else
        {
            _ui.TaskNotice.SetActive(false);
        }
    }

    /// <summary>
    /// Clears both quick-task dots, then lights the main or daily dot for any unclaimed entry of
    /// that type with a non-zero num; newbie and activity entries light no dot.
    /// </summary>
    public void UpdateNoticeAmount(TaskInfoResp data)
    {
        _ui.QuickMainTaskButtonNotice.SetActive(false);
        _ui.QuickDailyTaskButtonNotice.SetActive(false);

        // i holds the entry count and j walks the entries.
        for (int i = data.unclaimed_list.Count, j = 0; j < i; j++)
        {                   
            if (data.unclaimed_list[j].num != 0)
            {
                switch ((TaskType)data.unclaimed_list[j].type)
                {
                    case TaskType.NEWBIE_TASK:
                        break;
                    case TaskType.MAIN_TASK:
                        _ui.QuickMainTaskButtonNotice.SetActive(true);
                        break;
                    case TaskType.DAILY_TASK:
                        _ui.QuickDailyTaskButtonNotice.SetActive(true);
                        break;
                    case TaskType.ACTIVITY_TASK:
                        break;
                }
            }
        }


    }

    /// <summary>
    /// Fills the profile from MainPlayer; gender 0 uses the girl icon and girl charm title, any
    /// other value the boy versions.
    /// </summary>
    public void SetMySelfInfoDetails()
    {
        if (_ui == null)
        {
            return;
        }
        SetName();
        SetState();
        ChangeLevel();
        if (Singleton<MainPlayer>.Instance.MySelfInfo.gender == 0)
        {
            _ui.GenderUISprite.spriteName = "iconGirl";
            _ui.CharmUISprite.text = MonoSingleton<Boot>.Instance.CharmHonourData.GetCharmDataByValue(Singleton<MainPlayer>.Instance.MySelfInfo.charm).charmtitlegril;
        }
        else
        {
            _ui.GenderUISprite.spriteName = "iconBoy";
            _ui.CharmUISprite.text = MonoSingleton<Boot>.Instance.CharmHonourData.GetCharmDataByValue(Singleton<MainPlayer>.Instance.MySelfInfo.charm).charmtitleboy;
        }

        _ui.PlayerLv.text = string.Format("Lv.{0}", Singleton<MainPlayer>.Instance.RoleLevel);
        _ui.honourUISprite.text = MonoSingleton<Boot>.Instance.CharmHonourData.GetHonourDataByValue(Singleton<MainPlayer>.Instance.MySelfInfo.honour).honourtitle;

        // The photo is requested with SetHeadTex as its callback.
        MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Singleton<MainPlayer>.Instance.AccountID.ToString(), SetHeadTex, Singleton<MainPlayer>.Instance.Icon);
        _ui.IDUILabel.text = Singleton<MainPlayer>.Instance.MySelfInfo.accid.ToString();
        _ui.PlatIDUILabel.text = string.Empty;
        // Slots below EquipPropMaxNumber start with icons hidden; every background is shown,
        // unlocked ones with propBG and the rest with lockprop, then equipped props overwrite
        // their slots. With 4 unlocked slots, 2 props and 6 backgrounds, slots 0 and 1 get quality
        // backgrounds, 2 and 3 propBG, 4 and 5 lockprop.
        for (int i = 0; i < Singleton<MainPlayer>.Instance.EquipPropMaxNumber; i++)
        {
            _ui.proprankUISprite[i].gameObject.SetActive(false);
            _ui.propiconUISprite[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < _ui.propiconBGUISprite.Length; i++)
        {
            _ui.propiconBGUISprite[i].gameObject.SetActive(true);
            if (i <= Singleton<MainPlayer>.Instance.EquipPropMaxNumber - 1)
            {
                _ui.propiconBGUISprite[i].spriteName = "propBG";
            }
            else
            {
                _ui.propiconBGUISprite[i].spriteName = "lockprop";
            }
        }
        List<Prop> propsAll = Singleton<MainPlayer>.Instance.propsEquiped;
        // Equipped props fill slots from index 0 in list order.
        for (int i = 0; i < propsAll.Count; i++)
        {
            _ui.proprankUISprite[i].gameObject.SetActive(true);
            _ui.propiconUISprite[i].gameObject.SetActive(true);
            _ui.propLvUILabel[i].text = string.Format("Lv.{0}", Singleton<MainPlayer>.Instance.propsEquiped[i].item_curLevel);
            _ui.propiconUISprite[i].spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(propsAll[i].item_id).spritename;
            _ui.proprankUISprite[i].spriteName = "quality" + MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(propsAll[i].item_id).quanlity;
            _ui.propiconBGUISprite[i].spriteName = "qualityBG" + MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(propsAll[i].item_id).quanlity;
        }
    }

    /// <summary>
    /// A null texture falls back to the upload manager's woman picture for gender 0 and man picture
    /// otherwise; the widget is fixed at 60 by 60.
    /// </summary>
    public void SetHeadTex(Texture2D vTex)
    {
        if (_ui == null)
        {
            return;
        }
        if (vTex == null)
        {
            if (Singleton<MainPlayer>.Instance.MySelfInfo.gender == 0)
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
            }
            else
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
            }
        }
        _ui.IconUITexture.mainTexture = vTex;
        _ui.IconUITexture.width = 60;
        _ui.IconUITexture.height = 60;
    }

    /// <summary>
    /// Prepares a fresh world ranking after a sort change: hides rows, returns to page 1, drops
    /// both cached world lists and resets the sex filter to all.
    /// </summary>
    public void ChangeHonorOrCharmByWorld()
    {
        //将显示模式1初始化为全服，模式2初始化为荣耀总榜
        DestroyItemList();
        _currentPage = 1;
        _worldCharmList.Clear();
        _worldHonorList.Clear();
        _SexTypeCount = 0;
        _rankDisplayBySex = RankBySex.ALL;
    }

    /// <summary>
    /// Shows the sex filter sprite for the current RankBySex value.
    /// </summary>
    public void SetSexBtnBG()
    {
        if (_ui == null)
        {
            return;
        }
        switch (_rankDisplayBySex)
        {
            case RankBySex.ALL:
                _ui.buttonSexBG.spriteName = "buttonXB_ALL01";
                break;
            case RankBySex.Man:
                _ui.buttonSexBG.spriteName = "buttonXB_BOY01";
                break;
            case RankBySex.Woman:
                _ui.buttonSexBG.spriteName = "buttonXB_GIRL01";
                break;
        }
    }

    /// <summary>
    /// Shows the honour or charm sprite; other sort types leave the sprite unchanged.
    /// </summary>
    public void SetHonorBtnBG()
    {
        if (_ui == null)
        {
            return;
        }
        switch (_rankSortType)
        {
            case RankSortType.SortHonour:
                _ui.buttonHonorBG.spriteName = "buttonM_RY01";
                break;
            case RankSortType.SortCharm:
                _ui.buttonHonorBG.spriteName = "buttonM_ML01";
                break;
        }
    }

    /// <summary>
    /// On tabs other than friends, disables the add-friend button with sprite 03 when iswin is
    /// true, or enables it with sprite 01; ids not in _rankItems are ignored. The row creators call
    /// it right after adding the row, so the lookup finds it.
    /// </summary>
    public void SetAddFriendBtn(uint playerID, bool iswin)
    {
        if (_rankType == RankType.RankFriend)
        {
            return;
        }
        if (_rankItems.ContainsKey((int)playerID))
        {
            RankItem item = null;
            _rankItems.TryGetValue((int)playerID, out item);
            CommonFunction.SetBtnEnabled(item.mAddfriendBtn.GetComponent<UIButton>(), !iswin);
            if (iswin==true)
            {
                item.mAddfriendBtnBG.spriteName = "buttonTJHY03";
            }
            else
            {
                item.mAddfriendBtnBG.spriteName = "buttonTJHY01";
            }
        }
    }
    /// <summary>
    /// Friend tab only: starts the row's countdown and spawns the effect under the row at local x
    /// 227.
    /// </summary>
    public void SetHPCountDownTime(uint  playerID, long vTime)
    {
        if (_rankType != RankType.RankFriend)
        {
            return;
        }

        if (_rankItems.ContainsKey((int)playerID))
        {
            RankItem item = null;
            _rankItems.TryGetValue((int)playerID, out item);
            item.SetCountDownTime(vTime);
            GameObject effectObj = CommonFunction.InstantiateObject(_DCTLObj, item.transform);
            effectObj.transform.localPosition = new Vector3(227, 0, 0);
        }
    }

    #endregion

    #region 创建排行

    /// <summary>
    /// Records the sort counter, then replaces the list with a new one in descending charm or
    /// honour; LINQ ordering is stable, so ties keep their order, and other sort types leave the
    /// list as it is. Because the argument is ref, the caller's field afterwards holds the sorted
    /// list.
    /// </summary>
    public void SortData(ref List<BaseInfo> vData)
    {
        _currentSortType = _sortTypeCount;
        if (vData==null)
        {
            return;
        }
        switch (_rankSortType)
        {
            case RankSortType.SortCharm:
                vData = vData.OrderByDescending(s => s.charm).ToList();
                break;
            case RankSortType.SortHonour:
                vData = vData.OrderByDescending( s => s.honour).ToList();
                break; 
        }
    }

    /// <summary>
    /// Rebuilds the nearby tab from _nearByList: sort, hide all pooled rows, then show one row per
    /// entry passing the sex filter.
    /// </summary>
    public void CreatNearByItem()
    {
        if (_ui == null)
        {
            return;
        }
        if (_nearByList == null)
        {
            return;
        }
        int mCount = _nearByList.Count;
        int count = 0;
        SortData(ref _nearByList);
        DestroyItemList();

        // GetComponentsInChildren includes the grid itself, so a length of 1 means the grid has no
        // children while the pool still lists objects; those stale entries are destroyed and the
        // pool cleared so fresh rows are cloned.
        if (_ui.rankNearBy.gameObject.GetComponentsInChildren<Transform>(true).Length == 1 && _nearByListObj.Count > 0)
        {
            for (int i = 0; i < _nearByListObj.Count; i++)
            {
                if (_nearByListObj[i] != null)
                {
                    GameObject.Destroy(_nearByListObj[i]);
                }
            }
            _nearByListObj.Clear();
        }
        for (int i = 0; i < mCount; i++)
        {
            // _rankItems was just cleared, so this only skips an account id repeated in the list,
            // which Dictionary.Add would otherwise reject with an exception.
            if (_rankItems.ContainsKey((int)_nearByList[i].accid))
            {
                continue;
            }
            switch (_rankDisplayBySex)
            {
                // Man keeps gender 1, Woman keeps gender 0, and ALL keeps everyone.
                case RankBySex.Man:
                    if (_nearByList[i].gender != 1)
                    {
                        continue;
                    }
                    break;
                case RankBySex.Woman:
                    if (_nearByList[i].gender != 0)
                    {
                        continue;
                    }
                    break;
            }

            // count tracks rows actually shown, so pooled objects are reused in order and a new
            // one is cloned only past the pool's end.
            if (_nearByListObj.Count < count + 1)
            {
                GameObject temp = CommonFunction.InstantiateObject(_rankItemObj, _ui.rankNearBy.transform);
                UIEventListener.Get(temp).onClick = OnClickRankItem;
                _nearByListObj.Add(temp);
            }
            else
            {
                _nearByListObj[count].SetActive(true);
            }
            RankItem item = _nearByListObj[count].GetComponent<RankItem>();
            // The rank is i + 1, the position in the full sorted list, so filtered entries leave
            // gaps: with entries F, M, M and the Man filter, the rows read 2 and 3.
            item.SetInfo(_nearByList[i], i + 1, false, false, _rankSortType, _rankType);
            UIEventListener.Get(item.mAddfriendBtn).onClick = OnClickSendAddFriend;
            UIEventListener.Get(item.mMailBtn).onClick = OnClickSendMail;
            _rankItems.Add((int)_nearByList[i].accid, item);
            // Friends and the local player get HP gifting and add-friend disabled.
            if (isFriend(_nearByList[i]) || _nearByList[i].accid == Singleton<MainPlayer>.Instance.AccountID)
            {
                CommonFunction.SetBtnEnabled(item.mGiveawayHPOBJ.GetComponent<UIButton>(), false);
                SetAddFriendBtn(_nearByList[i].accid, true);

            }
            else
            {
                CommonFunction.SetBtnEnabled(item.mGiveawayHPOBJ.GetComponent<UIButton>(), true);
                SetAddFriendBtn(_nearByList[i].accid, false);
            }
            count++;
        }

        _ui.rankNearBy.repositionNow = true;
        _ui.rankNearByPN.ResetPosition();

        // Frees assets no longer referenced after the rebuild.
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Friend tab rebuild: the local player's own entry goes to the fixed mySelfItem row with the
    /// gift and self handlers, and every other entry passing the sex filter takes a pooled friend
    /// row with HP gifting enabled.
    /// </summary>
    public void CreatMyFriendItem()
    {
        if (_ui == null)
        {
            return;
        }
        if (_friendList == null)
        {
            return;
        }
        int mCount = _friendList.Count;
        int count = 0;
        SortData(ref _friendList);
        DestroyItemList();
        for (int i = 0; i < mCount; i++)
        {
            if (_friendList[i].accid != Singleton<MainPlayer>.Instance.MySelfInfo.accid)
            {
                switch (_rankDisplayBySex)
                {
                    case RankBySex.Man:
                        if (_friendList[i].gender != 1)
                        {
                            continue;
                        }
                        break;
                    case RankBySex.Woman:
                        if (_friendList[i].gender != 0)
                        {
                            continue;
                        }
                        break;
                }

                if (_friendListObj.Count < count + 1)
                {
                    GameObject temp = CommonFunction.InstantiateObject(_rankItemObj, _ui.rankMyFriend.transform);
                    UIEventListener.Get(temp).onClick = OnClickRankItem;
                    _friendListObj.Add(temp);
                }
                else
                {
                    _friendListObj[count].SetActive(true);
                }
                RankItem item = _friendListObj[count].GetComponent<RankItem>();
                // The rank counts positions in the sorted list that includes the local player, so
                // the player's own place still takes a number.
                item.SetInfo(_friendList[i], i + 1, true, false, _rankSortType, _rankType);
                UIEventListener.Get(item.mGiveawayHPOBJ).onClick = OnClickSendHP;
                CommonFunction.SetBtnEnabled(item.mGiveawayHPBtn, true);
                UIEventListener.Get(item.mMailBtn).onClick = OnClickSendMail;
                _rankItems.Add((int)_friendList[i].accid, item);
                count++;
            }
            else
            {
                UIEventListener.Get(_ui.mySelfItem.mGiftBtn.gameObject).onClick = OnClickGift;
                UIEventListener.Get(_ui.mySelfItem.gameObject).onClick = OnClickMySelf;
                _ui.mySelfItem.SetInfo(_friendList[i], i + 1, false, true, _rankSortType, _rankType);
            }
        }

        _ui.rankMyFriend.repositionNow = true;
        _ui.rankFriendPN.ResetPosition();

        Resources.UnloadUnusedAssets();
    }


    /// <summary>
    /// Builds world or score rows from server rank details. With isAdd false the tab is cleared
    /// first; with isAdd true new rows continue after those already in _rankItems, so a second page
    /// appends below the first.
    /// </summary>
    public void CreatItem(List<RankCharDetail> vData, UIGrid vUIGrid, UIScrollView panel, bool isAdd = false)
    {
        GameObject temp = null;

        if (vData==null)
        {
            return;
        }
        int mCount = vData.Count;
        int rCount = 0;
        
        if (!isAdd)
        {
            DestroyItemList();
        }
        // rCount starts at the number of rows already shown and indexes the pool for the next row;
        // 20 rows from page 1 make page 2 start at pool slot 20.
        rCount = _rankItems.Count;
        List<GameObject> itemListObj;
        // The pool follows the active tab; any tab without its own case, the friend tab included,
        // uses the world pool.
        switch (_rankType)
        {
            case RankType.RankNearBy:
                itemListObj = _nearByListObj;
                break;
            case RankType.RankIntegral:
                itemListObj = _integralListObj;
                break;
            case RankType.RankWorld:
                itemListObj = _worldListObj;
                break;
            default :
                
                itemListObj = _worldListObj;
                break;
        }
        for (int i = 0; i < mCount; i++)
        {
            switch (_rankDisplayBySex)
            {
                case RankBySex.Man:
                    if (vData[i].baseInfo.gender != 1)
                    {
                        continue;
                    }
                    break;
                case RankBySex.Woman:
                    if (vData[i].baseInfo.gender != 0)
                    {
                        continue;
                    }
                    break;
            }
            if (itemListObj.Count <= rCount)
            {
                GameObject newObj = CommonFunction.InstantiateObject(_rankItemObj, vUIGrid.transform);
                itemListObj.Add(newObj);
                temp = newObj;
            }
            else
            {
               
                // A reused row is moved under the target grid before it is shown.
                itemListObj[rCount].transform.parent = vUIGrid.transform;
                itemListObj[rCount].SetActive(true);
                temp = itemListObj[rCount];
            }

            UIEventListener.Get(temp).onClick = OnClickRankItem;
            RankItem item = temp.GetComponent<RankItem>();
            // The rank comes from currank in the reply, not from the loop index.
            item.SetInfo(vData[i].baseInfo, (int)vData[i].currank, false, false, _rankSortType, _rankType);
            UIEventListener.Get(item.mAddfriendBtn).onClick = OnClickSendAddFriend;
            UIEventListener.Get(item.mMailBtn).onClick = OnClickSendMail;
            // A repeated account id replaces the older dictionary entry so Add does not throw; the
            // older row object stays visible.
            if (_rankItems.ContainsKey((int)vData[i].baseInfo.accid))
            {
                Debug.Log(vData.Count);
                _rankItems.Remove((int)vData[i].baseInfo.accid);
            }
            _rankItems.Add((int)vData[i].baseInfo.accid, item);
            if (isFriend(vData[i].baseInfo) || vData[i].baseInfo.accid == Singleton<MainPlayer>.Instance.AccountID)
            {
                CommonFunction.SetBtnEnabled(item.mGiveawayHPOBJ.GetComponent<UIButton>(), false);
                SetAddFriendBtn(vData[i].baseInfo.accid, true);
            }
            else
            {
                CommonFunction.SetBtnEnabled(item.mGiveawayHPOBJ.GetComponent<UIButton>(), true);
                SetAddFriendBtn(vData[i].baseInfo.accid, false);
            }
            rCount++;
        }
        vUIGrid.Reposition();
        panel.ResetPosition();
        Resources.UnloadUnusedAssets();
    }


    /// <summary>
    /// Linear scan of MyFriends comparing account ids.
    /// </summary>
    public bool isFriend(BaseInfo info)
    {
        bool isF = false;
        for (int i = 0;i<Singleton<MainPlayer>.Instance.MyFriends.Count;i++)
        {
            if (info.accid == Singleton<MainPlayer>.Instance.MyFriends[i].accid)
            {
                return isF = true;
            }
        }
        return isF;
    }
    /// <summary>
    /// Hides rather than destroys every pooled row in all four pools and clears _rankItems; the
    /// checks use Unity's object truth test, which is false for destroyed objects.
    /// </summary>
    public void DestroyItemList()
    {
        for (int i = 0; i < _worldListObj.Count; i++)
        {
            if (_worldListObj[i])
            {
                _worldListObj[i].SetActive(false);
            }
        }
        for (int i = 0; i < _friendListObj.Count; i++)
        {
            if (_friendListObj[i])
            {
                _friendListObj[i].SetActive(false);
            }
        }
        for (int i = 0; i < _nearByListObj.Count; i++)
        {
            if (_nearByListObj[i])
            {
                _nearByListObj[i].SetActive(false);
            }
        }
        for (int i = 0; i < _integralListObj.Count; i++)
        {
            if (_integralListObj[i])
            {
                _integralListObj[i].SetActive(false);
            }
        }

        _rankItems.Clear();
    }
    #endregion

    #region 事件响应

    /// <summary>
    /// Flips between the two sort values, updates the button and rebuilds the active tab: friend
    /// and nearby re-sort locally, world drops its cached pages and requests page 1 again, and the
    /// score tab only changes the counter.
    /// </summary>
    public void ChangeRankByHonor(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        _sortTypeCount ++;
        _sortTypeCount = _sortTypeCount % 2;
        _rankSortType = (RankSortType)_sortTypeCount;
        SetHonorBtnBG();
         switch (_rankType)
         {
             case RankType.RankFriend:

                 ChangeFriend();
                 break;
             case RankType.RankNearBy:

                 ChangeNearBy();
                 break;
             case RankType.RankIntegral:

                 break;
             case RankType.RankWorld:

                 ChangeHonorOrCharmByWorld();
                 SendWorldRank();
                 break;
         }
    }

    public void ChangeFriend()
    {
        CreatMyFriendItem();
    }

    public void ChangeNearBy()
    {
        CreatNearByItem();
    }

    /// <summary>
    /// Cycles the filter through three values; friend and nearby re-sort and rebuild, while world
    /// and score rebuild from every cached page without a new request.
    /// </summary>
    public void ChangeRankBySex(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        _SexTypeCount++;
        _SexTypeCount = _SexTypeCount % 3;
        _rankDisplayBySex = (RankBySex)_SexTypeCount;
        SetSexBtnBG();
        switch (_rankType)
        {
            case RankType.RankFriend:
                ChangeFriend();
                break;
            case RankType.RankNearBy:
                ChangeNearBy();
                break;
            case RankType.RankIntegral:
                RefreshIntegralListObjRnakBySex();
                break;
            case RankType.RankWorld:
                RefreshWorldRnakBySex();
                break;
        }
    }
    /// <summary>
    /// The score tab opens the score reward page; every other tab opens the rank reward page.
    /// </summary>
    public void showDetial(GameObject o)
    {
        if(_rankType == RankType.RankIntegral)
        {
            showScoreDetial(o);
        }
        else
        {
            showRankDetial(o);
        }
    }

    /// <summary>
    /// Closes any player detail view, enables the outside-click collider, slides the page to (-250,
    /// -44) over 0.2 seconds and selects the score award list.
    /// </summary>
    public void showScoreDetial(GameObject o)
    {
        _ui.scoreDetialPage.SetActive(true);
        scoreDetialShow = true;
        // false keeps DestoryFriendDetail from closing the detail page being opened.
        DestoryFriendDetail(false);
        _ui.scoreBoxCollider.enabled = true;
        _ui.tips2.text = MonoSingleton<Boot>.Instance.RankDetialConfigData.tips2;
        var tp = UITweener.Begin<TweenPosition>(_ui.scoreDetialPage, 0.2f);
        tp.from = _ui.scoreDetialPage.transform.localPosition;
        tp.to = new Vector3(-250, -44, 0);
        tp.PlayForward();
        _ui.rankToogleScore.value = true;
        showScore(null);
    }

    /// <summary>
    /// Like showScoreDetial, but for the rank reward page and its four award lists.
    /// </summary>
    public void showRankDetial(GameObject go)
    {
        _ui.rankDetialPage.SetActive(true);
        rankDetialShow = true;
        DestoryFriendDetail(false);
        _ui.rankBoxCollider.enabled = true;
        _ui.tips1.text = MonoSingleton<Boot>.Instance.RankDetialConfigData.tips1;
        var tp = UITweener.Begin<TweenPosition>(_ui.rankDetialPage, 0.2f);
        tp.from = _ui.rankDetialPage.transform.localPosition;
        tp.to = new Vector3(-250, -44, 0);
        tp.PlayForward();
        // The friend tab opens friend rewards, any other tab world rewards, and the selected
        // toggle matches the current sort.
        if(_rankType == RankType.RankFriend)
        {
            if(_rankSortType == RankSortType.SortCharm)
            {
                _ui.rankToogleFriendC.value = true;
                showFriendC(null);
            }
            else
            {
                _ui.rankToogleFriendH.value = true;
                showFriendH(null);
            }
        }
        else
        {
            if (_rankSortType == RankSortType.SortCharm)
            {
                _ui.rankToogleWorldC.value = true;
                showWorldC(null);
            }
            else
            {
                _ui.rankToogleWorldH.value = true;
                showWorldH(null);
            }
        }

    }

    /// <summary>
    /// Slides the page off to x -1000 and turns off its collider and message popup.
    /// </summary>
    public void closeScoreDetial(GameObject go)
    {
        var tp = UITweener.Begin<TweenPosition>(_ui.scoreDetialPage, 0.2f);
        tp.worldSpace = false;
        tp.from = _ui.scoreDetialPage.transform.localPosition;
        tp.to = new Vector3(-1000, -44, 0);
        tp.PlayForward();
        _ui.scoreBoxCollider.enabled = false;
        _ui.scoreMessageUI.SetActive(false);
        scoreDetialShow = false;
    }

    /// <summary>
    /// Clicking the collider closes the score page only while it is shown.
    /// </summary>
    private void scoreBoxClicked(GameObject go)
    {
        if(scoreDetialShow)
        {
            closeScoreDetial(null);
            scoreDetialShow = false;
        }
    }

    /// <summary>
    /// Slides the rank page off to x -1000 and turns off its collider.
    /// </summary>
    public void closeRankDetial(GameObject go)
    {

        var tp = UITweener.Begin<TweenPosition>(_ui.rankDetialPage, 0.2f);
        tp.worldSpace = false;
        tp.from = _ui.rankDetialPage.transform.localPosition;
        tp.to = new Vector3(-1000, -44, 0);
        tp.PlayForward();
        _ui.rankBoxCollider.enabled = false;
        rankDetialShow = false;
    }

    /// <summary>
    /// Clicking the collider closes the rank page only while it is shown.
    /// </summary>
    private void rankBoxClicked(GameObject go)
    {
        if (rankDetialShow)
        {
            closeRankDetial(null);
            rankDetialShow = false;
        }
    }

    /// <summary>
    /// Switches to the world tab, a no-op if already there, moves to honour sort when charm is
    /// active, and builds the award list on first display only.
    /// </summary>
    private void showWorldH(GameObject go)
    {
        _ui.myWorldToddle.value = true;
        RefreshWorld(null);
        // ChangeRankByHonor toggles, so it is called only when the current sort is the other one.
        if (_rankSortType == RankSortType.SortCharm)
        {
            ChangeRankByHonor(null);
        }
        if (!hasInitWorldH)
        {
            var items = MonoSingleton<Boot>.Instance.RankDetialConfigData.worldHonourRankAward;
            for (int j = 0, jmax = items.Count; j < jmax; j++)
            {
                RankDetialItem a = items[j];
                createRankDetialItem(_ui.rankWarldH, _ui.rankWarldH_PN, a);
            }
            hasInitWorldH = true;
        }
        _ui.rankWarldH_PN.ResetPosition();
    }

    /// <summary>
    /// Same as showWorldH for the world charm list, moving to charm sort when it is not active.
    /// </summary>
    private void showWorldC(GameObject go)
    {
        _ui.myWorldToddle.value = true;
        RefreshWorld(null);
        if (_rankSortType != RankSortType.SortCharm)
        {
            ChangeRankByHonor(null);
        }
        if (!hasInitWorldC)
        {
            var items = MonoSingleton<Boot>.Instance.RankDetialConfigData.worldCharmRankAward;
            for (int j = 0, jmax = items.Count; j < jmax; j++)
            {
                RankDetialItem a = items[j];
                createRankDetialItem(_ui.rankWarldC, _ui.rankWarldC_PN, a);
            }
            hasInitWorldC = true;
        }

        _ui.rankWarldC_PN.ResetPosition();
    }

    /// <summary>
    /// Same pattern on the friend tab for the friend honour list.
    /// </summary>
    private void showFriendH(GameObject go)
    {
        _ui.myMenuToggle.value = true;
        RefreshMyFriend(null);
        if (_rankSortType == RankSortType.SortCharm)
        {
            ChangeRankByHonor(null);
        }
        if (!hasInitFriendH)
        {
            var items = MonoSingleton<Boot>.Instance.RankDetialConfigData.friendHonourRankAward;
            for (int j = 0, jmax = items.Count; j < jmax; j++)
            {
                RankDetialItem a = items[j];
                createRankDetialItem(_ui.rankFriendH, _ui.rankFriendH_PN, a);
            }
            hasInitFriendH = true;
        }
        _ui.rankFriendH_PN.ResetPosition();
    }

    /// <summary>
    /// Same pattern on the friend tab for the friend charm list.
    /// </summary>
    private void showFriendC(GameObject go)
    {
        _ui.myMenuToggle.value = true;
        RefreshMyFriend(null);
        if (_rankSortType != RankSortType.SortCharm)
        {
            ChangeRankByHonor(null);
        }
        if (!hasInitFriendC)
        {
            var items = MonoSingleton<Boot>.Instance.RankDetialConfigData.friendCharmRankAward;
            for (int j = 0, jmax = items.Count; j < jmax; j++)
            {
                RankDetialItem a = items[j];
                createRankDetialItem(_ui.rankFriendC, _ui.rankFriendC_PN, a);
            }
            hasInitFriendC = true;
        }
        _ui.rankFriendC_PN.ResetPosition();
    }

    /// <summary>
    /// Builds the score award list on first display and resets its scroll every time.
    /// </summary>
    private void showScore(GameObject go)
    {
        if(!hasShowScore)
        {
            var items = MonoSingleton<Boot>.Instance.RankDetialConfigData.scoreRankAward;
            for (int j = 0, jmax = items.Count; j < jmax; j++)
            {
                RankDetialItem a = items[j];
                createRankDetialItem(_ui.rankScore, _ui.rankScore_PN, a);
            }
            hasShowScore = true;
        }
        _ui.rankScore_PN.ResetPosition();
    }

    /// <summary>
    /// First display clones one score detail row per config entry, resetting the grid and panel
    /// after each row.
    /// </summary>
    private void showScoreDetialPage(GameObject go)
    {
        if(!hasShowScoreDetial)
        {
            var items = MonoSingleton<Boot>.Instance.RankDetialConfigData.scoreDetialRankAward;
            for (int j = 0, jmax = items.Count; j < jmax; j++)
            {
                RankDetialItem a = items[j];
                GameObject temp = CommonFunction.InstantiateObject(_scoreDetialItemObj, _ui.rankDetial.transform);
                ScoreDetialUIItem item = temp.GetComponent<ScoreDetialUIItem>();
                item.SetInfo(a,_ui); 
                _ui.rankDetial.Reposition();
                _ui.rankDetial_PN.ResetPosition();
            }
            hasShowScoreDetial = true;
        }
        _ui.rankDetial_PN.ResetPosition();
    }

    /// <summary>
    /// Clones one award row into the grid, fills it and repositions the grid and its scroll view.
    /// </summary>
    private void createRankDetialItem(UIGrid vUIGrid, UIScrollView panel , RankDetialItem item)
    {
        GameObject temp = CommonFunction.InstantiateObject(_rankDetialItemObj, vUIGrid.transform);
        RankDetialUIItem rankitem = temp.GetComponent<RankDetialUIItem>(); 
        rankitem.SetInfo(item);
        vUIGrid.Reposition();
        panel.ResetPosition();
    }

    /// <summary>
    /// Guarded against the active tab; the tab is set before ChangeBtnInit empties _friendList, so
    /// the rebuilt list holds the local player followed by the friends without leftovers from
    /// earlier calls.
    /// </summary>
    public void RefreshMyFriend(GameObject go)
    {
        if (_rankType == RankType.RankFriend)
        {
            return;
        }
        _ui.NoIntegraTips.SetActive(false);
        _ui.buttonHonor.gameObject.SetActive(true);
        _rankType = RankType.RankFriend;
        ChangeBtnInit();
        _ui.mySelfItem.gameObject.SetActive(true);
        _friendList.Add(Singleton<MainPlayer>.Instance.MySelfInfo);
        _friendList.AddRange(Singleton<MainPlayer>.Instance.MyFriends);
        ChangeFriend();
    }
    public void RefreshNearBy(GameObject go)
    {       
    }
    /// <summary>
    /// Switches to the world tab, resets state and requests page 1; rows appear when
    /// OnReceiveWorldData handles the reply.
    /// </summary>
    public void RefreshWorld(GameObject go)
    {
        if (_rankType == RankType.RankWorld)
        {
            return;
        }
        _ui.NoIntegraTips.SetActive(false);
        _ui.buttonHonor.gameObject.SetActive(true);
        _rankType = RankType.RankWorld;
        ChangeBtnInit();
        SendWorldRank();
    }

    /// <summary>
    /// Requests the current page of the world list for the current sort; any sort other than charm
    /// asks for honour.
    /// </summary>
    public void SendWorldRank()
    {
        ClientFetchRankRequest req = new ClientFetchRankRequest();
        req.accid = Singleton<MainPlayer>.Instance.AccountID;
        req.pageid = (uint)_currentPage;
        switch (_rankSortType)
        {
            case RankSortType.SortHonour:
                req.rtype = telnorix.proto.msg.RankType.RANKWORLD_HONOUR;
                break;
            case RankSortType.SortCharm:
                req.rtype = telnorix.proto.msg.RankType.RANKWORLD_CHARM;
                break;
            default:
                req.rtype = telnorix.proto.msg.RankType.RANKWORLD_HONOUR;
                break;
        }
        Singleton<RankMoudle>.Instance.mRankNetWork.SendGetRankData(req);
    }

    /// <summary>
    /// Drops replies once the tab has changed. A page is stored and shown only the first time its
    /// page id arrives for that list, and rows are appended with isAdd true.
    /// </summary>
    public void OnReceiveWorldData(ClientFetchRankResponse data)
    {
        if (_rankType != RankType.RankWorld)
        {
            return;
        }
        _ui.NoIntegraTips.SetActive(false);
        // The page comes from the reply and is capped at maxpage: pageid 5 with maxpage 3 leaves
        // _currentPage at 3.
        _currentPage = (int)data.pageid;
        if (_currentPage >= data.maxpage)
        {
            _currentPage = (int)data.maxpage;
        }
        switch (data.rtype)
        {
            case telnorix.proto.msg.RankType.RANKWORLD_HONOUR:
                if (!_worldHonorList.ContainsKey((int)data.pageid))
                {
                    _worldHonorList.Add((int)data.pageid, data.chardetaillist);
				CreatItem(data.chardetaillist, _ui.rankWorld, _ui.rankWorldPN, true);
                }
                break;
            case telnorix.proto.msg.RankType.RANKWORLD_CHARM:
                if (!_worldCharmList.ContainsKey((int)data.pageid))
                {
                    _worldCharmList.Add((int)data.pageid, data.chardetaillist);
                    CreatItem(data.chardetaillist, _ui.rankWorld, _ui.rankWorldPN, true);
                }
                break;
        }
    }

    /// <summary>
    /// Joins every cached page of the current sort and rebuilds the world rows from scratch with
    /// the current sex filter.
    /// </summary>
    public void RefreshWorldRnakBySex()
    {
        _ui.NoIntegraTips.SetActive(false);
        switch (_rankSortType)
        {
            case RankSortType.SortHonour:
                List<RankCharDetail> honourList = new List<RankCharDetail>();
                foreach (var vGroup in _worldHonorList)
                {
                    honourList.AddRange(vGroup.Value);
                }
                CreatItem(honourList, _ui.rankWorld, _ui.rankWorldPN, false);
                break;
            case RankSortType.SortCharm:
                List<RankCharDetail> charmList = new List<RankCharDetail>();
                foreach (var vGroup3 in _worldCharmList)
                {
                    charmList.AddRange(vGroup3.Value);
                }
                CreatItem(charmList, _ui.rankWorld, _ui.rankWorldPN, false);
                break;
        }
    }

    /// <summary>
    /// Shows a closed notice when the score activity is off, otherwise requests the score list. The
    /// request reads _currentPage before ChangeBtnInit resets it, and SortIntegral is set after
    /// ChangeBtnInit so its SortHonour default does not remain.
    /// </summary>
    public void RefreshIntegral(GameObject go)
    {
        if (_rankType == RankType.RankIntegral)
        {
            return;
        }
        if(!Singleton<MainPlayer>.Instance.IsShowIntegra)
        {
            _ui.NoIntegraTips.SetActive(true);
            _ui.NoIntegratipslable.text = "此活动暂未开放\n\n具体开放时间敬请关注公告!";
        }
        else
        {
            _ui.NoIntegraTips.SetActive(false);
            SendIntegralRank();
        }

        ChangeBtnInit();
        _ui.buttonHonor.gameObject.SetActive(false);
        CommonFunction.SetBtnEnabled(_ui.buttonHonor, false);
        // OnReceiveIntegraData accepts data only while this tab value is set.
        _rankType = RankType.RankIntegral;
        _rankSortType = RankSortType.SortIntegral;
    }

    public void SendIntegralRank()
    {
        ClientFetchRankRequest req = new ClientFetchRankRequest();
        req.accid = Singleton<MainPlayer>.Instance.AccountID;
        req.pageid = (uint)_currentPage;
        req.rtype = telnorix.proto.msg.RankType.RANKWORLD_SCORE;
        Singleton<RankMoudle>.Instance.mRankNetWork.SendGetRankData(req);
    }

    /// <summary>
    /// Drops replies for other tabs, caps the page at maxpage and appends each new score page once,
    /// keyed by page id.
    /// </summary>
    public void OnReceiveIntegraData(ClientFetchRankResponse data)
    {
        if (_rankType != RankType.RankIntegral)
        {
            return;
        }
        _currentPage = (int)data.pageid;
        if (_currentPage >= data.maxpage)
        {
            _currentPage = (int)data.maxpage;
        }
        if (!_integralList.ContainsKey((int)data.pageid))
        {
            _integralList.Add((int)data.pageid, data.chardetaillist);
            CreatItem(data.chardetaillist, _ui.rankIntegral, _ui.rankIntegralPN, true);
        }
    }

    /// <summary>
    /// Appends incoming players to _nearByList and rebuilds the nearby tab; replies on other tabs
    /// are dropped.
    /// </summary>
    public void OnReceiveNearBy(List<BaseInfo> data)
    {
        if (_rankType != RankType.RankNearBy)
        {
            return;
        }
        _nearByList.AddRange(data);
        if (_rankType == RankType.RankNearBy)
        {
            CreatNearByItem();
        }
    }

    /// <summary>
    /// Joins every cached score page and rebuilds the score rows from scratch with the current sex
    /// filter.
    /// </summary>
    public void RefreshIntegralListObjRnakBySex()
    {
        List<RankCharDetail> rankList = new List<RankCharDetail>();
        foreach (var vGroup in _integralList)
        {
            rankList.AddRange(vGroup.Value);
        }
        CreatItem(rankList, _ui.rankIntegral, _ui.rankIntegralPN, false);

    }

    /// <summary>
    /// Closes the hall and role screens and opens the mail screen on its receive page and mail
    /// toggle.
    /// </summary>
    public void OnClickGift(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        Singleton<UISystem>.Instance.CloseGameUI("HallUI");
        Singleton<UISystem>.Instance.CloseGameUI("RoleMessageUI");
        Singleton<UISystem>.Instance.ShowGameUI("NewEmailUI");
        Singleton<UISystem>.Instance.EmailUI.OpenReceiveMailPage();
        Singleton<UISystem>.Instance.EmailUI.OpenMailToggle();
        CommonFunction.DebugLog(go.name, LogType.Log);
        RankItem item = NGUITools.FindInParents<RankItem>(go);
        CommonFunction.DebugLog(item.mPlayerData.accid, LogType.Log);
    }

    public void OnClickMySelf(GameObject go)
    {
        DestoryFriendDetail();
        _ui.fightingnum.gameObject.SetActive(true);
    }

    /// <summary>
    /// Finds the row from the clicked child and asks FriendModule for that player's info through
    /// the request that fits the tab; the score tab uses the same request as the world tab.
    /// </summary>
    public void OnClickRankItem(GameObject go)
    {
        RankItem item = NGUITools.FindInParents<RankItem>(go);
        switch (_rankType)
        {
            case RankType.RankFriend:
                Singleton<FriendModule>.Instance.GetSingleFriendInfo(item.mPlayerData.accid, version);
                break;
            case RankType.RankNearBy:
                Singleton<FriendModule>.Instance.GetRankNearByRoleInfo(item.mPlayerData.accid);
                break;
            case RankType.RankWorld:
                Singleton<FriendModule>.Instance.GetRankSingleRoleInfo(item.mPlayerData.accid);
                break;
            case RankType.RankIntegral:
                Singleton<FriendModule>.Instance.GetRankSingleRoleInfo(item.mPlayerData.accid);
                break;
        }
    }

    /// <summary>
    /// Opens one detail view per account id; a different player closes the current views first.
    /// CameraName becomes the account id string so DestoryFriendDetail can later find and destroy
    /// the model object of that name, and the render texture is kept for the same cleanup. The
    /// player's own character and pages are hidden either way.
    /// </summary>
    public void ShowFriendDetails(Friend Fmsg)
    {
        // A missing prefab is only logged.
        if (prefab_HallFriendDetailsUI == null)
        {
            CommonFunction.DebugLog("prefab_HallFriendDetailsUI is null", LogType.Log);
        }
        if (!mFDetail.ContainsKey(Fmsg.b_info.accid))
        {
            DestoryFriendDetail();
            GameObject temp = CommonFunction.InstantiateObject(prefab_HallFriendDetailsUI, _ui._uiRoot.transform);
            FriendDetail item = temp.GetComponent<FriendDetail>();
            CameraName = Fmsg.b_info.accid.ToString();
            item.SetInfo(Fmsg);
            temp.SetActive(true);
            item.SetDetailsPage(seeFriendDetailsType);
            ModelRenderTexture = item.ModelRenderTex;
            if (mFDetail.ContainsKey(Fmsg.b_info.accid))
            {
                mFDetail.Remove(Fmsg.b_info.accid);
            }
            mFDetail.Add(Fmsg.b_info.accid, temp);
        }
        _ui.CharacterTexture.gameObject.SetActive(false);
        _ui.InfoUIPage.SetActive(false);
        _ui.AttributeUIPage.SetActive(false);
    }

    /// <summary>
    /// Collapses any open property explanation, snapping its arrow back to 90 degrees, before
    /// showing the info page.
    /// </summary>
    public void OpenInfoDetails(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (_BtnLast != null)
        {
            _BtnLast.GetComponent<UIPlayTween>().Play(false);
            if (_BtnLast.GetComponentInChildren<UISprite>().transform.name == AttExplainBtnNameSprite)    //立即设置动画位置
            {
                GameObject gt = _BtnLast.GetComponentInChildren<UISprite>().transform.gameObject;
                gt.GetComponent<Transform>().transform.eulerAngles = new Vector3(0, 0, 90);
            }
            _BtnLast = null;
        }
        ShowMyDetail(HallSeeFriendDetailsType.SeeInfo);
    }


    /// <summary>
    /// Shows the attribute page and remembers that choice.
    /// </summary>
    private void OpenAttDetails(GameObject go)
    {
        ShowMyDetail(HallSeeFriendDetailsType.SeeAttribute);
    }

    /// <summary>
    /// Hides, stops and destroys every open detail view, destroys the model named CameraName and
    /// the stored render texture, then restores the player's own character and remembered page. A
    /// null CameraName, its starting value, does not equal string.Empty, so the first call
    /// continues.
    /// </summary>
    public void DestoryFriendDetail(bool needCloseRankDetial = true)
    {
        if (_ui == null)
        {
            return;
        }
        if (CameraName == string.Empty)
        {
            Debug.LogError("CameraName ==null");
            return;
        }

        foreach (var item in mFDetail)
        {
            if (item.Value)
            {
                item.Value.gameObject.SetActive(false);
                FriendDetail cc = item.Value.GetComponent<FriendDetail>();
                cc.RemoveAni();
                GameObject.Destroy(item.Value.gameObject);
                GameObject model = GameObject.Find(CameraName);
                if (model != null)
                {
                    GameObject.Destroy(model);
                }
                if (ModelRenderTexture != null)
                {
                    GameObject.Destroy(ModelRenderTexture);
                }
            }
        }

        mFDetail.Clear();
        _ui.CharacterTexture.gameObject.SetActive(true);
        ShowMyDetail(seeFriendDetailsType);
        // Both detail pages close only if the rank page is open and the caller allows it;
        // showRankDetial and showScoreDetial pass false.
        if (rankDetialShow && needCloseRankDetial)
        {
            closeRankDetial(null);
            closeScoreDetial(null);
        }
    }

    /// <summary>
    /// Opens the mail screen addressed to the clicked row's player and closes any open detail view.
    /// </summary>
    public void OnClickSendMail(GameObject go)
    {
        Singleton<UISystem>.Instance.ShowGameUI("NewEmailUI");
        CommonFunction.DebugLog(go.name, LogType.Log);
        RankItem item = NGUITools.FindInParents<RankItem>(go);
        CommonFunction.DebugLog(item.mPlayerData.accid, LogType.Log);
        Singleton<UISystem>.Instance.EmailUI.SendMailPage(item.mPlayerData);
        if(mFDetail.Count != 0 )
            DestoryFriendDetail();
    }

    /// <summary>
    /// Sends an HP mail to the row's player, then disables that row's gift button and plays the
    /// donate sound.
    /// </summary>
    public void OnClickSendHP(GameObject go)
    {
        RankItem item = NGUITools.FindInParents<RankItem>(go);
        Singleton<UISystem>.Instance.EmailUI.SendHpMail(item.mPlayerData, 1);
        CommonFunction.SetBtnEnabled(item.mGiveawayHPBtn, false);
        PlaySoundManager.PlaySoundOneShot("sys_donatehp");
    }

    /// <summary>
    /// Sends a friend request for the row's player and disables that row's add button.
    /// </summary>
    public void OnClickSendAddFriend(GameObject go)
    {
        CommonFunction.DebugLog(go.name, LogType.Log);
        RankItem item = NGUITools.FindInParents<RankItem>(go);
        CommonFunction.DebugLog(item.mPlayerData.accid, LogType.Log);
		Singleton<FriendModule>.Instance.friendNetwork.AddFriendRequest(item.mPlayerData.accid, 0);
		CommonFunction.SetBtnEnabled(item.mAddfriendBtn.GetComponent<UIButton>(), false);

    }
    /// <summary>
    /// Opens settings, closes detail views, and reports the welcome guide step while guide step 6
    /// is below 3.
    /// </summary>
    public void OpenSettingPN(GameObject go)
    {
        Singleton<UISystem>.Instance.ShowGameUI("SystemSettingsUI");
        DestoryFriendDetail();
        if(Singleton<MainPlayer>.Instance.Guide_schedule[6] < 3)
        {
            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_WELCOME, Singleton<MainPlayer>.Instance.Guide_schedule[6]);
        }

    }

    /// <summary>
    /// Opens the store on the diamond tab, closes detail views, resets the hall layout and starts
    /// the transition.
    /// </summary>
    public void OpenStorePN(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.Diamond);
        Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
        DestoryFriendDetail();
        Resthallui();
        Singleton<LoadingModule>.Instance.ShowTransition();
    }
    /// <summary>
    /// Pushes the player's final properties into the attribute manager when they exist.
    /// </summary>
    public void ShowRolemessageValue()
    {
        if (Singleton<MainPlayer>.Instance.MainPlayerfinalProperties != null)
        {
            MonoSingleton<Boot>.Instance.NativeUserControl.AttrbtManager.UserAtt.SetAttributeAll(Singleton<MainPlayer>.Instance.MainPlayerfinalProperties);
        }
    }
    #endregion

    #region HallUIEvent

    /// <summary>
    /// Removes the handlers AddDelegate added; the task-and-mail delegate is set to null, which
    /// drops every handler on it, not only this one.
    /// </summary>
    public override void Uninitialize()
    {
        MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAtt -= ShowFinalAttribute;
        MonoSingleton<UpLoadFileManager>.Instance.mCallBack -= SetMySelfHeadTex;
        MonoSingleton<UpLoadFileManager>.Instance.mCallBack -= SetHeadTex;

        Singleton<SettingMoudle>.Instance.setPlayerName -= SetName;
        Singleton<SettingMoudle>.Instance.setPlayerState -= SetState;
        Singleton<SettingMoudle>.Instance.setPlayerName -= SetMyName;

        Singleton<HallModule>.Instance._SetUnReadTaskAndMailView = null;
    }

    /// <summary>
    /// hallUI
    /// </summary>
    /// <param name="button"></param>
    private void HallEnter(GameObject button)
    {
        // Reads enter config entry 1; at or above its level limit the hall closes, the object
        // named CameraModel_0 is destroyed, game type choice starts and the enter label greys,
        // while below it a hint shows the required level. The click sound plays in both cases.
        var vEnterData = MonoSingleton<Boot>.Instance.EnterGameConfigData.GetDate(1);
        if (Singleton<MainPlayer>.Instance.RoleLevel >= vEnterData.LevelLimit)
        {
            Singleton<UISystem>.Instance.CloseGameUI("HallUI");
            GameObject model = GameObject.Find("CameraModel_0");
            if (model != null)
            {
                GameObject.Destroy(model);
            }
            Singleton<HallModule>.Instance.ChooseGameType();
            Resthallui();
            _ui._btnEnter.transform.FindChild("EnterBtnLB").GetComponent<UILabel>().color = Color.gray;
            Singleton<LoadingModule>.Instance.ShowTransition();
        }
        else
        {
            MonoSingleton<HintManager>.Instance.AddHintStr(string.Format("该模式等级需要达到{0}级！", vEnterData.LevelLimit));
        }
        PlaySoundManager.PlaySoundOneShot("sys_click");
    }

    /// <summary>
    /// Switches to PVE level choice; while the rule guide is unpassed and guide step 9 is below 6,
    /// also reports the PVE guide step.
    /// </summary>
    private void HallEnterPve(GameObject button)
    {
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(PVEChooseLevelState.StateName);
        if (!Singleton<MainPlayer>.Instance.IsLevelGuidePass(LevelGuideType.BASE_GAME_RULE)
            && Singleton<MainPlayer>.Instance.Guide_schedule[9] < 6)
        {
            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_PVE,
                Singleton<MainPlayer>.Instance.Guide_schedule[9]);
        }
    }

    /// <summary>
    /// Greys the enter label while pressed and restores white on release.
    /// </summary>
    private void ChangeHallEnterLabelColor(GameObject button, bool isPressed)
    {
        if (isPressed)
        {
            _ui._btnEnterlabel.color = Color.gray;
        }
        else
        {
            _ui._btnEnterlabel.color = Color.white;
        }
    }

    /// <summary>
    /// Hands off to the friend screen, resets the hall layout and starts the transition.
    /// </summary>
    private void JumpFriend(GameObject button)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        Singleton<HallModule>.Instance.JumpFriend();
        Resthallui();
        Singleton<LoadingModule>.Instance.ShowTransition();
    }

    /// <summary>
    /// When FashionUI.AddClosetItems is set, fills the closet once, clears the flag, refreshes the
    /// item UI and each equipped avatar icon and starts the transition; the My Chest tab is
    /// selected on every jump.
    /// </summary>
    private void JumpFashion(GameObject button)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        Singleton<UISystem>.Instance.CloseGameUI("HallUI");
        Singleton<HallModule>.Instance.JumpFashion();
        Resthallui();
        if (Singleton<UISystem>.Instance.FashionUI.AddClosetItems)
        {
            Singleton<UISystem>.Instance.FashionUI.AutoAddMyClosetItems();
            Singleton<UISystem>.Instance.FashionUI.AddClosetItems = false;
            if (Singleton<MyChestModule>.Instance.UpdateItemUI != null)
            {
                Singleton<MyChestModule>.Instance.UpdateItemUI();
            }
            else
            {
                CommonFunction.DebugLog("MyChestModule.Instance.UpdateItemUI ==null", LogType.Log);
            }
            for (int i = Singleton<MyChestModule>.Instance.EquipOnList.Count, j = 0; j < i; j++)
            {
                Singleton<MyChestModule>.Instance.UpdateAvatarIcon(Singleton<MyChestModule>.Instance.EquipOnList[j]);
            }
            Singleton<LoadingModule>.Instance.ShowTransition();
        }
        Singleton<UISystem>.Instance.FashionUI._ui.MyChest.gameObject.GetComponent<UIToggle>().value = true;
        Singleton<UISystem>.Instance.FashionUI.MyChestView();
    }

    /// <summary>
    /// Closes the hall, opens the prop screen, resets the hall layout and starts the transition.
    /// </summary>
    private void JumpProp(GameObject button)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        Singleton<UISystem>.Instance.CloseGameUI("HallUI");
        Singleton<UISystem>.Instance.ShowGameUI("PropUI");
        Singleton<UISystem>.Instance.PropUI.GoToSwitch(_rankItemObj);
        Singleton<HallModule>.Instance.JumpProp();
        Resthallui();
        Singleton<LoadingModule>.Instance.ShowTransition();
    }

    private void OnClickOpenLatestActivity(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        Singleton<UISystem>.Instance.CloseGameUI("HallUI");
        Singleton<UISystem>.Instance.ShowGameUI("ActivityUI");
    }
    #endregion

    /// <summary>
    /// Writes the seven final attributes as text and as bars scaled by 2000, so 500 gives 0.25. The
    /// fighting number is the attribute sum plus 100 per skill level across all equipped props:
    /// attributes totalling 350 with skills at levels 2 and 3 give 350 + 500 = 850.
    /// </summary>
    public void ShowFinalAttribute()
    {
        if (_ui == null)
        {
            return;
        }
        TAttribute FinalAttribute = MonoSingleton<Boot>.Instance.NativeUserControl.AttrbtManager.UserAtt;
        _ui.EscapeProb.text = FinalAttribute.GetEscapeProb().ToString();
        _ui.DiscountSpecialFee.text = FinalAttribute.GetDiscountSpecialFee().ToString();
        _ui.GoodcardsProb.text = FinalAttribute.GetGoodcardsProb().ToString();
        _ui.BuildDiscount.text = FinalAttribute.GetBuildDiscount().ToString();
        _ui.RollPrecision.text = FinalAttribute.GetRollPrecision().ToString();
        _ui.BuyDiscount.text = FinalAttribute.GetBuyDiscount().ToString();
        _ui.IncreaseHonor.text = FinalAttribute.GetIncreaseHonor().ToString();
        _ui.Item1ProgressBar.value = FinalAttribute.GetEscapeProb() / 2000f;
        _ui.Item2ProgressBar.value = FinalAttribute.GetDiscountSpecialFee() / 2000f;
        _ui.Item3ProgressBar.value = FinalAttribute.GetGoodcardsProb() / 2000f;
        _ui.Item4ProgressBar.value = FinalAttribute.GetBuildDiscount() / 2000f;
        _ui.Item5ProgressBar.value = FinalAttribute.GetRollPrecision() / 2000f;
        _ui.Item6ProgressBar.value = FinalAttribute.GetBuyDiscount() / 2000f;
        _ui.Item7ProgressBar.value = FinalAttribute.GetIncreaseHonor() / 2000f;
        int totalFighting = 0;
        int levelSum = 0;
        totalFighting = FinalAttribute.GetEscapeProb() + FinalAttribute.GetDiscountSpecialFee() + FinalAttribute.GetGoodcardsProb() + 
            FinalAttribute.GetBuildDiscount() + FinalAttribute.GetRollPrecision() + FinalAttribute.GetBuyDiscount() + FinalAttribute.GetIncreaseHonor();
        for(int i = 0 ; i< Singleton<MainPlayer>.Instance.propsEquiped.Count; i++)
        {
            for(int j = 0;j < Singleton<MainPlayer>.Instance.propsEquiped[i].Skillid.Count;j++)
            {
                levelSum += (int)Singleton<MainPlayer>.Instance.propsEquiped[i].Skillid[j].level;
            }
        }
        _ui.fightingnum.text = (totalFighting + 100 * levelSum).ToString();
    }

    /// <summary>
    /// Shows either the info page or the attribute page and remembers the choice in
    /// seeFriendDetailsType.
    /// </summary>
    public void ShowMyDetail(HallSeeFriendDetailsType targetType)
    {
        if (targetType == HallSeeFriendDetailsType.SeeInfo)
        {
            _ui.AttributeUIPage.SetActive(false);
            _ui.InfoUIPage.SetActive(true);
        }
        else
        {
            _ui.InfoUIPage.SetActive(false);
            _ui.AttributeUIPage.SetActive(true);
        }
        seeFriendDetailsType = targetType;
    }

    /// <summary>
    /// Fills the level bar with progress inside the current level: (exp − previous threshold) /
    /// (next threshold − previous threshold); exp 150 between thresholds 100 and 300 gives 50 / 200
    /// = 0.25.
    /// </summary>
    public void ChangeLevel()
    {
        if (_ui == null)
        {
            return;
        }
        RoleLevelConfig vVauleData = MonoSingleton<Boot>.Instance.RoleLevelData;
        _ui.Levelitem.fillAmount = ((float)Singleton<MainPlayer>.Instance.Exp - (float)vVauleData.GetLastLevelVauleIndex(Singleton<MainPlayer>.Instance.Exp))
            / (vVauleData.GetNextLevelVauleIndex(Singleton<MainPlayer>.Instance.Exp) - vVauleData.GetLastLevelVauleIndex(Singleton<MainPlayer>.Instance.Exp));
    }

    /// <summary>
    /// Each quick task button closes the hall and role screens and opens TaskUI on its matching
    /// tab; this one opens sign-in.
    /// </summary>
    public void OnClickQuickSignTask(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        Singleton<UISystem>.Instance.CloseGameUI("HallUI");
        Singleton<UISystem>.Instance.CloseGameUI("RoleMessageUI");
        Singleton<UISystem>.Instance.ShowGameUI("TaskUI");
        Singleton<UISystem>.Instance.TaskUI.OpensignInUIToggle();
    }

    public void OnClickQuickDailyTask(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        Singleton<UISystem>.Instance.CloseGameUI("HallUI");
        Singleton<UISystem>.Instance.CloseGameUI("RoleMessageUI");
        Singleton<UISystem>.Instance.ShowGameUI("TaskUI");
        Singleton<UISystem>.Instance.TaskUI.OpenDailyTaskUIToggle();
    }

    public void OnClickQuickMainTask(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        Singleton<UISystem>.Instance.CloseGameUI("HallUI");
        Singleton<UISystem>.Instance.CloseGameUI("RoleMessageUI");
        Singleton<UISystem>.Instance.ShowGameUI("TaskUI");
        Singleton<UISystem>.Instance.TaskUI.OpenMajorObjectivesUIToggle();
    }

    /// <summary>
    /// Toggles the quick task panel. Opening slides it right with a spring ease, enables the close
    /// collider, hides the task dot and requests task info; closing slides it left and recomputes
    /// the dot. Both lock clicks and the quick buttons for DurationTime, after which SetBtnCanClick
    /// unlocks them.
    /// </summary>
    public void OnClickTaskQuickButton(GameObject go)
    {
        // Any player detail view is closed even when the click is then ignored.
        DestoryFriendDetail();

        if (!IsCanClickTaskQuickBtn)
        {
            return;
        }

        if (TaskQuickState == TaskQuickType.IsClosed)
        {
            _ui.TaskQuickButtonBG.spriteName = "button_renwu02";
            iTween.MoveTo(_ui.TaskQuick, iTween.Hash("time", DurationTime, "position", TaskQuickButtonRightPos
          , "easetype", iTween.EaseType.spring, "islocal", true));
            TaskQuickState = TaskQuickType.IsOpen;
            _ui.TaskQuickCloseBox.enabled = true;
            IsCanClickTaskQuickBtn = false;
            SetBut(false);
            _ui.TaskNotice.SetActive(false);
            Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(5);
            Scheduler.Instance.AddTimer(DurationTime, false, SetBtnCanClick);
        }
        else if (TaskQuickState == TaskQuickType.IsOpen)
        {
            _ui.TaskQuickButtonBG.spriteName = "button_renwu01";
            iTween.MoveTo(_ui.TaskQuick, iTween.Hash("time", DurationTime, "position", TaskQuickButtonLeftPos
                , "easetype", iTween.EaseType.easeOutQuart, "islocal", true));
            TaskQuickState = TaskQuickType.IsClosed;
            IsCanClickTaskQuickBtn = false;
            SetBut(false);

            if (Singleton<TaskAndMailMoudle>.Instance.GetUnclaimedTaskNum() !=0)
            {
                _ui.TaskNotice.SetActive(true);
            }
            else
            {
                _ui.TaskNotice.SetActive(false);
            }
            Scheduler.Instance.AddTimer(DurationTime, false, SetBtnCanClick);
        }
    }

    /// <summary>
    /// Close collider path: slides the panel left with a TweenPosition and locks clicks for
    /// DurationTime; the quick buttons are not disabled here.
    /// </summary>
    private void OnClickTaskQuickCloseBtn(GameObject go)
    {
        if (!IsCanClickTaskQuickBtn)
        {
            return;
        }

        _ui.TaskQuickButtonBG.spriteName = "button_renwu01";

        TweenPosition.Begin(_ui.TaskQuick, DurationTime, TaskQuickButtonLeftPos);

        TaskQuickState = TaskQuickType.IsClosed;
        IsCanClickTaskQuickBtn = false;
        Scheduler.Instance.AddTimer(DurationTime, false, SetBtnCanClick);
    }

    /// <summary>
    /// Snaps the panel to the closed position without animation and allows clicks.
    /// </summary>
    public void SetQuickPosInitialize()
    {
        _ui.TaskQuick.transform.localPosition = TaskQuickButtonLeftPos;
        _ui.TaskQuickButtonBG.spriteName = "button_renwu01";
        _ui.TaskQuickCloseBox.enabled = false;
        TaskQuickState = TaskQuickType.IsClosed;
        IsCanClickTaskQuickBtn = true;
    }

    /// <summary>
    /// Timer callback ending the lock; the close collider is turned off only if the panel ended up
    /// closed.
    /// </summary>
    public void SetBtnCanClick()
    {
        IsCanClickTaskQuickBtn = true;
        SetBut(true);
        if(TaskQuickState == TaskQuickType.IsClosed)
        {
            _ui.TaskQuickCloseBox.enabled = false;
        }
    }

    /// <summary>
    /// Enables or disables all three quick task buttons together.
    /// </summary>
    public void SetBut(bool canClick)
    {
        CommonFunction.SetBtnEnabled(_ui.QuickMainTaskButton, canClick);
        CommonFunction.SetBtnEnabled(_ui.QuickDailyTaskButton, canClick);
        CommonFunction.SetBtnEnabled(_ui.QucikSignTaskButton, canClick);
    }

    /// <summary>
    /// Shows the prop dot while free card draws remain.
    /// </summary>
    public void SetPropNotice()
    {
        if (Singleton<PropModule>.Instance.getCardFreeCount > 0)
        {
            _ui.PropNotice.SetActive(true);
        }
        else
        {
            _ui.PropNotice.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the fashion dot when FashionModule reports an expiring avatar item.
    /// </summary>
    public void SetFashionNotice()
    {
        if (Singleton<FashionModule>.Instance.ShowAvatarOutDateTip())
        {
            _ui.FashionNotice.SetActive(true);
        }
        else
        {
            _ui.FashionNotice.SetActive(false);
        }
    }

    #region Destroy

    /// <summary>
    /// Forgets pooled row references and resets the one-time flags so award lists are rebuilt next
    /// time; clearing the lists does not destroy the row objects.
    /// </summary>
    public override void Destroy()
    {
        _worldListObj.Clear();
        _friendListObj.Clear();
        _nearByListObj.Clear();
        _integralListObj.Clear();
        hasInitWorldH = false;
        hasInitWorldC = false;
        hasInitFriendH = false;
        hasInitFriendC = false;
        rankDetialShow = false;
        scoreDetialShow = false;
        hasShowScore = false;
        hasShowScoreDetial = false;
        base.Destroy();
    }

    #endregion
}
