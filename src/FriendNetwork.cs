/*
 * Builds protobuf requests for the friend features and sends them over NetWorkModule's platform
 * connection, each tagged with a message number and the player's account id. RegisterMsg binds
 * reply numbers to handlers that decode the stream and pass the result to FriendModule, or to
 * RankMoudle for neighbor replies. RegisterMsg has to run before the first request, and
 * FriendModule.Initialize calls it right after constructing this class. For most pairs the reply
 * number is the request number plus one, such as 1025 and 1026; search sends 1033 and is answered
 * on 1040.
 */
using UnityEngine;
using System;
using telnorix.proto.msg;
using Assets.Script.Common;
using ProtoBuf;
using System.IO;


public class FriendNetwork
{
    public FriendNetwork()
    {

    }
   
    /// <summary>
    /// The reply, registered on 1042, goes to FriendModule.GetPlatPlayerListRespose.
    /// </summary>
    public void GetPlatPlayerListRequest(int page)
    {
        GetPlatPlayerListRequest req =new GetPlatPlayerListRequest();
       
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, req, 1041u, 
        Singleton<MainPlayer>.Instance.AccountID);
        
        CommonFunction.DebugLog("得到平台好友请求", LogType.Warning);
    }
    public void OnGetPlatPlayerListResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        GetPlatPlayerListResponse current = Serializer.Deserialize<GetPlatPlayerListResponse>(msg);
       
        Singleton<FriendModule>.Instance.GetPlatPlayerListRespose(current);
    }

    /// <summary>
    /// page and type are copied into the request; every caller in FriendModule passes type 2.
    /// </summary>
    public void GetFriendListRequest(int page,int type)
    {
        GetFriendListRequest req = new GetFriendListRequest();
        req.page = page;
        req.type = (uint)type;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, req, 1031u,
        Singleton<MainPlayer>.Instance.AccountID);
    }
    public void OnGetFriendListResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        GetFriendListResponse current = Serializer.Deserialize<GetFriendListResponse>(msg);
        Singleton<FriendModule>.Instance.GetFriendListResponse(current);
    }



    /// <summary>
    /// online is always sent as 1; mailID stays 0 for adds not started from a mail.
    /// </summary>
    public void AddFriendRequest(uint accid, ulong mailID = 0)
    {
        AddFriendRequest req = new AddFriendRequest();
        req.accid = accid;
        req.online = 1;
        req.mail_id = mailID;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, req, 1025u,
        Singleton<MainPlayer>.Instance.AccountID);
    }
    public void OnAddFriendResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        AddFriendResponse current = Serializer.Deserialize<AddFriendResponse>(msg);

        Singleton<FriendModule>.Instance.AddPlattFriendResponse(current);
    }

    public void DelFriendRequest(uint accid)
    {
        DelFriendRequest req = new DelFriendRequest();
        req.accid = accid;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, req, 1027u, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog("删除好友请求", LogType.Warning);
    }
    public void OnDelFriendResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        DelFriendResponse current = Serializer.Deserialize<DelFriendResponse>(msg);
        Singleton<FriendModule>.Instance.DelFriendReapose(current);
    }

    public void OnGetSingleFriendInfoRequest(uint accid, Int32 version)
    {
        GetSingleFriendInfoRequest req = new GetSingleFriendInfoRequest();
        req.accid = accid;
        req.version = version;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, req, 1029u, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog("得到单个好友信息请求", LogType.Warning);
    }
    public void OnGetSingleFriendInfoResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        GetSingleFriendInfoResponse current = Serializer.Deserialize<GetSingleFriendInfoResponse>(msg);
        Singleton<FriendModule>.Instance.GetSingleFriendInfoResponse(current);
    }
    /// <summary>
    /// The reply arrives on 1060 and is handled by OnReceiveNeighbor.
    /// </summary>
    public void SendGetNeihbor()
    {
        NeighborRequest request = new NeighborRequest();
       
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, request, 1059u, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// Only a zero result is passed on, to RankMoudle; any other result is dropped without a log.
    /// </summary>
    public void OnReceiveNeighbor(uint type, MemoryStream msg, uint accountid, uint length)
    {
        NeighborResponse current = ProtoBuf.Serializer.Deserialize<NeighborResponse>(msg);
        if (current.result == 0)
        {
            Singleton<RankMoudle>.Instance.OnRefreshNearBydata(current);
        }
    }
    public void OnGetRankSingleRoleInfoRequest(uint accid)
    {
        GetRankSingleRoleInfoRequest req = new GetRankSingleRoleInfoRequest();
        req.accid = accid;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, req, 4102u, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog("排行榜个人详情请求", LogType.Warning);
    }
    public void OnGetRankSingleRoleInfoResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        GetRankSingleRoleInfoResponse current = Serializer.Deserialize<GetRankSingleRoleInfoResponse>(msg);
        Singleton<FriendModule>.Instance.GetRankSingleRoleInfoResponse(current);
    }
    /// <summary>
    /// Reuses the rank detail request type but sends it under 1062; its 1063 reply is decoded as
    /// the rank detail response.
    /// </summary>
    public void OnGetNearByRoleInfo(uint accid)
    {
        GetRankSingleRoleInfoRequest req = new GetRankSingleRoleInfoRequest();
        req.accid = accid;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, req, 1062u, Singleton<MainPlayer>.Instance.AccountID);
        
    }
    public void OnGettNearByRoleInfoResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        GetRankSingleRoleInfoResponse current = Serializer.Deserialize<GetRankSingleRoleInfoResponse>(msg);
        Singleton<FriendModule>.Instance.GetRankSingleRoleInfoResponse(current);
    }

    public void SearchFriendRequest(uint accid, uint type)
    {
        SearchFriendRequest req = new SearchFriendRequest();
        req.accid = accid;
        req.type = type;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, req, 1033u, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog("搜索好友请求  "+accid, LogType.Warning);

    }
    public void OnSearchFriendResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        SearchFriendResponse current = Serializer.Deserialize<SearchFriendResponse>(msg);
        Singleton<FriendModule>.Instance.SearchFriendResponse(current);
    }

    /// <summary>
    /// scene_schedule takes Guide_schedule[5], while the mail guide request uses index 4.
    /// </summary>
    public void OnDoAddFriendGuideRequest(uint accid)  //新手引导到添加好友
    {
        DoAddFriendGuideRequest request = new DoAddFriendGuideRequest();
        request.accid = accid;
        request.scene_schedule = Singleton<MainPlayer>.Instance.Guide_schedule[5];
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, request, 1090u,
            Singleton<MainPlayer>.Instance.AccountID);
    }
    /// <summary>
    /// Copies the receiver and mail id from the given SendMailRequest, wraps stuffcount in a new
    /// Attachment and sends Guide_schedule[4] as scene_schedule.
    /// </summary>
    public void OnDoSendMailGuideRequest(SendMailRequest receiverInfo, MailType.Type type, string title, string body, uint stuffcount) //新手引导到发送邮件
    {
        DoSendMailGuideRequest request = new DoSendMailGuideRequest();
        request.type = type;
        request.receiver_id = receiverInfo.receiver_id;
        request.mail_id = receiverInfo.mail_id;
        request.title = title;
        request.body = body;
        request.attachment = new Attachment();
        request.attachment.stuff_count = stuffcount;
        request.scene_schedule = Singleton<MainPlayer>.Instance.Guide_schedule[4];
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, request, 1091u,
            Singleton<MainPlayer>.Instance.AccountID);
    }
    /// <summary>
    /// Both detail replies, 4103 and 1063, end in FriendModule.GetRankSingleRoleInfoResponse.
    /// </summary>
    public void RegisterMsg()
    {
       
        Singleton<NetWorkModule>.Instance.Register(1026u, OnAddFriendResponse);
        Singleton<NetWorkModule>.Instance.Register(1028u, OnDelFriendResponse);
        Singleton<NetWorkModule>.Instance.Register(1040u, OnSearchFriendResponse);
        Singleton<NetWorkModule>.Instance.Register(1032u, OnGetFriendListResponse);
        Singleton<NetWorkModule>.Instance.Register(1042u, OnGetPlatPlayerListResponse);
        Singleton<NetWorkModule>.Instance.Register(1030u, OnGetSingleFriendInfoResponse);
        Singleton<NetWorkModule>.Instance.Register(4103u, OnGetRankSingleRoleInfoResponse);
        Singleton<NetWorkModule>.Instance.Register(1063u, OnGettNearByRoleInfoResponse);
        Singleton<NetWorkModule>.Instance.Register(1060u, OnReceiveNeighbor);

    }
}
