/*
 * Runs the client side of a board-game match. It builds the ordered player list from member data
 * and restores a match after a reconnect. It applies server notifications for turns, cash, assets
 * and bankruptcy, and drives the on-screen money piles and flying coins. AddPlayer orders
 * AllPlayers from the local seat, so the local player takes UI position 1, and GameUIPosition then
 * indexes MoneyPos and PlayerMoneyObj. Every derived tile price comes from DefaultInitCash by a
 * fixed percentage. Per-frame handlers are tracked by name in UpdateName so ResetUpdator can
 * unregister them; Initialize runs before players are added, and Uninitialize clears state before
 * the next match.
 */
using System.Collections.Generic;
using telnorix.proto.msg;
using System;
using UnityEngine;
using Assets.Script.Common.StateMachine;
using Assets.Script.Common;

/// <summary>
/// Holds per-match player and money state; several methods reach this state through
/// GameModule.GGameRule rather than through this.
/// </summary>
public class GameRule
{
    /// <summary>
    /// Lower bound of the second tier in ChangeMoneyObj and GetMoveMoneyModle: amounts below 100000
    /// pick the smallest money model and the smallest coin effect.
    /// </summary>
    private const int initMoney = 100000;
    #region MemberVar

    /// <summary>
    /// Base for every derived tile price, set by InitPlayerCash, InitReconnect or
    /// InitGameGuideCeilPrice. Example with 2000000: prison 200000, airport 50000, Olympic 40000,
    /// start 300000, game stakes 100000, 200000 and 300000.
    /// </summary>
    public int DefaultInitCash = 0;
    /// <summary>
    /// Ordered from the local player's seat, wrapping through seats 1 to 4. The index here is also
    /// written into each model's PlayerTag and is what SetFirstPlayer expects.
    /// </summary>
    public List<PlayerController> AllPlayers = new List<PlayerController>();              //玩家数组
    /// <summary>
    /// Keyed by seat serial number; when two members report the same seat only the first is kept.
    /// </summary>
    public Dictionary<int, PlayerController> GamePlayerDic = new Dictionary<int, PlayerController>();
    /// <summary>
    /// Starts as a bare controller and is replaced by the turn, reconnect and bankruptcy handlers;
    /// InitReconnect may set it to null when the playing order is unknown.
    /// </summary>
    public PlayerController ActivePlayer = new PlayerController();
    /// <summary>
    /// Intermediate point that flying coins pass through in RefreshPlayerMoney.
    /// </summary>
    Transform mMiddleTransform;
    /// <summary>
    /// Coins start or end here when the payer or payee id is 0.
    /// </summary>
    Transform mHigherTransform;
    /// <summary>
    /// The anchor for UI position n sits at index n - 1, filled by InitPos from children named
    /// Money1, Money2 and so on.
    /// </summary>
    public List<Transform> MoneyPos = new List<Transform>();                      //玩家金钱数坐标
    public PlayerController CurrentPlayer;
    /// <summary>
    /// Current money pile per UI position; CreatPlayerMoneyObj destroys the old entry before
    /// adding, so each position holds at most one pile.
    /// </summary>
    private Dictionary<int, GameObject> PlayerMoneyObj = new Dictionary<int, GameObject>();           //玩家金钱数物体
    public Transform StartPoint;
    public Color PlayerLightColor = Color.white;
    /// <summary>
    /// Same white at 70% alpha, used to dim players who are not taking their turn.
    /// </summary>
    public Color PlayerDarkColor = new Color(1, 1, 1, 0.7f);
    public GameObject InitMoneyModel;
    /// <summary>
    /// Static, so it survives Uninitialize; the time board shows TotalRound minus GameRound as
    /// rounds left.
    /// </summary>
    public static int TotalRound = 0;
    public static float TotalTime = 0;
    public int GameRound;
    public float RemainTime;
    public InitPlayerCash initPlayerCash;
    public NotifyPlayerMoneyChange PlayerMoneyChange;
    public NotifyGameResult notifyGameResult;
    public NotifyLevelGameResult notifyLevelGameResult;
    public UpdateLevelPassCondition levelPassCondition;
    public ItemData pveAwardItemData;
    public bool IsQuitMidWay = false;
    /// <summary>
    /// Filled only during reconnect in AddPlayer, keyed by account id.
    /// </summary>
    private Dictionary<uint, int> PlayerInitCash = new Dictionary<uint,int>();
    private Dictionary<uint, int> PlayerInitTreasure = new Dictionary<uint,int>();
    public PromptPlayerOpt BankruptData = null;
    
    //新的player顺序检查（因为player相同增量消息可能会乱序）
    private Dictionary<int, uint> PlayerOrders = new Dictionary<int,uint>();

    //记录需要调用的update方法名
    public List<string> UpdateName = new List<string>();
    //记录玩家金额的改变
    public List<int> PlayerMoney = new List<int>();
    /// <summary>
    /// AddPlayer collects these ids while reading reconnect data, and InitPlayer drains them once
    /// UI positions exist, because PlayerBankrupt needs a player's GameUIPosition to find the money
    /// pile it removes.
    /// </summary>
    public List<uint> ReconnectBankruptPlayerid = new List<uint>();
    #endregion

    #region Method

    /// <summary>
    /// Prepares for a new match: it removes leftover per-frame handlers and resets round, time and
    /// player collections. It then finds the GameRoles and MoneyPos scene objects and loads the
    /// shared money model once. MoneyPos is appended to here but not cleared, so Uninitialize must
    /// run between matches.
    /// </summary>
    public void Initialize()
    {
        // Runs before UpdateName.Clear so that handlers still named in the list are unregistered
        // from the Scheduler first.
        ResetUpdator();
        UpdateName.Clear();
        PlayerMoneyChange = new NotifyPlayerMoneyChange();
        RemainTime = 0;
        GameRound = 0;
        // ActiveID is static and shared across every GameRule instance.
        ActiveID = 0;
        AllPlayers.Clear();
        GamePlayerDic.Clear();
        PlayerMoneyObj.Clear();
        // Requires a scene object named GameRoles; Find returns null otherwise and reading
        // .transform throws.
        StartPoint = GameObject.Find("GameRoles").transform;
        InitPos();
        pveAwardItemData = null;
        // Kept across matches, so the prefab is loaded only the first time.
        if(InitMoneyModel == null)
        {
            InitMoneyModel = ResourceLoadManager.Instance.LoadPrefab("Prefabs_Effects/MoneyEffect/MoneyModel");
        }
    }

    /// <summary>
    /// Order matters: players are built and ordered, UI positions are assigned, the player panel is
    /// shown, and only then are bankruptcies recorded during reconnect applied.
    /// </summary>
    public void InitPlayer()
    {
        AddPlayer(Singleton<GameModule>.Instance.GamePlayersData);
        SetPlayerGameUIPosition();
        Singleton<UISystem>.Instance.GameUI.ShowPlayerMsg();

        // Each queued id gets a synthesized bankrupt notification, which goes through
        // PlayerBankrupt and so also hides the player and sends a finish-turn message.
        foreach (uint id in ReconnectBankruptPlayerid)
        {
            NotifyPlayerBankrupt notifyPlayerBankrupt = new NotifyPlayerBankrupt();
            notifyPlayerBankrupt.player_id = id;
            PlayerBankrupt(notifyPlayerBankrupt);
        }
        ReconnectBankruptPlayerid.Clear();
    }

