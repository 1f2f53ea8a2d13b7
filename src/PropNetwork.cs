/*
 * Connects the item (prop) feature to the server. Each request method builds a protobuf message
 * from its arguments, and for the guide variants also from the main player's Guide_schedule. It
 * then sends the message through PlatNetWork.SendMsg with the game module id, an item or normal
 * opcode and the player's AccountID. RegisterMsg binds server opcodes to the response handlers.
 * Each handler deserializes the MemoryStream into the matching message and passes it on, mostly to
 * PropModule. The handlers do nothing until RegisterMsg has bound them, and none of them reads its
 * type, accountid or length argument.
 */
using System.Collections.Generic;
using telnorix.proto.msg;
using UnityEngine;
using System.IO;

/// <summary>
/// Has no fields of its own. Every method works only through the NetWorkModule, MainPlayer,
/// PropModule and UISystem singletons, so instances are interchangeable.
/// </summary>
public class PropNetwork
{
    public PropNetwork()
    {
    }

    /// <summary>
    /// Bound to S2C_SEND_ITEM_INFO by RegisterMsg. The message is read from the stream's current
    /// position, and PropModule applies the decoded item info.
    /// </summary>
    public void OnSendItemInfo(uint type, MemoryStream msg, uint accountid, uint length)
    {
        SendItemInfo netdata = ProtoBuf.Serializer.Deserialize<SendItemInfo>(msg);
        Singleton<PropModule>.Instance.SendItemInfo(netdata);
    }

    /// <summary>
    /// Asks the server to install the item with this uuid. The reply comes back as
    /// S2C_INSTALL_ITEM_RESPONSE and reaches OnInstallItemResponse.
    /// </summary>
    public void OnInstallItemRequest(ulong uuid)
    {
        InstallItemRequest data = new InstallItemRequest();
        data.uuid = uuid;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.ItemOpcodeType.C2S_INSTALL_ITEM_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void OnInstallItemResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        InstallItemResponse netdata = ProtoBuf.Serializer.Deserialize<InstallItemResponse>(msg);
        Singleton<PropModule>.Instance.InstallItemResponse(netdata);
    }

    /// <summary>
    /// Uninstall counterpart of OnInstallItemRequest. Its reply is S2C_UNINSTALL_ITEM_RESPONSE,
    /// handled by OnUninstallItemResponse.
    /// </summary>
    public void OnUninstallItemRequest(ulong uuid)
    {
        UninstallItemRequest data = new UninstallItemRequest();
        data.uuid = uuid;

        CommonFunction.DebugLog("卸载道具请求", LogType.Log);
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.ItemOpcodeType.C2S_UNINSTALL_ITEM_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void OnUninstallItemResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        CommonFunction.DebugLog("卸载道具请求", LogType.Log);
        UninstallItemResponse netdata = ProtoBuf.Serializer.Deserialize<UninstallItemResponse>(msg);
        Singleton<PropModule>.Instance.UninstallItemResponse(netdata);
    }

    /// <summary>
    /// Copies uuids_vice into consume_uuid_list in array order. For example, main 10 with vice {11,
    /// 12} sends intensify_uuid 10 and a consume list of [11, 12]. An empty array sends an empty
    /// list, and a null array throws at Length before anything is sent.
    /// </summary>
    public void OnIntensifyItemRequest(ulong uuid_main, ulong[] uuids_vice, uint type)
    {
        IntensifyItemRequest data = new IntensifyItemRequest();
        data.intensify_uuid = uuid_main;
        data.type = type;
        for (int i = 0; i < uuids_vice.Length; i++)
        {
            data.consume_uuid_list.Add(uuids_vice[i]);
        }
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.ItemOpcodeType.C2S_INTENSIFY_ITEM_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
        // Logged after SendMsg returns, so it appears only once the send call has finished.
        CommonFunction.DebugLog("强化请求", LogType.Log);
    }

