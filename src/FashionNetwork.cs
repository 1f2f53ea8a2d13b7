/*
 * Carries the mall's avatar traffic. Request methods build protobuf messages and send them through
 * the platform connection under the main player's account id. Response handlers deserialize the
 * MemoryStream and pass the result to FashionModule or MyChestModule. Handlers only receive
 * messages after RegisterMsg has bound them to their message ids, so it must run before any
 * request whose reply matters. No state is kept here between a request and its response.
 */
using System;
using System.Collections.Generic;
using telnorix.proto.msg;
using System.IO;

///商城服装网络
public class FashionNetwork
{
    public FashionNetwork()
    {

    }
    #region 获取商城avatar
    public void GetMallCommodityListRequest_net(int Avatarnum, int page, int Typenumber)
    {
        GetMallCommodityListRequest send = new GetMallCommodityListRequest();
        // The int arguments are cast unchecked to uint, so a negative value wraps, e.g. page -1 is
        // sent as 4294967295. Typenumber goes to type, page to page, and Avatarnum to p_number.
        send.type = (uint)Typenumber;
        send.page = (uint)page;
        send.p_number = (uint)Avatarnum;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, send, (uint)MsgID.MID_GET_MALL_CO_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
        CommonFunction.DebugLog("发送获得商城avatar消息", UnityEngine.LogType.Log);
    }

    //获取商城avatar
    public void OnGetMallCommodityListResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        GetMallCommodityListResponse recvMsg = ProtoBuf.Serializer.Deserialize<GetMallCommodityListResponse>(msg);
        Singleton<FashionModule>.Instance.OnGetMallCommodityListResponse(recvMsg);
    }
    #endregion

    #region 购买Avatar
    public void BuyAvatar(List<ShopAvatar> currentBuyList)
    {
        BuyCommodityRequest send = new BuyCommodityRequest();
        // Each ShopAvatar adds one purchase entry with quantity 1. Buying two of the same item
        // means listing it twice.
        for (int i = 0; i < currentBuyList.Count; i++)
        {
            BuyMallCommodityList buydata = new BuyMallCommodityList();
            buydata.commodity_id = currentBuyList[i].AvatarID;
            buydata.commodity_number = 1;
            // The Contains test compares entries with the message type's equality. It only skips
            // an entry if that type treats equal ids as equal.
            if (!send.c_list.Contains(buydata)) { send.c_list.Add(buydata); }
        }
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, send, (uint)MsgID.MID_BUY_COMMODITY_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void OnBuyCommodityResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        BuyCommodityResponse recvMsg = ProtoBuf.Serializer.Deserialize<BuyCommodityResponse>(msg);
        Singleton<FashionModule>.Instance.BuyAvatarResp(recvMsg);
    }
    public void OnAddavatarResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        AddAvatar send = ProtoBuf.Serializer.Deserialize<AddAvatar>(msg);
        // Logs each pushed item's id and uuid before the chest adds them.
        for (int i = 0; i < send.itemlist.Count; i++)
        {
            CommonFunction.DebugLog(send.itemlist[i].id, UnityEngine.LogType.Log);
            CommonFunction.DebugLog(send.itemlist[i].uuid, UnityEngine.LogType.Log);

        }
        Singleton<MyChestModule>.Instance.AddNewItemToList(send);
    }
    #endregion

    #region 续费请求
    public void AvatarRenewReq(ulong uuid, uint avatarId)
    {
        AvatarRenewReq req = new AvatarRenewReq();
        // The renew request always carries exactly one avatar, identified by both its uuid and its
        // catalogue id.
        AvatarInfo info = new AvatarInfo();
        info.ava_uuid = uuid;
        info.ava_id = avatarId;
        req.avatar_list.Add(info);
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, req, (uint)MsgID.MID_AVATAR_RENEW_REQ, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void AvatarRenewResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        AvatarRenewResp resp = ProtoBuf.Serializer.Deserialize<AvatarRenewResp>(msg);
        Singleton<FashionModule>.Instance.ContinueToBuyOutDateAvatarResponse(resp);
    }
    #endregion

    #region 网络消息注册
    /// <summary>
    /// Binds each response id to its handler. Until this runs, the replies to the requests above
    /// are not delivered to this class.
    /// </summary>
    public void RegisterMsg()
    {
        Singleton<NetWorkModule>.Instance.Register((ushort)MsgID.MID_GET_MALL_CO_RESPONSE, OnGetMallCommodityListResponse);
        Singleton<NetWorkModule>.Instance.Register((ushort)MsgID.MID_BUY_COMMODITY_RESPONSE, OnBuyCommodityResponse);
        Singleton<NetWorkModule>.Instance.Register((ushort)MsgID.MID_ADD_AVATAR, OnAddavatarResponse);
        Singleton<NetWorkModule>.Instance.Register((ushort)MsgID.MID_AVATAR_RENEW_RESP, AvatarRenewResp);
    }
    #endregion


}
