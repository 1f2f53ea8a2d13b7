/*
 * Sends the three chat requests (add phrase, delete phrase, chat line) through NetWorkModule's
 * platform connection and handles the four matching replies. Each handler deserializes a protobuf
 * body from the incoming stream. All except the chat reply then hand the result to ChatMoudle,
 * which owns the state. RegisterMsg binds the handlers to their message types and is called from
 * ChatMoudle.Initialize.
 */
using UnityEngine;
using System.IO;
using telnorix.proto.msg;
using ProtoBuf;

//聊天 屏蔽词/自定义词条
public class ChatNetwork 
{
    public ChatNetwork()
    {

    }
    //添加自定义聊天词条
    public void SendAddChatPhrase(string phrase)
    {
        // Only sends; the phrase enters the local stores when the add reply comes back through
        // OnAddChatPhraseResponse.
        AddChatPhraseRequest addChatPhrase = new AddChatPhraseRequest();
        addChatPhrase.phrase = phrase;
        // Send
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, addChatPhrase, (uint)MsgType.MSG_ADD_CHAT_PHRASE_REQUEST, Singleton<MainPlayer>.Instance.AccountID);


    }
    //删除自定义词条
    public void SendDeleteChatPhrase(ulong id)
    {
        // Local copies stay untouched until OnDeleteChatPhraseResponse reports the delete.
        DeleteChatPhraseRequest deleteChatPhrase = new DeleteChatPhraseRequest();
        deleteChatPhrase.uuid = id;
        CommonFunction.DebugLog("deleteChatPhrase.uuid:" + deleteChatPhrase.uuid, LogType.Log);

        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, deleteChatPhrase, (uint)MsgType.MSG_DELETE_CHAT_PHRASE_REQUEST, Singleton<MainPlayer>.Instance.AccountID);


    }
    //发送聊天记录
    public void SendChatMsg(string phrase)
    {
        // The sent line is not added to MsgList here; lines reach MsgList only through
        // OnChatBroadcast.
        ChatRequest chat = new ChatRequest();
        chat.phrase = phrase;
        // Send
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, chat, (uint)MsgType.MSG_CHAT_REQUEST, Singleton<MainPlayer>.Instance.AccountID);


    }


    /// <summary>
    /// Only the stream argument is used. The log lines read phrase.uuid, so a reply without a
    /// phrase throws before ChatMoudle sees it.
    /// </summary>
    public void OnAddChatPhraseResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        AddChatPhraseResponse addChatResp = Serializer.Deserialize<AddChatPhraseResponse>(msg);
        CommonFunction.DebugLog("addChatPhraseResp.result::  " + addChatResp.result, LogType.Log);
        CommonFunction.DebugLog("addChatPhraseResp.phrase.uuid::  " + addChatResp.phrase.uuid, LogType.Log);
        CommonFunction.DebugLog("addChatPhraseResp.phrase.phrase::  " + addChatResp.phrase.phrase, LogType.Log);
        CommonFunction.DebugLog("添加自定义语句回复", LogType.Log);

        Singleton<ChatMoudle>.Instance.AddOneCustomItem(addChatResp);




    }
    public void OnDeleteChatPhraseResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        DeleteChatPhraseResponse deleteChat = Serializer.Deserialize<DeleteChatPhraseResponse>(msg);
        CommonFunction.DebugLog("deleteChatPhraseResp.result::  " + deleteChat.result, LogType.Log);
        CommonFunction.DebugLog("deleteChatPhraseResp.uuid::  " + deleteChat.uuid, LogType.Log);

        Singleton<ChatMoudle>.Instance.DeleteCustomItem(deleteChat);




    }
    public void OnChatResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        ChatResponse chatResp = Serializer.Deserialize<ChatResponse>(msg);
        // Result 812 shows the illegal-characters hint; any other result is ignored here.
        if (chatResp.result == 812)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("内容中含有非法字符！");

        }

    }
    /// <summary>
    /// In AddMsgList, accid 0 becomes a system notice and type chooses room (1) or game (2)
    /// display.
    /// </summary>
    public void OnChatBroadcast(uint type, MemoryStream msg, uint accountid, uint length)
    {
        ChatBroadcast chatBroa = Serializer.Deserialize<ChatBroadcast>(msg);
        Singleton<ChatMoudle>.Instance.AddMsgList(chatBroa.accid, chatBroa.phrase, chatBroa.type);

    }


    /// <summary>
    /// Binds each reply type to its handler; ChatMoudle.Initialize calls this right after creating
    /// the object.
    /// </summary>
    public void RegisterMsg()
    {
        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.MSG_ADD_CHAT_PHRASE_RESPONSE, OnAddChatPhraseResponse);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.MSG_DELETE_CHAT_PHRASE_RESPONSE, OnDeleteChatPhraseResponse);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.MSG_CHAT_RESPONSE, OnChatResponse);
        Singleton<NetWorkModule>.Instance.Register((uint)MsgType.MSG_CHAT_BROADCAST, OnChatBroadcast);

    }
}
