/*
 * Sends the wear-avatar request and handles three incoming messages once RegisterMsg has bound
 * them to their type ids. The load-avatar response updates the chest's equip list, and
 * player-property updates refresh the stored properties and the worn attribute totals.
 * Equipment-due notices go to the chest or are held while certain UIs are open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using System.IO;
using telnorix.proto.msg;
using ProtoBuf;

public class AvatarNetwork
{
    private float vtime;
    private float VTime = 0.2f;
    /// <summary>
    /// 发送消息穿装备
    /// </summary>
    /// <param name="list"></param>
    public void SendWearAvatarMsg(List<ulong> list)
    {
        // Each uuid in the list is copied into the request; an empty list still sends a request
        // with none.
        LoadAvatarRequest pro_msg = new LoadAvatarRequest();
        for (int i = 0; i < list.Count; i++)
        {
            pro_msg.ava_uuid_list.Add(list[i]);
        }
        CommonFunction.DebugLog("list.Count   " + list.Count, LogType.Log);
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<LoadAvatarRequest>(0, pro_msg, 1280u, Singleton<MainPlayer>.Instance.AccountID);
    }
    /// <summary>
    /// 发送消息穿装备后返回我的衣柜信息
    /// </summary>
    /// <param name="type"></param>
    /// <param name="msg"></param>
    /// <param name="accountid"></param>
    /// <param name="length"></param>
    public void OnLoadAvatarResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        LoadAvatarResponse proMsg = Serializer.Deserialize<LoadAvatarResponse>(msg);
        Singleton<MyChestModule>.Instance.UpdateEquipOnList(proMsg);
    }

    public void OnUpdatePlayerProperties(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UpdatePlayerProperties proMsg = Serializer.Deserialize<UpdatePlayerProperties>(msg);
        // Stored before SetWearAvatarAttribute below, which reads MainPlayeravatarProperties, so
        // the worn totals match this message.
        Singleton<MainPlayer>.Instance.MainPlayerfinalProperties = proMsg.final;
        Singleton<MainPlayer>.Instance.MainPlayeravatarProperties = proMsg.avatar;

        Singleton<MyChestModule>.Instance.UpdateFinalAttribute(proMsg.final);
        Singleton<FashionModule>.Instance.AttAlter.SetWearAvatarAttribute();
        // UpdateAtt is an optional callback, invoked only when one is set.
        if (MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAtt != null)
        {
            MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAtt();
        }
    }
    public EquipDueNotice equipDueNotice;
    /// <summary>
    /// 装备过期信息
    /// </summary>
    /// <param name="type"></param>
    /// <param name="msg"></param>
    /// <param name="accountid"></param>
    /// <param name="length"></param>
    public void OnEquipDueNotice(uint type, MemoryStream msg, uint accountid, uint length)
    {
        EquipDueNotice proMsg = Serializer.Deserialize<EquipDueNotice>(msg);
        // While TaskUI or NoticeUI is open, the notice is parked in equipDueNotice instead of
        // being handled; a later notice overwrites one still parked.
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("TaskUI") || Singleton<UISystem>.Instance.OpeningUI.Contains("NoticeUI"))
        {
            equipDueNotice = proMsg;
        }
        else
        {
            Singleton<MyChestModule>.Instance.EquipDueNotice(proMsg);
        }
    }
    public void RegisterMsg()
    {
        Singleton<NetWorkModule>.Instance.Register(1281u, OnLoadAvatarResponse);
        Singleton<NetWorkModule>.Instance.Register(336u, OnUpdatePlayerProperties);
        Singleton<NetWorkModule>.Instance.Register(1284u, OnEquipDueNotice);
    }
}