    public void OnIntensifyItemResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        IntensifyItemResponse netdata = ProtoBuf.Serializer.Deserialize<IntensifyItemResponse>(msg);
        Singleton<PropModule>.Instance.IntensifyItemResponse(netdata);
    }

    /// <summary>
    /// Takes scene_schedule from the main player's Guide_schedule at index 8, so that index must
    /// exist when this is called. The skill id and item uuid are passed through unchanged.
    /// </summary>
    public void IntensifyItemSkillGuideRequest(ulong uuid, uint skillid)
    {
        DoIntensifyItemSkillGuideRequest data = new DoIntensifyItemSkillGuideRequest();
        data.item_uuid = uuid;
        data.skill_id = skillid;
        data.scene_schedule = Singleton<MainPlayer>.Instance.Guide_schedule[8];
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.ItemOpcodeType.C2S_INTENSIFY_ITEM_SKILL_GUID_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// Non-guide skill request. Its reply, S2C_INTENSIFY_ITEM_SKILL_RESPONSE, is handled by
    /// OnIntensityItemSkillResponse.
    /// </summary>
    public void IntensityItemSkillRequest(ulong propuuid, uint skillid)
    {
        IntensifyItemSkillRequest data = new IntensifyItemSkillRequest();
        data.item_uuid = propuuid;
        data.skill_id = skillid;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.ItemOpcodeType.C2S_INTENSIFY_ITEM_SKILL_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void OnIntensityItemSkillResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        IntensifyItemSkillResponse netdata = ProtoBuf.Serializer.Deserialize<IntensifyItemSkillResponse>(msg);
        Singleton<PropModule>.Instance.IntensityItemSkillResponse(netdata);
    }

    /// <summary>
    /// Passes the caller's extract type straight into extracttype. The reply arrives as
    /// S2C_EXTRACT_ITEM_RESPONSE.
    /// </summary>
    public void OnExtractItemRequest(uint type)
    {
        ExtractItemRequest data = new ExtractItemRequest();
        data.extracttype = type;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.ItemOpcodeType.C2S_EXTRACT_ITEM_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void OnExtractItemResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        ExtractItemResponse netdata = ProtoBuf.Serializer.Deserialize<ExtractItemResponse>(msg);
        Singleton<PropModule>.Instance.ExtractItemResponse(netdata);
    }

    /// <summary>
    /// Server push bound to S2C_ADD_ITEM. No request in this class triggers it.
    /// </summary>
    public void OnAddItem(uint type, MemoryStream msg, uint accountid, uint length)
    {
        AddItem netdata = ProtoBuf.Serializer.Deserialize<AddItem>(msg);
        Singleton<PropModule>.Instance.AddItem(netdata);
    }

    /// <summary>
    /// Bound under NormalOpcodeType.S2C_OPERATE_LEVEL_ITEM, the only handler here registered from
    /// the normal opcode set rather than the item set.
    /// </summary>
    public void OperateLevelItem(uint type, MemoryStream msg, uint accountid, uint length)
    {
        OperateLevelItem netdata = ProtoBuf.Serializer.Deserialize<OperateLevelItem>(msg);
        Singleton<PropModule>.Instance.OperateLevelItem(netdata);
    }

    /// <summary>
    /// Turns on the full-screen shade (flag, ShadeUI window, AllShade object) before sending, so it
    /// is already showing while the request is outstanding. Nothing in this class turns it off
    /// again.
    /// </summary>
    public void OnDoNormalGuideRequest(GuideType currenttype, uint current_schedule)
    {
        DoNormalGuideRequest data = new DoNormalGuideRequest();
        data.type = currenttype;
        data.scene_schedule = current_schedule;
        Singleton<UISystem>.Instance.ShadeUI.isAllShade = true;
        Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
        Singleton<UISystem>.Instance.ShadeUI._ui.AllShade.SetActive(true);
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.NormalOpcodeType.C2S_DO_NORMAL_GUIDE_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// 教学指引的安装
    /// </summary>
    /// <param name="current"></param>
    public void OnDoInstallItemGuideRequest(ulong current)
    {
        DoInstallItemGuideRequest data = new DoInstallItemGuideRequest();
        data.uuid = current;
        // Uses the ITEM_CARD slot of Guide_schedule, so the server receives the player's current
        // progress in that guide.
        data.scene_schedule = Singleton<MainPlayer>.Instance.Guide_schedule[(int)GuideType.ITEM_CARD];
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.ItemOpcodeType.C2S_DO_INSTALL_ITEM_GUIDE_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// Same consume-list loop as OnIntensifyItemRequest, with the same empty and null behaviour,
    /// but it sends no type and adds the ITEM_CARD guide progress.
    /// </summary>
    public void OnDoIntensifyItemGuideRequest(ulong uuid_main, ulong[] uuids_vice)
    {
        DoIntensifyItemGuideRequest data = new DoIntensifyItemGuideRequest();
        data.intensify_uuid = uuid_main;
        for (int i = 0; i < uuids_vice.Length; i++)
        {
            data.consume_uuid_list.Add(uuids_vice[i]);
        }
        data.scene_schedule = Singleton<MainPlayer>.Instance.Guide_schedule[(int)GuideType.ITEM_CARD];
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.ItemOpcodeType.C2S_DO_INTENSIFY_ITEM_GUIDE_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }


    /// <summary>
    /// Takes no arguments and always sends extracttype 1, unlike OnExtractItemRequest, where the
    /// caller supplies the type.
    /// </summary>
    public void ExtractItemRequest()
    {
        DoExtractItemRequest data = new DoExtractItemRequest();
        data.extracttype = 1;
        data.scene_schedule = Singleton<MainPlayer>.Instance.Guide_schedule[(int)GuideType.ITEM_CARD];
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.ItemOpcodeType.C2S_DO_EXTRACT_ITEM_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// The request carries no caller input, only a fixed session_id. The reply is handled by
    /// OnExtractItemInfoResponse.
    /// </summary>
    public void ExtractItemInfoRequest()
    {
        GetExtractItemInfoRequest data = new GetExtractItemInfoRequest();
        data.session_id = 0x4AB639;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.ItemOpcodeType.C2S_GET_EXTRACT_ITEM_INFO_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// Unlike the other handlers, this one stores the extract info list on MainPlayer, then asks
    /// PropModule to refresh the card-type UI. The refresh runs after the update, so it can read
    /// the new list.
    /// </summary>
    public void OnExtractItemInfoResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        GetExtractItemInfoResponse ret = ProtoBuf.Serializer.Deserialize<GetExtractItemInfoResponse>(msg);
        List<ExtractItemInfo> info = ret.extract_info;
        Singleton<MainPlayer>.Instance.UpdateExtractItemInfo(info);
        Singleton<PropModule>.Instance.UpdateGetCardTypeUI();
    }

    /// <summary>
    /// Sends the slot number to unlock. The reply goes to OnItemSoltsUnlockResponse.
    /// </summary>
    public void ItemSoltsUnlockRequest(uint No)
    {
        ItemSoltsUnlockRequest data = new ItemSoltsUnlockRequest();
        data.number = No;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.ItemOpcodeType.C2S_ITEM_SOLTS_UNLOCK_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void OnItemSoltsUnlockResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        ItemSoltsUnlockResponse netdata = ProtoBuf.Serializer.Deserialize<ItemSoltsUnlockResponse>(msg);
        Singleton<PropModule>.Instance.ItemSoltsUnlockResponse(netdata);
    }

    /// <summary>
    /// An empty message: the opcode alone identifies the request.
    /// </summary>
    public void ItemInfoNotifyRequest()
    {
        ItemInfoNotifyRequest data = new ItemInfoNotifyRequest();
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)telnorix.proto.msg.ItemOpcodeType.C2S_ITEM_INFO_NOTIFY_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void ItemInfoNotifyResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        telnorix.proto.msg.ItemInfoNotifyResponse netdata = ProtoBuf.Serializer.Deserialize<telnorix.proto.msg.ItemInfoNotifyResponse>(msg);
        Singleton<PropModule>.Instance.ItemInfoNotifyResponse(netdata);
    }

    /// <summary>
    /// Binds eleven server-to-client opcodes to their handlers. Client-to-server opcodes are only
    /// sent, so they are not registered.
    /// </summary>
    public void RegisterMsg()
    {
        Singleton<NetWorkModule>.Instance.Register((uint)telnorix.proto.msg.ItemOpcodeType.S2C_INSTALL_ITEM_RESPONSE, OnInstallItemResponse);
        Singleton<NetWorkModule>.Instance.Register((uint)telnorix.proto.msg.ItemOpcodeType.S2C_UNINSTALL_ITEM_RESPONSE, OnUninstallItemResponse);
        Singleton<NetWorkModule>.Instance.Register((uint)telnorix.proto.msg.ItemOpcodeType.S2C_INTENSIFY_ITEM_RESPONSE, OnIntensifyItemResponse);
        Singleton<NetWorkModule>.Instance.Register((uint)telnorix.proto.msg.ItemOpcodeType.S2C_EXTRACT_ITEM_RESPONSE, OnExtractItemResponse);
        Singleton<NetWorkModule>.Instance.Register((uint)telnorix.proto.msg.ItemOpcodeType.S2C_ADD_ITEM, OnAddItem);
        Singleton<NetWorkModule>.Instance.Register((uint)telnorix.proto.msg.NormalOpcodeType.S2C_OPERATE_LEVEL_ITEM, OperateLevelItem);
        Singleton<NetWorkModule>.Instance.Register((uint)telnorix.proto.msg.ItemOpcodeType.S2C_INTENSIFY_ITEM_SKILL_RESPONSE, OnIntensityItemSkillResponse);
        Singleton<NetWorkModule>.Instance.Register((uint)telnorix.proto.msg.ItemOpcodeType.S2C_SEND_ITEM_INFO, OnSendItemInfo);
        Singleton<NetWorkModule>.Instance.Register((uint)telnorix.proto.msg.ItemOpcodeType.S2C_GET_EXTRACT_ITEM_INFO_RESPONSE, OnExtractItemInfoResponse);
        Singleton<NetWorkModule>.Instance.Register((uint)telnorix.proto.msg.ItemOpcodeType.S2C_ITEM_SOLTS_UNLOCK_RESPONSE, OnItemSoltsUnlockResponse);
        Singleton<NetWorkModule>.Instance.Register((uint)telnorix.proto.msg.ItemOpcodeType.S2C_ITEM_INFO_NOTIFY_RESPONSE, ItemInfoNotifyResponse);
    }
}
