/*
 * Drives the in-game screen. Initialize creates or reuses the GameUI holder and attaches NGUI
 * click, press and toggle handlers to the screen's buttons and guide tips. It also subscribes to
 * GameModule's six show/close events for the active-player markers and hands the NPC talk start
 * (stand-alone games only) and the pass-condition info to the Scheduler. Uninitialize removes
 * those GameModule subscriptions and, through InitFunctionName, the Scheduler callbacks whose
 * names are recorded in FunctionName. ShowActivePlayer reads the active player from GameModule's
 * rule object and shows its name. Initialize and Uninitialize are meant to run in pairs, because
 * each call adds or removes the GameModule handlers exactly once.
 */
using System;
using System.Collections.Generic;
using Assets.Script.Common;
using telnorix.proto.msg;
using UnityEngine;

/// <summary>
/// 游戏界面控制类
/// </summary>
public partial class GameUIControl : UIBase
{
    //在GameUI的List定义的索引
    public const int GamePos1 = 1;
    /// <summary>
    /// Together with GamePos1, these give the seats the indices 1 through 4, so the numbering does
    /// not start at 0.
    /// </summary>
    public const int GamePos2 = 2;
    public const int GamePos3 = 3;
    public const int GamePos4 = 4;

        /// <summary>
        /// Filled in Initialize from the "Prefabs_UI/ItemPrefabs/BubbleInfoText" resource path, so
        /// it is null until Initialize has run.
        /// </summary>
        public GameObject BubbleInfoText;

        
    // 气泡框外部边框的X值所容许的最大长度(两栏)
    private float _bubbleChatMaxWidth = 225f;

    private float remainTime = 0f;

    // 非武侠玩法点击角色头像气泡框的坐标
    public Vector3 BubbleChatInGamePos1_2 = new Vector3(-128f, 68f, 0);
    public Vector3 BubbleChatInGamePos3_4 = new Vector3(-112f, 11f, 0);

    //一键请求开始标志位，
    public bool isAdding = false;

    public GameObject PlayerTips;

    //指向当前玩家的图标
    public GameObject ActivePlayerCurrentPos;

    //指向当前玩家的前一位置的图标
    public GameObject ActivePlayerTargetPos;
    //指向当前玩家的推荐目标的图标
    public GameObject ActivePlayerRecommondPos;

    #region 变量

    /// <summary>
    /// Replaced by a fresh empty list in every Initialize, so entries never carry over from an
    /// earlier session.
    /// </summary>
    public List<GameObject> OpeningGameUI = new List<GameObject>();

    //保存当前的ui
    public GameUI _ui;

    //计时器所在的格子的ID
    public int SignLandId = 0;

    //按钮的颜色
    private Color _btnNormalColor = new Color(255f, 255f, 255f, 1f); 
    #endregion

    /// <summary>
    /// 想要的点数，用于新手引导
    /// </summary>
    public int GuideWantedDiceNum = 0;

    /// <summary>
    /// 获胜特效
    /// </summary>
    public GameObject WinEffect;

    /// <summary>
    /// 能否点击骰子
    /// </summary>
    public bool GuideCanClick = false;

    /// <summary>
    /// 用于NPC说话
    /// </summary>
    private int _npcTalkCounter = 0;

    /// <summary>
    /// Records which Scheduler callbacks are registered so they can be cancelled. InitFunctionName
    /// only looks for "RollUpdate", "UpdateTime" and "NPCRandomTalkTimer" here, and any other name
    /// is left alone.
    /// </summary>
    public List<string> FunctionName = new List<string>();
    /// <summary>
    /// 模拟支付中是否可以领取大礼
    /// </summary>
    private bool _canGetAward;

    /// <summary>
    /// 狱中智取当前选择
    /// </summary>
    public bool PrisonBreak = false;

    bool _guideFirstPress = false;
    
    /// <summary>
    ///  初始化
    /// </summary>
    public override void Initialize()
    {
        CommonFunction.DebugLog("GameUI Init",LogType.Log);
        SignLandId = 0;
        // InitFunctionName has to run before FunctionName.Clear below, because it reads the names
        // to know which Scheduler callbacks to remove. Clearing first would lose the names and
        // leave those callbacks registered.
        InitFunctionName();
        OpeningGameUI = new List<GameObject>();
        OpeningGameUI.Clear();
        FunctionName.Clear();
       _canGetAward = false;
        _guideFirstPress = false;
        // The GameUI holder is created only on the first call and kept afterwards, while
        // _ui.Initialize runs on every call.
        if (_ui == null)
        {
            _ui = new GameUI();
        }
        _ui.Initialize();

        //NPC说话
        if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_STAND_ALONE)
        {
            // Only stand-alone games schedule NPC talk, and NPCStartTalkTimer is handed to the
            // Scheduler with 30f rather than called now.
            Scheduler.Instance.AddTimer(30f, false, NPCStartTalkTimer);
        }


