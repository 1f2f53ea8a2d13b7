/*
 * Drives the path from choosing a game channel to entering a room. UI calls such as EnterRoom,
 * ChooseChannelQuest, ChooseChannelConfirm and StandAloneGameQuest pass through to
 * ChooseGameTypeNetwork, and that class's response handlers call back into ChooseChannelResp,
 * GameMatchResp, ShowChipsTips and BuyChipsResp. Initialize must run first, because every request
 * goes through the network field it creates. A successful match rebuilds RoleMessage and
 * RoomModule's role list, switches the state machine to the room state, and hands RoleMessage to
 * RoomModule through a scheduled callback. The chip prompts record whether the chooser UI was open
 * and the last purchase offer, and the dialog callbacks read both to decide whether to retry entry
 * or leave the room.
 */
using Assets.Script.Common;
using telnorix.proto.msg;
using System.Collections.Generic;
using UnityEngine;

public class ChooseGameTypeModule : Singleton<ChooseGameTypeModule>
{
    public string MainGameMap;

    public GameModel MainGameModel;

    /// <summary>
    /// Used by EnterRoom's map lookup and by CheckLimit's config lookup; GameMatchResp overwrites
    /// it with the server's difficulty on success.
    /// </summary>
    public GameDifficulty MainGameDiffculty;

    public telnorix.proto.msg.GameType MainGameType;

    //本次游戏的参战角色信息列表
    public List<CharInfoForOthers> RoleMessage = new List<CharInfoForOthers>();

    /// <summary>
    /// Null until Initialize runs, and every request method dereferences it.
    /// </summary>
    public ChooseGameTypeNetwork ChooseGameTypenetwork;

    /// <summary>
    /// True when ChooseGameTypeUI was open at the time the last chip prompt was shown;
    /// BuyChipsCancel, GetChipsConfirm and BuyChipsResp branch on it.
    /// </summary>
    private bool _chooseGameType = false;

    /// <summary>
    /// Last purchase offer from the server, which SendBuyChips reads for both the price check and
    /// the requested chip amount; only the PromptPlayerBuyChips overload of ShowChipsTips replaces
    /// it.
    /// </summary>
    private PromptPlayerBuyChips _playerBuyChipsInfo = new PromptPlayerBuyChips();

    public ChooseGameTypeModule()
    { }


    public void Initialize()
    {
        // Registering the handlers right after creation is what lets server responses reach this
        // singleton's methods.
        ChooseGameTypenetwork = new ChooseGameTypeNetwork();
        ChooseGameTypenetwork.RegisterMsg();
    }

    /// <summary>
    /// 重置
    /// </summary>
    public void RestAll()
    {
        // Resets only the model and the role list; map, difficulty and type keep their values.
        MainGameModel = GameModel.GM_STAND_ALONE;
        RoleMessage.Clear();
    }

    public void EnterRoom(GameModel gamemodel, GameDifficulty gamedifficulty, GameType gameType)
    {
        // A current mode of 0 means none has been chosen yet, so one of two maps is picked at
        // random; Random.Range with int bounds excludes the upper bound, so mode is 0 or 1.
        if (Singleton<GameModule>.Instance.CurrentMode == 0)
        {
            int mode = UnityEngine.Random.Range(0, 2);
            if (mode == 0)
            {
                Singleton<GameModule>.Instance.CurrentMap = "map_1_1";
                Singleton<GameModule>.Instance.CurrentMode = 1;
                Singleton<ChooseGameTypeModule>.Instance.MainGameMap = "map_1_1";
            }
            else
            {
                Singleton<GameModule>.Instance.CurrentMap = "map_2_1";
                Singleton<GameModule>.Instance.CurrentMode = 2;
                Singleton<ChooseGameTypeModule>.Instance.MainGameMap = "map_2_1";
            }
        }
        int mapID = 0;
        // The lookup uses the stored MainGameDiffculty, not the gamedifficulty argument. On a miss
        // GetID sets mapID to -1, the error is logged, and -1 is still stored.
        if (!MonoSingleton<Boot>.Instance.PVPMapConfig.GetID(Singleton<GameModule>.Instance.CurrentMode, Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty, out mapID))
        {
            Debug.LogError("error");
        }
        // CurrentMapID must be set before the network call, because HallEnterRoom sends it as the
        // scene id.
        Singleton<GameModule>.Instance.CurrentMapID = mapID;


        ChooseGameTypenetwork.HallEnterRoom(gamemodel, gamedifficulty, gameType);
    }

    /// <summary>
    /// 发送选择频道请求
    /// </summary>
    /// <param name="current"></param>
    public void ChooseChannelQuest(GameDifficulty current)
    {
        ChooseGameTypenetwork.ChooseChannelQuest(current);
    }

