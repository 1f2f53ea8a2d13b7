/*
 * Builds the protobuf requests for matchmaking, channel choice, stand-alone play and chip
 * purchases, and sends each one through PlatNetWork with its message number and the player's
 * account ID. RegisterMsg binds inbound message numbers to the response handlers. Each handler
 * deserializes the stream with protobuf-net and forwards the result to the matching
 * ChooseGameTypeModule method. The class keeps no state of its own and reads the scene ID and
 * account from the GameModule and MainPlayer singletons at send time.
 */
using Assets.Script.Common;
using telnorix.proto.msg;
using System.IO;
using UnityEngine;

public class ChooseGameTypeNetwork
{
    public ChooseGameTypeNetwork()
    { }

    /// <summary>
    /// 从大厅进入房间
    /// </summary>
    /// <param name="currentGameModel"></param>
    /// <param name="currentGameDifuculty"></param>
    /// <param name="currentGameType"></param>
    public void HallEnterRoom(GameModel currentGameModel, GameDifficulty currentGameDifuculty, GameType currentGameType)
    {
        GameMatchReq msg = new GameMatchReq();
        msg.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        msg.model = currentGameModel;
        msg.difficulty = currentGameDifuculty;
        msg.type = currentGameType;
        // Sent as text. ChooseGameTypeModule.EnterRoom sets CurrentMapID just before calling this,
        // so a failed map lookup goes out as "-1".
        msg.scene_id = Singleton<GameModule>.Instance.CurrentMapID.ToString();
        CommonFunction.DebugLog("HallEnterRoom... GameModule.Instance.CurrentMode = " + Singleton<GameModule>.Instance.CurrentMode, LogType.Log);
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<GameMatchReq>(0, msg, 512, msg.acc_id);
    }


    /// <summary>
    /// 发送单机游戏请求
    /// </summary>
    /// <param name="current"></param>
    public void DoStandAloneReq(GameDifficulty current)
    {
        CommonFunction.DebugLog("PVE单机游戏模式", LogType.Log);
        DoStandAloneRequest msg = new DoStandAloneRequest();
        msg.difficulty = current;
        msg.acc_id = Singleton<MainPlayer>.Instance.AccountID;

        // The scene progress is taken from the second entry of the player's guide schedule.
        msg.scene_schedule = Singleton<MainPlayer>.Instance.Guide_schedule[1];
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<DoStandAloneRequest>(0, msg, 1095, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// 发送单机游戏请求
    /// </summary>
    /// <param name="data"></param>
    public void StandAloneGameQuest(StandAloneGame data)
    {
        // The caller's message is sent as it is, with no fields filled here.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<StandAloneGame>(0, data, 535, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// 发送选择频道请求
    /// </summary>
    /// <param name="current"></param>
    public void ChooseChannelQuest(GameDifficulty current)
    {
        // Only the difficulty is set, and the server's answer arrives through
        // OnChooseChannelRespse.
        ChooseChannel msg = new ChooseChannel();
        msg.difficulty = current;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<ChooseChannel>(0, msg, 541u, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// 选择频道响应
    /// </summary>
    /// <param name="type"></param>
    /// <param name="msg"></param>
    /// <param name="accountid"></param>
    public void OnChooseChannelRespse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        // The decoded response goes straight to the module, which picks the UI reaction.
        ChooseChannelResp result = ProtoBuf.Serializer.Deserialize<ChooseChannelResp>(msg);
        Singleton<ChooseGameTypeModule>.Instance.ChooseChannelResp(result);
    }

    /// <summary>
    /// 发送选择频道确认请求
    /// </summary>
    /// <param name="current"></param>
    public void ChooseChannelConfirm(GameDifficulty current)
    {
        ChooseChannelConfirm msg = new ChooseChannelConfirm();
        msg.difficulty = current;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<ChooseChannelConfirm>(0, msg, 543u, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// 选择频道确认响应
    /// </summary>
    /// <param name="type"></param>
    /// <param name="msg"></param>
    /// <param name="accountid"></param>
    public void OnChooseChannelConfirmRespRespse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        ChooseChannelConfirmResp current = ProtoBuf.Serializer.Deserialize<ChooseChannelConfirmResp>(msg);
        Singleton<ChooseGameTypeModule>.Instance.ChooseChannelConfirmResp(current);
    }

    /// <summary>
    /// 游戏匹配响应
    /// </summary>
    /// <param name="type"></param>
    /// <param name="msg"></param>
    /// <param name="accountid"></param>
    public void OnGameMatchResonpse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        // The module handles both the failure codes and the successful room entry.
        GameMatchResp current = ProtoBuf.Serializer.Deserialize<GameMatchResp>(msg);
        Singleton<ChooseGameTypeModule>.Instance.GameMatchResp(current);
    }

    /// <summary>
    /// 收到要求买彩豆消息
    /// </summary>
    /// <param name="type"></param>
    /// <param name="msg"></param>
    /// <param name="accountid"></param>
    /// <param name="length"></param>
    public void PromptPlayerBuyChips(uint type, MemoryStream msg, uint accountid, uint length)
    {
        // The offer goes to the ShowChipsTips overload that stores it for SendBuyChips.
        PromptPlayerBuyChips promptPlayerBuyChips = ProtoBuf.Serializer.Deserialize<PromptPlayerBuyChips>(msg);
        Singleton<ChooseGameTypeModule>.Instance.ShowChipsTips(promptPlayerBuyChips);
    }

    public void BuyChipsReq(uint chips)
    {
        PlayerBuyChipsReq req = new PlayerBuyChipsReq();
        // Only the chip count is sent, because SendBuyChips has already compared the diamond price
        // with the balance.
        req.chips = chips;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<PlayerBuyChipsReq>(0, req, 1307, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void BuyChipsResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        PlayerBuyChipsResp playerBuyChipsResp = ProtoBuf.Serializer.Deserialize<PlayerBuyChipsResp>(msg);
        Singleton<ChooseGameTypeModule>.Instance.BuyChipsResp(playerBuyChipsResp);
    }

    public void RegisterMsg()
    {
        // Must run before any of these responses can reach the module;
        // ChooseGameTypeModule.Initialize calls it right after creating this object.
        Singleton<NetWorkModule>.Instance.Register(513u, OnGameMatchResonpse);
        Singleton<NetWorkModule>.Instance.Register(542u, OnChooseChannelRespse);
        Singleton<NetWorkModule>.Instance.Register(544u, OnChooseChannelConfirmRespRespse);
        Singleton<NetWorkModule>.Instance.Register(1306, PromptPlayerBuyChips);
        Singleton<NetWorkModule>.Instance.Register(1309, BuyChipsResp);
    }

    private string CreateMapName(GameDifficulty diff, int mode)
    {
        // Modes other than 0, 1 and 2 are logged and replaced by 1. Example: a difficulty whose
        // value is 2 with mode 5 gives "map_2_1".
        if (mode != 1 && mode != 2 && mode != 0)
        {
            CommonFunction.DebugLog("type = " + mode, LogType.Log);
            mode = 1;
        }

        return "map_" + (int)diff + "_" + mode;
    }
}