        //玩家图标
        _ui._p1Icon.gameObject.AddComponent<UIEventListener>().onClick = OnClickPlayer1Icon;
        // Each seat icon gets its own handler, so the handler already knows which player was
        // clicked without inspecting the GameObject that NGUI passes in.
        _ui._p2Icon.gameObject.AddComponent<UIEventListener>().onClick = OnClickPlayer2Icon;
        _ui._p3Icon.gameObject.AddComponent<UIEventListener>().onClick = OnClickPlayer3Icon;
        _ui._p4Icon.gameObject.AddComponent<UIEventListener>().onClick = OnClickPlayer4Icon;

        //房产奇遇
        _ui._btnEnsure.gameObject.AddComponent<UIEventListener>().onClick = EnsureMove;

	    //偶数点数
        EventDelegate.Add(_ui._tgEven.onChange, OnEventgChange);

        //奇数点数
        EventDelegate.Add(_ui._tgOdd.onChange, OnOddtgChange);

        //掷骰子
        _ui._btnRoll.gameObject.AddComponent<UIEventListener>().onPress = OnRoll;

        //地产抢占
        _ui._orderCard1.gameObject.AddComponent<UIEventListener>().onClick = ChooseCard;
        // All four order cards share ChooseCard, which receives the clicked card's GameObject from
        // UIEventListener and has to tell the cards apart by it.
        _ui._orderCard2.gameObject.AddComponent<UIEventListener>().onClick = ChooseCard;
        _ui._orderCard3.gameObject.AddComponent<UIEventListener>().onClick = ChooseCard;
        _ui._orderCard4.gameObject.AddComponent<UIEventListener>().onClick = ChooseCard;

        //地价界面
        _ui._btnSureToBuild.gameObject.AddComponent<UIEventListener>().onClick = BuyCityNet;
        _ui._btnCancelBuild.gameObject.AddComponent<UIEventListener>().onClick = CancelBuy;

        //企业买地
        _ui._btnSureToBuildLM.gameObject.AddComponent<UIEventListener>().onClick = BuildLandMark;
        _ui._btnCancelBuildLM.gameObject.AddComponent<UIEventListener>().onClick = CancelBuildLandMark;

        
        //强制收取费用
        EventDelegate.Add(_ui._tgOccupy.onChange, GetTotlePrice);
        // The occupy toggle and the three building toggles all call GetTotlePrice. NGUI raises
        // onChange whenever a toggle's value changes, both on and off, so the price is recomputed
        // after every tick or untick.
        EventDelegate.Add(_ui._tgBuilding1.onChange, GetTotlePrice);
        EventDelegate.Add(_ui._tgBuilding2.onChange, GetTotlePrice);
        EventDelegate.Add(_ui._tgBuilding3.onChange, GetTotlePrice);
        _ui._btnSureToForceOccupy.gameObject.AddComponent<UIEventListener>().onClick = SureToForceOccupy;
        _ui._btnCancelForceOccupy.gameObject.AddComponent<UIEventListener>().onClick = CancelForceOccupy;

        //公共停车场
        _ui._btnSureTOoccupyPark.gameObject.AddComponent<UIEventListener>().onClick = OccupyPark;
        _ui._btnCancelToOccupyPark.gameObject.AddComponent<UIEventListener>().onClick = CancelOccupyPark;

        //狱中出狱
        _ui._btnEscapebyCard.gameObject.AddComponent<UIEventListener>().onClick = EscapeByCard;
        _ui._btnEscapebyMoney.gameObject.AddComponent<UIEventListener>().onClick = EscapeByMoney;
        _ui._btnEscapebyRoll.gameObject.AddComponent<UIEventListener>().onClick = EscapeByRoll;
        _ui._cancelFly.gameObject.AddComponent<UIEventListener>().onClick = CancelFly;

        //缴纳机关(财政收入)
        _ui._revenueSure.gameObject.AddComponent<UIEventListener>().onClick = SureToPayRevenue;

        //奥运会取消(原飞行卡取消)
        _ui._cancelOlympic.gameObject.AddComponent<UIEventListener>().onClick = CancelOlympic;

