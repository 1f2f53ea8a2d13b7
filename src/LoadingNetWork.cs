/*
 * Builds login-phase protobuf requests on the platform connection and decodes the replies. Each
 * decoded reply is passed to LoadingModule or to a UI. RegisterMsg binds each reply type to its
 * decode method, so it has to run before those replies arrive. EnterServerQuest records the
 * account ID in both _currentaccid and MainPlayer.AccountID, and later requests tag themselves
 * with one of the two. Each server heartbeat is answered with another heartbeat, so the exchange
 * keeps going while replies come back.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using telnorix.proto.msg;
using UnityEngine;

public class LoadingNetwork
{
    /// <summary>
    /// Set by EnterServerQuest. ModifyCharInfoQuest and CharnameQuest tag their messages with this
    /// value rather than MainPlayer.AccountID.
    /// </summary>
    public uint _currentaccid;//记录登录账号ID（Platip）

    public LoadingNetwork()
    {

    }

    #region EnterServer
    /// <summary>
    /// 获取服务器返回的平台数据
    /// </summary>
    /// <param name="type"></param>
    /// <param name="proto"></param>
    public void OnLoginHandshakeResonpse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        QuestCDKeyResp tempOBJ = Serializer.Deserialize<QuestCDKeyResp>(msg);
        // login_index is stored on MainPlayer before LoadingModule handles the reply.
        Singleton<MainPlayer>.Instance.LoginIndex = tempOBJ.login_index;
        Singleton<LoadingModule>.Instance.LoginHandshakeResonpse(tempOBJ);
        
    }

    /// <summary>
    /// 发送连接平台请求
    /// </summary>
    public void EnterServerQuest(QuestCDKeyResp currentIp, uint directin = 0, uint forcein = 0)
    {
        // Copies account, session and login index from the handshake reply. directin and forcein
        // default to 0, and EnterGameRsp passes 1 for directin.
        EnterServer tempEnterServer = new EnterServer();
        tempEnterServer.acc_id = currentIp.acc_id;
        tempEnterServer.session_id = currentIp.session_id;
        tempEnterServer.login_index = currentIp.login_index;
        tempEnterServer.direct_in = directin;
        tempEnterServer.force_in = forcein;
        Singleton<MainPlayer>.Instance.AccountID = currentIp.acc_id;
        _currentaccid = currentIp.acc_id;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<EnterServer>(0, tempEnterServer, (uint)MsgType.EnterServer, tempEnterServer.acc_id);
    }


    /// <summary>
    /// 获取服务器返回的玩家数据
    /// </summary>
    /// <param name="type"></param>
    /// <param name="proto"></param>
    public void OnEnterPlatResonpse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        EnterPlatResp tempobj = Serializer.Deserialize<global::telnorix.proto.msg.EnterPlatResp>(msg);
        Singleton<LoadingModule>.Instance.EnterPlatResonpse(tempobj);
    }
    #endregion

    /// <summary>
    /// 发送取消登录请求
    /// </summary>
    public void CnacelLogin() // 当任何时候发现登录出问题，初始状态，等待登录
    {
        // Tags the cancel request with MainPlayer.AccountID, which EnterServerQuest sets.
        CancelLogin tempCancelLogin = new CancelLogin();
        tempCancelLogin.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<CancelLogin>(0, tempCancelLogin, (uint)MsgType.CancelLogin, tempCancelLogin.acc_id);
    }

    /// <summary>
    /// 发送创建角色请求
    /// </summary>
    public void ModifyCharInfoQuest(string name, uint gender, List<uint> myavatar)
    {
        ModifyCharInfo tempModifyCharInfo = new ModifyCharInfo();
        tempModifyCharInfo.name = name;
        tempModifyCharInfo.gender = gender;
        // Appends avatar IDs to the message one at a time, so an empty list sends none.
        for (int i = 0; i < myavatar.Count; i++)
        {
            tempModifyCharInfo.avatar_id.Add(myavatar[i]);
        }
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<ModifyCharInfo>(0, tempModifyCharInfo, (uint)MsgType.ModifyCharInfo, _currentaccid);

    }

    /// <summary>
    /// 获取服务器返回的创建角色数据,进入平台
    /// </summary>
    /// <param name="type"></param>
    /// <param name="proto"></param>
    public void OnModifyCharInfoResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        ModifyCharInfoResp tempOBJ = Serializer.Deserialize<global::telnorix.proto.msg.ModifyCharInfoResp>(msg);
        // Result 150 keeps the player in the login UI through InCorrectName and never reaches
        // LoadingModule. Every other result goes to ModifyCharInfoResp, which moves on to the
        // hall.
        if (tempOBJ.result == 150)
        {
            //提示用户修改昵称
            Singleton<UISystem>.Instance.LoginUI.InCorrectName();
        }
        else
        {
            Singleton<LoadingModule>.Instance.ModifyCharInfoResp(tempOBJ);
        }
    }

    /// <summary>
    /// 发送变换名称
    /// </summary>
    public void CharnameQuest()
    {
        // The request has no fields set. The reply is written into the name input through
        // OnCharNameResp.
        CharNameReq chanamereq = new CharNameReq();
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<CharNameReq>(0, chanamereq, (uint)MsgType.CharNameReq, _currentaccid);
    }

    public void OnCharNameResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        CharNameResp tempOBJ = Serializer.Deserialize<global::telnorix.proto.msg.CharNameResp>(msg);
        Singleton<LoadingModule>.Instance.CharNameResp(tempOBJ);
    }

    #region EnterGameServer
    /// <summary>
    /// 连接游戏服务器
    /// </summary>
    /// <param name="point"></param>
    public void EnterAgain(string ip, int point)
    {
        // Only opens the game connection. The game entry request is sent separately by the room
        // network.
        Singleton<NetWorkModule>.Instance.GameNetWork.ConnectToServer(ip, point);
    }



    /// <summary>
    /// 获取服务器返回的玩家数据
    /// </summary>
    /// <param name="type"></param>
    /// <param name="proto"></param>
    public void OnEnterGameResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        EnterGameResp tempobj = Serializer.Deserialize<global::telnorix.proto.msg.EnterGameResp>(msg);
        Singleton<LoadingModule>.Instance.EnterGameRsp(tempobj);
    }
    #endregion



    #region Heartbeat
    /// <summary>
    /// 发送心跳包
    /// </summary>
    public void SendHartbeatMsg(telnorix.proto.msg.Heartbeat data)
    {
        // Sends the heartbeat, then Boot records the send.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<telnorix.proto. msg.Heartbeat>(0, data, (uint)MsgType.Heartbeat, Singleton<MainPlayer>.Instance.AccountID);
        //统计时间
        MonoSingleton<Boot>.Instance.SendHeartBeatMsg();
    }

    /// <summary>
    /// 获取服务器心跳包返回
    /// </summary>
    /// <param name="type"></param>
    /// <param name="proto"></param>
    public void OnHeartMsg(uint type, MemoryStream msg, uint accountid, uint length)
    {
        telnorix.proto.msg.Heartbeat tempobj = Serializer.Deserialize<telnorix.proto.msg.Heartbeat>(msg);
        // Stores the server time plus one in Boot.mTime. The same object is then sent back as the
        // next heartbeat before Boot records the receive.
        Boot.mTime = tempobj.server_time + 1; //记录时间
        //继续发送心跳包
        SendHartbeatMsg(tempobj);
        //统计心跳包是否和服务器一致，两次存在
        MonoSingleton<Boot>.Instance.ReceiveHeartBeatMsg();
    }
    #endregion

    /// <summary>
    /// 发送地理信息
    /// </summary>
    /// <param name="data"></param>
    public void SendMyLocation(telnorix.proto.msg.MyLocation data)
    {
        // Passed as the callback to LocationManager.GetLocationPoint by LoadingModule.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<telnorix.proto.msg.MyLocation>(0, data, (uint)MsgType.MyLocation, Singleton<MainPlayer>.Instance.AccountID);
    }

    #region SendLogin
    /// <summary>
    /// 发送注销账号
    /// </summary>
    public void SendLogoutRequest()
    {
        Logout tempLogout = new Logout();
        tempLogout.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        // Uses MainPlayer.AccountID both in the body and as the tag.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<Logout>(0, tempLogout, (uint)telnorix.proto.msg.MsgType.Logout, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// 获取注销账号返回
    /// </summary>
    /// <param name="type"></param>
    /// <param name="msg"></param>
    /// <param name="accountid"></param>
    /// <param name="length"></param>
    public void OnLogoutResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        LogoutResp tempobj = Serializer.Deserialize<LogoutResp>(msg);
        Singleton<LoadingModule>.Instance.LogoutResp(tempobj);
    }
    #endregion

    public void OnCreateGameResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        
    }

    #region 交换CDKEY

    /// <summary>
    /// 发送交换CDKEY
    /// </summary>
    public void SendExchangeCDKey(string cdkey)
    {
        PrivilegeCodeRequest tempRequest = new PrivilegeCodeRequest();
        tempRequest.accid = Singleton<MainPlayer>.Instance.AccountID;
        tempRequest.code = cdkey;
        // The reply is handed unchanged to SystemSettingsUI.ExchangeCDKeyResult.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<PrivilegeCodeRequest>(0, tempRequest, (uint)telnorix.proto.msg.MsgType.EXCHANGE_PRIVILEGE_CODE_REQ, Singleton<MainPlayer>.Instance.AccountID);
    }


    /// <summary>
    /// 获取交换CDKEY返回
    /// </summary>
    /// <param name="type"></param>
    /// <param name="msg"></param>
    /// <param name="accountid"></param>
    /// <param name="length"></param>
    public void OnPrivilegeCodeResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        PrivilegeCodeResponse tempobj = Serializer.Deserialize<PrivilegeCodeResponse>(msg);
        Singleton<UISystem>.Instance.SystemSettingsUI.ExchangeCDKeyResult(tempobj);
    }
    #endregion

    #region 防沉迷统计

    /// <summary>
    /// 发送防沉迷
    /// </summary>
    /// <param name="code"></param>
    public void SendAntiAddiction(uint code)
    {
        SetPlayerIsAdult tempData = new SetPlayerIsAdult();
        // The code is sent as given, with no range check.
        tempData.is_adult = code;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<SetPlayerIsAdult>(0, tempData, (uint)MsgType.MT_SET_PLAYER_IS_ADULT, Singleton<MainPlayer>.Instance.AccountID);
    }

    #endregion

    /// <summary>
    /// 消息注册
    /// </summary>
    public void RegisterMsg()
    {
        // NetWorkModule passes each handler the message type, the stream, an account ID and a
        // length. The handlers here read only the stream.
        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.QuestCDKeyResp, this.OnLoginHandshakeResonpse);//获取平台登录验证

        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.EnterPlatResp, this.OnEnterPlatResonpse);

        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.EnterGameResp, this.OnEnterGameResp);//获取服务器返回的玩家数据

        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.Heartbeat, this.OnHeartMsg);

        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.LogoutResp, this.OnLogoutResp);

        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.ModifyCharInfoResp, this.OnModifyCharInfoResp);

        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.CharNameResp, this.OnCharNameResp);//创建变更昵称

        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.PRIVILEGE_CODE_RESPONSE, this.OnPrivilegeCodeResponse);


        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.CreateGameRsp, this.OnCreateGameResp);//创建游戏
    }
}
