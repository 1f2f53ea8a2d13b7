/*
 * Caches references to the room screen's widgets: the four team slots, the start, back and card
 * buttons, the card pick panel, the friend invite list, the player info panel, the battle
 * countdown, the chat button and the team formed notice. Nothing here is valid until Initialize
 * runs. Initialize finds the screen root by one absolute scene path, resolves and initializes the
 * four RoomRoleItem slots, then finds each widget by a child path under the root or under an
 * already cached parent and keeps its component. Other code reads these public fields to show
 * state and hook up clicks.
 */
using UnityEngine;

/// <summary>
/// UI管理
/// </summary>
public class RoomUI
{
    //UI根类
    public GameObject _uiRoot;

    //UI根类子物体

    public UIButton BtnEnter;//开始战斗
    /// <summary>
    /// Found relative to BtnEnter's transform in Initialize, so BtnEnter has to be assigned first.
    /// </summary>
    public UILabel BtnEnterName;
    public UISprite BtnEnterBGName;
    public UIButton BtnreturnHall;//返回大厅
    /// <summary>
    /// Comes from the same "Button/Card" child as BtnCardBox. One GameObject is cached twice, as
    /// its texture and as its button, so renaming that child breaks both fields.
    /// </summary>
    public UITexture BtnCard;//玩家的5选3卡组(有伤害或治疗的牌会有一个光效)
    /// <summary>
    /// Initialize hides this effect, so the screen always opens with it off.
    /// </summary>
    public GameObject BtnCardEff;//点击后会加成功的牌卡的光效
    public UIButton BtnCardBox;//5选3卡组界面
    public UIButton BtnQuickChangeRoom;//自由组队(随机组队玩家的按钮)

  
    //各个角色的卡槽
    public GameObject RoleOne;//我方角色1
    public UILabel RoleOneName;//名字
    public UILabel RoleOneLevel;//等级
    public UISprite RoleOneLevelBG;//等级背景
    public GameObject RoleOneTip;//队伍状态提示队长&&自己
    public UILabel RoleOneTipName;
    public UITexture RoleOneIcon;//头像
    public UISprite RoleOneBG;
    public UIButton RoleOneClose;//关闭队伍使用的按钮
    public UISprite RoleOneCLoseSprite;
    public UIButton RoleOneInvite;//邀请好友队伍使用的按钮
    public GameObject RoleOneChangePlace;//角色选中状态的动效与角色更换选中位置的动效(可能会分成两组)
    public UISprite RoleOneChangePalceBG;
    public GameObject RoleOneProps;//角色道具的道具库
    public UISprite RoleOneProp1Icon;
    public UISprite RoleOneProp1Quality;
    public UISprite RoleOneProp2Icon;
    public UISprite RoleOneProp2Quality;
    public UISprite RoleOneProp3Icon;
    public UISprite RoleOneProp3Quality;
    public UISprite RoleOneProp4Icon;
    public UISprite RoleOneProp4Quality;
    /// <summary>
    /// Roles one to three size their prop arrays at six, but role four's are sized at four. Loops
    /// over these arrays should use each array's own Length, not a shared constant.
    /// </summary>
    public UISprite[] RoleOnePropIcon = new UISprite[6];//角色道具库的道具icon
    public UISprite[] RoleOnePropQuality = new UISprite[6];//角色道具库的道具品质
    public UISprite[] RoleOnePropQualityBG = new UISprite[6];//角色道具库的道具品质背景框
    public GameObject BubbleChatItem1;//角色气泡聊天
   