        //起点停留或经过
        _ui._startCancel.gameObject.AddComponent<UIEventListener>().onClick = CancelStart;

        //小游戏
        _ui._minigameStake1.gameObject.AddComponent<UIEventListener>().onClick = ChooseStake;
        // The three stake buttons share ChooseStake, and the clicked button's GameObject is what
        // distinguishes them.
        _ui._minigameStake2.gameObject.AddComponent<UIEventListener>().onClick = ChooseStake;
        _ui._minigameStake3.gameObject.AddComponent<UIEventListener>().onClick = ChooseStake;
        _ui._minigameStop.gameObject.AddComponent<UIEventListener>().onClick = StopMiniGame;
        _ui._minigameFaceUp.gameObject.AddComponent<UIEventListener>().onClick = PlayerMiniGameChoice;
        // Face up and face down share PlayerMiniGameChoice, so the choice is read from the
        // GameObject that was clicked.
        _ui._minigameFaceDown.gameObject.AddComponent<UIEventListener>().onClick = PlayerMiniGameChoice;

        //机会
        _ui._chanceCancelEquipCard.gameObject.AddComponent<UIEventListener>().onClick = ChanceCancelEquipCard;
        _ui._chanceEquipCard.gameObject.AddComponent<UIEventListener>().onClick = ChanceEquipCard;
        _ui._chanceClose.gameObject.AddComponent<UIEventListener>().onClick = ChanceClose;
        _ui._chanceUse.gameObject.AddComponent<UIEventListener>().onClick = ChanceUseCard;
        _ui._chanceCancelUse.gameObject.AddComponent<UIEventListener>().onClick = ChanceCancelUseCard;
        _ui._chanceSure.gameObject.AddComponent<UIEventListener>().onClick = ChanceSure;
        _ui._chancePoweroutagesCancel.gameObject.AddComponent<UIEventListener>().onClick = CancelPoweroutages;
        _ui._chanceSandStormCancel.gameObject.AddComponent<UIEventListener>().onClick = CancelSandStorm;
        _ui._chanceExchangeCancel.gameObject.AddComponent<UIEventListener>().onClick = CancelExchangeCity;
        _ui._chanceEarthquakeCancel.gameObject.AddComponent<UIEventListener>().onClick = CancelEarthQuake;
        _ui._chanceRootCancel.gameObject.AddComponent<UIEventListener>().onClick = CancelRoot;
        _ui._chanceRootCancel.gameObject.AddComponent<UIEventListener>().onClick = CancelRob;

        //破产界面
        _ui._bankruptSureToLoan.gameObject.AddComponent<UIEventListener>().onClick = SureToLoan;
        _ui._bankruptCancelLoan.gameObject.AddComponent<UIEventListener>().onClick = CancelLoan;
        _ui._bankruptSure.gameObject.AddComponent<UIEventListener>().onClick = SureToSellLand;
        _ui._bankruptGetDeduct.gameObject.AddComponent<UIEventListener>().onClick = InBankruptQuitClick;
        _ui._bankruptGetDeduct_2.gameObject.AddComponent<UIEventListener>().onClick = InBankruptQuitClick;
        // This second deduct button uses the same handler as the first one, but it starts hidden
        // until other code shows it.
        _ui._bankruptGetDeduct_2.gameObject.SetActive(false);
        _ui.BankruptQuitYes.gameObject.AddComponent<UIEventListener>().onClick = InBankruptQuitYesClick;
        _ui.BankruptQuitNo.gameObject.AddComponent<UIEventListener>().onClick = InBankruptQuitNoClick;
        // The three bankrupt-option toggles share OnChangeBankrupt, which therefore runs for every
        // change of any one of them, including the one that switches off.
        EventDelegate.Add(_ui._bankruptLoan.onChange, OnChangeBankrupt);
        EventDelegate.Add(_ui._bankruptImmediate.onChange, OnChangeBankrupt);
        EventDelegate.Add(_ui._bankruptSellLand.onChange, OnChangeBankrupt);

        //抵押界面
        EventDelegate.Add(_ui._loanSingleToggle.onChange,OnChangeLoanType);
        // Both loan-type toggles feed OnChangeLoanType, so switching between single and double
        // fires it for each toggle whose value changes.
        EventDelegate.Add(_ui._loanDoubleToggle.onChange,OnChangeLoanType);