    /// <summary>
    /// Restores a match from the server snapshot. InitPlayer runs first while
    /// GameModule.IsReconnect is still true, so AddPlayer applies per-player positions, flags and
    /// prison state. This method then fills cash, assets, the playing order, land state, the
    /// Olympic host, round counters and derived prices, and finally clears IsReconnect.
    /// </summary>
    public void InitReconnect(EnterGameResp informGameInfo)
    {
        InitPlayer();

        //player相同增量消息可能会乱序，所以重新排序
        PlayerOrders.Clear();
        // Maps order id to player id; if the snapshot repeats an order id, the first entry wins.
        for (int i = 0; i < informGameInfo.orders.Count; i++)
        {
            if (!PlayerOrders.ContainsKey(informGameInfo.orders[i].order_id))
            {
                PlayerOrders.Add(informGameInfo.orders[i].order_id, informGameInfo.orders[i].player_id);
            }
        }


        #region 各个玩家资产处理
        // Snapshot players are matched to AllPlayers by account id; snapshot entries with no local
        // controller are ignored.
        for (int i = 0; i < informGameInfo.players.Count; i++)
        {
            for (int j = 0; j < AllPlayers.Count; j++)
            {
                if (AllPlayers[j].GamePlayerData.PlayerID == informGameInfo.players[i].accid)
                {
                    AllPlayers[j].GamePlayerData.SetCash(informGameInfo.players[i].cash);
                    AllPlayers[j].GamePlayerData.SetTotleAsset(informGameInfo.players[i].treasure);
                    ChangeMoneyObj(AllPlayers[j].GamePlayerData.GameUIPosition, informGameInfo.players[i].cash);
                }
            }
        }
		// Cleared first, so an unknown playing_order leaves no active player instead of one left
		// over from before the reconnect.
		ActivePlayer = null;
        if (PlayerOrders.ContainsKey(informGameInfo.playing_order))
        {
            ActivePlayer = GetPlayerByID(PlayerOrders[informGameInfo.playing_order]);
		}
		#endregion

        #region 地图信息初始化
        // Only City and Park cells get state restored from the snapshot; every other style is left
        // as the map built it.
        for (int i = 0; i < informGameInfo.lands.Count; i++)
        {
			// Assumes every land_id in the snapshot names a cell on the map, since ceil.Style is
			// read without a null check.
			Ceil ceil = Singleton<GameModule>.Instance.GMap.GetCeil(informGameInfo.lands[i].land_id);
			CommonFunction.DebugLog("Reconnect init land...."+informGameInfo.lands[i].land_id + "..." + ceil.Style, LogType.Log);
			switch (ceil.Style)
			{
				//起点不可购买
				case CeilStyle.Start:
					break;
				case CeilStyle.City:
					(ceil.Action as CityAction).ReconnectInit(informGameInfo.lands[i]);
					break;
				case CeilStyle.Park:
					(ceil.Action as ParkAction).ReconnectInit(informGameInfo.lands[i]);
					break;
				case CeilStyle.Game:
					break;
				case CeilStyle.Prison:
					break;
				case CeilStyle.Chance:
					break;
				case CeilStyle.Olympic:
					break;
				case CeilStyle.Airport:
					break;
				case CeilStyle.Revenue:
					break;
			}
        }
        // An id of 0 means no cell hosts the Olympics; otherwise a City or Park host uses its own
        // Factor, and other styles are skipped.
        if (informGameInfo.olympic_city != 0)
        {
            if (Singleton<GameModule>.Instance.GMap.GetCeil(informGameInfo.olympic_city).Style == CeilStyle.City)
            {
                CityAction city = Singleton<GameModule>.Instance.GMap.GetCeil(informGameInfo.olympic_city).Action as CityAction;
                city.HostOlympic(city.Factor); 
            }
            else if (Singleton<GameModule>.Instance.GMap.GetCeil(informGameInfo.olympic_city).Style == CeilStyle.Park)
            {
                ParkAction park = Singleton<GameModule>.Instance.GMap.GetCeil(informGameInfo.olympic_city).Action as ParkAction;
                park.HostOlympic(park.Factor); 
            }
        }
        #endregion

        // Requires the local account to be among AllPlayers.
        Singleton<MainPlayer>.Instance.RoomPosition = GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.GetSerialNum();
        // Cleared only after InitPlayer, because AddPlayer reads this flag to decide whether to
        // apply reconnect data.
        Singleton<GameModule>.Instance.IsReconnect = false;

        TotalRound = informGameInfo.max_bout;
        TotalTime = informGameInfo.max_time;
        RemainTime = informGameInfo.remain_time;
        GameRound = informGameInfo.bout;

        // The second argument is rounds left; for example, max_bout 30 and bout 12 give 18.
        Singleton<UISystem>.Instance.GameUI.RefreshTimeBoard(RemainTime,TotalRound - GameRound);
        // Same derivation as InitPlayerCash. Each price is a float percentage truncated to int;
        // for example, 1500000 gives prison 150000 and airport 37500.
        DefaultInitCash = informGameInfo.default_init_cash;
        (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).Price = (int)(DefaultInitCash * 0.1f);
        (Singleton<GameModule>.Instance.GMap.AirportCeil.Action as AirportAction).Price = (int)(DefaultInitCash * 0.025f);
        (Singleton<GameModule>.Instance.GMap.OlympicCeil.Action as OlympicAction).OlympicPrice = (int)(DefaultInitCash * 0.02f);
        (Singleton<GameModule>.Instance.GMap.StartCeil.Action as StartAction).StartPrice = (int)(DefaultInitCash * 0.15f);
        (Singleton<GameModule>.Instance.GMap.GameCeil.Action as GameAction).Stake1 = (int)(DefaultInitCash * 0.05f);
        (Singleton<GameModule>.Instance.GMap.GameCeil.Action as GameAction).Stake2 = (int)(DefaultInitCash * 0.1f);
        (Singleton<GameModule>.Instance.GMap.GameCeil.Action as GameAction).Stake3 = (int)(DefaultInitCash * 0.15f);
        // Delayed by one second; the callback rechecks isInGame because the match may have ended
        // in between.
        Scheduler.Instance.AddTimer(1, false, OnTimerOpenTimeBoard);
        Singleton<UISystem>.Instance.GameUI.ShowPlayerUpIcon();
    }

    public void OnTimerOpenTimeBoard()
    {
        // The match can end before the one-second timer fires, so the board is only opened while
        // still in game.
        if (!Singleton<GameModule>.Instance.isInGame)
            return;
        Singleton<UISystem>.Instance.GameUI.ShowTimeBoard();
    }

	/// <summary>
	/// Replaces the game module's member list with two tutorial entries. The local player sits at
	/// seat 1 on team 1 with the currently equipped avatar. A scripted opponent with account id 1
	/// sits at seat 3 on team 2 with fixed items and properties. Seats 1 and 3 make AddPlayer put
	/// the local player first.
	/// </summary>
	public void SetGuidePlayerInfo()
	{
		// Cleared first so AddPlayer sees only these two members.
		Singleton<GameModule>.Instance.GamePlayersData.Clear();
		GameMemberInfo gmi = new GameMemberInfo();
		gmi.accid = Singleton<MainPlayer>.Instance.AccountID;
		gmi.charname = Singleton<MainPlayer>.Instance.CharName;
		gmi.gender = (uint)Singleton<MainPlayer>.Instance.Gender;
		gmi.level = Singleton<MainPlayer>.Instance.RoleLevel;
		gmi.icon = Singleton<MainPlayer>.Instance.Icon;
		gmi.seat = 1;
		gmi.team_id = 1;
		gmi.avatar = new ItemInventory();
		gmi.props = new Properties();
		gmi.props.build_discount = 5;
		gmi.props.buy_discount = 1;
		gmi.props.discount_special_fee = 2;
		gmi.props.escape_prob = 4;
		gmi.props.goodcards_prob = 3;
		gmi.props.increase_honor = 2;
		gmi.props.roll_precision = 2;
		foreach (Item item in Singleton<MainPlayer>.Instance.MyEquipedAvatar)
		{
			gmi.avatar.item.Add(item);
		}

		GameMemberInfo gmi2 = new GameMemberInfo();
		// Account id 1 is what GuideSetActivePlayer uses to tell the scripted opponent from the
		// local player.
		gmi2.accid = 1;
		gmi2.charname = "AFU";
		gmi2.gender = 1;
		gmi2.level = 1;
		gmi2.icon = string.Empty;
		gmi2.seat = 3;
		gmi2.team_id = 2;
		gmi2.avatar = new ItemInventory();
		//Fun Item
		Item ivt = new Item();
		ivt.id = 10134;
		//Plot
		Item ivt2 = new Item();
		ivt2.id = 10153;

		Item ivt3 = new Item();
		ivt3.id = 22014;

		gmi2.props = new Properties();
		gmi2.props.build_discount = 10;
		gmi2.props.buy_discount = 10;
		gmi2.props.discount_special_fee = 10;
		gmi2.props.escape_prob = 10;
		gmi2.props.goodcards_prob = 10;
		gmi2.props.increase_honor = 10;
		gmi2.props.roll_precision = 10;
		gmi2.avatar.item.Add(ivt);
		gmi2.avatar.item.Add(ivt2);
		gmi2.avatar.item.Add(ivt3);

		Singleton<GameModule>.Instance.GamePlayersData.Add(gmi);
		Singleton<GameModule>.Instance.GamePlayersData.Add(gmi2);
	}