    public GameObject RoleTwo;//我方角色2
    public UILabel RoleTwoName;//名字
    public UILabel RoleTwoLevel;//等级
    public UISprite RoleTwoLevelBG;//等级背景
    public GameObject RoleTwoTip;//队伍状态提示队长&&自己
    public UITexture RoleTwoIcon;//头像
    public UILabel RoleTwoTipName;
    public UISprite RoleTwoBG;
    public UIButton RoleTwoClose;//关闭队伍使用的按钮
    public UISprite RoleTwoCLoseSprite;
    public UIButton RoleTwoInvite;//邀请好友队伍使用的按钮
    public GameObject RoleTwoChangePlace;//角色选中状态的动效与角色更换选中位置的动效(可能会分成两组)
    public UISprite RoleTwoChangePalceBG;
    public GameObject RoleTwoProps;//角色道具的道具库
    public UISprite RoleTwoProp1Icon;
    public UISprite RoleTwoProp1Quality;
    public UISprite RoleTwoProp2Icon;
    public UISprite RoleTwoProp2Quality;
    public UISprite RoleTwoProp3Icon;
    public UISprite RoleTwoProp3Quality;
    public UISprite RoleTwoProp4Icon;
    public UISprite RoleTwoProp4Quality;
    public UISprite[] RoleTwoPropIcon = new UISprite[6];//角色道具库的道具icon
    public UISprite[] RoleTwoPropQuality = new UISprite[6];//角色道具库的道具品质
    public UISprite[] RoleTwoPropQualityBG = new UISprite[6];//角色道具库的道具品质背景框
    public GameObject BubbleChatItem2;//角色气泡聊天

    public GameObject RoleThree;//我方角色3
    public UILabel RoleThreeName;//名字
    public UITexture RoleThreeIcon;//头像
    public UILabel RoleThreeLevel;//等级
    public UISprite RoleThreeLevelBG;//等级背景
    public GameObject RoleThreeTip;//队伍状态提示队长&&自己
    public UILabel RoleThreeTipName;
    public UISprite RoleThreeBG;
    public UIButton RoleThreeClose;//关闭队伍使用的按钮
    public UISprite RoleThreeCLoseSprite;
    public UIButton RoleThreeInvite;//邀请好友队伍使用的按钮
    public GameObject RoleThreeChangePlace;//角色选中状态的动效与角色更换选中位置的动效(可能会分成两组)
    public UISprite RoleThreeChangePalceBG;
    public GameObject RoleThreeProps;//角色道具的道具库
    public UISprite RoleThreeProp1Icon;
    public UISprite RoleThreeProp1Quality;
    public UISprite RoleThreeProp2Icon;
    public UISprite RoleThreeProp2Quality;
    public UISprite RoleThreeProp3Icon;
    public UISprite RoleThreeProp3Quality;
    public UISprite RoleThreeProp4Icon;
    public UISprite RoleThreeProp4Quality;
    public UISprite[] RoleThreePropIcon = new UISprite[6];//角色道具库的道具icon
    public UISprite[] RoleThreePropQuality = new UISprite[6];//角色道具库的道具品质
    public UISprite[] RoleThreePropQualityBG = new UISprite[6];//角色道具库的道具品质背景框
    public GameObject BubbleChatItem3;//角色气泡聊天

    public GameObject RoleFour;//我方角色4
    public UILabel RoleFourName;//名字
    public UITexture RoleFourIcon;//头像
    public UILabel RoleFourLevel;//等级
    public UISprite RoleFourLevelBG;//等级背景
    public GameObject RoleFourTip;//队伍状态提示队长&&自己
    public UILabel RoleFourTipName;
    public UISprite RoleFourBG;
    public UIButton RoleFourClose;//关闭队伍使用的按钮
    public UISprite RoleFourCLoseSprite;
    public UIButton RoleFourInvite;//邀请好友队伍使用的按钮
    public GameObject RoleFourChangePlace;//角色选中状态的动效与角色更换选中位置的动效(可能会分成两组)
    public UISprite RoleFourChangePalceBG;
    public GameObject RoleFourProps;//角色道具的道具库
    public UISprite RoleFourProp1Icon;
    public UISprite RoleFourProp1Quality;
    public UISprite RoleFourProp2Icon;
    public UISprite RoleFourProp2Quality;
    public UISprite RoleFourProp3Icon;
    public UISprite RoleFourProp3Quality;
    public UISprite RoleFourProp4Icon;
    public UISprite RoleFourProp4Quality;
    public UISprite[] RoleFourPropIcon = new UISprite[4];//角色道具库的道具icon
    public UISprite[] RoleFourPropQuality = new UISprite[4];//角色道具库的道具品质
    public UISprite[] RoleFourPropQualityBG = new UISprite[4];//角色道具库的道具品质背景框
    public GameObject BubbleChatItem4;//角色气泡聊天