        //结算界面
        _ui._sureToSettlementsingle.gameObject.AddComponent<UIEventListener>().onClick = SettlementSingleSure;
        _ui._sureToSettlementteam.gameObject.AddComponent<UIEventListener>().onClick = SettlementTeamSure;
        _ui._settlementKeepHonourYes.gameObject.AddComponent<UIEventListener>().onClick = SureToKeepHonour;
        _ui._settlementKeepHonourNo.gameObject.AddComponent<UIEventListener>().onClick = CancelKeepHonour;

        //胜利动画遮罩
        _ui.WinEffShade.AddComponent<UIEventListener>().onClick = OnClickWinEffShade;

        //强化界面
        _ui._propStrengthenSure.gameObject.AddComponent<UIEventListener>().onClick = SureToStrengthen;
        _ui._propStrengthenCancel.gameObject.AddComponent<UIEventListener>().onClick = CancelToStrengthen;

        //聊天按钮
        _ui._chatButton.gameObject.AddComponent<UIEventListener>().onClick = OpenChatPage;

        //气泡框
        BubbleInfoText = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/BubbleInfoText", true) as GameObject;

        //两个图标
        Singleton<GameModule>.Instance.ShowActivePlayerCurrPos += ShowActivePlayerCurrentPos;
        // Each += here has a matching -= in Uninitialize. If Initialize runs twice without
        // Uninitialize in between, each handler is attached twice and every GameModule event
        // reaches it twice.
        Singleton<GameModule>.Instance.CloseActivePlayerCurrPos += CloseActivePlayerCurrentPos;
        Singleton<GameModule>.Instance.ShowActivePlayerTarPos += ShowActivePlayerTargetPos;
        Singleton<GameModule>.Instance.CloseActivePlayerTarPos += CloseActivePlayerTargetPos;
        Singleton<GameModule>.Instance.ShowActivePlayerRecPos += ShowActivePlayerRecommondPos;
        Singleton<GameModule>.Instance.CloseActivePlayerRecPos += CloseActivePlayerRecommondPos;
    
        // The quit button and its yes/no confirmation each get a separate handler.
        _ui._singleButtonQuit.gameObject.AddComponent<UIEventListener>().onClick = SingleQuit;
        _ui._singleButtonYes.gameObject.AddComponent<UIEventListener>().onClick = SingleQuitYes;
        _ui._singleButtonNo.gameObject.AddComponent<UIEventListener>().onClick = SingleQuitNo;

        //各类型格子的介绍界面
        _ui._cityIntroduceClose.gameObject.AddComponent<UIEventListener>().onClick = CloseCityIntroduce;
        _ui._prisonIntroduceClose.gameObject.AddComponent<UIEventListener>().onClick = ClosePrisonIntroduce;
        _ui._chanceIntroduceClose.gameObject.AddComponent<UIEventListener>().onClick = CloseChanceIntroduce;
        _ui._parkIntroduceClose.gameObject.AddComponent<UIEventListener>().onClick = CloseParkIntroduce;
        _ui._startIntroduceClose.gameObject.AddComponent<UIEventListener>().onClick = CloseStartIntroduce;
        _ui._minigameIntroduceClose.gameObject.AddComponent<UIEventListener>().onClick = CloseMinigameIntroduce;
        _ui._revenueIntroduceClose.gameObject.AddComponent<UIEventListener>().onClick = CloseRevenueIntroduce;
        _ui._airportIntroduceClose.gameObject.AddComponent<UIEventListener>().onClick = CloseAirportIntroduce;
        _ui._olympicIntroduceClose.gameObject.AddComponent<UIEventListener>().onClick = CloseOlympicIntroduce;
        // The city and park intro panels share ClickRecommend for their sign button.
        _ui._cityIntroduceSign.gameObject.AddComponent<UIEventListener>().onClick = ClickRecommend;
        _ui._parkIntroduceSign.gameObject.AddComponent<UIEventListener>().onClick = ClickRecommend;

        // Every intro panel's back area shares OnClickCloseIntroduce, while each panel's close
        // button above has its own handler.
        _ui._airportIntroBack.AddComponent<UIEventListener>().onClick = OnClickCloseIntroduce;
        _ui._minigameIntroBack.AddComponent<UIEventListener>().onClick = OnClickCloseIntroduce;
        _ui._parkIntroBack.AddComponent<UIEventListener>().onClick = OnClickCloseIntroduce;
        _ui._cityIntroBack.AddComponent<UIEventListener>().onClick = OnClickCloseIntroduce;
        _ui._prisonIntroBack.AddComponent<UIEventListener>().onClick = OnClickCloseIntroduce;
        _ui._chanceIntroBack.AddComponent<UIEventListener>().onClick = OnClickCloseIntroduce;
        _ui._olympicIntroBack.AddComponent<UIEventListener>().onClick = OnClickCloseIntroduce;
        _ui._revenueIntroBack.AddComponent<UIEventListener>().onClick = OnClickCloseIntroduce;
        _ui._startIntroBack.AddComponent<UIEventListener>().onClick = OnClickCloseIntroduce;
        //新手引导