    /// <summary>
    /// 发送选择频道确认请求
    /// </summary>
    /// <param name="current"></param>
    public void ChooseChannelConfirm(GameDifficulty current)
    {
        ChooseGameTypenetwork.ChooseChannelConfirm(current);
    }

    /// <summary>
    /// 收到选择频道响应
    /// </summary>
    /// <param name="current"></param>
    public void ChooseChannelResp(ChooseChannelResp current)
    {
        // Result 0 confirms the channel. Any other result shows the tip only while a GameObject
        // named GameDiffculty exists in the scene, since GameObject.Find returns null otherwise.
        if (current.result == 0)
        {
            Singleton<UISystem>.Instance.ChooseGameTypeUI.TipConfirmResponse_yes();
        }
        else
        {
            if (current.result != 0 && GameObject.Find("GameDiffculty"))
            {
                Singleton<UISystem>.Instance.ChooseGameTypeUI.Showtips();
            }
        }

    }
    /// <summary>
    /// 收到选择频道确认响应
    /// </summary>
    /// <param name="current"></param>
    public void ChooseChannelConfirmResp(ChooseChannelConfirmResp current)
    {
        // Follows the same pattern as ChooseChannelResp, but a failure shows the negative
        // confirmation tip instead of the general one.
        if (current.result == 0)
        {
            Singleton<UISystem>.Instance.ChooseGameTypeUI.TipConfirmResponse_yes();
        }
        else
        {
            if (current.result != 0 && GameObject.Find("GameDiffculty"))
            {
                Singleton<UISystem>.Instance.ChooseGameTypeUI.TipConfirmResponse_no();
            }
        }
    }

    public void ChooseChannelConfirm(ChooseChannelResp current)
    {

    }
    /// <summary>
    /// 发送单机游戏请求
    /// </summary>
    /// <param name="data"></param>
    public void StandAloneGameQuest(StandAloneGame data)
    {
        ChooseGameTypenetwork.StandAloneGameQuest(data);
    }

    /// <summary>
    /// 收到游戏匹配响应响应
    /// </summary>
    /// <param name="current"></param>
    public void GameMatchResp(GameMatchResp current)
    {
        // Each listed failure code shows its own message, and codes missing from the switch show
        // nothing. Confirming the stamina, gold, diamond or server-busy boxes returns to the hall.
        // The room-missing and room-full boxes have no callback, and 813 only adds a hint.
        if (current.result != 0)
        {
            switch (current.result)
            {
                case 807:
                    Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("体力值不足,无法开始游戏", "体力值不足", "确    定", new UIEventListener.VoidDelegate(GameMatchErrorReturnHall));
                    break;
                case 803:
                    Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("金币不足,无法开始游戏", "金币不足", "确    定", new UIEventListener.VoidDelegate(GameMatchErrorReturnHall));
                    break;
                case 804:
                    Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("钻石不足,无法开始游戏", "钻石不足", "确    定", new UIEventListener.VoidDelegate(GameMatchErrorReturnHall));
                    break;
                case 302:
                    Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("指定房间不存在", "好友邀请");
                    break;
                case 303:
                    Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("房间已满", "好友邀请");
                    break;
                case 813:
                    MonoSingleton<HintManager>.Instance.AddHintStr("等级不足");
                    break;
                case 306:
                    Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("服务器繁忙", "进入房间", "确    定", new UIEventListener.VoidDelegate(GameMatchErrorReturnHall));
                    break;
            }
        }
        else
        {
            // On success the server's difficulty replaces the locally chosen one, so later config
            // lookups use the channel actually joined.
            if (Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty != current.difficulty)
            {
                Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty = current.difficulty;
            }

            Singleton<UISystem>.Instance.CloseGameUI("ChooseGameTypeUI");
            MonoSingleton<HintManager>.Instance.OpenLoad();
            Singleton<MainPlayer>.Instance.is_ready = false;
            // Both lists are rebuilt from this response, so players from an earlier room do not
            // carry over.
            RoleMessage.Clear();
            Singleton<RoomModule>.Instance.RoomAllRoleMessage.Clear();
            for (int i = 0; i < current.others_info.Count; i++)
            {
                // RoleMessage keeps at most four distinct entries in response order. A fifth entry
                // is dropped here but still reaches RoomAllRoleMessage below, which has no cap.
                if (!RoleMessage.Contains(current.others_info[i]) && RoleMessage.Count<4)
                {
                    RoleMessage.Add(current.others_info[i]);
                    
                }

                // For the local player's own entry, the room-master flag (1 means master) and the
                // seat are copied to MainPlayer, and every room_pos_info value is appended to
                // RoomPosMessage.
                if (current.others_info[i].acc_id == Singleton<MainPlayer>.Instance.AccountID)
                {
                    if (current.others_info[i].is_room_master == 1)
                    {
                        Singleton<MainPlayer>.Instance.IsRoomMaster = true;
                    }
                    else
                    {
                        Singleton<MainPlayer>.Instance.IsRoomMaster = false;
                    }
                    Singleton<MainPlayer>.Instance.RoomPosition = (int)current.others_info[i].room_pos;
                    for (int n = 0; n < current.room_pos_info.Count; n++)
                    {
                        Singleton<MainPlayer>.Instance.RoomPosMessage.Add((int)current.room_pos_info[n]);
                    }
                }

                if (!Singleton<RoomModule>.Instance.RoomAllRoleMessage.Contains(current.others_info[i]))
                {
                    Singleton<RoomModule>.Instance.RoomAllRoleMessage.Add(current.others_info[i]);
                }
            }
            MainGameType = current.type;
            MonoSingleton<HintManager>.Instance.CloseLoad();
            // The room state is entered before the seat displays are cleaned and the role UI is
            // filled.
            MonoSingleton<Boot>.Instance.StateMachine.ChangeState(Assets.Script.Common.StateMachine.RoomState.StateName);
            Singleton<UISystem>.Instance.MainPlayerMessageUI.ShowRoleMessageUI();

            // Clears seats 1 to 4, matching the four-entry cap on RoleMessage.
            for (int n = 1; n <= 4; n++)
            {
                Singleton<UISystem>.Instance.RoomUI.CleanPosMessage(n);
            }

            // RoleMessage is handed to RoomModule through the scheduler instead of directly, after
            // the state change and the seat cleanup above.
            Scheduler.Instance.AddFrame(2, false, InitRoomMessage);
        }
    }

