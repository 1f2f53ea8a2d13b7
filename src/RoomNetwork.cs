/*
 * Sends room requests (seat actions, in-room card draws, friend invites, invitation answers,
 * entering the game server) and turns incoming room messages into calls on RoomModule, MainPlayer
 * or HintManager. RegisterMsg, run from Initialize, binds each handler to its message id on
 * NetWorkModule, so no handler fires before Initialize. Most handlers first compare the Boot state
 * machine's current state with the game and hall states, then drop the message or send it
 * elsewhere. _actionNotify is the state kept across calls: OnActionNotify fills it while the game
 * state is current.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using Assets.Script.Common;
using ProtoBuf;
using telnorix.proto.msg;
using Assets.Script.Common.StateMachine;

public class RoomNetwork
{
    /// <summary>
    /// Last action accepted during the game state. It is null after Initialize and is overwritten
    /// by each later accepted notify. Nothing in this class clears it otherwise.
    /// </summary>
    public ActionNotify _actionNotify;
   
    public  RoomNetwork()
    {

    }
    /// <summary>
    /// Must run before room messages can be handled, since handlers are bound only in RegisterMsg.
    /// It also resets _actionNotify to null.
    /// </summary>
    public void Initialize()
    {
        RegisterMsg();
        _actionNotify = null;
    }
    /// <summary>
    /// Every handler here has the signature NetWorkModule expects. Only msg is read; the type,
    /// account and length arguments are unused.
    /// </summary>
    public void OnRoommateInfoNotify(uint type, MemoryStream msg, uint accountid, uint length)
    {
        // Roommate updates are ignored while the game state is current, so RoomModule only sees
        // them outside a game.
        if (MonoSingleton<Boot>.Instance.StateMachine.CurrentState() != MonoSingleton<Boot>.Instance.GetFSM().FindState(GameState.StateName))
        {
            RoommateInfoNotify roommateinfo = Serializer.Deserialize<RoommateInfoNotify>(msg);
            Singleton<RoomModule>.Instance.RoommateInfoNotify(roommateinfo);
        }
    }

    /// <summary>
    /// Pos is cast to uint, so a negative seat wraps; for example, -1 becomes 4294967295. The local
    /// account fills acc_id and is also the account passed to SendMsg.
    /// </summary>
    public void RoomActionquest(ActionType type, int Pos)
    {
        RoomAction quest = new RoomAction();
        quest.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        quest.type = type;
        quest.pos = (uint) Pos;
      NetWorkModule.Instance.PlatNetWork.SendMsg(0, quest, 515, quest.acc_id);
    }

    public void OnActionNotify(uint type, MemoryStream msg, uint accountid, uint length)
    {
        ActionNotify action = Serializer.Deserialize<ActionNotify>(msg);
        // Any nonzero result stops here. Codes 807, 803 and 804 show a hint, other failure codes
        // show nothing, and none of the routing below happens.
        if (action.result != 0)
        {
            if (action.result == 807)//体力值不足
            {
                MonoSingleton<HintManager>.Instance.AddHintStr("体力值不足");
            }
            else if (action.result== 803)//金币不足
            {
                MonoSingleton<HintManager>.Instance.AddHintStr("金币不足");
            }
            else if (action.result == 804)//钻石不足
            {
                MonoSingleton<HintManager>.Instance.AddHintStr("钻石不足");
            }
            return;
        }
         // Outside both the game and hall states, the action goes to RoomModule. In the hall state
         // it is neither forwarded nor stored.
         if (MonoSingleton<Boot>.Instance.StateMachine.CurrentState() != MonoSingleton<Boot>.Instance.GetFSM().FindState(GameState.StateName)&& MonoSingleton<Boot>.Instance.StateMachine.CurrentState() != MonoSingleton<Boot>.Instance.GetFSM().FindState(HallState.StateName))
        {
            Singleton<RoomModule>.Instance.ActionNotify(action);
        }
         else if (MonoSingleton<Boot>.Instance.StateMachine.CurrentState() == MonoSingleton<Boot>.Instance.GetFSM().FindState(GameState.StateName))
         {
             // Non-kick actions are always stored. A kick is stored only when it targets the local
             // account, so kicks of other players never replace the last action.
             if (action.type!= ActionType.AT_KICK)
             {
                 _actionNotify = action;
             }
             else if (action.type == ActionType.AT_KICK && action.acc_id==Singleton<MainPlayer>.Instance.AccountID)
             {
                 _actionNotify = action;
             }
             // A will_kick of 1 starts the RoomModule countdown only when isgetcountdowntime is
             // false. Any other value removes the OnTimerMaster1 timer, sets _countdowntime to 0
             // and sets the flag to false, so a later will_kick can start it again.
             if (action.will_kick == 1)
             {
                 if (!Singleton<RoomModule>.Instance.isgetcountdowntime)
                 {
                     Singleton<RoomModule>.Instance.AddGetActionNotifytime();
                 }
             }
             else
             {
                 Scheduler.Instance.RemoveTimer(Singleton<RoomModule>.Instance.OnTimerMaster1);
                 Singleton<RoomModule>.Instance._countdowntime = 0;
                 Singleton<RoomModule>.Instance.isgetcountdowntime = false;
             }
         }
    }
    /// <summary>
    /// Requests an in-room draw with extracttype 5 on the platform connection for the local
    /// account.
    /// </summary>
    public void CardInRoomquest()
    {
        CommonFunction.DebugLog("发送房间抽卡请求", LogType.Log);
        ExtractItemRequest quest = new ExtractItemRequest();
            quest.extracttype = 5;
            NetWorkModule.Instance.PlatNetWork.SendMsg(0, quest, 2054, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// Like roommate updates, draw results and item changes are dropped while the game state is
    /// current.
    /// </summary>
    public void OnExtractItemInRoomResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (MonoSingleton<Boot>.Instance.StateMachine.CurrentState() != MonoSingleton<Boot>.Instance.GetFSM().FindState(GameState.StateName))
        {
            ExtractItemInRoomResponse answer = Serializer.Deserialize<ExtractItemInRoomResponse>(msg);
            Singleton<RoomModule>.Instance.ExtractItemInRoomResponse(answer);
        }
    }
    public void OnChangeItemInRoom(uint type, MemoryStream msg, uint accountid, uint length)
    {
        if (MonoSingleton<Boot>.Instance.StateMachine.CurrentState() != MonoSingleton<Boot>.Instance.GetFSM().FindState(GameState.StateName))
        {
            ChangeItemInRoom response = Serializer.Deserialize<ChangeItemInRoom>(msg);
            Singleton<RoomModule>.Instance.ChangeItemInRoom(response);
        }
    }
    /// <summary>
    /// Unlike most handlers here, this runs in any state and always forwards to RoomModule.
    /// </summary>
    public void OnStartGameNotify(uint type, MemoryStream msg, uint accountid, uint length)
    {
        CommonFunction.DebugLog("Connect To Game Server", LogType.Log);
            StartGameNotify StartGame = Serializer.Deserialize<StartGameNotify>(msg);
            Singleton<RoomModule>.Instance.StartGameNotify(StartGame);
    }
    /// <summary>
    /// The only send in this class that uses GameNetWork rather than PlatNetWork. It carries the
    /// local account and its LoginIndex.
    /// </summary>
    public void SendEnterGameServer()
    {
        EnterServer EnterGamequest = new EnterServer();
            EnterGamequest.acc_id = Singleton<MainPlayer>.Instance.AccountID;
            EnterGamequest.login_index = Singleton<MainPlayer>.Instance.LoginIndex;
            NetWorkModule.Instance.GameNetWork.SendMsg(0, EnterGamequest, 274, Singleton<MainPlayer>.Instance.AccountID);
            CommonFunction.DebugLog("Enter GameServer", LogType.Log);
    }

    public void InviteFriendsQuest(uint accid)
    {
        InviteFriends Invitequest = new InviteFriends();
        Invitequest.friend_id = accid;
        Invitequest.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        CommonFunction.DebugLog("邀请玩家游戏id" + accid, LogType.Log);
        NetWorkModule.Instance.PlatNetWork.SendMsg(0, Invitequest, 529, Invitequest.acc_id);
    }

    public void OnBeenInvited(uint type, MemoryStream msg, uint accountid, uint length)
    {
        BeenInvited QuestInfo = Serializer.Deserialize<BeenInvited>(msg);
        Singleton<RoomModule>.Instance.BeenInvited(QuestInfo);
    }

    /// <summary>
    /// acc_id is set from the accId argument, while the local account is only passed to SendMsg.
    /// InviteResult is cast to uint, so a negative value wraps.
    /// </summary>
    public void AnswerInvitationQuset(int InviteResult, uint accId, uint difficulty, uint roomId)
    {
        AnswerInvitation AnswerInvitequest = new AnswerInvitation();
        AnswerInvitequest.result = (uint)InviteResult;
        AnswerInvitequest.acc_id = accId;
        AnswerInvitequest.game_difficulty = difficulty;
        AnswerInvitequest.room_id = roomId;
        NetWorkModule.Instance.PlatNetWork.SendMsg(0, AnswerInvitequest, 533, Singleton<MainPlayer>.Instance.AccountID);
    }
    public void OnAnswerInvitationResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        AnswerInvitationResp AnswerInvailid = Serializer.Deserialize<AnswerInvitationResp>(msg);
        Singleton<RoomModule>.Instance.AnswerInvitationResp(AnswerInvailid);
    }
    /// <summary>
    /// Only the result code is used, and ErrorCodeHint turns it into a hint.
    /// </summary>
    public void OnStandAloneGameResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        EnterStandAloneGameResp apply = Serializer.Deserialize<EnterStandAloneGameResp>(msg);
        MonoSingleton<HintManager>.Instance.ErrorCodeHint((int)apply.result);
    }
    /// <summary>
    /// Clears before AddRange, so the local clearance list is replaced by the server's list rather
    /// than merged. An empty server list leaves it empty.
    /// </summary>
    public void OnSyncClearanceIDs(uint type, MemoryStream msg, uint accountid, uint length)
    {
        SyncClearanceInfo sync = Serializer.Deserialize<SyncClearanceInfo>(msg);
        Singleton<MainPlayer>.Instance.mClearanceList.Clear();
        Singleton<MainPlayer>.Instance.mClearanceList.AddRange(sync.clearance_list);
    }
    /// <summary>
    /// Binds incoming message ids to handlers. Several of these handlers ignore their message
    /// during the game state through their own checks.
    /// </summary>
    public void RegisterMsg()
    {
        NetWorkModule.Instance.Register(514, OnRoommateInfoNotify);
        NetWorkModule.Instance.Register(516, OnActionNotify);
        NetWorkModule.Instance.Register(526, OnStartGameNotify);
        NetWorkModule.Instance.Register(2056, OnExtractItemInRoomResponse);
        NetWorkModule.Instance.Register(2073, OnChangeItemInRoom);//使用道具
        NetWorkModule.Instance.Register(532, OnBeenInvited);
        NetWorkModule.Instance.Register(532, OnBeenInvited);//被邀请玩家收到请求信息
        NetWorkModule.Instance.Register(534, OnAnswerInvitationResp);
        NetWorkModule.Instance.Register(565, OnStandAloneGameResp);//收到进入大关失败消息
        NetWorkModule.Instance.Register(566, OnSyncClearanceIDs);

    }
}