    public UITexture roleonetexture;//角色1立绘
    public UITexture roletwotexture;//角色2立绘
    public UITexture rolethreetexture;//角色3立绘
    public UITexture rolefourtexture;//角色4立绘

    //5选3卡组UI
    public GameObject CardTip;//5选3卡组批量设置功能
    public UIButton Cardagain;//批量设置-再随机一次按钮
    public UIButton Card_Confirm;//批量设置-确定更换按钮
    public UITexture Cardbcakground;//远程已返回卡组背卡样
    public UITexture Card_Icon;//远程已返回卡组icon
    public UILabel Card_name;//远程已返回卡组卡名
    public UILabel Card_property;//远程已返回卡组卡属性
    public GameObject Cardspecially;//远程已返回卡组获得的卡是不是特殊卡
    public UISprite CardspeciallySprite;

    //好友邀请组队系类
    public GameObject InviteFriendTip;//使用的队伍添加好友UI
    public GameObject NoFriendtips;//没有好友的提示
    public GameObject Returnroom;//返回房间
    public UIGrid InviteFriendGril;//好友列表
    public UIScrollView InviteFriendDrag;//拖拽的滑动界面
    
    //查看玩家信息UI
    public GameObject SeeInformationTips;//查看玩家的信息
    public UITexture SeePlayerUItexture;//查看玩家角色的背景的UI
    public UILabel SeePlayerCharm;//查看玩家角色的信息魅力值
    public UILabel SeePlayerHonour;//查看玩家角色的信息荣耀值
    public UITexture SeePlayerIcon;//查看玩家角色的头像
    public UISprite AddFriendSeePlayerIcon;//添加玩家为好友的sprit图标
    public UIButton AddFriendSeePlayer;//添加玩家为好友的按钮
    /// <summary>
    /// Initialize fills these in order: index i holds "Showcase11/Property/item(i+1)/Number1", so
    /// index 0 is item1 and index 6 is item7.
    /// </summary>
    public UILabel[] PropertyNumber = new UILabel[7];//角色的属性值
    public GameObject SeeInformationTipsBG;

    //进入战斗的倒计时
    public GameObject Countdown;//进入倒计时
    public UILabel countdowntime;//倒计时时间
    public GameObject CountdownFiveSecondTips;//倒计时最后5秒闪烁提示
    public UISprite CountdownFiveSecondTipssprite;

    // 聊天框按鈕（只有在4個人時才有）。
    public UIButton ChatBoxButton;
    public GameObject ChatBoxHint;

    //队伍建立成功的提示
    public GameObject TeamTips;

    /// <summary>
    /// 四个角色的卡槽
    /// </summary>
    public RoomRoleItem[] m_roleItems = new RoomRoleItem[4];

    /// <summary>
    /// Gives the runtime class name, "RoomUI". Renaming the class changes this value and anything
    /// keyed on it.
    /// </summary>
    public static string UIName
    {
        // typeof(RoomUI).Name has no namespace, so two screen classes with the same short name in
        // different namespaces would give the same value.
        get { return typeof(RoomUI).Name; }
    }