    /// <summary>
    /// Callback for the match-failure boxes: it closes any loading overlay and goes back to the
    /// hall state.
    /// </summary>
    private void GameMatchErrorReturnHall(GameObject button)
    {
        MonoSingleton<HintManager>.Instance.CloseLoad();
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(Assets.Script.Common.StateMachine.HallState.StateName);
    }

    /// <summary>
    /// Passes RoleMessage as it stands when the scheduled call runs.
    /// </summary>
    public void InitRoomMessage()
    {
        Singleton<RoomModule>.Instance.InitRoleMessage(RoleMessage);
    }

    /// <summary>
    /// 检查限制
    /// </summary>
    public bool CheckLimit()
    {
        // The thresholds come from EnterGameConfig, keyed by the integer value of the current
        // difficulty.
        EnterGameData getdata = MonoSingleton<Boot>.Instance.EnterGameConfigData.GetDate((int)Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty);
        // Checks run in the order level, diamonds, gold, stamina, and the first one that fails
        // shows its prompt and returns false, so only one message appears. Example: level 5
        // against a LevelLimit of 10 only adds the level hint, even if gold is also short.
        if (Singleton<MainPlayer>.Instance.RoleLevel < getdata.LevelLimit)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr(string.Format("该模式等级需要达到{0}级！",getdata.LevelLimit));
            return false;
        }
        if (Singleton<MainPlayer>.Instance.DiamondNumber < getdata.DiamondLimit)
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
            // The diamond, gold and stamina prompts each use the matching top-up action from
            // MainPlayerMessageUI as the confirm callback.
            Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo("钻石不足,点击确定前往商城购买!", Singleton<UISystem>.Instance.MainPlayerMessageUI.Diamond_add, null, null, "钻石不足", true);
            return false;
        }
        if (Singleton<MainPlayer>.Instance.GoldNumber < getdata.GoldLimit)
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
            Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo("金币不足,点击确定前往商城购买!", Singleton<UISystem>.Instance.MainPlayerMessageUI.Gold_add, null, null, "金币不足", true);
            return false;
        }
        if (Singleton<MainPlayer>.Instance.Hp < getdata.HpLimit)
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
            Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo("体力不足，请前往商店购买！", Singleton<UISystem>.Instance.MainPlayerMessageUI.PhysicalStrength_add, null, null, "体力值不足", true);
            return false;
        }
        return true;
    }

    /// <summary>
    /// 显示彩豆不足提示
    /// </summary>
    public void ShowChipsTips(bool isBuy, UpdateChips updateChips = null, PromptPlayerBuyChips promptPlayerBuyChips = null)
    {
        // Each overload records whether the chooser UI is open, so the dialog callbacks later know
        // whether to retry entering a room or leave the current one.
        if (Singleton<UISystem>.Instance.UIIsOpen("ChooseGameTypeUI"))
        {
            _chooseGameType = true;
        }
        else
        {
            _chooseGameType = false;
        }
        // This overload leaves _playerBuyChipsInfo unchanged, so SendBuyChips works from whichever
        // offer was stored last.
        if (isBuy)
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
            Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo("[FF0000]今日免费赠送次数已用完[-]\n\n您还需要{0}彩豆才能在该频道游戏，是否花费{1}钻石购买？", "彩豆购买", 10,
                SendBuyChips, BuyChipsCancel);
        }
        else
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
            Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo("彩豆不足", GetChipsConfirm, null, null, "您的彩豆低于{0}无法在频道游戏，我们将第{1}次赠送您{2}彩豆", true);
        }
    }

    /// <summary>
    /// 显示彩豆不足提示
    /// </summary>
    public void ShowChipsTips(PromptPlayerBuyChips promptPlayerBuyChips)
    {
        // Stored first, so that SendBuyChips checks the price and requests the chip amount from
        // this offer.
        _playerBuyChipsInfo = promptPlayerBuyChips;
        if (Singleton<UISystem>.Instance.UIIsOpen("ChooseGameTypeUI"))
        {
            _chooseGameType = true;
        }
        else
        {
            _chooseGameType = false;
        }
        string str = string.Empty;
        // The primary chips channel adds a red first line saying today's free gifts are used up.
        // Example: chips 200 and diamond 20 fill the question as needing 200 chips for 20
        // diamonds.
        if (Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == GameDifficulty.GD_CHIPS_PRIMARY)
        {
            str = string.Format("[FF0000]今日免费赠送次数已用完[-]\n\n您还需要{0}彩豆才能在该频道游戏，是否花费{1}钻石购买？", promptPlayerBuyChips.chips, promptPlayerBuyChips.diamond);
        }
        else
        {
            str = string.Format("您还需要{0}彩豆才能在该频道游戏，是否花费{1}钻石购买？", promptPlayerBuyChips.chips, promptPlayerBuyChips.diamond);
        }
        Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
        Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo(str, "彩豆购买", 10,
            SendBuyChips, BuyChipsCancel);
    }

    /// <summary>
    /// 显示彩豆赠送提示
    /// </summary>
    /// <param name="updateChips">Update chips.</param>
    public void ShowChipsTips(UpdateChips updateChips, int getCount)
    {
        if (Singleton<UISystem>.Instance.UIIsOpen("ChooseGameTypeUI"))
        {
            _chooseGameType = true;
        }
        else
        {
            _chooseGameType = false;
        }
        // The threshold is the ChipsLimit configured for the current difficulty, the gift count is
        // cur_offer_times, and the amount is getCount; confirming the dialog calls
        // GetChipsConfirm.
        string tips = string.Format("您的彩豆低于{0}无法在频道游戏，我们将第{1}次赠送您{2}彩豆", MonoSingleton<Boot>.Instance.EnterGameConfigData.GetDate((int)MainGameDiffculty).ChipsLimit, updateChips.cur_offer_times, getCount);
        Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
        Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo(tips, GetChipsConfirm, null, null, "彩豆不足", true);
    }

    public void SendBuyChips(GameObject go)
    {
        // Compares the balance with the stored offer's price before sending. Example: 15 diamonds
        // against a price of 20 only shows the shortage hint and sends nothing.
        if (Singleton<MainPlayer>.Instance.DiamondNumber >= _playerBuyChipsInfo.diamond)
        {
            ChooseGameTypenetwork.BuyChipsReq(_playerBuyChipsInfo.chips);
        }
        else
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("钻石不足！");
        }
    }

    public void BuyChipsCancel(GameObject go)
    {
        // Cancelling while the chooser was open leaves everything as it is; otherwise, if RoomUI
        // is open, the player leaves the room.
        if (_chooseGameType)
        {

        }
        else
        {
            if (Singleton<UISystem>.Instance.UIIsOpen("RoomUI"))
            {
                Singleton<UISystem>.Instance.RoomUI.QuitRoom();
            }
        }
    }

    public void GetChipsConfirm(GameObject go)
    {
        // After a free gift, entry is retried only when the prompt came from the chooser.
        if (_chooseGameType)
        {
            Singleton<UISystem>.Instance.ChooseGameTypeUI.EnterRoom();
        }
    }

    public void BuyChipsResp(PlayerBuyChipsResp playerBuyChipsResp)
    {
        // A successful purchase retries entry from the chooser, or just confirms the purchase
        // elsewhere. Result 804 reports too few diamonds, and other codes show nothing.
        if (playerBuyChipsResp.result == 0)
        {
            if (_chooseGameType)
            {
                Singleton<UISystem>.Instance.ChooseGameTypeUI.EnterRoom();
            }
            else
            {
                MonoSingleton<HintManager>.Instance.AddHintStr("购买成功");
            }
        }
        else if (playerBuyChipsResp.result == 804)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("钻石不足！");
        }
    }
}
