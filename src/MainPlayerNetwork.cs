/*
 * Connects server messages to MainPlayer. RegisterMsg binds message ids to handlers on
 * NetWorkModule. Each handler deserializes the stream with protobuf-net into the matching message
 * type and passes it to the matching method on the MainPlayer singleton. Two methods work the
 * other way: they build requests and send them through the platform connection, tagged with the
 * player's account id. MainPlayer.Initialize creates this object and calls RegisterMsg.
 */
using System;
using System.IO;
using UnityEngine;
using ProtoBuf;
using telnorix.proto.msg;
using telnorix.proto.config;
using Assets.Script.Common;
using telnorix.proto.commondata;

public class MainPlayerNetwork
{
    /// <summary>
    /// Every handler shares this PackageHandle signature; the handlers here read only msg, and this
    /// one's body is empty.
    /// </summary>
    public void OnUpdateMoneyResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {

    }

    public void OnUpdateCharname(uint type, MemoryStream msg, uint accountid, uint length)
    {
        // protobuf-net reads the message from the stream's current position; a malformed stream
        // throws here, before MainPlayer is touched.
        UpdateCharname mCharName = Serializer.Deserialize<UpdateCharname>(msg);
        Singleton<MainPlayer>.Instance.UpdatecharmName(mCharName);
    }

    public void OnUpdateGold(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UpdateGold mGold = Serializer.Deserialize<UpdateGold>(msg);
        Singleton<MainPlayer>.Instance.Updategold(mGold);
    }

    public void OnUpdateDiamond(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UpdateDiamond mDiamond = Serializer.Deserialize<UpdateDiamond>(msg);
        Singleton<MainPlayer>.Instance.Updatediamond(mDiamond);
    }

    public void OnUpdateExpLevel(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UpdateExpLevel mExp = Serializer.Deserialize<UpdateExpLevel>(msg);
        Singleton<MainPlayer>.Instance.UpdateExpLev(mExp);
    }

    public void OnUpdateHonour(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UpdateHonour mHonour = Serializer.Deserialize<UpdateHonour>(msg);
        Singleton<MainPlayer>.Instance.Updatehonour(mHonour);
    }

    public void OnUpdateCharm(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UpdateCharm mCharm = Serializer.Deserialize<UpdateCharm>(msg);
        Singleton<MainPlayer>.Instance.Updatecharm(mCharm);
    }