    /// <summary>
    /// Call this once the RoomUI hierarchy is in the scene and active. Each lookup below relies on
    /// earlier ones: child panels are searched under _uiRoot or under a cached parent such as
    /// CardTip, InviteFriendTip, SeeInformationTips or Countdown. If any path is missing, FindChild
    /// returns null and the chained GetComponent or gameObject call throws. That stops Initialize
    /// part way, leaving later fields unset.
    /// </summary>
    public void Initialize()
    {

        //根目录节点
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/RoomUI");

        //四个角色的卡槽
        m_roleItems[0] = _uiRoot.transform.FindChild("Roles/Role1").GetComponent<RoomRoleItem>();
        m_roleItems[1] = _uiRoot.transform.FindChild("Roles/Role2").GetComponent<RoomRoleItem>();
        m_roleItems[2] = _uiRoot.transform.FindChild("Roles/Role3").GetComponent<RoomRoleItem>();
        m_roleItems[3] = _uiRoot.transform.FindChild("Roles/Role4").GetComponent<RoomRoleItem>();

        // Runs only after all four slots are assigned, so each slot's setup sees a fully filled
        // array. The fixed bound of 4 matches the array's length.
        for (int i = 0; i < 4; i++) {
            m_roleItems[i].Initialize();
        }

        //开始战斗按钮
        BtnEnter = _uiRoot.transform.FindChild("Button/Begin").GetComponent<UIButton>();
        // The label and background are searched under BtnEnter, not under _uiRoot, so their paths
        // are relative to "Button/Begin".
        BtnEnterName = BtnEnter.transform.FindChild("Label").GetComponent<UILabel>();
        BtnEnterBGName = BtnEnter.transform.FindChild("Background").GetComponent<UISprite>();
        //返回大厅按钮
        BtnreturnHall = _uiRoot.transform.FindChild("Back").GetComponent<UIButton>();
        //已选择的卡组
        BtnCard = _uiRoot.transform.FindChild("Button/Card").GetComponent<UITexture>();
        BtnCardEff = _uiRoot.transform.FindChild("Button/Eff").gameObject;
        // The activeSelf check only skips a redundant SetActive. Either way the effect ends up
        // inactive.
        if (BtnCardEff.activeSelf)
        {
            BtnCardEff.SetActive(false);
        }
        
        // Reuses the "Button/Card" path from BtnCard. The button and the texture share one
        // GameObject.
        BtnCardBox = _uiRoot.transform.FindChild("Button/Card").GetComponent<UIButton>();
        //自由组队
        BtnQuickChangeRoom = _uiRoot.transform.FindChild("Button/ChangeRoom").GetComponent<UIButton>();

        // The comment above says this button appears only with four people. Initialize only caches
        // it and leaves its visibility alone.
        ChatBoxButton = _uiRoot.transform.FindChild ("Button/Chat").GetComponent<UIButton>();
        // The hint is a child of the chat button. If the button's GameObject is deactivated, the
        // hint is hidden too, whatever its own active flag.
        ChatBoxHint = _uiRoot.transform.FindChild ("Button/Chat/ChatBoxHint").gameObject;

        //角色卡槽提示
        CardTip = _uiRoot.transform.FindChild("CardTip").gameObject;
        Cardagain = CardTip.transform.FindChild("Cardagain").GetComponent<UIButton>();
        Card_Confirm = CardTip.transform.FindChild("Confirm").GetComponent<UIButton>();
        Cardbcakground = CardTip.transform.FindChild("RandomCardback").GetComponent<UITexture>();
        Card_Icon = CardTip.transform.FindChild("RandomCard").GetComponent<UITexture>();
        Card_name = CardTip.transform.FindChild("Cardname").GetComponent<UILabel>();
        Card_property = CardTip.transform.FindChild("Cardproperty").GetComponent<UILabel>();
        Cardspecially = CardTip.transform.FindChild("Cardspecially").gameObject;
        // Found under Cardspecially, so it depends on that GameObject having been resolved on the
        // line above.
        CardspeciallySprite = Cardspecially.transform.FindChild("Sprite").GetComponent<UISprite>();

        //好友邀请组队
        InviteFriendTip = _uiRoot.transform.FindChild("InviteFriendTips").gameObject;
        // These children are searched under InviteFriendTip. Returnroom is that panel's
        // "background1" child.
        NoFriendtips = InviteFriendTip.transform.FindChild("NoFriendTips").gameObject;
        Returnroom = InviteFriendTip.transform.FindChild("background1").gameObject;
        // The grid sits under "Items/Stretch" while the scroll view is on "Items" itself. Rows
        // added to the grid therefore scroll with InviteFriendDrag.
        InviteFriendGril = InviteFriendTip.transform.FindChild("Items/Stretch/Gril").GetComponent<UIGrid>();
        InviteFriendDrag = InviteFriendTip.transform.FindChild("Items").GetComponent<UIScrollView>();

        //查看玩家信息
        SeeInformationTips = _uiRoot.transform.FindChild("SeeInformation").gameObject;
        // Every info panel widget lives under "Showcase11". Moving or renaming that node breaks
        // every lookup in this block.
        SeePlayerUItexture = SeeInformationTips.transform.FindChild("Showcase11/BackGround/Texture").GetComponent<UITexture>();
        SeePlayerCharm = SeeInformationTips.transform.FindChild("Showcase11/PlayerMessage/Charm").GetComponent<UILabel>();
        SeePlayerHonour = SeeInformationTips.transform.FindChild("Showcase11/PlayerMessage/Honour").GetComponent<UILabel>();
        SeePlayerIcon = SeeInformationTips.transform.FindChild("Showcase11/PlayerMessage/PlayerIcon").GetComponent<UITexture>();
        // This sprite and AddFriendSeePlayer resolve to the button and its "Background" child. The
        // sprite can be changed independently of the button's state.
        AddFriendSeePlayerIcon = SeeInformationTips.transform.FindChild("Showcase11/PlayerMessage/Button/Background").GetComponent<UISprite>();
        AddFriendSeePlayer = SeeInformationTips.transform.FindChild("Showcase11/PlayerMessage/Button").GetComponent<UIButton>();
        PropertyNumber[0] = SeeInformationTips.transform.FindChild("Showcase11/Property/item1/Number1").GetComponent<UILabel>();
        PropertyNumber[1] = SeeInformationTips.transform.FindChild("Showcase11/Property/item2/Number1").GetComponent<UILabel>();
        PropertyNumber[2] = SeeInformationTips.transform.FindChild("Showcase11/Property/item3/Number1").GetComponent<UILabel>();
        PropertyNumber[3] = SeeInformationTips.transform.FindChild("Showcase11/Property/item4/Number1").GetComponent<UILabel>();
        PropertyNumber[4] = SeeInformationTips.transform.FindChild("Showcase11/Property/item5/Number1").GetComponent<UILabel>();
        PropertyNumber[5] = SeeInformationTips.transform.FindChild("Showcase11/Property/item6/Number1").GetComponent<UILabel>();
        PropertyNumber[6] = SeeInformationTips.transform.FindChild("Showcase11/Property/item7/Number1").GetComponent<UILabel>();
        // Also named "background1", like Returnroom, but searched under SeeInformation, so the two
        // fields point at different objects.
        SeeInformationTipsBG = SeeInformationTips.transform.FindChild("background1").gameObject;

        //进入战斗倒计时
        Countdown = _uiRoot.transform.FindChild("Countdown").gameObject;
        //计时器
        countdowntime = Countdown.transform.FindChild("Countdowntime").GetComponent<UILabel>();
        //最后五秒闪烁提示
        CountdownFiveSecondTips = Countdown.transform.FindChild("CountdownFiveSecondTips").gameObject;
        // Resolved relative to CountdownFiveSecondTips, so it can only be found after that
        // GameObject is cached.
        CountdownFiveSecondTipssprite = CountdownFiveSecondTips.transform.FindChild("Sprite").GetComponent<UISprite>();

        //队伍组建成功提示
        TeamTips = _uiRoot.transform.FindChild("Roles/TeamTips").gameObject;
    }

    /// <summary>
    /// Empty. Every cached reference stays assigned after this call, even if the scene objects they
    /// point to are destroyed.
    /// </summary>
    public void Uninitialize()
    {
    }
}