        _ui._guideNext.gameObject.AddComponent<UIEventListener>().onClick = GuideNext;

        // The guide's player-message, settlement and final-settlement buttons each advance the
        // guide through their own handler.
        _ui._guidePlayerMsgNext.gameObject.AddComponent<UIEventListener>().onClick = GuideNextStep1;
        _ui._guideSettlementSure.gameObject.AddComponent<UIEventListener>().onClick = GuideSettlementSure;
        _ui._guideFinalSettlementSure.gameObject.AddComponent<UIEventListener>().onClick = GuideFinalSettlementSure;


        // Each guide tip is clicked through its child named "bg". Transform.FindChild returns null
        // when no child has that name, and the chained gameObject access then throws, which stops
        // the rest of Initialize.
        _ui._guide1BuildingColorTips.transform.FindChild("bg").gameObject.AddComponent<UIEventListener>()
            .onClick = GuideNextstep2_1;
        _ui._guide1Tips1.transform.FindChild("bg").gameObject.AddComponent<UIEventListener>().onClick = GuideNextstep2;
        _ui._guide2Step1Tips.transform.FindChild("bg").gameObject.AddComponent<UIEventListener>().onClick =
            GuideNextstep11;
        _ui._guide2Step2Tips.transform.FindChild("bg").gameObject.AddComponent<UIEventListener>().onClick =
            GuideNextstep11_1;

        _ui._guide3Step1Tips.transform.FindChild("bg").gameObject.AddComponent<UIEventListener>().onClick =
            GuideNextstep22;
        _ui._guideRollSkillTips1.transform.FindChild("bg").gameObject.AddComponent<UIEventListener>().onClick =
            GuideNextRollSkill1;
        _ui._guideRollSkillTips2.transform.FindChild("bg").gameObject.AddComponent<UIEventListener>().onClick =
            GuideNextRollSkill2;
        _ui._guideRollSkillTips3.transform.FindChild("bg").gameObject.AddComponent<UIEventListener>().onClick =
            GuideNextRollSkill3;
        _ui._guide5Tips1.transform.FindChild("bg").gameObject.AddComponent<UIEventListener>().onClick =
            Guide5Tips1Next;
        _ui._guide5Tips2.transform.FindChild("bg").gameObject.AddComponent<UIEventListener>().onClick =
            Guide5Tips2Next;
        _ui._guide5Tips3.transform.FindChild("bg").gameObject.AddComponent<UIEventListener>().onClick =
            Guide5FinalNext;
        _ui._guide2Step12_1.transform.FindChild("bg").gameObject.AddComponent<UIEventListener>().onClick =
            Guide2Step12_1Next;

        // _rollNextBtn is already a GameObject, so no .gameObject hop is needed, unlike the widget
        // fields above.
        _ui._rollNextBtn.AddComponent<UIEventListener>().onClick = GuideRollPressedTipClick;

        // The player-info panel closes through its back area; the add-friend and auto buttons open
        // follow-up actions with their own confirm and cancel handlers.
        _ui.PlayerInfoBack.AddComponent<UIEventListener>().onClick = OnClickClosePlayerInfo;
        _ui.PlayerInfoAddFriend.gameObject.AddComponent<UIEventListener>().onClick = OnClickAddFriend;
        _ui.PlayerInfoSetAuto.gameObject.AddComponent<UIEventListener>().onClick = OnClickSetAuto;
        // This button on the main player cancels auto play, while PlayerInfoSetAuto above turns it
        // on from the info panel.
        _ui.MainPlyerAutoButton.gameObject.AddComponent<UIEventListener>().onClick = OnClickCancelAuto;
        _ui.PlayerInfoAddFriendSure.gameObject.AddComponent<UIEventListener>().onClick = SureToAddFriend;
        _ui.PlayerInfoAddFriendCancel.gameObject.AddComponent<UIEventListener>().onClick = CancelToAddFriend;
        //头像选择
        _ui.PlayerInfoIcon.gameObject.AddComponent<UIEventListener>().onClick = OpenHeadPortraits;
        // The portrait picker closes by clicking its child "BG". Transform lookups are
        // case-sensitive, so this name must match exactly and differs from the guide tips' "bg".
        _ui.HeadPortraits.transform.FindChild("BG").gameObject.AddComponent<UIEventListener>().onClick = CloseHeadPortraits;

