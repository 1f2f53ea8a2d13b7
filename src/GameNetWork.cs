/*
 * Connects a networked board game client to its server through protobuf messages. Send* methods
 * build a message from the local player's choice and send it with its MsgID and the local
 * AccountID. On* handlers are bound to their MsgIDs by RegisterMsg during Initialize; each one
 * decodes the server message and passes it to the game rule, the map cells, the player controllers
 * or the UI. Every message handler returns at once when GameModule reports no game in progress.
 * The class keeps no state of its own: a result that a later timer callback needs is parked on a
 * GGameRule field, and several handlers reply by calling SendPlayerFinishTurn.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using telnorix.proto.msg;
using Assets.Script.Common.StateMachine;
using Assets.Script.Common;


/// <summary>
/// Has no fields and relies on singletons for everything it reads or changes, so an instance needs
/// no constructor arguments and is ready once Initialize has run.
/// </summary>
public class GameNetWork
{
	/// <summary>
	/// Must run before the server starts sending match messages, because no handler here receives
	/// anything until RegisterMsg binds it. Calling it a second time registers every handler again,
	/// with whatever NetWorkModule.Register does on a repeat.
	/// </summary>
	public void Initialize()
	{
        RegisterMsg();

		CommonFunction.DebugLog("GameNetWork Init");
	}

	public void Uninitialize()
	{
	}

    /// <summary>
    /// Asks the server for card n in the draw that decides turn order. The outcome comes back as
    /// SyncPlayerChooseOrder, handled by OnSyncPlayerChooseOrder, or as PlayerChooseOrderResult,
    /// whose handler only shows a hint so the player can pick again.
    /// </summary>
    public void SendSelectCard(int n)
    {
        // The local is named nPos, but it only carries the chosen card id in card_id.
        PlayerChooseOrder nPos = new PlayerChooseOrder();
        nPos.card_id = n;
        // Every sender in this class uses this call shape: a leading 0, the message cast to
        // IExtensible, its MsgID cast to uint, and the local AccountID. Only the message object
        // and the MsgID change from one sender to the next.
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)nPos, (uint)MsgID.MsgID_PlayerChooseOrder, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog("Select Card");
    }

    /// <summary>
    /// Tells the server that this client has finished loading the match. The message carries no
    /// fields.
    /// </summary>
    public void PlayerLoadEnd()
    {
        PlayerLoadEnd msg = new PlayerLoadEnd();
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerLoadEnd, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void OnNotifyChooseOrderStart(uint type, MemoryStream msg, uint accountid, uint length)
    {
       
        // Every message handler opens with this guard, so a message that arrives outside a match
        // is dropped before its stream is read.
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        // The stream is never deserialized here. The notification only triggers the draw sound,
        // the card-choice tips and a hint line.
        PlaySoundManager.PlaySoundOneShot("sys_chooseordercard");
        Singleton<UISystem>.Instance.GameUI.ShowChooseCardTips();
        MonoSingleton<HintManager>.Instance.AddHintStr("抽到黄金卡可获得先手");
    }

    public void OnSyncPlayerChooseOrder(uint type, MemoryStream msg, uint accountid, uint length)
    {

        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        // protobuf-net reads from the stream's current position. NetWorkModule must therefore hand
        // over a stream positioned at the message body, as it must for every handler below.
        SyncPlayerChooseOrder serverData = Serializer.Deserialize<SyncPlayerChooseOrder>(msg);
        // The whole decoded message goes to the UI, which marks the card another player or the
        // local player picked.
        Singleton<UISystem>.Instance.GameUI.SelectedCard(serverData);
    }

    public void OnPlayerChooseOrderResult(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        // The server sends this when the pick was refused. No body is read, and the player's next
        // step is another SendSelectCard.
        MonoSingleton<HintManager>.Instance.AddHintStr("手慢一步，这张卡已被其他玩家选择了，再选一张吧！");
    }

    public void OnNotifyChooseOrderResult(uint type, MemoryStream msg, uint accountid, uint length)
    {
        
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        // The UI reveals the winning card and the first player before the game rule records that
        // player, and both happen before the per-player loop below.
        NotifyChooseOrderResult serverData = Serializer.Deserialize<NotifyChooseOrderResult>(msg);
        Singleton<UISystem>.Instance.GameUI.ChooseOrderResult(serverData.card_id, serverData.first_player);
        Singleton<GameModule>.Instance.GGameRule.SetFirstPlayerByID(serverData.first_player);

		// Logs how many order entries arrived. An empty list runs the loop zero times, so no voice
		// line plays and no starting rank is set.
		CommonFunction.DebugLog(serverData.orders.Count);
        // Each entry pairs a player_id with an order_id. Only the entry for the local AccountID
        // picks a voice line, but every entry is checked for order_id 1 to place the starting
        // rank.
        for (int i = 0; i < serverData.orders.Count; i++)
        {
            // Matches on the local account, so each client plays only its own player's position
            // announcement.
            if (serverData.orders[i].player_id == Singleton<MainPlayer>.Instance.AccountID)
            {
                // Gender 0 takes the female sound set and any other value takes the male set. An
                // order_id outside 1 to 4 plays nothing in either set. For example, Gender 1 with
                // order_id 3 plays male_imthird.
                if (Singleton<MainPlayer>.Instance.Gender == 0)
                {
                    if (serverData.orders[i].order_id == 1)
                        PlaySoundManager.PlaySoundOneShot("female_imfirst");
                    else if (serverData.orders[i].order_id == 2)
                        PlaySoundManager.PlaySoundOneShot("female_imsecond");
                    else if (serverData.orders[i].order_id == 3)
                        PlaySoundManager.PlaySoundOneShot("female_imthird");
                    else if (serverData.orders[i].order_id == 4)
                        PlaySoundManager.PlaySoundOneShot("female_imfourth");
                }
                else
                {
                    if (serverData.orders[i].order_id == 1)
                        PlaySoundManager.PlaySoundOneShot("male_imfirst");
                    else if (serverData.orders[i].order_id == 2)
                        PlaySoundManager.PlaySoundOneShot("male_imsecond");
                    else if (serverData.orders[i].order_id == 3)
                        PlaySoundManager.PlaySoundOneShot("male_imthird");
                    else if (serverData.orders[i].order_id == 4)
                        PlaySoundManager.PlaySoundOneShot("male_imfourth");
                }
            }
            // For the player drawn first, GetPlayerByID supplies the controller whose
            // GameUIPosition goes to SetStartAssetRank. The call is not null-checked, so every id
            // in the order list has to be known to GGameRule.
            if (serverData.orders[i].order_id == 1)
                Singleton<UISystem>.Instance.GameUI.SetStartAssetRank(Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.orders[i].player_id).GamePlayerData.GameUIPosition);
        }

        // Schedules OnTimer_CloseOrderTips for 3 seconds later, which leaves the draw result on
        // screen until then.
        Scheduler.Instance.AddTimer(3f, false, OnTimer_CloseOrderTips);
    }

    /// <summary>
    /// Checks isInGame again because the match may have ended during the 3-second delay. It then
    /// closes the draw tips and shows the player-up icon.
    /// </summary>
    public void OnTimer_CloseOrderTips()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        Singleton<UISystem>.Instance.GameUI.CloseChooseTips();
        Singleton<UISystem>.Instance.GameUI.ShowPlayerUpIcon();
    }

    /// <summary>
    /// Starts the next player's turn on every client, not only on the client whose turn it is.
    /// </summary>
    public void OnNotifyStartTurn(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        NotifyStartTurn serverData = Serializer.Deserialize<NotifyStartTurn>(msg);
		// Logs the id of the player whose turn begins.
		CommonFunction.DebugLog(serverData.player_id + " StartTurn");
		// Refreshes the game UI and closes any recommended-position marker set by
		// OnSyncPlayerSignLand before NextPlayer receives the full message.
		Singleton<UISystem>.Instance.GameUI.UpdateGameUI();
        Singleton<UISystem>.Instance.GameUI.CloseRecommendPos();
        Singleton<GameModule>.Instance.GGameRule.NextPlayer(serverData);
    }

    /// <summary>
    /// Maps rolltype onto the roll enum: 1 gives ROLL_UNDEF, 2 gives ROLL_ODD, 3 gives ROLL_EVEN
    /// and 4 gives ROLL_GM. Any other value leaves roll_type at the message's default. valuerange
    /// and the two GM values are copied as given. For example, SendRollDice(3, 6, 0, 0) sends
    /// ROLL_EVEN with value_range 6 and both roll values 0.
    /// </summary>
    public void SendRollDice(int rolltype, int valuerange, int GMrollvalue1, int GMrollvalue2)
    {
        PlayerRoll playerRollType = new PlayerRoll();
        switch (rolltype)
        {
            case 1:
                playerRollType.roll_type = PlayerRoll.PlayerRollType.ROLL_UNDEF;
                break;
            case 2:
                playerRollType.roll_type = PlayerRoll.PlayerRollType.ROLL_ODD;
                break;
            case 3:
                playerRollType.roll_type = PlayerRoll.PlayerRollType.ROLL_EVEN;
                break;
            case 4:
                playerRollType.roll_type = PlayerRoll.PlayerRollType.ROLL_GM;
                break;
        }
        // These three fields are written for every roll type, not only for ROLL_GM.
        playerRollType.value_range = valuerange;
        playerRollType.roll_value1 = GMrollvalue1;
        playerRollType.roll_value2 = GMrollvalue2;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)playerRollType, (uint)MsgID.MsgID_PlayerRoll, Singleton<MainPlayer>.Instance.AccountID);
        // The log shows the local account and the value_range that was sent.
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID.ToString() + "...Send Roll....ValueRange..." + playerRollType.value_range);
    }

    /// <summary>
    /// Sorts a roll result by its type. A normal roll drives the roller's dice and movement. The
    /// three jail types go to the prison cell's PrisonAction, which picks the escape path, and then
    /// the player tips close.
    /// </summary>
    public void OnSyncPlayerRollResult(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        SyncPlayerRollResult serverData = Serializer.Deserialize<SyncPlayerRollResult>(msg);
        switch (serverData.type)
        {
            // Both dice values go to RollAndMove on the roller's controller. player_id has to
            // resolve, because GetPlayerByID is used directly.
            case SyncPlayerRollResult.RollResultType.NORMAL_ROLL:
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.player_id).Dice.RollAndMove(serverData.roll_value1, serverData.roll_value2);
                CommonFunction.DebugLog("RollResult ..." + serverData.player_id.ToString() + ": " + serverData.roll_value1.ToString() + "," + serverData.roll_value2.ToString());
                break;

            // PrisonCeil.Action is cast with as, so it must be a PrisonAction for the call that
            // follows to reach an object. The same holds for the card and money cases below.
            case SyncPlayerRollResult.RollResultType.JAIL_ROLL:
                (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).EscapeByRollDice(serverData);
                Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
                break;

            // An escape paid for with a prop card: the full message goes to EscapeByProp.
            case SyncPlayerRollResult.RollResultType.JAIL_CARD:
                (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).EscapeByProp(serverData);
                Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
                break;

            // An escape paid for with money: the full message goes to EscapeByMoney, and the
            // player tips close as in the other jail cases.
            case SyncPlayerRollResult.RollResultType.JAIL_MONEY:
                (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).EscapeByMoney(serverData);

                Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
                break;
        }
    }

    /// <summary>
    /// Records the server's bout and landing cell on the mover before branching, so every move type
    /// below sees the new TargetPos.
    /// </summary>
    public void OnNotifyPlayerMoveTo(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        NotifyPlayerMoveTo serverData = Serializer.Deserialize<NotifyPlayerMoveTo>(msg);
        // player is dereferenced on the next lines, so player_id must resolve to a controller
        // before any branch runs.
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.player_id);

        // SetCurrentTurnNum takes the server's bout, and TargetPos takes the cell the server says
        // the player lands on.
        player.GamePlayerData.SetCurrentTurnNum(serverData.bout);
        player.GamePlayerData.TargetPos = serverData.land_id;

        // NORAMAL does nothing beyond the two assignments above. EVENT and FLY move the player at
        // once. The two prison types first make the prison cell the active cell.
        switch (serverData.type)
        {
            case NotifyPlayerMoveTo.MoveType.NORAMAL:
                break;
            case NotifyPlayerMoveTo.MoveType.EVENT:
                // EVENT and FLY take the same three steps in the same order: flag the dice as
                // rolled, switch the state machine to MoveState, then move to TargetPos.
                player.Dice.HaveRoll = true;
				player.StateMachine.ChangeState(MoveState.StateName);
                player.MoveToTarget(player.GamePlayerData.TargetPos);
                break;
            case NotifyPlayerMoveTo.MoveType.FLY:
                player.Dice.HaveRoll = true;
				player.StateMachine.ChangeState(MoveState.StateName);
                CommonFunction.DebugLog("Fly Move");
                player.MoveToTarget(player.GamePlayerData.TargetPos);
                // A player who flies leaves the AirportPlayers collection, but only when already
                // in it. After that the airport cell plays its fly effect and the player tips
                // close.
                if (Singleton<GameModule>.Instance.AirportPlayers.Contains(player))
                    Singleton<GameModule>.Instance.AirportPlayers.Remove(player);
                (Singleton<GameModule>.Instance.GMap.AirportCeil.Action as AirportAction).ShowFlyToEffect();
                Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
                break;
            // The prison becomes the active cell, TargetPos is overwritten with 9, and the jailing
            // itself is put off by OntimerLuckyToPrison.
            case NotifyPlayerMoveTo.MoveType.LUCKY_TO_PRISON:
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.PrisonCeil;
                if (player != null)
                {
                    player.GamePlayerData.TargetPos = 9;
                    // Boot supplies a MonoBehaviour to run the coroutine, because this class does
                    // not derive from MonoBehaviour and cannot call StartCoroutine itself.
                    MonoSingleton<Boot>.Instance.StartCoroutine(OntimerLuckyToPrison(player));
                }
                break;
            // Unlike the lucky case, this jails the player at once, with no delay and no TargetPos
            // change beyond the land_id set above.
            case NotifyPlayerMoveTo.MoveType.EVENT_TO_PRISON:
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.PrisonCeil;
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.player_id).MoveToPrison();
                CommonFunction.DebugLog(serverData.player_id + "...WentInPrison");
                break;
        }
        CommonFunction.DebugLog(serverData.player_id + "...Move To..." + serverData.land_id);
    }

    /// <summary>
    /// WaitForSeconds counts 1.5 seconds of scaled game time. After that the player is moved to
    /// prison and a hint is queued.
    /// </summary>
    public IEnumerator OntimerLuckyToPrison(PlayerController pc)
    {
        yield return new WaitForSeconds(1.5f);
        pc.MoveToPrison();
        MonoSingleton<HintManager>.Instance.AddHintStr("连续三次丢出豹子你将被关进监狱");
    }

    /// <summary>
    /// Sends a BUY for land id with its chosen building levels. land_level is cleared and then
    /// filled from lv in order, so an empty list sends a buy with no levels. For example,
    /// SendBuyCity(12, [1, 2]) sends type BUY, land_id 12 and land_level [1, 2].
    /// </summary>
    public void SendBuyCity(int id, List<int> lv)
    {
        PlayerOperateLand msg = new PlayerOperateLand();
        msg.type = LandOptType.BUY;
        msg.land_id = id;
        msg.land_level.Clear();
        for (int i = 0; i < lv.Count; i++)
        {
            msg.land_level.Add(lv[i]);
        }
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerOperateLand, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID.ToString() + "...SendBuyCity..." + msg.land_id.ToString());
    }

    /// <summary>
    /// PREEMPT asks to take over the land, with no level list. The result comes back as the PREEMPT
    /// land state in OnSyncLandState.
    /// </summary>
    public void SendForceOccupyCity(int id)
    {
        PlayerOperateLand msg = new PlayerOperateLand();
        msg.type = LandOptType.PREEMPT;
        msg.land_id = id;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerOperateLand, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID.ToString() + "...SendForceOccupyCity..." + msg.land_id.ToString());
    }

    /// <summary>
    /// Uses the same BUY type as SendBuyCity but leaves land_level empty.
    /// </summary>
    public void SendBuyPark(int id)
    {
        PlayerOperateLand msg = new PlayerOperateLand();
        msg.type = LandOptType.BUY;
        msg.land_id = id;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerOperateLand, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID.ToString() + "...SendBuyPark..." + msg.land_id.ToString());
    }

    /// <summary>
    /// Builds the same HOLD_OLYMPIC request as SendHostOlympicCity, for land id.
    /// </summary>
    public void SendHoldOlympic(int id)
    {
        PlayerOperateLand msg = new PlayerOperateLand();
        msg.type = LandOptType.HOLD_OLYMPIC;
        msg.land_id = id;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerOperateLand, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID.ToString() + "...SendBuyPark..." + msg.land_id.ToString());
    }

    /// <summary>
    /// Sends AUCTION for cityid. Its result arrives as the AUCTION land state.
    /// </summary>
    public void SendAuctionCity(int cityid)
    {
        PlayerOperateLand msg = new PlayerOperateLand();
        msg.type = LandOptType.AUCTION;
        msg.land_id = cityid;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerOperateLand, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID.ToString() + "...SendAuctionCity..." + msg.land_id.ToString());
    }

    /// <summary>
    /// Sends EARTHQUAKE for cityid. Its result arrives as the EARTHQUAKE land state, which can end
    /// the local player's turn.
    /// </summary>
    public void SendEarthquakeCity(int cityid)
    {
        PlayerOperateLand msg = new PlayerOperateLand();
        msg.type = LandOptType.EARTHQUAKE;
        msg.land_id = cityid;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerOperateLand, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID + "...SendEarthquakeCity..." + msg.land_id.ToString());
    }

    /// <summary>
    /// Only this land request fills recipient, the player who should receive cityid. The result
    /// arrives as the DONATED land state.
    /// </summary>
    public void SendDonateCity(int cityid, uint recipientid)
    {
        PlayerOperateLand msg = new PlayerOperateLand();
        msg.type = LandOptType.DONATE_CITY;
        msg.land_id = cityid;
        msg.recipient = recipientid;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerOperateLand, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID + "...SendDonateCity..." + msg.land_id + "..To..Player.." + msg.recipient);
    }

    /// <summary>
    /// Sends HOLD_OLYMPIC for cityid. The result arrives as the HOLD_OLYMPIC land state, which
    /// closes the Olympic tips.
    /// </summary>
    public void SendHostOlympicCity(int cityid)
    {
        PlayerOperateLand msg = new PlayerOperateLand();
        msg.type = LandOptType.HOLD_OLYMPIC;
        msg.land_id = cityid;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerOperateLand, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID + "...SendHostOlympicCity..." + msg.land_id);
    }

    /// <summary>
    /// Sends POWER_OUTAGES for cityid. The server later reports the remaining bouts through the
    /// POWER_OUTAGES land state.
    /// </summary>
    public void SendPowerOutagesCity(int cityid)
    {
        PlayerOperateLand msg = new PlayerOperateLand();
        msg.type = LandOptType.POWER_OUTAGES;
        msg.land_id = cityid;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerOperateLand, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID + "...SendPowerOutagesCity..." + msg.land_id);
    }

    /// <summary>
    /// Sends SANDSTORM for cityid. The server later reports the remaining bouts through the
    /// SANDSTORM land state.
    /// </summary>
    public void SendSandStormCity(int cityid)
    {
        PlayerOperateLand msg = new PlayerOperateLand();
        msg.type = LandOptType.SANDSTORM;
        msg.land_id = cityid;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerOperateLand, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID.ToString() + "...SendSandStormCity..." + msg.land_id.ToString());
    }

    /// <summary>
    /// Uses its own PlayerExchangeLand message, not PlayerOperateLand, to pair a land of the local
    /// player with another player's land. The swap comes back as the EXCHANGED land state.
    /// </summary>
    public void SendExchangeCity(int mylandid, int enemylandid)
    {
        PlayerExchangeLand msg = new PlayerExchangeLand();
        msg.myland = mylandid;
        msg.enemyland = enemylandid;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerExchangeLand, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID.ToString() + "...SendExchangeCity...mycity.." + msg.myland.ToString() + "...enemycity.." + msg.enemyland);
    }

    /// <summary>
    /// Requests a flight to land id. The move comes back as a FLY NotifyPlayerMoveTo.
    /// </summary>
    public void SendPlayerFlyTo(int id)
    {
        PlayerFlyTo msg = new PlayerFlyTo();
        msg.land_id = id;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerFlyTo, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID.ToString() + "...SendPlayerFlyTo..." + msg.land_id.ToString());
    }

    /// <summary>
    /// Maps n onto a jail-break option: 1 pays cash, 2 uses a card and 3 rolls. Any other n sends
    /// opt at the message's default.
    /// </summary>
    public void SendEscapePrison(int n)
    {
        PlayerJailBreakOpt msg = new PlayerJailBreakOpt();
        switch (n)
        {
            case 1:
                msg.opt = JailBreakType.JB_CASH;
                break;
            case 2:
                msg.opt = JailBreakType.JB_CARD;
                break;
            case 3:
                msg.opt = JailBreakType.JB_ROLL;
                break;
        }
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerJailBreakOpt, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// Sends only when an active player exists and is the local one. Handlers that run on every
    /// client can therefore call it without checking, and only the client that owns the active
    /// player ends the turn.
    /// </summary>
    public void SendPlayerFinishTurn()
    {
        if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer != null && Singleton<GameModule>.Instance.GGameRule.ActivePlayer.IsLocalPlayer)    //主角才发协议
        {
            PlayerFinishTurn msg = new PlayerFinishTurn();
            // player_id is the local AccountID cast to int, and bout is the rule's current
            // GameRound.
            msg.player_id = (int)Singleton<MainPlayer>.Instance.AccountID;
            msg.bout = Singleton<GameModule>.Instance.GGameRule.GameRound;
            Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerFinishTurn, Singleton<MainPlayer>.Instance.AccountID);
        }
    }

    /// <summary>
    /// Reports playerid, which the caller passes, and not necessarily the local account.
    /// </summary>
    public void SendPlayerMoveToDest(uint playerid)
    {
        PlayerMoveToDest msg = new PlayerMoveToDest();
        msg.player_id = playerid;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerMoveToDest, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// i == 1 uses the card. Any other value, 0 included, cancels it.
    /// </summary>
    public void SendPlayerUseCardOpt(int i)
    {
        PlayerUseCardOpt msg = new PlayerUseCardOpt();
        if (i == 1) msg.opt = PlayerUseCardOpt.UseCardOpt.USE_CARD;
        else msg.opt = PlayerUseCardOpt.UseCardOpt.CANCEL_CARD;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerUseCardOpt, Singleton<MainPlayer>.Instance.AccountID);
		CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID.ToString() + "...Send Use Card");
    }

    /// <summary>
    /// Sends an empty equip request. The equipped item comes back through OnSyncPlayerEquipCard.
    /// </summary>
    public void SendPalyerEquipCard()
    {
        PlayerEquipCard msg = new PlayerEquipCard();
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerEquipCard, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog(Singleton<MainPlayer>.Instance.AccountID.ToString() + "...Send Equip Card");
    }

    /// <summary>
    /// type chooses the mini-game step and n is its value, such as the stake that the first log
    /// line shows. Replies come back through OnSyncPlayerOptMiniGame.
    /// </summary>
    public void SendPlayerOptMiniGame(PlayerOptMiniGame.MiniGameOptType type, int n)
    {
        CommonFunction.DebugLog("Send minigame Choose Stake..." + n);
        PlayerOptMiniGame msg = new PlayerOptMiniGame();
        msg.opt = type;
        msg.opt_value = n;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerOptMiniGame, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog("Send Minigame Option");
    }

    /// <summary>
    /// Reports that a display of the given type has finished. landid defaults to 0 when the caller
    /// has no land to name.
    /// </summary>
    public void SendPlayerDisplayEnd(PlayerDisplayEnd.DisplayType type, int landid = 0)
    {
        PlayerDisplayEnd msg = new PlayerDisplayEnd();
        msg.type = type;
        msg.land_id = landid;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerDisplayEnd, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// Maps n onto the cash-shortage steps: 1 sells land, 2 takes a loan, 3 declares bankruptcy and
    /// 4 cancels. Any other n sends the message's default step.
    /// </summary>
    public void SendPlayerStepsToCashStrapped(int n)
    {
        PlayerStepsToCashStrapped msg = new PlayerStepsToCashStrapped();
        switch (n)
        {
            case 1:
                msg.step = StepsToCashStrapped.REQUEST_SELL_LAND;
                break;
            case 2:
                msg.step = StepsToCashStrapped.REQUEST_LOAN;
                break;
            case 3:
                msg.step = StepsToCashStrapped.REQUEST_BANKRUPT;
                break;
            case 4:
                msg.step = StepsToCashStrapped.REQUEST_CANCEL;
                break;
        }
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerStepsToCashStrapped, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog("Send Bankrupt Choose..." + n);
    }

    /// <summary>
    /// Copies loan_type and loan_value from the prompt the server sent, so the request echoes the
    /// offered terms.
    /// </summary>
    public void SendPlayerLoan(PromptPlayerOpt data)
    {
        PlayerLoan msg = new PlayerLoan();
        msg.loan_type = data.loan_type;
        msg.loan_value = data.loan_value;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerLoan, Singleton<MainPlayer>.Instance.AccountID);

        CommonFunction.DebugLog("SendPlayerLoan data.loan_type = " + data.loan_type + ";data.loan_value = " + data.loan_value);
        // A diamond loan is also reported to TalkingDataManager as a purchase named LOAN, with
        // quantity 1 and the loan value. Other loan types are not reported.
        if (msg.loan_type == LoanType.DIAMOND_LOAN)
        {
            Singleton<TalkingDataManager>.Instance.onPurchase("LOAN", 1, msg.loan_value);
        }
    }

    /// <summary>
    /// Copies each land id from landlist into sell_lands in order. An empty list sends a request
    /// with no lands.
    /// </summary>
    public void SendSellLand(List<int> landlist)
    {
        PlayerSellLands msg = new PlayerSellLands();
        for (int i = 0; i < landlist.Count; i++)
        {
            msg.sell_lands.Add(landlist[i]);
        }
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerSellLands, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog("Send Sell Lands request");
    }

    /// <summary>
    /// model tells the server which game mode is being left.
    /// </summary>
    public void SendPlayerLeaveGame(GameModel gameModel)
    {
        PlayerLeaveGame msg = new PlayerLeaveGame();
        msg.model = gameModel;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerLeaveGame, Singleton<MainPlayer>.Instance.AccountID);
    }
    /// <summary>
    /// Goes through PlatNetWork, not GameNetWork. The reply, KeepHonourResp, is handled by
    /// OnKeepHonourResp.
    /// </summary>
    public void SendKeepHonour(KeepHonour.ChooseResult choose)
    {
        KeepHonour msg = new KeepHonour();
        msg.option = choose;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_KeepHonour, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// Also sent through PlatNetWork. type is copied unchanged into opt_type.
    /// </summary>
    public void SendVerifyGameResult(uint type )
    {
        VerifyGameResult msg = new VerifyGameResult();
        msg.opt_type = type;

        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_VerifyGameResult, Singleton<MainPlayer>.Instance.AccountID);
    }
    /// <summary>
    /// Marks cell ceilid for the other players. Every client then shows it through
    /// OnSyncPlayerSignLand, and OnNotifyStartTurn clears it at the next turn.
    /// </summary>
    public void SendPlayerSignLand(int ceilid)
    {
        PlayerSignLand msg = new PlayerSignLand();
        msg.land_id = ceilid;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerSignLand, Singleton<MainPlayer>.Instance.AccountID);
    }
    public void OnSyncPlayerSignLand(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        SyncPlayerSignLand signData = Serializer.Deserialize<SyncPlayerSignLand>(msg);
        // Shows the marker for the player who signed, at the land that player signed.
        Singleton<UISystem>.Instance.GameUI.ShowRecommendPos(signData.player_id,signData.land_id);
    }
    /// <summary>
    /// Stores lack_cash on the player before branching, so the loan, sell-land and bankruptcy
    /// screens can read the shortfall. REQUEST_CANCEL has no case, so on cancel only lack_cash is
    /// stored.
    /// </summary>
    public void OnSyncPlayerStepsToCashStrapped(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        SyncPlayerStepsToCashStrapped serverData = Serializer.Deserialize<SyncPlayerStepsToCashStrapped>(msg);
        // player_id is not null-checked, so it must name a player in the match.
        Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.player_id).BankRuptLackMoney = serverData.lack_cash;
        switch (serverData.step)
        {
            case StepsToCashStrapped.REQUEST_LOAN:
                Singleton<GameModule>.Instance.GGameRule.ShowBankruptLoan(serverData);
                break;
            case StepsToCashStrapped.REQUEST_SELL_LAND:
                Singleton<GameModule>.Instance.GGameRule.ShowBankruptSellLand(serverData);
                break;
            case StepsToCashStrapped.REQUEST_BANKRUPT:
                Singleton<GameModule>.Instance.GGameRule.ShowBankrupt(serverData);
                break;
        }
        CommonFunction.DebugLog("Player.." + serverData.player_id + "Choose Bankrupt.." + serverData);
    }

    /// <summary>
    /// The whole message goes to GGameRule.PlayerBankrupt, which removes the player or shows the
    /// result.
    /// </summary>
    public void OnNotifyPlayerBankrupt(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;
        NotifyPlayerBankrupt serverData = Serializer.Deserialize<NotifyPlayerBankrupt>(msg);

        Singleton<GameModule>.Instance.GGameRule.PlayerBankrupt(serverData);
        CommonFunction.DebugLog("Palyer.." + serverData.player_id + "..Bankrupt Tips");
    }

    /// <summary>
    /// The server confirms through OnSyncPlayerCancelOpt, which undoes the matching prompt on every
    /// client.
    /// </summary>
    public void SendPlayerCancelOpt(CancelOpt opt)
    {
        PlayerCancelOpt msg = new PlayerCancelOpt();
        msg.opt = opt;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerCancelOpt, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// A cancelled flight goes to the airport cell with the player's id. A cancelled Olympic goes
    /// to the Olympic cell with no arguments. Other options are ignored.
    /// </summary>
    public void OnSyncPlayerCancelOpt(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        SyncPlayerCancelOpt serverData = Serializer.Deserialize<SyncPlayerCancelOpt>(msg);
        switch (serverData.opt)
        {
            case CancelOpt.CL_FLY_TO:
                (Singleton<GameModule>.Instance.GMap.AirportCeil.Action as AirportAction).CancelFly(serverData.player_id);
                break;
            case CancelOpt.CL_HOLD_OLMPIC:
                (Singleton<GameModule>.Instance.GMap.OlympicCeil.Action as OlympicAction).CancelOlympic();
                break;
        }
    }

    /// <summary>
    /// GameCeil.Action is cast to GameAction, and StartGame receives the whole message.
    /// </summary>
    public void OnNotifyPlayerStartMiniGame(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;
        NotifyPlayerStartMiniGame serverData = Serializer.Deserialize<NotifyPlayerStartMiniGame>(msg);
        (Singleton<GameModule>.Instance.GMap.GameCeil.Action as GameAction).StartGame(serverData);
        CommonFunction.DebugLog(serverData.player_id + "...Play Minigame");
    }

    /// <summary>
    /// The GameAction is looked up before the message is decoded and is then shared by the three
    /// cases. An option outside these three is ignored.
    /// </summary>
    public void OnSyncPlayerOptMiniGame(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        GameAction mGameAction = Singleton<GameModule>.Instance.GMap.GameCeil.Action as GameAction;
        SyncPlayerOptMiniGame serverData = Serializer.Deserialize<SyncPlayerOptMiniGame>(msg);
        switch (serverData.opt)
        {
            // Shows the stake choice, the round result for the player's choice, or the end of the
            // game, in that order of the protocol's steps.
            case PlayerOptMiniGame.MiniGameOptType.CHOOSE_GAMEBLE:
                CommonFunction.DebugLog("Show Game Stake");
                mGameAction.ChooseStake(serverData);
                break;
            case PlayerOptMiniGame.MiniGameOptType.PLAY_GAME:
                mGameAction.ShowPlayerChoiceResult(serverData);
                break;
            case PlayerOptMiniGame.MiniGameOptType.STOP_GAME:
                mGameAction.StopGame(serverData);
				CommonFunction.DebugLog("Mini game over");
                break;
        }
    }

    /// <summary>
    /// Sorts a successful escape by how it was paid for. Cash, card and release share
    /// EscapeSuccessImmediately. A roll takes the after-roll path and an event takes its own path.
    /// </summary>
    public void OnNotifyPlayerJailBreak(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        NotifyPlayerJailBreak serverData = Serializer.Deserialize<NotifyPlayerJailBreak>(msg);

        switch (serverData.opt)
        {
            case JailBreakType.JB_ROLL:
                (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).EscapeSuccessAfterRoll(serverData);
                break;
            case JailBreakType.JB_CASH:
                (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).EscapeSuccessImmediately(serverData);
                break;
            case JailBreakType.JB_CARD:
                (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).EscapeSuccessImmediately(serverData);
                break;
            case JailBreakType.JB_RELEASE:
                (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).EscapeSuccessImmediately(serverData);
                break;
            case JailBreakType.JB_EVENT:
                (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).EscapeSuccessEvent(serverData);
                break;
        }
    }

    /// <summary>
    /// Every reason except START first goes through GGameRule.MoneyChange. START is instead stored
    /// on the payee's controller as StartMoneyChange and not applied here.
    /// </summary>
    public void OnNotifyPlayerMoneyChange(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        NotifyPlayerMoneyChange serverData = Serializer.Deserialize<NotifyPlayerMoneyChange>(msg);

        if (serverData.reason != NotifyPlayerMoneyChange.ChangeReason.START)
        {
            Singleton<GameModule>.Instance.GGameRule.MoneyChange(serverData);
        }

        switch (serverData.reason)
        {
            // A toll shows the payer's tip and the amount, then refreshes balances. The payee gets
            // the benefit effect and the payer the loss effect. An id of 0, or one GetPlayerByID
            // does not resolve, skips that side.
            case NotifyPlayerMoneyChange.ChangeReason.PAY_TOLL:
                Singleton<UISystem>.Instance.GameUI.ShowPlayerPayMoneyTips(serverData.payer, "过路费", serverData.change_cash);
                Singleton<UISystem>.Instance.GameUI.ShowPlayerPayMoneyNum(serverData.change_cash);
                Singleton<GameModule>.Instance.GGameRule.RefreshPlayerMoney();
                if (serverData.payee != 0)
                {
                    PlayerController playee = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.payee);
                    if (playee != null)
                        playee.PlayerBenefit();
                }
                if (serverData.payer != 0)
                {
                    PlayerController payer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.payer);
                    if (payer != null)
                        payer.PlayerLose();
                }
                break;
            // Buying and levelling land, like selling, auction, earthquake and exchange below,
            // need nothing beyond the MoneyChange call above.
            case NotifyPlayerMoneyChange.ChangeReason.BUY_LAND:
                break;
            case NotifyPlayerMoneyChange.ChangeReason.LEVEL_UP_LAND:
                break;
            // Tax, bail, flight and Olympic fees share one pattern: a tip for the payer with its
            // label, the amount shown, and a balance refresh.
            case NotifyPlayerMoneyChange.ChangeReason.PAY_TAX:
                Singleton<UISystem>.Instance.GameUI.ShowPlayerPayMoneyTips(serverData.payer, "缴税", serverData.change_cash);
                Singleton<UISystem>.Instance.GameUI.ShowPlayerPayMoneyNum(serverData.change_cash);
                Singleton<GameModule>.Instance.GGameRule.RefreshPlayerMoney();
                break;
            // The payee must resolve, since StartMoneyChange is set on GetPlayerByID's result
            // without a check.
            case NotifyPlayerMoneyChange.ChangeReason.START:
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.payee).StartMoneyChange = serverData;
                break;
            case NotifyPlayerMoneyChange.ChangeReason.JAIL_BREAK:
                Singleton<UISystem>.Instance.GameUI.ShowPlayerPayMoneyTips(serverData.payer, "保释金", serverData.change_cash);
                Singleton<UISystem>.Instance.GameUI.ShowPlayerPayMoneyNum(serverData.change_cash);
                Singleton<GameModule>.Instance.GGameRule.RefreshPlayerMoney();
                break;
            case NotifyPlayerMoneyChange.ChangeReason.FLY_TO:
                Singleton<UISystem>.Instance.GameUI.ShowPlayerPayMoneyTips(serverData.payer, "机票", serverData.change_cash);
                Singleton<UISystem>.Instance.GameUI.ShowPlayerPayMoneyNum(serverData.change_cash);
                Singleton<GameModule>.Instance.GGameRule.RefreshPlayerMoney();
                break;
            case NotifyPlayerMoneyChange.ChangeReason.HOLD_OLYMPIC:
                Singleton<UISystem>.Instance.GameUI.ShowPlayerPayMoneyTips(serverData.payer, "举办奥运会", serverData.change_cash);
                Singleton<UISystem>.Instance.GameUI.ShowPlayerPayMoneyNum(serverData.change_cash);
                Singleton<GameModule>.Instance.GGameRule.RefreshPlayerMoney();
                break;
            // Each loan adds one to the payee's LoanTimes before balances refresh.
            case NotifyPlayerMoneyChange.ChangeReason.LOAN:
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.payee).GamePlayerData.LoanTimes++;
                Singleton<GameModule>.Instance.GGameRule.RefreshPlayerMoney();
                break;
            // Mini-game fees, rewards and relief only refresh the displayed balances.
            case NotifyPlayerMoneyChange.ChangeReason.MINIGAME_ENTRANCE_FEE:
                Singleton<GameModule>.Instance.GGameRule.RefreshPlayerMoney();
                break;
            case NotifyPlayerMoneyChange.ChangeReason.MINIGAME_REWARD:
                Singleton<GameModule>.Instance.GGameRule.RefreshPlayerMoney();
                break;
            case NotifyPlayerMoneyChange.ChangeReason.RELIEF:
                Singleton<GameModule>.Instance.GGameRule.RefreshPlayerMoney();
                break;
            case NotifyPlayerMoneyChange.ChangeReason.SELL_LAND:
                break;
            case NotifyPlayerMoneyChange.ChangeReason.AUCTION:
                break;
            case NotifyPlayerMoneyChange.ChangeReason.EARTHQUARKE:
                break;
            case NotifyPlayerMoneyChange.ChangeReason.EXCHANGE_CITY:
                break;
            // Shows the payer's tip, refreshes balances, and when the payee is the local player
            // this client ends the turn through SendPlayerFinishTurn.
            case NotifyPlayerMoneyChange.ChangeReason.ROB:
                Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(serverData.payer,"真倒霉，遇上打劫的了");
                Singleton<GameModule>.Instance.GGameRule.RefreshPlayerMoney();
                if (serverData.payee == Singleton<MainPlayer>.Instance.AccountID)
                {
                    SendPlayerFinishTurn();
                }
                break;
        }
    }

    /// <summary>
    /// The whole message goes to GGameRule.TreasureChange.
    /// </summary>
    public void OnNotifyPlayerTreasure(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        NotifyPlayerTreasure serverData = Serializer.Deserialize<NotifyPlayerTreasure>(msg);

        Singleton<GameModule>.Instance.GGameRule.TreasureChange(serverData);
    }

    /// <summary>
    /// The server's prompt for a decision. Its discount is stored on GameModule before dispatch, so
    /// every prompt replaces the previous discount. The opt then picks the cell whose action shows
    /// the choice: prompts tied to a land use GetCeil(land_id), and the others use fixed cells such
    /// as PrisonCeil, OlympicCeil, StartCeil, RevenueCeil or ChanceCeil.
    /// </summary>
    public void OnPromptPlayerOpt(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        PromptPlayerOpt serverData = Serializer.Deserialize<PromptPlayerOpt>(msg);
        Singleton<GameModule>.Instance.DiscountNum = serverData.discount;

        switch (serverData.opt)
        {
            // A card prompt goes to GameModule rather than to a cell action.
            case PromptPlayerOpt.PromptOpt.USE_CARD:
                Singleton<GameModule>.Instance.ShowMyChanceCardTip(serverData);
                break;
            // The cell at land_id must hold a CityAction. The log line prints the ActiveCeil id,
            // not land_id.
            case PromptPlayerOpt.PromptOpt.PREEMPT_LAND:
                (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.land_id).Action as CityAction).ShowForceOccupyTips(serverData);
                CommonFunction.DebugLog("OnPromptPreemptLand..." + Singleton<GameModule>.Instance.GMap.ActiveCeil.CeilId);
                break;
            case PromptPlayerOpt.PromptOpt.CHOOSE_JAIL_BREAK:
                (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).OnPrison(serverData);
                CommonFunction.DebugLog(serverData.player_id + "...OnPrison");
                break;
            case PromptPlayerOpt.PromptOpt.HOLD_OLYMPIC:
                (Singleton<GameModule>.Instance.GMap.OlympicCeil.Action as OlympicAction).OnOlympic(serverData);
                break;
            // GetCeil(land_id) is looked up again in each branch. CanBuildLandmark decides between
            // the landmark offer and the ordinary buy screen.
            case PromptPlayerOpt.PromptOpt.BUY_LAND:
                if ((Singleton<GameModule>.Instance.GMap.GetCeil(serverData.land_id).Action as CityAction).CanBuildLandmark())
                {
                    CommonFunction.DebugLog("Server :Show Buy landmark UI");
                    (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.land_id).Action as CityAction).ShowBuildLandmarkTips(serverData);
                }
                else
                {
                    CommonFunction.DebugLog("Server :Show Buy City UI");
                    (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.land_id).Action as CityAction).OnCity(serverData);
                }
                break;
            case PromptPlayerOpt.PromptOpt.BUY_PARK:
                (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.land_id).Action as ParkAction).OnPark(serverData);
                break;
            // Nothing happens for a toll prompt. The toll UI is driven by PAY_TOLL in
            // OnNotifyPlayerMoneyChange.
            case PromptPlayerOpt.PromptOpt.PAY_TOLL:
                break;
            case PromptPlayerOpt.PromptOpt.ENTER_START:
                CommonFunction.DebugLog("Server :Show Enter Start UI");
                (Singleton<GameModule>.Instance.GMap.StartCeil.Action as StartAction).WentInStart(serverData);
                break;
            case PromptPlayerOpt.PromptOpt.PAY_TAX:
                (Singleton<GameModule>.Instance.GMap.RevenueCeil.Action as RevenueAction).WentInRevenue(serverData);
                break;
            // Passes the prompt to the ShowBankrupt overload that takes a PromptPlayerOpt.
            // OnSyncPlayerStepsToCashStrapped calls ShowBankrupt with its own message type.
            case PromptPlayerOpt.PromptOpt.CASH_STRAPPED:
                Singleton<GameModule>.Instance.GGameRule.ShowBankrupt(serverData);
                break;
            // Auction, donation, earthquake, exchange, power outage, sandstorm, root and rob
            // prompts all go to ChanceCeil's ChanceAction, whatever land_id holds.
            case PromptPlayerOpt.PromptOpt.AUCTION:
                (Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).ForceSellCity(serverData);
                break;
            case PromptPlayerOpt.PromptOpt.DONATION_CITY:
                (Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).DonateCity(serverData);
                break;
            case PromptPlayerOpt.PromptOpt.EARTHQUAKE:
                (Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).DemolitionBuilding(serverData);
                break;
            case PromptPlayerOpt.PromptOpt.EXCHANGE_CITY:
                (Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).ExchangeChooseMyCity(serverData);
                break;
            case PromptPlayerOpt.PromptOpt.POWER_OUTAGES:
                CommonFunction.DebugLog("Power out age");
                (Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).FreeToll(serverData);
                break;
            case PromptPlayerOpt.PromptOpt.SANDSTORM:
                (Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).ThirtyPercentOffToll(serverData);
                break;
            // Both airport prompts cast the cell at land_id to AirportAction, so land_id must name
            // the airport cell. ENTER_PRISON below needs land_id to name a cell holding a
            // PrisonAction.
            case PromptPlayerOpt.PromptOpt.FLY_TO:
                (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.land_id).Action as AirportAction).OnAirPort(serverData);
                break;
            case PromptPlayerOpt.PromptOpt.ENTER_AIRPORT:
                (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.land_id).Action as AirportAction).WentInAirport(serverData);
                break;
            case PromptPlayerOpt.PromptOpt.ENTER_PRISON:
                (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.land_id).Action as PrisonAction).WentInPrison(serverData);
                break;
            case PromptPlayerOpt.PromptOpt.ROOT:
                (Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).Root(serverData);
                break;
            case PromptPlayerOpt.PromptOpt.ROB:
                (Singleton<GameModule>.Instance.GMap.ChanceCeil.Action as ChanceAction).Rob(serverData);
                break;
        }
    }

    /// <summary>
    /// Applies a batch of land updates in list order. Most states branch on the cell's Style: Park
    /// cells go to ParkAction and anything else is cast to CityAction. Many states test i == Count
    /// - 1 so that one closing step runs only after the last entry. Such steps close the player
    /// tips, show a chain, close the sell tips or end the local player's turn.
    /// </summary>
    public void OnSyncLandState(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        SyncLandsState serverData = Serializer.Deserialize<SyncLandsState>(msg);

        for (int i = 0; i < serverData.lands.Count; i++)
        {
            switch (serverData.lands[i].state)
            {
                // Starts the double-toll area on each land with that entry's coefficient.
                case SyncLandsState.UpdateLand.LandState.INIT:
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Style == CeilStyle.Park)
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).StartDoubleArea(serverData.lands[i].coefficient);
                        CommonFunction.DebugLog(serverData.lands[i].id.ToString() + "StartDoubleArea");
                    }
                    else
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).StartDoubleArea(serverData.lands[i].coefficient);
                        CommonFunction.DebugLog(serverData.lands[i].id.ToString() + "StartDoubleArea");
                    }
                    break;
                // Chains each city with its coefficient. After the last entry the map shows the
                // chain in that city's color. With three entries, Chained runs three times and
                // ShowCityChain once, using the city of entry 2.
                case SyncLandsState.UpdateLand.LandState.CHAINED:
                    (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).Chained(serverData.lands[i].coefficient);
                    CommonFunction.DebugLog(serverData.lands[i].id.ToString() + "Chained");
                    if (i == serverData.lands.Count - 1)
                    {
                        Singleton<GameModule>.Instance.GMap.ShowCityChain((Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).CityColor);
                    }
                    break;
                // Removes the chain from each city. No map-wide step follows.
                case SyncLandsState.UpdateLand.LandState.CANCEL_CHARINED:
                    (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).RemoveChained(serverData.lands[i].coefficient);
                    CommonFunction.DebugLog(serverData.lands[i].id.ToString() + "Cancel Chained");
                    break;
                // Uses level[0], so each PARK_LEVEL_UP entry must carry at least one level.
                case SyncLandsState.UpdateLand.LandState.PARK_LEVEL_UP:
                    (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).LevelUp_net(serverData.lands[i].level[0]);
                    CommonFunction.DebugLog("..." + serverData.lands[i].id.ToString() + "ParkLevelUp");
                    break;
                // Hosts the Olympics on a park or a city with the entry's coefficient. The player
                // tips close after the last entry, and the Olympic tips close after every entry.
                case SyncLandsState.UpdateLand.LandState.HOLD_OLYMPIC:
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Style == CeilStyle.Park)
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).HostOlympic(serverData.lands[i].coefficient);
                        if (i == serverData.lands.Count - 1)
                        {
                            CommonFunction.DebugLog(serverData.lands[i].owner);
                            Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
                        }
                        CommonFunction.DebugLog("...Hold Olympic On Park..." + serverData.lands[i].id.ToString());
                    }
                    else
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).HostOlympic(serverData.lands[i].coefficient);
                        if (i == serverData.lands.Count - 1)
                        {
                            Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
                        }
                        CommonFunction.DebugLog("...Hold Olympic On City..." + serverData.lands[i].id.ToString());
                    }
                    Singleton<UISystem>.Instance.GameUI.CloseOlympicTips();
                    break;
                // For a park, OccupyParkNet receives the whole batch, then LevelUp_net receives
                // the entry's first level. For a city, each level is logged and BuildCity receives
                // the whole batch. Both close the player tips after the last entry.
                case SyncLandsState.UpdateLand.LandState.BOUGHT:
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Style == CeilStyle.Park)
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).OccupyParkNet(serverData);
                        CommonFunction.DebugLog(serverData.lands[i].level.Count);
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).LevelUp_net(serverData.lands[i].level[0]);
                        if (i == serverData.lands.Count - 1)
                        {
                            Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
                        }
                        CommonFunction.DebugLog("...Buy Park..." + serverData.lands[i].id.ToString());
                    }
                    else
                    {
                        CommonFunction.DebugLog("Server.. Building Land Count..." + serverData.lands[i].level.Count);
                        for (int j = 0; j < serverData.lands[i].level.Count; j++)
                        {
                            CommonFunction.DebugLog("Server.. Building Land..." + serverData.lands[i].level[j]);
                        }
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).BuildCity(serverData);
                        CommonFunction.DebugLog("...Buy City..." + serverData.lands[i].id.ToString());
                        if (i == serverData.lands.Count - 1)
                        {
                            Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
                        }
                    }
                    break;
                // Sells each park or city. After the last entry, every sell-land tip on the map
                // closes.
                case SyncLandsState.UpdateLand.LandState.SOLD:
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Style == CeilStyle.Park)
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).BankruptSell();
                        CommonFunction.DebugLog("...Bankrupt Sold Park..." + serverData.lands[i].id.ToString());
                    }
                    else
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).BankruptSell();
                        CommonFunction.DebugLog("...Bankrupt Sold City..." + serverData.lands[i].id.ToString());
                    }
                    if (i == serverData.lands.Count - 1)
                    {
                        Singleton<GameModule>.Instance.GMap.CloseAllSellLandTips();
                    }
                    break;
                // Demolishes each city's buildings. After the last entry the turn ends if that
                // entry's owner is the local player, and the player tips close.
                case SyncLandsState.UpdateLand.LandState.EARTHQUAKE:
                    (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).DemolitionBuilding();
                    CommonFunction.DebugLog("...Make City EARTHQUAKE..." + serverData.lands[i].id.ToString());
                    if (i == serverData.lands.Count - 1)
                    {
                        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(serverData.lands[i].owner))
                        {
                            SendPlayerFinishTurn();
                        }
                        Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
                    }
                    break;
                // Every entry is donated using the owner and donator of the first entry, lands[0].
                // Only the cell changes from one entry to the next.
                case SyncLandsState.UpdateLand.LandState.DONATED:
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Style == CeilStyle.Park)
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).DonateCity(serverData.lands[0].owner, serverData.lands[0].donator);
                    }
                    else
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).DonateCity(serverData.lands[0].owner, serverData.lands[0].donator);
                    }
                    if (i == serverData.lands.Count - 1)
                    {
                        Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
                    }
                    break;
                // No Style check is made here, so a PREEMPT land must hold a CityAction.
                case SyncLandsState.UpdateLand.LandState.PREEMPT:
                    (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).ForciblyOccupyNet(serverData.lands[i].owner);
                    CommonFunction.DebugLog("...ForceOccupy..." + serverData.lands[i].id.ToString());
                    break;
                // remain_bout at 0 or below lifts the free toll and hides the counter. A positive
                // value applies the free toll, and exactly 5 also shows config tip 26 on the land.
                // Trace: a sync with 5 shows FreeToll, the tip and the counter 5; a later 3 shows
                // FreeToll and the counter 3; 0 cancels both.
                case SyncLandsState.UpdateLand.LandState.POWER_OUTAGES:
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Style == CeilStyle.Park)
                    {
                        if (serverData.lands[i].remain_bout <= 0)
                        {
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).CancelFreeToll();
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).ClosePowerOutageRound();
                        }
                        else
                        {
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).FreeToll();
                            if (serverData.lands[i].remain_bout == 5)
                            {
                                // The config text holds literal backslash-n pairs, and Replace
                                // turns them into real line breaks before display.
                                string gameTip = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(26).Content.Replace("\\n", "\n");
                                Singleton<GameModule>.Instance.GGameRule.ShowChanceLand(serverData.lands[i].id, gameTip);
                            }
                            // The turn ends only for the last entry, only in the positive-bout
                            // branch, and only when its owner is local. The counter update
                            // follows.
                            if (i == serverData.lands.Count - 1)
                            {
                                if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(serverData.lands[i].owner))
                                {
                                    SendPlayerFinishTurn();
                                }
                            }
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).ShowPowerOutageRound(serverData.lands[i].remain_bout);
                        }
                    }
                    else
                    {

                        // The city branch repeats the park steps above in the same order, using
                        // CityAction's methods.
                        if (serverData.lands[i].remain_bout <= 0)
                        {
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).CancelFreeToll();
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).ClosePowerOutageRound();
                        }
                        else
                        {
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).FreeToll();
                            if (serverData.lands[i].remain_bout == 5)
                            {
                                string gameTip = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(26).Content.Replace("\\n", "\n");
                                Singleton<GameModule>.Instance.GGameRule.ShowChanceLand(serverData.lands[i].id, gameTip);
                            }
                            if (i == serverData.lands.Count - 1)
                            {
                                if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(serverData.lands[i].owner))
                                {
                                    SendPlayerFinishTurn();
                                }
                            }
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).ShowPowerOutageRound(serverData.lands[i].remain_bout);
                        }
                    }
                    CommonFunction.DebugLog("...Make City POWER_OUTAGES..." + serverData.lands[i].id.ToString());
                    break;
                // Same shape as POWER_OUTAGES, but with the thirty-percent toll methods and config
                // tip 27.
                case SyncLandsState.UpdateLand.LandState.SANDSTORM:
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Style == CeilStyle.Park)
                    {
                        if (serverData.lands[i].remain_bout <= 0)
                        {
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).CancelThirtyOffToll();
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).CloseSandStormRound();
                        }
                        else
                        {
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).ThirtyPercentOffToll();
                            if (serverData.lands[i].remain_bout == 5)
                            {
                                string gameTip = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(27).Content.Replace("\\n", "\n");
                                Singleton<GameModule>.Instance.GGameRule.ShowChanceLand(serverData.lands[i].id, gameTip);
                            }
                            if (i == serverData.lands.Count - 1)
                            {
                                if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(serverData.lands[i].owner))
                                {
                                    SendPlayerFinishTurn();
                                }
                            }
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).ShowSandStormRound(serverData.lands[i].remain_bout);
                        }
                    }
                    else
                    {
                        if (serverData.lands[i].remain_bout <= 0)
                        {
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).CancelThirtyOffToll();
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).CloseSandStormRound();
                        }
                        else
                        {
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).ThirtyPercentOffToll();
                            // For example, a city at remain_bout 5 gets the thirty-percent toll,
                            // tip 27 and the counter 5. The same city at 0 has the reduction
                            // lifted and the counter closed.
                            if (serverData.lands[i].remain_bout == 5)
                            {
                                string gameTip = MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(27).Content.Replace("\\n", "\n");
                                Singleton<GameModule>.Instance.GGameRule.ShowChanceLand(serverData.lands[i].id, gameTip);
                            }
                            if (i == serverData.lands.Count - 1)
                            {
                                if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(serverData.lands[i].owner))
                                {
                                    SendPlayerFinishTurn();
                                }
                            }
                            (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).ShowSandStormRound(serverData.lands[i].remain_bout);
                        }
                    }
                    CommonFunction.DebugLog("...Make City Discount..." + serverData.lands[i].id.ToString());
                    break;
                // The swap effect plays in both directions first. Then the cell id takes owner as
                // its new owner and the cell exchanged_id takes exchanged_owner, each through its
                // own Park or City action.
                case SyncLandsState.UpdateLand.LandState.EXCHANGED:
                    Singleton<UISystem>.Instance.GameUI.ShowExchangeEff(serverData.lands[i].owner, serverData.lands[i].exchanged_owner, serverData.lands[i].exchanged_id, serverData.lands[i].id);
                    Singleton<UISystem>.Instance.GameUI.ShowExchangeEff(serverData.lands[i].exchanged_owner, serverData.lands[i].owner, serverData.lands[i].id, serverData.lands[i].exchanged_id);
                    CommonFunction.DebugLog("ExchangeCity..." + serverData.lands[i].id + "........" + serverData.lands[i].exchanged_id);
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Style == CeilStyle.Park)
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).AfterExchange(serverData.lands[i].owner);
                        CommonFunction.DebugLog("...Exchange Park..." + serverData.lands[i].id.ToString());
                    }
                    else
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).AfterExchange(serverData.lands[i].owner);
                        CommonFunction.DebugLog("...Exchange City..." + serverData.lands[i].id.ToString());
                    }
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].exchanged_id).Style == CeilStyle.Park)
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].exchanged_id).Action as ParkAction).AfterExchange(serverData.lands[i].exchanged_owner);
                        CommonFunction.DebugLog("...Exchange Park..." + serverData.lands[i].exchanged_id.ToString());
                    }
                    else
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].exchanged_id).Action as CityAction).AfterExchange(serverData.lands[i].exchanged_owner);
                        CommonFunction.DebugLog("...Exchange City..." + serverData.lands[i].exchanged_id.ToString());
                    }
                    // After the last entry, the client whose player is exchanged_owner ends the
                    // turn, and every client closes the player tips.
                    if (i == serverData.lands.Count - 1)
                    {
                        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(serverData.lands[i].exchanged_owner))
                        {
                            SendPlayerFinishTurn();
                        }
                        Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
                    }

                    break;
                // Ends the Olympics on each park or city with that entry's coefficient. No tips
                // are closed.
                case SyncLandsState.UpdateLand.LandState.CANCEL_OLYMPIC:
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Style == CeilStyle.Park)
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).CloseOlympic(serverData.lands[i].coefficient);
                        CommonFunction.DebugLog("...Close Olympic On Park..." + serverData.lands[i].id.ToString());
                    }
                    else
                    {
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).CloseOlympic(serverData.lands[i].coefficient);
                        CommonFunction.DebugLog("...Close Olympic On City..." + serverData.lands[i].id.ToString());
                    }
                    break;
                // Only City and Park cells are handled, and any other style is skipped. The player
                // tips close after every entry, not only after the last one.
                case SyncLandsState.UpdateLand.LandState.AUCTION:
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Style == CeilStyle.City)
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as CityAction).ForceSellCity(serverData.lands[i].owner);
                    else if (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Style == CeilStyle.Park)
                        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.lands[i].id).Action as ParkAction).ForceSellCity(serverData.lands[i].owner);
                    Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
                    CommonFunction.DebugLog("...Auction City..." + serverData.lands[i].id.ToString());
                    break;
            }
        }
    }

    /// <summary>
    /// Keeps the message on GGameRule.initPlayerCash before applying it, so the starting cash stays
    /// readable after this call.
    /// </summary>
    public void OnInitPlayerCash(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        InitPlayerCash serverData = Serializer.Deserialize<InitPlayerCash>(msg);
        Singleton<GameModule>.Instance.GGameRule.initPlayerCash = serverData;
        Singleton<GameModule>.Instance.GGameRule.InitPlayerCash(serverData);
    }

    /// <summary>
    /// Stores the result, then shows the win effect 3 seconds later. OnTimerShowWinEff reads the
    /// stored field, so a second result inside that delay is the one both timers show.
    /// </summary>
    public void OnNotifyGameResult(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        NotifyGameResult serverData = Serializer.Deserialize<NotifyGameResult>(msg);
        Singleton<GameModule>.Instance.GGameRule.notifyGameResult = serverData;
        Scheduler.Instance.AddTimer(3f, false, OnTimerShowWinEff);
    }

    /// <summary>
    /// Stores the level result. drop_item is converted only when present; otherwise
    /// pveAwardItemData keeps whatever it held before. The pass screen follows 2 seconds later.
    /// </summary>
    public void OnNotifyLevelGameResult(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        NotifyLevelGameResult serverData = Serializer.Deserialize<NotifyLevelGameResult>(msg);
        Singleton<GameModule>.Instance.GGameRule.notifyLevelGameResult = serverData;
        if (serverData.drop_item != null)
            Singleton<GameModule>.Instance.GGameRule.pveAwardItemData = Singleton<PVEDataManager>.Instance.ConverToItemData(serverData.drop_item);
        Scheduler.Instance.AddTimer(2f, false, PVEPassConditionsDelay);
    }

    /// <summary>
    /// Only stores the condition on GGameRule for later screens to read.
    /// </summary>
    public void OnUpdateLevelPassCondition(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        CommonFunction.DebugLog("OnUpdateLevelPassCondition ...", LogType.Warning);
        UpdateLevelPassCondition serverData = Serializer.Deserialize<UpdateLevelPassCondition>(msg);
        Singleton<GameModule>.Instance.GGameRule.levelPassCondition = serverData;
    }


    /// <summary>
    /// Reads the result that OnNotifyGameResult stored, not a value passed in.
    /// </summary>
    public void OnTimerShowWinEff()
    {
        Singleton<UISystem>.Instance.GameUI.ShowWinEff(Singleton<GameModule>.Instance.GGameRule.notifyGameResult);
    }

    /// <summary>
    /// Reads the level result that OnNotifyLevelGameResult stored.
    /// </summary>
    public void PVEPassConditionsDelay()
    {
        Singleton<UISystem>.Instance.GameUI.OnShowPVEPassConditions(Singleton<GameModule>.Instance.GGameRule.notifyLevelGameResult);
    }

    /// <summary>
    /// The cell at land_id must hold a ChanceAction, which receives the whole event message.
    /// </summary>
    public void OnNotifyPlayerTriggerEvent(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        NotifyPlayerTriggerEvent serverData = Serializer.Deserialize<NotifyPlayerTriggerEvent>(msg);
        (Singleton<GameModule>.Instance.GMap.GetCeil(serverData.land_id).Action as ChanceAction).TriggerEvent(serverData);
        CommonFunction.DebugLog("Palyer.." + serverData.player_id + "..Trigger Event.." + serverData.event_id);
    }

    /// <summary>
    /// VALID passes the message to DoubleToll and INVALID removes it. Other values only reach the
    /// log line.
    /// </summary>
    public void OnNotifyPlayerDoubleToll(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        NotifyPlayerDoubleToll serverData = Serializer.Deserialize<NotifyPlayerDoubleToll>(msg);
        switch (serverData.double_toll)
        {
            case NotifyPlayerDoubleToll.DoubleToll.VALID:
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.player_id).DoubleToll(serverData);
                break;
            case NotifyPlayerDoubleToll.DoubleToll.INVALID:
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.player_id).RemoveDoubleToll();
                break;
        }
        CommonFunction.DebugLog("Palyer.." + serverData.player_id + "..Double Toll");
    }

    /// <summary>
    /// The victim is null-checked, so an id with no controller is ignored. Otherwise state and
    /// attacker go to Rooted.
    /// </summary>
    public void OnSyncPlayerRooted(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        SyncPlayerRooted serverData = Serializer.Deserialize<SyncPlayerRooted>(msg);
        PlayerController playerData = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.victim_id);
        if (playerData != null)
            playerData.Rooted(serverData.state, serverData.attacker_id);
    }

    /// <summary>
    /// Names the victim. The server's answer comes back through OnSyncPlayerRooted.
    /// </summary>
    public void SendPlayerRootOther(uint victimid)
    {
        PlayerRootOther msg = new PlayerRootOther();
        msg.victim_id = victimid;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerRootOther, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// Names the victim. The money taken comes back as a ROB NotifyPlayerMoneyChange.
    /// </summary>
    public void SendPlayerRobOther(uint victimid)
    {
        PlayerRobOther msg = new PlayerRobOther();
        msg.victim_id = victimid;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerRobOther, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// player_id must resolve, because EquipCard is called on its data without a check.
    /// </summary>
    public void OnSyncPlayerEquipCard(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        SyncPlayerEquipCard serverData = Serializer.Deserialize<SyncPlayerEquipCard>(msg);
        CommonFunction.DebugLog("Palyer.." + serverData.player_id + "..Equip Card.." + serverData.item_id);
        Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.player_id).GamePlayerData.EquipCard(serverData.item_id);
    }

    /// <summary>
    /// Unlike the equip handler, this one skips an unknown player, but the log line still runs.
    /// </summary>
    public void OnSyncPlayerUseCard(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        SyncPlayerUseCard serverData = Serializer.Deserialize<SyncPlayerUseCard>(msg);
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.player_id) != null)
        {
            Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.player_id).GamePlayerData.UseCard(serverData);
        }
        CommonFunction.DebugLog("Palyer.." + serverData.player_id + "..Use Card.." + serverData.item_id);
    }

    public void OnNotifySkillTrigger(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        // The whole message goes to the UI's skill display.
        NotifySkillTrigger serverData = Serializer.Deserialize<NotifySkillTrigger>(msg);
        Singleton<UISystem>.Instance.GameUI.ShowSkillMsg(serverData);
        CommonFunction.DebugLog("Palyer.." + serverData.player_id + "..Trigger Skill.." + serverData.skill_id);
    }
	
    /// <summary>
    /// Sorts a server tip by kind. The numbers passed to ShowGameHintTips and ShowWarningTips are
    /// passed through as given.
    /// </summary>
    public void OnNotifyShowTips(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        NotifyShowTips serverData = Serializer.Deserialize<NotifyShowTips>(msg);
        CommonFunction.DebugLog(serverData.tips);
        switch (serverData.tips)
        {
            case NotifyShowTips.ShowTips.ROLL_AGAIN:
                Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(serverData.player_id, "骰子点数相同\n请再掷一次");
                CommonFunction.DebugLog("Roll Again");
                break;
            case NotifyShowTips.ShowTips.LACK_OF_CASH:
                Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(serverData.player_id, "现金不足\n什么都不能做");
                // When the local player is short of cash while targeting the airport cell,
                // IsInAirport is cleared.
                if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(serverData.player_id) && Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.player_id).GamePlayerData.TargetPos == Singleton<GameModule>.Instance.GMap.AirportCeil.CeilId)
                {
                    Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.player_id).IsInAirport = false;
                }
                CommonFunction.DebugLog("Player:" + serverData.player_id + " Lack of Money");
                break;
            case NotifyShowTips.ShowTips.NO_LAND:
                MonoSingleton<HintManager>.Instance.AddHintStr("没有城市");
                CommonFunction.DebugLog("Player:" + serverData.player_id + " Lack of Land");
                break;
            // A failed escape goes to the prison cell's PrisonAction with the whole message.
            case NotifyShowTips.ShowTips.JAIL_BREAK_FAIL:
                (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).EscapeFailed(serverData);
                break;
            // Each of the three threat tips pairs its own rule hint with ShowWarningTips(2).
            case NotifyShowTips.ShowTips.READY_THREE_COLORS:
                Singleton<GameModule>.Instance.GGameRule.ShowReadyThreeColorsTip(serverData);
                Singleton<UISystem>.Instance.GameUI.ShowWarningTips(2);//显示危机提示
                break;
            case NotifyShowTips.ShowTips.READY_ONE_AREA:
                Singleton<GameModule>.Instance.GGameRule.ShowOccupyOneSideTip(serverData);
                Singleton<UISystem>.Instance.GameUI.ShowWarningTips(2);//显示危机提示
                break;
            case NotifyShowTips.ShowTips.READY_ALL_PARKS:
                Singleton<GameModule>.Instance.GGameRule.ShowOccupyAllTourLandTip(serverData);
                Singleton<UISystem>.Instance.GameUI.ShowWarningTips(2);//显示危机提示
                CommonFunction.DebugLog("Ready All Park");
                break;
            // Uses hint entry 24 and ShowWarningTips(1), not 2 as in the three threat tips above.
            case NotifyShowTips.ShowTips.REMAIN_THREE_BOUT:
                Singleton<GameModule>.Instance.GGameRule.ShowGameHintTips(serverData, 24);
                Singleton<UISystem>.Instance.GameUI.ShowWarningTips(1);//显示危机提示
                CommonFunction.DebugLog("Remain 3 Round");
                break;
            case NotifyShowTips.ShowTips.ROLL_PRECISION:
                CommonFunction.DebugLog("Roll Skill");
                Singleton<GameModule>.Instance.GGameRule.ShowGameHintTips(serverData, 36);
                break;
            case NotifyShowTips.ShowTips.CANNOT_BUILD:
                CommonFunction.DebugLog("Can not Build Tips");
                Singleton<GameModule>.Instance.GGameRule.ShowGameHintTips(serverData, 3);
                break;
            case NotifyShowTips.ShowTips.NOT_OLYMPIC:
                MonoSingleton<HintManager>.Instance.AddHintStr("当前没有城市举办奥运会");
                break;
        }
    }

    /// <summary>
    /// Only result 204 and result 1 show anything, each with its own hint. Any other result is
    /// silent.
    /// </summary>
    public void OnKeepHonourResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;
		
        KeepHonourResp serverData = Serializer.Deserialize<KeepHonourResp>(msg);

        if (serverData.result == 204)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("操作无效，已超时！");
        }

        if(serverData.result == 1)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr(MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(10).Content);
        }
    }

    /// <summary>
    /// Shows the player's countdown value as sent.
    /// </summary>
    public void OnUpdatePlayerCountdown(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        UpdatePlayerCountdown serverData = Serializer.Deserialize<UpdatePlayerCountdown>(msg);
        Singleton<UISystem>.Instance.GameUI.ShowPlayerCountDown(serverData.player_id,serverData.countdown);

    }

    /// <summary>
    /// The only sender that checks isInGame, so it sends nothing outside a match.
    /// </summary>
    public void SendPlayerLeaveGameDeductReq()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;

        PlayerLeaveGameDeductReq msg = new PlayerLeaveGameDeductReq();
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerLeaveGameDeductReq, Singleton<MainPlayer>.Instance.AccountID);
    }
    /// <summary>
    /// The whole deduction reply goes to the UI.
    /// </summary>
    public void OnPlayerLeaveGameDeductResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (!Singleton<GameModule>.Instance.isInGame)
            return;
        PlayerLeaveGameDeductResp msgData = Serializer.Deserialize<PlayerLeaveGameDeductResp>(msg);
        Singleton<UISystem>.Instance.GameUI.OnUpdateDeductInfo(msgData);
    }

    /// <summary>
    /// type is sent unchanged. Every client learns the new setting through OnSyncPlayerSetAuto.
    /// </summary>
    public void SendPlayerSetAuto(PlayerSetAutoType type)
    {
        PlayerSetAuto msg = new PlayerSetAuto();
        msg.type = type;
        Singleton<NetWorkModule>.Instance.GameNetWork.SendMsg((uint)0, (ProtoBuf.IExtensible)msg, (uint)MsgID.MsgID_PlayerSetAuto, Singleton<MainPlayer>.Instance.AccountID);
		CommonFunction.DebugLog("Send Set Auto..." + type);
    }

    /// <summary>
    /// The whole message goes to GameModule.SetAuto, which applies it to the named player.
    /// </summary>
    public void OnSyncPlayerSetAuto(uint type, MemoryStream msg, uint accountid, uint length)
	{

		if (!Singleton<GameModule>.Instance.isInGame)
			return;

        SyncPlayerSetAuto serverData = Serializer.Deserialize<SyncPlayerSetAuto>(msg);        
        Singleton<GameModule>.Instance.SetAuto(serverData);
        CommonFunction.DebugLog("Player.." + serverData.player_id + "...Set Auto..." + serverData.type);
    }

 
	/// <summary>
	/// Binds each MsgID to its handler on NetWorkModule. A handler left out of this list never
	/// runs, and the Send* methods need no entry here.
	/// </summary>
	public void RegisterMsg()
	{
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyChooseOrderStart, this.OnNotifyChooseOrderStart);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_SyncPlayerChooseOrder, this.OnSyncPlayerChooseOrder);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyChooseOrderResult, this.OnNotifyChooseOrderResult);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyStartTurn, this.OnNotifyStartTurn);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_SyncPlayerRollResult, this.OnSyncPlayerRollResult);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyPlayerMoveTo, this.OnNotifyPlayerMoveTo);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyPlayerTriggerEvent, this.OnNotifyPlayerTriggerEvent);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyPlayerJailBreak, this.OnNotifyPlayerJailBreak);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyPlayerMoneyChange, this.OnNotifyPlayerMoneyChange);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_SyncLandsState, this.OnSyncLandState);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_PromptPlayerOpt, this.OnPromptPlayerOpt);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyGameResult, this.OnNotifyGameResult);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_UpdateLevelPassCondition, this.OnUpdateLevelPassCondition);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyLevelGameResult, this.OnNotifyLevelGameResult);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_PlayerLeaveGameDeductResp, this.OnPlayerLeaveGameDeductResp);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyPlayerTreasure, this.OnNotifyPlayerTreasure);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyPlayerStartMiniGame, this.OnNotifyPlayerStartMiniGame);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_SyncPlayerOptMiniGame, this.OnSyncPlayerOptMiniGame);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifySkillTrigger, this.OnNotifySkillTrigger);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_SyncPlayerUseCard, this.OnSyncPlayerUseCard);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_SyncPlayerEquipCard, this.OnSyncPlayerEquipCard);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyPlayerDoubleToll, this.OnNotifyPlayerDoubleToll);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyPlayerBankrupt, this.OnNotifyPlayerBankrupt);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_SyncPlayerCancelOpt, this.OnSyncPlayerCancelOpt);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_InitPlayerCash, this.OnInitPlayerCash);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_NotifyShowTips, this.OnNotifyShowTips);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_SyncPlayerStepsToCashStrapped, this.OnSyncPlayerStepsToCashStrapped);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_KeepHonourResp, this.OnKeepHonourResp);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_SyncPlayerSignLand, this.OnSyncPlayerSignLand);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_UpdatePlayerCountdown, this.OnUpdatePlayerCountdown);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_SyncPlayerSetAuto, this.OnSyncPlayerSetAuto);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_PlayerChooseOrderResult, this.OnPlayerChooseOrderResult);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgID.MsgID_SyncPlayerRooted, this.OnSyncPlayerRooted);

	}
}