	/// <summary>
	/// Same tutorial setup as SetGuidePlayerInfo; only the opponent's gender and its five avatar
	/// items differ.
	/// </summary>
	public void SetGuidePlayerInfo1()
	{
		Singleton<GameModule>.Instance.GamePlayersData.Clear();
		GameMemberInfo gmi = new GameMemberInfo();
		gmi.accid = Singleton<MainPlayer>.Instance.AccountID;
		gmi.charname = Singleton<MainPlayer>.Instance.CharName;
		gmi.gender = (uint)Singleton<MainPlayer>.Instance.Gender;
		gmi.level = Singleton<MainPlayer>.Instance.RoleLevel;
		gmi.icon = Singleton<MainPlayer>.Instance.Icon;
		gmi.seat = 1;
		gmi.team_id = 1;
		gmi.avatar = new ItemInventory();
		gmi.props = new Properties();
		gmi.props.build_discount = 5;
		gmi.props.buy_discount = 1;
		gmi.props.discount_special_fee = 2;
		gmi.props.escape_prob = 4;
		gmi.props.goodcards_prob = 3;
		gmi.props.increase_honor = 2;
		gmi.props.roll_precision = 2;
		foreach (Item item in Singleton<MainPlayer>.Instance.MyEquipedAvatar)
		{
			gmi.avatar.item.Add(item);
		}

		GameMemberInfo gmi2 = new GameMemberInfo();
		gmi2.accid = 1;
		gmi2.charname = "AFU";
		gmi2.gender = 0;
		gmi2.level = 1;
		gmi2.icon = string.Empty;
		gmi2.seat = 3;
		gmi2.team_id = 2;
		gmi2.avatar = new ItemInventory();
		//Fun Item
		Item ivt = new Item();
		ivt.id = 10091;
		//Plot
		Item ivt2 = new Item();
		ivt2.id = 10123;

		Item ivt3 = new Item();
		ivt3.id = 22006;


		Item ivt4 = new Item();
		ivt4.id = 21010;

		Item ivt5 = new Item();
		ivt5.id = 25004;

		gmi2.props = new Properties();
		gmi2.props.build_discount = 10;
		gmi2.props.buy_discount = 10;
		gmi2.props.discount_special_fee = 10;
		gmi2.props.escape_prob = 10;
		gmi2.props.goodcards_prob = 10;
		gmi2.props.increase_honor = 10;
		gmi2.props.roll_precision = 10;
		gmi2.avatar.item.Add(ivt);
		gmi2.avatar.item.Add(ivt2);
		gmi2.avatar.item.Add(ivt3);
		gmi2.avatar.item.Add(ivt4);
		gmi2.avatar.item.Add(ivt5);

		Singleton<GameModule>.Instance.GamePlayersData.Add(gmi);
		Singleton<GameModule>.Instance.GamePlayersData.Add(gmi2);
	}
	/// <summary>
	/// Sets tutorial cash: the local account gets p1cash and every other player p2cash. Total
	/// assets are set equal to cash, and the money pile is rebuilt for that amount, so UI positions
	/// must already be assigned.
	/// </summary>
	public void SerGuidePlayerCash(int p1cash,int p2cash)
	{
		for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; i++)
		{
			if (Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.PlayerID == Singleton<MainPlayer>.Instance.AccountID)
			{
				Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.SetCash(p1cash);
				Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.SetTotleAsset(p1cash);
				Singleton<GameModule>.Instance.GGameRule.ChangeMoneyObj(Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.GameUIPosition, p1cash);
			}
			else
			{
				Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.SetCash(p2cash);
				Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.SetTotleAsset(p2cash);
				Singleton<GameModule>.Instance.GGameRule.ChangeMoneyObj(Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.GameUIPosition, p2cash);
			}
		}
	}

    /// <summary>
    /// Collects the money anchors from the MoneyPos scene object with one lookup per child, plus
    /// the Middle and Higher anchors used for coin flights.
    /// </summary>
    public void InitPos()
    {
        GameObject moneyposs = GameObject.Find("MoneyPos");
        for (int i = 0; i < moneyposs.transform.childCount; i++)
        {
            // Child index i looks up the name Money(i+1), so MoneyPos[0] is Money1, matching the
            // 1-based UI position minus one used elsewhere.
            Transform t = moneyposs.transform.FindChild(("Money" + (i + 1).ToString()));
            MoneyPos.Add(t);
        }

        mMiddleTransform = moneyposs.transform.FindChild("Middle");
        mHigherTransform = moneyposs.transform.FindChild("Higher");
    }
    /// <summary> 增加玩家，根据 accountmanager的内容 </summary>
    public void AddPlayer(List<GameMemberInfo> playerdatas)
    {
        // Builds a controller per member, indexes it by seat and records the local player's seat
        // in RoomModule.NativeSeat, where the next loop starts. If the local account is not in the
        // list, NativeSeat keeps whatever value it had.
        for (int i = 0; i < playerdatas.Count; i++)
        {
            PlayerController pc = new PlayerController();
            pc.Initialize(playerdatas[i]);

            if (!GamePlayerDic.ContainsKey(pc.GamePlayerData.GetSerialNum()))
                GamePlayerDic.Add(pc.GamePlayerData.GetSerialNum(), pc);

            if (pc.GamePlayerData.PlayerID == Singleton<MainPlayer>.Instance.AccountID)
                Singleton<RoomModule>.Instance.NativeSeat = pc.GamePlayerData.GetSerialNum();
        }

        // Walks four seats starting at the local seat and wraps past 4. Example: NativeSeat 3
        // visits seats 3, 4, 1, 2; empty seats are skipped, so the local player is AllPlayers[0]
        // when present.
        for (int i = Singleton<RoomModule>.Instance.NativeSeat; i < Singleton<RoomModule>.Instance.NativeSeat + 4; i++)
        {
            int seat = i;
            if (seat > 4)
                seat -= 4;
            if (!GamePlayerDic.ContainsKey(seat))
                continue;

            AllPlayers.Add(GamePlayerDic[seat]);
        }
        for (int i = 0; i < AllPlayers.Count; i++)
        {
            // The tag records the list index, not the seat.
            AllPlayers[i].ModelTexture.GetComponent<PlayerTag>().Playerid = i;
            // Reconnect only: copies each player's cash, treasure, turn count, bankruptcy,
            // auto-play, loan count, double toll, board position and prison state from
            // GameModule.ReconnectData.
            if (Singleton<GameModule>.Instance.IsReconnect)
            {
                for (int j = 0; j < Singleton<GameModule>.Instance.ReconnectData.players.Count; j++)
                {
                    if (Singleton<GameModule>.Instance.ReconnectData.players[j].accid == AllPlayers[i].GamePlayerData.PlayerID)
                    {
						
						EnterGameResp.PlayerInfo player_info = Singleton<GameModule>.Instance.ReconnectData.players[j];
					    PlayerInitCash.Add(AllPlayers[i].GamePlayerData.PlayerID,player_info.cash);
                        PlayerInitTreasure.Add(AllPlayers[i].GamePlayerData.PlayerID, player_info.treasure);
                        AllPlayers[i].GamePlayerData.SetCurrentTurnNum(player_info.bout);
                        // Bankrupt players are only queued here; InitPlayer applies them after UI
                        // positions are set.
                        if(player_info.bankrupt == 1)
                        {
                            if (!ReconnectBankruptPlayerid.Contains(AllPlayers[i].GamePlayerData.PlayerID))
                            {
                                ReconnectBankruptPlayerid.Add(AllPlayers[i].GamePlayerData.PlayerID);
                            }
                        }
                        else
                        {
                            AllPlayers[i].GamePlayerData.IsBankrupt = false;
                        }
						if(player_info.auto == 1)
						{
							AllPlayers[i].GamePlayerData.IsAuto = true;
						}else
						{
							AllPlayers[i].GamePlayerData.IsAuto = false;
						}
						AllPlayers[i].GamePlayerData.LoanTimes = player_info.loan;
						if(player_info.double_toll == 1)
						{
							AllPlayers[i].GamePlayerData.IsDoubleToll = true;
                            Singleton<UISystem>.Instance.GameUI.ShowPlayerDoubleTollEff(AllPlayers[i].GamePlayerData.PlayerID);
						}else
						{
							AllPlayers[i].GamePlayerData.IsDoubleToll = false;
						}
						// The model snaps to the cell's Trigger child, and the current, target and
						// stored target positions are all set to that same cell, so no move is
						// pending.
						AllPlayers[i].ModelTexture.transform.position = Singleton<GameModule>.Instance.GMap.GetCeil(player_info.pos).transform.FindChild("Trigger").position;
						AllPlayers[i].SetCurrentId(player_info.pos);
						AllPlayers[i].SetTargetId(player_info.pos);
						AllPlayers[i].GamePlayerData.TargetPos = player_info.pos;
                        // Any nonzero jail term puts the player in prison and shows the prison
                        // effect.
                        if (player_info.jail_term != 0)
                        {
                            (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).ShowPrisonEffect();
                            AllPlayers[i].IsInPrison = true;
                        }
                    }
                }
            }
        }
        // Team modes only: each player's TeamMate becomes another player with the same team id; if
        // several match, the last one in list order wins.
        if (Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_INSTANT_TEAM)
        {
            for (int i = 0; i < AllPlayers.Count; i++)
            {
                for (int j = 0; j < AllPlayers.Count; j++)
                {
                    if (AllPlayers[j].GamePlayerData.GetTeamID() == AllPlayers[i].GamePlayerData.GetTeamID()
                        && i != j)
                    {
                        AllPlayers[i].TeamMate = AllPlayers[j];
                    }
                }
            }
        }
        // Every player's asset-change callback is routed to the game UI's asset display.
        for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; i++)
        {
            Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.alterAssets = Singleton<UISystem>.Instance.GameUI.ShowPlayerAsset;
        }
	}
    /// <summary> 设置开始玩家 </summary>
    public void SetFirstPlayerByID(int playerid)
    {
        // Finds the player with this account id, makes it active and puts it into the move state.
        // ActiveID is not changed here, unlike in SetFirstPlayer, and with no match ActivePlayer
        // stays as it was.
        for (int i = 0; i < AllPlayers.Count; i++)
        {
            if (playerid == AllPlayers[i].GamePlayerData.PlayerID)
            {
                ActivePlayer = AllPlayers[i];
                Singleton<UISystem>.Instance.GameUI.ShowActivePlayer();
                ActivePlayer.StateMachine.SetCurrentState(MoveState.StateName);
            }
        }
    }

    /// <summary>
    /// Applies the server's starting cash and assets to each listed player, rebuilds their money
    /// piles and derives tile prices from default_init_cash.
    /// </summary>
    public void InitPlayerCash(InitPlayerCash initPlayerCash)
    {
        if (initPlayerCash == null)
            return;      // 本地消息不作处理
		// Uses the first entry as a probe: if that player already has nonzero cash, the message
		// was applied before and is ignored. The list must be non-empty and its first player known
		// here.
		if (GetPlayerByID(initPlayerCash.initcash[0].player_id).GamePlayerData.GetCash() != 0)
			return;      //剧本战消息重复不作处理
        for (int i = 0; i < initPlayerCash.initcash.Count; i++)
        {
			PlayerController playerc = GetPlayerByID(initPlayerCash.initcash[i].player_id);
			// Entries for players not in AllPlayers are skipped.
			if(playerc == null)
				continue;
			playerc.GamePlayerData.SetCash(initPlayerCash.initcash[i].cash);
			playerc.GamePlayerData.SetTotleAsset(initPlayerCash.initcash[i].treasure);
			ChangeMoneyObj(playerc.GamePlayerData.GameUIPosition, initPlayerCash.initcash[i].cash);
        }
        // Example with 1000000: prison 100000, airport 25000, Olympic 20000, start 150000, game
        // stakes 50000, 100000 and 150000.
        DefaultInitCash = initPlayerCash.default_init_cash;
        (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).Price = (int)(DefaultInitCash * 0.1f);
        (Singleton<GameModule>.Instance.GMap.AirportCeil.Action as AirportAction).Price = (int)(DefaultInitCash * 0.025f);
        (Singleton<GameModule>.Instance.GMap.OlympicCeil.Action as OlympicAction).OlympicPrice = (int)(DefaultInitCash * 0.02f);
        (Singleton<GameModule>.Instance.GMap.StartCeil.Action as StartAction).StartPrice = (int)(DefaultInitCash * 0.15f);
        (Singleton<GameModule>.Instance.GMap.GameCeil.Action as GameAction).Stake1 = (int)(DefaultInitCash * 0.05f);
        (Singleton<GameModule>.Instance.GMap.GameCeil.Action as GameAction).Stake2 = (int)(DefaultInitCash * 0.1f);
        (Singleton<GameModule>.Instance.GMap.GameCeil.Action as GameAction).Stake3 = (int)(DefaultInitCash * 0.15f);
        // this. selects the field, which shares its name with the parameter; the parameter itself
        // is left untouched.
        this.initPlayerCash = null;
    }

    /// <summary>
    /// Tutorial prices use a fixed base of 2000000, giving prison 200000, airport 50000, Olympic
    /// 40000 and start 300000.
    /// </summary>
    public void InitGameGuideCeilPrice()
    {
        DefaultInitCash = 2000000;
        (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).Price = (int)(DefaultInitCash * 0.1f);
        (Singleton<GameModule>.Instance.GMap.AirportCeil.Action as AirportAction).Price = (int)(DefaultInitCash * 0.025f);
        (Singleton<GameModule>.Instance.GMap.OlympicCeil.Action as OlympicAction).OlympicPrice = (int)(DefaultInitCash * 0.02f);
        (Singleton<GameModule>.Instance.GMap.StartCeil.Action as StartAction).StartPrice = (int)(DefaultInitCash * 0.15f);
        (Singleton<GameModule>.Instance.GMap.GameCeil.Action as GameAction).Stake1 = (int)(DefaultInitCash * 0.05f);
        (Singleton<GameModule>.Instance.GMap.GameCeil.Action as GameAction).Stake2 = (int)(DefaultInitCash * 0.1f);
        (Singleton<GameModule>.Instance.GMap.GameCeil.Action as GameAction).Stake3 = (int)(DefaultInitCash * 0.15f);
    }

    public void ShowPlayerBeginCash()
    {

    }

    /// <summary> 设置开始玩家 </summary>
    public void SetFirstPlayer(int n)
    {
        // n is an index into AllPlayers, not an account id, and must be below AllPlayers.Count; it
        // is kept in the static ActiveID. The chosen player enters the move state and the roll UI
        // opens.
        CommonFunction.DebugLog(n);
        ActiveID = n;
        ActivePlayer = AllPlayers[ActiveID];
        Singleton<UISystem>.Instance.GameUI.ShowActivePlayer();
        ActivePlayer.StateMachine.SetCurrentState(MoveState.StateName);
        Singleton<UISystem>.Instance.GameUI.ShowRollUI();
    }

    /// <summary> 设置所有玩家界面座位上对应座位 </summary>
    public void SetPlayerGameUIPosition()
    {
        // Because AllPlayers[0] is the local player, the local player always takes position 1. Two
        // players sit opposite at 1 and 3, three take 1, 3 and 4, and four take 1 to 4. Any other
        // count leaves positions untouched.
        if (AllPlayers.Count == 2)
        {
            AllPlayers[0].GamePlayerData.GameUIPosition = 1;
            AllPlayers[1].GamePlayerData.GameUIPosition = 3;
        }
        else if (AllPlayers.Count == 3)
        {
            AllPlayers[0].GamePlayerData.GameUIPosition = 1;
            AllPlayers[1].GamePlayerData.GameUIPosition = 3;
            AllPlayers[2].GamePlayerData.GameUIPosition = 4;
        }
        else if (AllPlayers.Count == 4)
        {
            AllPlayers[0].GamePlayerData.GameUIPosition = 1;
            AllPlayers[1].GamePlayerData.GameUIPosition = 2;
            AllPlayers[2].GamePlayerData.GameUIPosition = 3;
            AllPlayers[3].GamePlayerData.GameUIPosition = 4;
        }
    }
    //添加玩家金币改变通知
    public void RefreshPlayerMoney()
    {
        // Plays the coin flight for the notification stored by MoneyChange and rebuilds both money
        // piles. An id of 0 sends the coin from or to the Higher anchor. Example: payer 0 paying a
        // player at UI position 2 flies from Higher through Middle to MoneyPos[1].
        if (PlayerMoneyChange != null)
        {
            Vector3 payerMoneyPos = Vector3.zero;
            Transform payeeMoneyPos = null;

            Transform middleMoneyPos = mMiddleTransform;

            if (PlayerMoneyChange.payer != 0)
            {
                PlayerController pc = GetPlayerByID(PlayerMoneyChange.payer);
                // UI positions are 1-based, hence the minus one.
                payerMoneyPos = MoneyPos[pc.GamePlayerData.GameUIPosition - 1].position;

            }
            else
            {
                payerMoneyPos = mHigherTransform.position;
            }

            if (PlayerMoneyChange.payee != 0)
            {
                PlayerController pc = GetPlayerByID(PlayerMoneyChange.payee);
                payeeMoneyPos = MoneyPos[pc.GamePlayerData.GameUIPosition - 1];
            }
            else
            {
                payeeMoneyPos = mHigherTransform;
            }
            // The coin tier comes from change_cash, so a 250000 payment uses DC-DQ03.
            CreatMoveMoneyObj(payerMoneyPos, payeeMoneyPos, false, PlayerMoneyChange.change_cash, mMiddleTransform);

            // Piles are rebuilt from the balances after payment carried in the notification, not
            // from the players' stored cash.
            if (PlayerMoneyChange.payer != 0)
            {
                PlayerController pc = GetPlayerByID(PlayerMoneyChange.payer);
                if (pc != null)
                    ChangeMoneyObj(pc.GamePlayerData.GameUIPosition, PlayerMoneyChange.payer_cash);
            }

            if (PlayerMoneyChange.payee != 0)
            {
                PlayerController pc = GetPlayerByID(PlayerMoneyChange.payee);
                if (pc != null)
                    ChangeMoneyObj(pc.GamePlayerData.GameUIPosition, PlayerMoneyChange.payee_cash);
            }
        }
    }

	/// <summary>
	/// Stores the notification for RefreshPlayerMoney and updates each known party's cash. The
	/// effect runs before SetCash so it receives old and new balances; for example, a payer going
	/// from 500000 to 420000 passes those two values. Ids with no player, including 0, are skipped.
	/// </summary>
	public void MoneyChange(NotifyPlayerMoneyChange notifyPlayerMoneyChange)
	{
		PlayerMoneyChange = notifyPlayerMoneyChange;
		PlayerController payerp = GetPlayerByID(PlayerMoneyChange.payer);
		PlayerController payeep = GetPlayerByID(PlayerMoneyChange.payee);
		if (payerp != null)
		{
			Singleton<UISystem>.Instance.GameUI.ShowMoneyChangeEff(payerp, payerp.GamePlayerData.GetCash(), PlayerMoneyChange.payer_cash);
			payerp.GamePlayerData.SetCash(PlayerMoneyChange.payer_cash);
		}
		if (payeep != null)
		{
			Singleton<UISystem>.Instance.GameUI.ShowMoneyChangeEff(payeep, payeep.GamePlayerData.GetCash(), PlayerMoneyChange.payee_cash);
			payeep.GamePlayerData.SetCash(PlayerMoneyChange.payee_cash);
		}
	}

	/// <summary>
	/// Unknown players are ignored.
	/// </summary>
	public void TreasureChange(NotifyPlayerTreasure notifyPlayerTreasure)
	{
		if (GetPlayerByID(notifyPlayerTreasure.player_id) != null)
			GetPlayerByID(notifyPlayerTreasure.player_id).GamePlayerData.SetTotleAsset(notifyPlayerTreasure.treasure);
	}
    /// <summary>
    /// Destroys and forgets the money pile at UI position i; if there is none, the lookup gives
    /// null and Remove does nothing.
    /// </summary>
    public void DesMoneyObj(int i)
    {
        GameObject objp =  Singleton<GameModule>.Instance.GGameRule.GetPlayerMoneyObj(i);
        if (objp) UnityEngine.Object.Destroy(objp);
        Singleton<GameModule>.Instance.GGameRule.PlayerMoneyObj.Remove(i);
    }
    /// <summary> 清除 </summary>
    public void Uninitialize()
    {
        // Removes handlers first, then lets each controller clean up, destroys every money pile
        // and clears the shared member list, money anchors and player maps. ActivePlayer,
        // GameRound and the static round totals are left as they are.
        ResetUpdator();
        foreach (PlayerController player in AllPlayers)
            player.Uninitialize();
        foreach (KeyValuePair<int, GameObject> kvp in PlayerMoneyObj)
        {
            if (kvp.Value != null)
            {
                UnityEngine.Object.Destroy(kvp.Value);
            }
        }
        Singleton<GameModule>.Instance.GamePlayersData.Clear();
        PlayerMoneyObj.Clear();
        MoneyPos.Clear();
        ActiveID = 0;
        AllPlayers.Clear();
        GamePlayerDic.Clear();
        StartPoint = null;
    }

    /// <summary> 下一个玩家 </summary>
    public void NextPlayer(NotifyStartTurn notifyStartTurn)
    {
        // Starts a turn from the server notification. The named player is lit, raised and given a
        // state by location: in prison it waits with the prison cell active; at the airport it
        // moves with the airport cell active; otherwise it moves. Every other player is dimmed,
        // lowered and set to wait. An unknown id leaves ActivePlayer null and changes nothing
        // else.
        ActivePlayer = GetPlayerByID(notifyStartTurn.player_id);
        if (ActivePlayer == null)
            return;
		if (ActivePlayer.UpIcon != null)
			ActivePlayer.UpIcon.SetActive(false);
        // A roll_same_times of 1 or 2 plays a sound and a hint, exactly 3 shows the prison
        // warning, and any other value shows nothing.
        if (notifyStartTurn.roll_same_times >0 && notifyStartTurn.roll_same_times <3)
        {
            PlaySoundManager.PlaySoundOneShot("sys_baozi");
            MonoSingleton<HintManager>.Instance.AddHintStr("丢出豹子可继续行走");
        }
        else if (notifyStartTurn.roll_same_times == 3)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("连续三次丢出豹子你将被关进监狱");
        }
        for (int i = 0; i < AllPlayers.Count; i++)
        {
            if (AllPlayers[i] == ActivePlayer)
            {
                // The turn voice plays only for the local player and only when roll_same_times is
                // 0; Gender 0 picks the female clip.
                if(ActivePlayer.GamePlayerData.PlayerID == Singleton<MainPlayer>.Instance.AccountID
                    && notifyStartTurn.roll_same_times == 0)
                {
                    if(Singleton<MainPlayer>.Instance.Gender == 0)
                    {
                        PlaySoundManager.PlaySoundOneShot("female_myturn");
                    }else
                        PlaySoundManager.PlaySoundOneShot("male_myturn");
                }
				// Depth 1 draws the active portrait above the others, which get depth 0 in the
				// else branch.
				ActivePlayer.ModelTexture.GetComponent<UITexture>().depth = 1;
				SetPlayerColor(ActivePlayer, PlayerLightColor);
                Singleton<UISystem>.Instance.GameUI.ShowPlayerTurn(ActivePlayer.GamePlayerData.GameUIPosition);
                ActivePlayer.TriggerEvent = false;
                ActivePlayer.ShowFootEff();
                // Prison is checked first, so it takes precedence when both prison and airport
                // flags are set.
                if (AllPlayers[i].IsInPrison)
                {
                    AllPlayers[i].StateMachine.SetCurrentState(WaitState.StateName);
                    Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.PrisonCeil;
                }
                else if (AllPlayers[i].IsInAirport)
                {
					AllPlayers[i].StateMachine.SetCurrentState(MoveState.StateName);
					Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.AirportCeil;
                }
                else
                {
                    AllPlayers[i].StateMachine.SetCurrentState(MoveState.StateName);
					if(Singleton<MainPlayer>.Instance.AccountID == AllPlayers[i].GamePlayerData.PlayerID)
					{
						// A TargetPos of 25 keeps the roll UI closed for the local player.
						if (AllPlayers[i].GamePlayerData.TargetPos != 25)
						{
							//退出机场
							if (AllPlayers[i].IsInAirport)
							{
								AllPlayers[i].IsInAirport = false;
								if (Singleton<GameModule>.Instance.AirportPlayers.Contains(AllPlayers[i]))
									Singleton<GameModule>.Instance.AirportPlayers.Remove(AllPlayers[i]);
							}
							// Only NORMAL turns open the roll UI and the step tips.
							if (notifyStartTurn.type == NotifyStartTurn.StartTurnType.NORMAL)
							{
								Singleton<UISystem>.Instance.GameUI.ShowRollUI();
								Singleton<GameModule>.Instance.GMap.ShowStepTips(ActivePlayer.GetCurrentId());
							}
						}
					}
                }

                // ROOTED turns skip movement. After 1.5 seconds the client reports the turn
                // finished if the player is in prison or at the airport, and otherwise asks the
                // server to move the player to its destination. This runs for whichever player is
                // active, not only the local one.
                if (notifyStartTurn.type == NotifyStartTurn.StartTurnType.ROOTED)
                {
                    MonoSingleton<HintManager>.Instance.AddHintStr(string.Format("{0}停留在此一回合", ActivePlayer.GamePlayerData.PlayerName));
                    if (AllPlayers[i].IsInPrison || AllPlayers[i].IsInAirport)
                    {
                        Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(AllPlayers[i].GamePlayerData.PlayerID, "此间乐，不思蜀");
                        Scheduler.Instance.AddTimer(1.5f, false, OnTimerRootFinish);
                    }
                    else
                    {
                        Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(AllPlayers[i].GamePlayerData.PlayerID, "此间乐，不思蜀");
                        Scheduler.Instance.AddTimer(1.5f, false, OnTimerRootMoveToDest);
                    }
                }

				Singleton<GameModule>.Instance.ShowActivePlayerCurrPos(ActivePlayer.GamePlayerData.PlayerID);
            }
            else
            {
				// Players not taking their turn lose the foot effect and show their up icon; the
				// wait state is set only if it is not already current.
				AllPlayers[i].CloseFootEff();
				if (AllPlayers[i].UpIcon != null)
					AllPlayers[i].UpIcon.SetActive(true);
                if (AllPlayers[i].StateMachine.CurrentState() != AllPlayers[i].StateMachine.FindState(WaitState.StateName))
                    AllPlayers[i].StateMachine.SetCurrentState(WaitState.StateName);
                SetPlayerColor(AllPlayers[i], PlayerDarkColor);
                AllPlayers[i].ModelTexture.GetComponent<UITexture>().depth = 0;
                AllPlayers[i].PlayIdleAnimation();
            }
        }
        // Round and remaining time come from the server each turn, and the time board opens on
        // round 1 or earlier.
        GameRound = (int)notifyStartTurn.bout;
        RemainTime = (float)notifyStartTurn.remain_time;
        if (GameRound <=1)
            Singleton<UISystem>.Instance.GameUI.ShowTimeBoard();

        Singleton<UISystem>.Instance.GameUI.RefreshTimeBoard(RemainTime, TotalRound - GameRound);
        Singleton<UISystem>.Instance.GameUI.ShowActivePlayer();
    }
    /// <summary>
    /// Timer callback for a ROOTED turn spent in prison or at the airport.
    /// </summary>
    public void OnTimerRootFinish()
    {
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }
    /// <summary>
    /// Reads ActivePlayer when the timer fires, 1.5 seconds after the turn began.
    /// </summary>
    public void OnTimerRootMoveToDest()
    {
        Singleton<GameModule>.Instance.GNetWork.SendPlayerMoveToDest(ActivePlayer.GamePlayerData.PlayerID);
    }
    /// <summary>
    /// Tutorial turn switching for exactly two players. The given player is lit and raised; the
    /// other one, which is the local account when playerid is 1 and account 1 otherwise, is dimmed
    /// and lowered and shows its up icon. Both players and their UpIcon objects must exist.
    /// </summary>
    public void GuideSetActivePlayer(uint playerid)
    {
        PlayerController pc = GetPlayerByID(playerid);
        ActivePlayer = pc;
		SetPlayerColor(pc, PlayerLightColor);
        Singleton<UISystem>.Instance.GameUI.ShowPlayerTurn(pc.GamePlayerData.GameUIPosition);
		Singleton<GameModule>.Instance.ShowActivePlayerCurrPos(pc.GamePlayerData.PlayerID);

        pc.ModelTexture.GetComponent<UITexture>().depth = 1;
        pc.UpIcon.SetActive(false);
        if (playerid == 1)
        {
            GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).UpIcon.SetActive(true);
            SetPlayerColor(GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID), PlayerDarkColor);
            GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).ModelTexture.GetComponent<UITexture>().depth = 0;
        }
        else
        {
            GetPlayerByID(1).UpIcon.SetActive(true);
            SetPlayerColor(GetPlayerByID(1), PlayerDarkColor);
            GetPlayerByID(1).ModelTexture.GetComponent<UITexture>().depth = 0;
        }
    }

	/// <summary>
	/// Null players are ignored; the tint goes on the portrait's UITexture.
	/// </summary>
	public void SetPlayerColor(PlayerController pc, Color color)
	{
        if (pc != null)
        {
            pc.ModelTexture.GetComponent<UITexture>().color = color;
        }
	}
	
    /// <summary> 判断是否是本地玩家 </summary>
    public bool IsLocalPlayer(uint playerid)
    {
        if (Singleton<MainPlayer>.Instance.AccountID == playerid)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Requires ActivePlayer to be non-null.
    /// </summary>
    public bool IsActivePlayer(uint playerid)
    {
        if (ActivePlayer.GamePlayerData.PlayerID == playerid)
            return true;
        else
            return false;
    }
    /// <summary>
    /// Linear search over AllPlayers that returns the first match or null, so callers must check
    /// for null when the id may be 0 or unknown.
    /// </summary>
    public PlayerController GetPlayerByID(uint id)
    {
        for (int i = 0; i < AllPlayers.Count; i++)
        {
            if (id == AllPlayers[i].GamePlayerData.PlayerID)
                return AllPlayers[i];
        }
        return null;
    }
    /// <summary>
    /// Same search keyed on the 1-based UI position.
    /// </summary>
    public PlayerController GetPlayerByUIpos(int n)
    {
        for (int i = 0; i < AllPlayers.Count; i++)
        {
            if (AllPlayers[i].GamePlayerData.GameUIPosition == n)
                return AllPlayers[i];
        }
        return null;
    }
    public void ShowBankrupt(PromptPlayerOpt prompPlayerOpt)
    {
        // Makes the prompted player active on every client, but only the local player sees the
        // bankruptcy prompt; an unknown id leaves ActivePlayer null.
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);
        if (IsLocalPlayer(prompPlayerOpt.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ShowBankruptTips(prompPlayerOpt);
        }
    }

    public void PlayerBankrupt(NotifyPlayerBankrupt notifyPlayerBankrupt)
    {
        // Marks the player bankrupt, hides both models, destroys the up icon and zeroes cash and
        // assets. It shows the banner with the player's name in NGUI red markup, sends a
        // finish-turn message and removes the money pile at the player's UI position. Unknown ids
        // do nothing.
        PlayerController pc = GetPlayerByID(notifyPlayerBankrupt.player_id);
        if (pc != null)
        {
            pc.GamePlayerData.IsBankrupt = true;
            pc.Model.SetActive(false);
            pc.ModelTexture.SetActive(false);
            UnityEngine.Object.Destroy(pc.UpIcon);
            pc.GamePlayerData.SetCash(0);
            pc.GamePlayerData.SetTotleAsset(0);
            Singleton<UISystem>.Instance.GameUI._ui.OthersBankrupt.SetActive(true);
            Singleton<UISystem>.Instance.GameUI._ui.OthersBankrupt.transform.FindChild("lb").GetComponent<UILabel>().text = string.Format("[ff0000]{0}[-] 玩家已破产", pc.GamePlayerData.PlayerName);
            Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
            Singleton<UISystem>.Instance.GameUI.ShowPlayerBankruptUI(notifyPlayerBankrupt.player_id);
            GameObject vTemp = GetPlayerMoneyObj(pc.GamePlayerData.GameUIPosition);
            if (vTemp) UnityEngine.Object.Destroy(vTemp);
            PlayerMoneyObj.Remove(pc.GamePlayerData.GameUIPosition);

        }
    }
    public int GetPlayerCount()
    {
		// Counts players not marked bankrupt; the result is 0 for an empty list.
		int temp = 0;
		for (int i = 0; i < AllPlayers.Count; i++)
		{
			if (!AllPlayers[i].GamePlayerData.IsBankrupt)
				temp++;
		}

		return temp;
    }
    public void ShowBankruptLoan(SyncPlayerStepsToCashStrapped syncPlayerStepsToCashStrapped)
    {
        // The local player gets the loan dialog; every other client shows a loan tip over that
        // player.
        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(syncPlayerStepsToCashStrapped.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ShowNewLoanTips(syncPlayerStepsToCashStrapped);
        }
        else
        {
            Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(syncPlayerStepsToCashStrapped.player_id, "正在贷款");
        }
    }
    public void ShowBankruptSellLand(SyncPlayerStepsToCashStrapped syncPlayerStepsToCashStrapped)
    {
        // The local player gets the sell tips and enters land selection through SellPlayerLand;
        // other clients show a selling tip.
        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(syncPlayerStepsToCashStrapped.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ShowSellLandTips();
            SellPlayerLand(syncPlayerStepsToCashStrapped);
            
        }
        else
        {
            Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(syncPlayerStepsToCashStrapped.player_id, "正在出售地区");
        }
    }
    public void ShowBankrupt(SyncPlayerStepsToCashStrapped syncPlayerStepsToCashStrapped)
    {
        // Only logs.
        CommonFunction.DebugLog("Bankrupt!!!");
    }
    public void SellPlayerLand(SyncPlayerStepsToCashStrapped syncPlayerStepsToCashStrapped)
    {
        // Starts land selection for the local player: it resets the amount selected so far,
        // removes all per-frame handlers, registers UpDateSellLand under its name and highlights
        // every city and park the player owns. Remote players only get a tip.
        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(syncPlayerStepsToCashStrapped.player_id))
        {
            ActivePlayer = GetPlayerByID(syncPlayerStepsToCashStrapped.player_id);
            ActivePlayer.BankruptSellLandMoney = 0;
            // ResetUpdator also clears IsChooseingCity, so it has to run before the flag is set to
            // true below.
            ResetUpdator();
            Singleton<GameModule>.Instance.GGameRule.ActivePlayer.BankruptLands.Clear();
            // The name check keeps the handler from being registered twice.
            if (!Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("UpDateSellLand"))
            {
                Scheduler.Instance.AddUpdator(UpDateSellLand);
                Singleton<GameModule>.Instance.GGameRule.UpdateName.Add("UpDateSellLand");
                Singleton<GameModule>.Instance.IsChooseingCity = true;
            }

            CommonFunction.DebugLog("Player..." + syncPlayerStepsToCashStrapped.player_id + "City Count..." + ActivePlayer._myCitys.Count);
            CommonFunction.DebugLog("Player..." + syncPlayerStepsToCashStrapped.player_id + "Park Count..." + ActivePlayer._myParks.Count);
            
            for (int i = 0; i < ActivePlayer._myCitys.Count; i++)
            {
                CommonFunction.DebugLog(Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myCitys[i].CeilTransform.GetComponent<Ceil>().CeilId);
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myCitys[i].ShowActiveEffect();
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myCitys[i].ShowSellLandTips();
            }
            for (int i = 0; i < ActivePlayer._myParks.Count; i++)
            {
                CommonFunction.DebugLog("4");
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myParks[i].ShowActiveEffect();
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myParks[i].ShowSellLandTips();
            }
        }
        else
        {
            Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(syncPlayerStepsToCashStrapped.player_id, "正在出售地区");
        }
    }
    public void UpDateSellLand()
    {
        // Per-frame handler. On a left click it raycasts up to 100 units against layer 11 and
        // toggles the clicked city or park in ActivePlayer.BankruptLands if the active player owns
        // it; cities count their build asset, parks their Price. After each toggle the UI shows
        // whether the total covers BankRuptLackMoney, the shortfall clamped at 0, and the surplus,
        // which may be negative.
        if (Input.GetMouseButtonDown(0))//用户输入
        {
            Ray ray = Singleton<GameModule>.Instance.GameSceneCamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hitinfo;
            // 1 << 11 is a layer mask with only layer 11 set.
            if (Physics.Raycast(ray, out hitinfo, 100, 1 << 11))//射线碰撞
            {
                if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer != null)
                {
                    // The hit object must carry a Ceil component, since GetComponent returns null
                    // otherwise.
                    if (hitinfo.collider.gameObject.GetComponent<Ceil>().Style == CeilStyle.City)
                    {
                        CityAction cityaction = hitinfo.collider.gameObject.GetComponent<Ceil>().Action as CityAction;
                        if (cityaction.GetOwner() == ActivePlayer && cityaction.GetOwner() != null)
                        {


                            // Clicking a land that is already selected deselects it and subtracts
                            // its build asset.
                            if (ActivePlayer.BankruptLands.Contains(cityaction))
                            {

                                ActivePlayer.BankruptLands.Remove(cityaction);
                                ActivePlayer.BankruptSellLandMoney -= cityaction.GetBuildAsset();
                                cityaction.ShowSellLandChoosed(false);
                                if (ActivePlayer.BankruptSellLandMoney >= ActivePlayer.BankRuptLackMoney)
                                {
                                    Singleton<UISystem>.Instance.GameUI.WeatherEnoughToSell(true);
                                }
                                else
                                {
                                    Singleton<UISystem>.Instance.GameUI.WeatherEnoughToSell(false);
                                }
                                cityaction.CloseSelectedEffect();
                                cityaction.ShowActiveEffect();

                        }
                        else
                        {
  
                                // Clicking an unselected land selects it and adds its build asset.
                                ActivePlayer.BankruptLands.Add(cityaction);
                                ActivePlayer.BankruptSellLandMoney += cityaction.GetBuildAsset();
                                cityaction.ShowSellLandChoosed(true);
                                if (ActivePlayer.BankruptSellLandMoney >= ActivePlayer.BankRuptLackMoney)
                                {
                                    Singleton<UISystem>.Instance.GameUI.WeatherEnoughToSell(true);
                                }
                                else
                                {
                                    Singleton<UISystem>.Instance.GameUI.WeatherEnoughToSell(false);
                                }
                                cityaction.ShowSelectedEffect();
                                cityaction.CloseActiveEffect();
                        }
                        // Worked example: with lack 300000 and a 200000 city selected, 100000 is
                        // shown as still lacking and -100000 as remaining. Adding a 150000 park
                        // makes 350000, which is enough to sell, shows 0 lacking and 50000
                        // remaining.
                        if (ActivePlayer.BankRuptLackMoney - ActivePlayer.BankruptSellLandMoney > 0)
                        {
                            Singleton<UISystem>.Instance.GameUI._ui._bankruptSellLandLackMoney.text = (ActivePlayer.BankRuptLackMoney - ActivePlayer.BankruptSellLandMoney).ToString();
                        }
                        else
                        {
                            Singleton<UISystem>.Instance.GameUI._ui._bankruptSellLandLackMoney.text = "" + 0;
                        }
                        Singleton<UISystem>.Instance.GameUI._ui._bankruptSellLandRemainMoney.text = (ActivePlayer.BankruptSellLandMoney - ActivePlayer.BankRuptLackMoney).ToString();
                    }
                    }
                    else if (hitinfo.collider.gameObject.GetComponent<Ceil>().Action.GetType() == typeof(ParkAction))
                    {
                        ParkAction parkaction = hitinfo.collider.gameObject.GetComponent<Ceil>().Action as ParkAction;
                        if (parkaction.GetOwner() == ActivePlayer)
                        {


                            // Toggling works as for cities, but uses the park's Price as its
                            // value.
                            if (ActivePlayer.BankruptLands.Contains(parkaction))
                            {
                                ActivePlayer.BankruptLands.Remove(parkaction);
                                ActivePlayer.BankruptSellLandMoney -= parkaction.Price;
                                parkaction.CloseSelectedEffect();
                                parkaction.ShowSellLandChoosed(false);
                                if (ActivePlayer.BankruptSellLandMoney >= ActivePlayer.BankRuptLackMoney)
                                {
                                    Singleton<UISystem>.Instance.GameUI.WeatherEnoughToSell(true);
                                }
                                else
                                {
                                    Singleton<UISystem>.Instance.GameUI.WeatherEnoughToSell(false);
                                }

                        }
                        else
                        {
                          
                                ActivePlayer.BankruptLands.Add(parkaction);
                                parkaction.ShowSellLandChoosed(true);
                                ActivePlayer.BankruptSellLandMoney += parkaction.Price;
                                if (ActivePlayer.BankruptSellLandMoney >= ActivePlayer.BankRuptLackMoney)
                                {
                                    Singleton<UISystem>.Instance.GameUI.WeatherEnoughToSell(true);
                                }
                                else
                                {
                                    Singleton<UISystem>.Instance.GameUI.WeatherEnoughToSell(false);
                                }
                                parkaction.ShowSelectedEffect();
                                parkaction.CloseActiveEffect();
                        }
                            // Same shortfall and surplus display rules as for cities.
                            if (ActivePlayer.BankRuptLackMoney - ActivePlayer.BankruptSellLandMoney > 0)
                            {
                                Singleton<UISystem>.Instance.GameUI._ui._bankruptSellLandLackMoney.text = (ActivePlayer.BankRuptLackMoney - ActivePlayer.BankruptSellLandMoney).ToString();
                            }
                            else
                            {
                                Singleton<UISystem>.Instance.GameUI._ui._bankruptSellLandLackMoney.text = "" + 0;
                            }
                            Singleton<UISystem>.Instance.GameUI._ui._bankruptSellLandRemainMoney.text = (ActivePlayer.BankruptSellLandMoney - ActivePlayer.BankRuptLackMoney).ToString();
                        }
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// Copies AllPlayers, bubble-sorts the copy by total assets from highest to lowest, then writes
    /// ranks 1 to n. Swaps happen only on strictly greater assets, so ties keep AllPlayers order.
    /// Example: assets 500, 800, 500 in list order give ranks 2, 1, 3.
    /// </summary>
    public void RankAsset()
    {
        List<PlayerController> playerrank = new List<PlayerController>();
        playerrank.Clear();
        for (int i = 0; i < AllPlayers.Count; i++)
        {
            playerrank.Add(AllPlayers[i]);
        }
        for (int i = 0; i < playerrank.Count - 1; i++)
        {
            for (int j = 0; j < playerrank.Count - 1 - i; j++)
            {
                if (playerrank[j + 1].GamePlayerData.GetTotalAssets() != playerrank[j].GamePlayerData.GetTotalAssets()
                    && playerrank[j + 1].GamePlayerData.GetTotalAssets() > playerrank[j].GamePlayerData.GetTotalAssets())
                {
                    PlayerController ttemp = playerrank[j + 1];
                    playerrank[j + 1] = playerrank[j];
                    playerrank[j] = ttemp;
                }
            }
        }
        for (int i = 0; i < playerrank.Count; i++)
        {
            playerrank[i].GamePlayerData.AssetRank = i + 1;
        }
    }

    /// <summary>
    /// Returns the money pile at a UI position, or null when none exists.
    /// </summary>
    public GameObject GetPlayerMoneyObj(int index)
    {
        GameObject go = null;
        if (PlayerMoneyObj.ContainsKey(index))
        {
            PlayerMoneyObj.TryGetValue(index, out go);
        }
        return go;
    }

    /// <summary>
    /// Chooses a money-pile prefab by amount band and places it at UI position index, replacing any
    /// existing pile. Example: 250000 is not below 100000 or 200000 but is below 400000, so
    /// MoneyModel3 is used; 10000000 or more uses MoneyModel13.
    /// </summary>
    public void ChangeMoneyObj(int index, int vMoneyNumber)
    {
        GameObject vGo = null;
        if(vMoneyNumber < initMoney)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 1));
        }else if(vMoneyNumber < 200000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 2));
        }else if(vMoneyNumber < 400000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 3));
        }else if(vMoneyNumber < 600000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 4));
        }else if(vMoneyNumber < 800000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 5));
        }else if(vMoneyNumber < 1000000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 6));
        }else if(vMoneyNumber < 2000000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 7));
        }
        else if (vMoneyNumber < 3000000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 8));
        }
        else if (vMoneyNumber < 4000000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 9));
        }
        else if (vMoneyNumber < 5000000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 6));
        }
        else if (vMoneyNumber < 6000000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 10));
        }
        else if (vMoneyNumber < 8000000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 11));
        }
        else if (vMoneyNumber < 10000000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 12));
        }
        else
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/MoneyEffect/MoneyModel{0}", 13));
        }
        CreatPlayerMoneyObj(vGo, index);
    }
    /// <summary>
    /// Picks one of five flying-coin effects by amount: below 100000 uses DC-DQ01, then bands end
    /// at 200000, 400000 and 600000, and 600000 or more uses DC-DQ05.
    /// </summary>
    public GameObject GetMoveMoneyModle(int vMoneyNumber)
    {
        GameObject vGo = null;
        if (vMoneyNumber < initMoney)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/DC-DQ{0}", "01"));
        }
        else if (vMoneyNumber < 200000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/DC-DQ{0}", "02"));
        }
        else if (vMoneyNumber < 400000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/DC-DQ{0}", "03"));
        }
        else if (vMoneyNumber < 600000)
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/DC-DQ{0}", "04"));
        }
        else
        {
            vGo = ResourceLoadManager.Instance.LoadPrefab(string.Format("Prefabs_Effects/DC-DQ{0}", "05"));
        }
        return vGo;
    }
    /// <summary>
    /// Spawns a coin effect at vInitPos and hands it to MoveMoney toward vTarget, passing
    /// vIntrmPoint along. Nothing is spawned if the prefab fails to load.
    /// </summary>
    public void CreatMoveMoneyObj(Vector3 vInitPos, Transform vTarget, bool vIsDel, int vMoneyNumber, Transform vIntrmPoint = null)
    {
        GameObject vGo = GetMoveMoneyModle(vMoneyNumber);
        if (vGo == null)
        {
            return;
        }
        GameObject vMoney = UnityEngine.Object.Instantiate(vGo) as GameObject;
        vMoney.transform.position = vInitPos;
        MoveMoney.MoveObjToTarget(vMoney, vTarget, vIntrmPoint, vIsDel, 0.4f, 0.02f);
    }

    /// <summary>
    /// Destroying and removing before Add keeps one pile per position and stops Dictionary.Add from
    /// throwing on an existing key. The new pile is parented to MoneyPos[index - 1], so index must
    /// be from 1 to MoneyPos.Count.
    /// </summary>
    public void CreatPlayerMoneyObj(GameObject vGo, int index)//创建钱的粒子
    {
        GameObject go = GetPlayerMoneyObj(index);
        if (go) UnityEngine.Object.Destroy(go);
        PlayerMoneyObj.Remove(index);
        GameObject vMoney = CommonFunction.InstantiateObject(vGo, MoneyPos[index - 1]);
        PlayerMoneyObj.Add(index, vMoney);
    }

    /// <summary>
    /// 显示倾向性提示
    /// </summary>
    public void ShowReadyThreeColorsTip(NotifyShowTips notifyShowTips)
    {
        // The local player and other players get different config entries for the hint line, while
        // every listed land gets the same cell tip. Config text stores escaped \n sequences, which
        // Replace turns into real line breaks.
        string hintTips = string.Empty;
        string gameTips = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(21).Content.Replace(@"\n", "\n");
        if (IsLocalPlayer(notifyShowTips.player_id))
        {
            hintTips = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(18).Content.Replace(@"\n", "\n");
        }
        else
        {
            hintTips = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(15).Content.Replace(@"\n", "\n");
        }

        MonoSingleton<HintManager>.Instance.AddHintStr(hintTips);
        foreach (var item in notifyShowTips.lands)
        {
            Singleton<UISystem>.Instance.GameUI.ShowCeilTips(item, gameTips, true, 4);
        }
    }
    /// <summary>
    /// 显示某些路已单独占领
    /// </summary>
    public void ShowOccupyOneSideTip(NotifyShowTips notifyShowTips)
    {
        // Same pattern as ShowReadyThreeColorsTip, with its own config entries.
        string hintTips = string.Empty;
        string gameTips = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(22).Content.Replace(@"\n", "\n");
        if (IsLocalPlayer(notifyShowTips.player_id))
        {
            hintTips = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(19).Content.Replace(@"\n", "\n");
        }
        else
        {
            hintTips = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(16).Content.Replace(@"\n", "\n");
        }

        MonoSingleton<HintManager>.Instance.AddHintStr(hintTips);
        foreach (var item in notifyShowTips.lands)
        {
            Singleton<UISystem>.Instance.GameUI.ShowCeilTips(item, gameTips, true, 4);
        }
    }
    /// <summary>
    /// 环游地球一圈及提示
    /// </summary>
    /// <param name="notifyShowTips"></param>
    public void ShowOccupyAllTourLandTip(NotifyShowTips notifyShowTips)
    {
        // Same pattern again, with its own config entries.
        string hintTips = string.Empty;
        string gameTips = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(23).Content.Replace(@"\n", "\n");
        if (IsLocalPlayer(notifyShowTips.player_id))
        {
            hintTips = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(20).Content.Replace(@"\n", "\n");
        }
        else
        {
            hintTips = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(17).Content.Replace(@"\n", "\n");
        }
        MonoSingleton<HintManager>.Instance.AddHintStr(hintTips);
        foreach (var item in notifyShowTips.lands)
        {
            Singleton<UISystem>.Instance.GameUI.ShowCeilTips(item, gameTips, true, 4);
        }
    }

	/// <summary>
	/// 游戏神秘庄家显示及时时消息提示
	/// </summary>
	public void ShowGameHintTips(NotifyShowTips notifyShowTips, int hintid)
	{
		// Shows the config tip with the given id in the hint bar and logs it.
		string gameTips = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(hintid).Content.Replace(@"\n", "\n");
		CommonFunction.DebugLog("Show Hint..."+gameTips);
		MonoSingleton<HintManager>.Instance.AddHintStr(gameTips);
	}


    /// <summary>
    /// 命运机会命中地标提示
    /// </summary>
    public void ShowChanceLand(int landid, string content)
    {
        // Shows content as a tip over the given land cell.
        Singleton<UISystem>.Instance.GameUI.ShowCeilTips(landid, content, true, 3);
    }

    public void ResetUpdator()
    {
		// For each known handler name present in UpdateName, removes that delegate from the
		// Scheduler and the name from the list, then clears IsChooseingCity. Names not checked
		// here stay in the list. The handlers belong to the start, airport, Olympic and chance
		// cell actions or to UpDateSellLand, so those map cells must exist whenever one of their
		// names is recorded.
		if(Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("StartUpdate"))
		{
			Scheduler.Instance.RemoveUpdator((Singleton<GameModule>.Instance.GMap.StartCeil.Action as StartAction).StartUpdate);
			Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("StartUpdate");
		}
		if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("AirportUpdate"))
		{
			Scheduler.Instance.RemoveUpdator((Singleton<GameModule>.Instance.GMap.AirportCeil.Action as AirportAction).AirportUpdate);
			Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("AirportUpdate");
		}
		if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("OlympicUpdate"))
		{
			Scheduler.Instance.RemoveUpdator((Singleton<GameModule>.Instance.GMap.OlympicCeil.Action as OlympicAction).OlympicUpdate);
			Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("OlympicUpdate");
		}


		if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("Update_ExchangeChooseMyCity"))
		{
			Scheduler.Instance.RemoveUpdator((Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).Update_ExchangeChooseMyCity);
			Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("Update_ExchangeChooseMyCity");
		}
		if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("Update_ExchangeChooseEnemyCity"))
		{
			Scheduler.Instance.RemoveUpdator((Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).Update_ExchangeChooseEnemyCity);
			Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("Update_ExchangeChooseEnemyCity");
		}
		
		if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("Update_ForceSellCity"))
		{
			Scheduler.Instance.RemoveUpdator((Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).Update_ForceSellCity);
			Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("Update_ForceSellCity");
		}
		if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("Update_DemolitionBuilding"))
		{
			Scheduler.Instance.RemoveUpdator((Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).Update_DemolitionBuilding);
			Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("Update_DemolitionBuilding");
		}
		if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("Update_FreeToll"))
		{
			Scheduler.Instance.RemoveUpdator((Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).Update_FreeToll);
			Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("Update_FreeToll");
		}
		if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("Update_ThirtyPercentOffToll"))
		{
			Scheduler.Instance.RemoveUpdator((Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).Update_ThirtyPercentOffToll);
			Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("Update_ThirtyPercentOffToll");
		}
		if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("Update_DonateCity"))
		{
			Scheduler.Instance.RemoveUpdator((Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).Update_DonateCity);
			Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("Update_DonateCity");
		}
        if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("UpDateSellLand"))
        {
            Scheduler.Instance.RemoveUpdator(UpDateSellLand);
            Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("UpDateSellLand");
            CommonFunction.DebugLog("Remove Sell Land Update");
        }
        // Cleared on every call, even when no handler was registered.
        Singleton<GameModule>.Instance.IsChooseingCity = false;
    }
    #endregion

    #region Property

    /// <summary> Today's ActivePlayer </summary>
    public static int ActiveID = 0;

    #endregion
}