        // Both the close button and the background of the pass-conditions panel close it through
        // the same handler.
        _ui.PVEPassConditionsCloseButton.gameObject.AddComponent<UIEventListener>().onClick = InPassConditionsClose;
        _ui.PVEPassConditionsBGButton.gameObject.AddComponent<UIEventListener>().onClick = InPassConditionsClose;

        // The three award buttons and the random one share InClickAward, which tells them apart by
        // the GameObject it receives.
        _ui.PVEAwardsButton_0.gameObject.AddComponent<UIEventListener>().onClick = InClickAward;
        _ui.PVEAwardsButton_1.gameObject.AddComponent<UIEventListener>().onClick = InClickAward;
        _ui.PVEAwardsButton_2.gameObject.AddComponent<UIEventListener>().onClick = InClickAward;
        _ui.PVEAwardsRandomButton.gameObject.AddComponent<UIEventListener>().onClick = InClickAward;
        _ui.PVEAwardsCloseButton.gameObject.AddComponent<UIEventListener>().onClick = InCloseAward;
        _ui.PVESettleSureButton.gameObject.AddComponent<UIEventListener>().onClick = InPVESettlementClose;

        // InitPassConditionBtn runs immediately, whereas InitPassConditionInfo is handed to the
        // Scheduler with 1f, so it runs only when that timer fires.
        InitPassConditionBtn();
        Scheduler.Instance.AddTimer(1f, false, InitPassConditionInfo);
    }

    /// <summary>
    /// Cancels tracked Scheduler callbacks. For each of the three known names present in
    /// FunctionName, the matching callback is removed from the Scheduler and the name is dropped.
    /// With an empty list it does nothing.
    /// </summary>
    public void InitFunctionName()
    {
        // RollUpdate and UpdateTime are registered as updators, so they are removed with
        // RemoveUpdator. NPCRandomTalkTimer is a timer and uses RemoveTimer further down.
        if (FunctionName.Contains("RollUpdate"))
        {
            Scheduler.Instance.RemoveUpdator(RollUpdate);
            // Dropping the name after removal means a second call does not try to remove the same
            // callback again.
            FunctionName.Remove("RollUpdate");
        }
        if (FunctionName.Contains("UpdateTime"))
        {
            Scheduler.Instance.RemoveUpdator(UpdateTime);
            FunctionName.Remove("UpdateTime");
        }
        if (FunctionName.Contains("NPCRandomTalkTimer"))
        {
            Scheduler.Instance.RemoveTimer(NPCRandomTalkTimer);
            FunctionName.Remove("NPCRandomTalkTimer");
        }
    }
    
    /// <summary>
    /// Undoes what Initialize registered with GameModule and the Scheduler callbacks named in
    /// FunctionName, and resets the timer cell ID.
    /// </summary>
    public override void Uninitialize()
    {
        SignLandId = 0;
        InitFunctionName();
        // Each -= must name the same method that Initialize added with +=. Otherwise the delegate
        // stays attached to the GameModule singleton after this screen is torn down.
        Singleton<GameModule>.Instance.ShowActivePlayerCurrPos -= ShowActivePlayerCurrentPos;
        Singleton<GameModule>.Instance.CloseActivePlayerCurrPos -= CloseActivePlayerCurrentPos;
        Singleton<GameModule>.Instance.ShowActivePlayerTarPos -= ShowActivePlayerTargetPos;
        Singleton<GameModule>.Instance.CloseActivePlayerTarPos -= CloseActivePlayerTargetPos;
        Singleton<GameModule>.Instance.ShowActivePlayerRecPos -= ShowActivePlayerRecommondPos;
        Singleton<GameModule>.Instance.CloseActivePlayerRecPos -= CloseActivePlayerRecommondPos;
    }

    #region 获取数据并更新




    public void ShowActivePlayer()
    {
        // Before Initialize has created _ui there is no label to write to, so the call is ignored.
        if (_ui == null)
        {
            return;
        }

        // With no active player the label keeps whatever text it showed before.
        if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer != null)
        {
            _ui._lable.text = Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.PlayerName;
        }
    }

    #endregion
}