    public void OnUpdateHp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UpdateHp mHp = Serializer.Deserialize<UpdateHp>(msg);
        Singleton<MainPlayer>.Instance.Updatehp(mHp);
    }

    public void OnUpdatePlayerData(uint type, MemoryStream msg, uint accountid, uint length)
    {
        // UpdatePlayerData applies each attribute entry in order and refreshes the UI once for
        // each entry.
        UpdatePlayerData current = Serializer.Deserialize<UpdatePlayerData>(msg);
        Singleton<MainPlayer>.Instance.UpdatePlayerData(current);
    }

    public void OnUpdateUpdateSignature(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UpdateSignature current = Serializer.Deserialize<UpdateSignature>(msg);
        Singleton<MainPlayer>.Instance.UpdateSignature(current);
    }

    /// <summary>
    /// This goes to the MainPlayer overload that takes the network message, not the one that takes
    /// MonthCardInfomation.
    /// </summary>
    public void UpdateMonthCardInfo(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UpdateMonthCardInfo current = Serializer.Deserialize<UpdateMonthCardInfo>(msg);
        Singleton<MainPlayer>.Instance.UpdateMonthCardInfo(current);
    }

    public void UpdateSpecialItem(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UpdateSpecialItem current = Serializer.Deserialize<UpdateSpecialItem>(msg);
        Singleton<MainPlayer>.Instance.UpdateSpecialItem(current);
    }

    public void UpdateChips(uint type, MemoryStream msg, uint accountid, uint length)
    {
        // The chip delta is computed by MainPlayer against its stored count, not taken from this
        // message.
        UpdateChips updateChips = Serializer.Deserialize<UpdateChips>(msg);
        Singleton<MainPlayer>.Instance.UpdateChips(updateChips);
    }

    /// <summary>
    /// Builds a head-picture request for the given account and sends it with 0 as the first
    /// argument and the sender tagged as the local AccountID.
    /// </summary>
    public void SteHeadPictureQuest(uint accid)
    {
        SetHeadPicture mGetheadPic = new SetHeadPicture();
        mGetheadPic.acc_id = accid;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<SetHeadPicture>(0, mGetheadPic, (int)MSGID.MSGID_CHAT_SETHEADPICTURE_REQ, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// Sends the md5 string as the new icon value; the local Icon field is not changed here.
    /// </summary>
    public void SetHeadPicMD5(string md5)
    {
        SetMd5IconReq mSetmd5 = new SetMd5IconReq();
        mSetmd5.icon = md5;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<SetMd5IconReq>(0, mSetmd5, (int)MSGID.MSGID_SETMD5ICON_REQ, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// Only this handler wraps its dispatch in try/catch. A failure while adding the announcement
    /// is logged as an error and dropped, while a failure in deserialization, which sits outside
    /// the try, still propagates.
    /// </summary>
    public void GetAnnouncementInfo(uint type, MemoryStream msg, uint accountid, uint length)
    {
        SystemNotice mSystemNotice = Serializer.Deserialize<SystemNotice>(msg);
        try
        {
            MonoSingleton<AnnouncementManger>.Instance.AddAnnouncementInfo(mSystemNotice.content);
        }
        catch (Exception ex)
        {
            CommonFunction.DebugLog("GetAnnouncementInfo " + ex.Message + "", LogType.Error);
        }
    }

    public void UpdateRechargeInfo(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UpdateRechargeInfo current = Serializer.Deserialize<UpdateRechargeInfo>(msg);
        Singleton<MainPlayer>.Instance.UpdateRechargeInfo(current);
    }

    /// <summary>
    /// Binds thirteen message ids, each cast to ushort, to handlers. GAMEPLATFORM_UPDATE routes to
    /// chip updates, and COMMODITY_UPDATE_NTF routes to the recharge table.
    /// </summary>
    public void RegisterMsg()
    {
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_CHARM_UPDATECHARNAME, new NetWorkModule.PackageHandle(OnUpdateCharname));
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_CHARM_UPDATEGOLD, new NetWorkModule.PackageHandle(OnUpdateGold));
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_CHARM_UPDATEDIAMOND, new NetWorkModule.PackageHandle(OnUpdateDiamond));
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_CHARM_UPDATEEXP, new NetWorkModule.PackageHandle(OnUpdateExpLevel));
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_CHARM_UPDATEHONOUR, new NetWorkModule.PackageHandle(OnUpdateHonour));
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_CHARM_UPDATECHARM, new NetWorkModule.PackageHandle(OnUpdateCharm));
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_CHARM_UPDATEHP, new NetWorkModule.PackageHandle(OnUpdateHp));
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_CHARM_UPDATESIGNATURE, new NetWorkModule.PackageHandle(OnUpdateUpdateSignature));
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_CHAT_ANNOUNCE_NTF, new NetWorkModule.PackageHandle(GetAnnouncementInfo));
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_PROP_UPDATEMONTHCARDINFO, new NetWorkModule.PackageHandle(UpdateMonthCardInfo));
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_PROP_UPDATESPECIALITEMINFO, new NetWorkModule.PackageHandle(UpdateSpecialItem));
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_GAMEPLATFORM_UPDATE, new NetWorkModule.PackageHandle(UpdateChips));
        Singleton<NetWorkModule>.Instance.Register((ushort)MSGID.MSGID_COMMODITY_UPDATE_NTF, new NetWorkModule.PackageHandle(UpdateRechargeInfo));
    }
}
