/*
 * Keeps the client's chat state: a short list of received messages and the player's saved custom
 * phrases. Initialize creates ChatNetwork and registers its reply handlers. Those handlers then
 * call AddMsgList for each broadcast, and AddOneCustomItem or DeleteCustomItem for phrase replies.
 * AddCustomItem rebuilds the phrase stores from MainPlayer.MyChatPrase, and the add and delete
 * paths keep that list, CustomItems and CIDList in step. The reply paths push their results to the
 * chat, room or game UI.
 */
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// One saved phrase: CID is its server uuid, which is also its key in CustomItems and CIDList, and
/// CInfo is its text.
/// </summary>
public class CustomItem
{
    public ulong CID;
    public string CInfo;
}
public class ChatMoudle : Singleton<ChatMoudle>
{
    public struct ChatMessage
    {
        public string name;
        public string info;

    }
    /// <summary>
    /// Pairs an account id with a display name; AddMsgList rebuilds a list of these to find the
    /// sender's name.
    /// </summary>
    public struct OtherToChatMsg
    {

        public uint id;
        public string charname;
    }

    public ChatNetwork Chatnetwork;

    /// <summary>
    /// Keyed by phrase uuid; entries are added by AddCustomItem and AddOneCustomItem and removed by
    /// DeleteCustomItem.
    /// </summary>
    public Dictionary<ulong, CustomItem> CustomItems = new Dictionary<ulong, CustomItem>();//自己的语句集

    /// <summary>
    /// Holds the same uuids as the CustomItems keys, in insertion order, which a Dictionary does
    /// not promise; update the two together.
    /// </summary>
    public List<ulong> CIDList = new List<ulong>();//自己的语句key库
    /// <summary>
    /// Capped in AddMsgList, where the oldest line is dropped before a new one is appended.
    /// </summary>
    public List<ChatMessage> MsgList = new List<ChatMessage>();

    private List<OtherToChatMsg> playerinfo = new List<OtherToChatMsg>();

    /// <summary>
    /// Must run before chat replies arrive, because RegisterMsg is what routes the four chat
    /// message types to ChatNetwork's handlers.
    /// </summary>
    public void Initialize()
    {
        Chatnetwork = new ChatNetwork();
        Chatnetwork.RegisterMsg();

    }

    public void AddMsgList(uint id, string info, uint type)//我发的消息，和别人发的 聊天通用做
    {
        // The name table is rebuilt on every message, so it reflects whoever is in the room or
        // game at that moment.
        playerinfo.Clear();

        ChatMessage message = new ChatMessage();

        if (type == 2)//如果是在游戏房间
        {
            //加入列表
            List<PlayerController> controllerlist = Singleton<GameModule>.Instance.GGameRule.AllPlayers;
            for (int i = 0; i < controllerlist.Count; i++)
            {

                OtherToChatMsg playerchar = new OtherToChatMsg();
                playerchar.id = controllerlist[i].GamePlayerData.PlayerID;
                playerchar.charname = controllerlist[i].GamePlayerData.PlayerName;
                playerinfo.Add(playerchar);


            }


        }
        else if (type == 1)//如果是在客栈
        {

            List<CharInfoForOthers> charlist = Singleton<RoomModule>.Instance.RoomAllRoleMessage;
            for (int i = 0; i < charlist.Count; i++)
            {

                OtherToChatMsg playerchar = new OtherToChatMsg();
                playerchar.id = charlist[i].acc_id;
                playerchar.charname = charlist[i].char_name;

                playerinfo.Add(playerchar);


            }

        }
        //设置昵称

        if (id == 0)
        {
            // Account id 0 marks a system notice, which gets a fixed label instead of a player
            // name.
            message.name = "系统公告：";
            message.info = info;

        }
        else
        {

            // There is no break, so if several entries share the id the last one's name wins; for
            // a type other than 1 or 2 the table is empty and only id 0 gets a label.
            for (int j = 0; j < playerinfo.Count; j++)
            {
                if (id == playerinfo[j].id)
                {


                    message.name = playerinfo[j].charname + " : ";
                    message.info = info;


                }



            }


        }


        //存储显示

        if (MsgList.Count > 20)
        {
            // Example: with 21 lines stored, the first is removed and the new one appended,
            // leaving 21 again.
            MsgList.Remove(MsgList[0]);

        }
        MsgList.Add(message);

        //更新聊天记录页面 或 游戏界面聊天区域
        if (Singleton<UISystem>.Instance.ChatUI.MsgRecordsPageIsOpening)
        {
            Singleton<UISystem>.Instance.ChatUI.UpdateMsgRecordsItems();
        }
        // Room chat reaches the room box and bubbles only while RoomUI is open; in-game chat
        // bubbles regardless.
        if (type == 1)
        {
            if (Singleton<UISystem>.Instance.OpeningUI.Contains("RoomUI"))
            {
                Singleton<UISystem>.Instance.RoomUI.UpdateRoomChatBox(message);
                Singleton<UISystem>.Instance.RoomUI.BubbleChatInRoom(id, message);

            }

        }
        else if (type == 2)
        {
            Singleton<UISystem>.Instance.GameUI.BubbleChatInGame(id, message);

        }


        // When the broadcast carries the local player's own account id, the chat page is closed.
        if (id == Singleton<MainPlayer>.Instance.AccountID)
        {

            Singleton<UISystem>.Instance.ChatUI.CloseChatPage();

        }






    }

    /// <summary>
    /// Rebuilds both phrase stores from MainPlayer.MyChatPrase; a uuid seen twice keeps its first
    /// text, and CIDList follows the player list's order.
    /// </summary>
    public void AddCustomItem()//添加玩家数据里的自定义
    {
        CustomItems.Clear();
        CIDList.Clear();

        List<Phrase> phraselist = Singleton<MainPlayer>.Instance.MyChatPrase;
        for (int i = 0; i < phraselist.Count; i++)
        {
            if (!CustomItems.ContainsKey(phraselist[i].uuid))
            {

                CustomItem items = new CustomItem();
                items.CID = phraselist[i].uuid;
                items.CInfo = phraselist[i].phrase;
                CustomItems.Add(phraselist[i].uuid, items);
                CIDList.Add(phraselist[i].uuid);
            }
        }





    }
    /// <summary>
    /// Result 0 means the server accepted the phrase; the uuid check keeps CustomItems.Add from
    /// throwing on a repeated uuid, while MyChatPrase gets the phrase appended either way.
    /// </summary>
    public void AddOneCustomItem(telnorix.proto.msg.AddChatPhraseResponse addChat)
    {
        //如果添加成功
        if (addChat.result == 0)
        {

            if (!CustomItems.ContainsKey(addChat.phrase.uuid))
            {

                CustomItem items = new CustomItem();
                items.CID = addChat.phrase.uuid;
                items.CInfo = addChat.phrase.phrase;
                CustomItems.Add(addChat.phrase.uuid, items);
                CIDList.Add(addChat.phrase.uuid);

            }

            Phrase phrase = new Phrase();
            phrase.uuid = addChat.phrase.uuid;
            phrase.phrase = addChat.phrase.phrase;
            Singleton<MainPlayer>.Instance.MyChatPrase.Add(phrase);

            
        }
        // Runs whatever the result, so the phrase list is redrawn after a rejected add as well.
        Singleton<UISystem>.Instance.ChatUI.UpdateCustoms();
    }
    /// <summary>
    /// On result 0 removes the uuid from all three stores; any other result changes nothing and
    /// skips the UI refresh.
    /// </summary>
    public void DeleteCustomItem(telnorix.proto.msg.DeleteChatPhraseResponse deleteChat)
    {
        if (deleteChat.result == 0)
        {
            if (CustomItems.ContainsKey(deleteChat.uuid))
            {
                CommonFunction.DebugLog("--------------------------deleteChat.uuid:   " + deleteChat.uuid, LogType.Log);
                CustomItems.Remove(deleteChat.uuid);
                CIDList.Remove(deleteChat.uuid);
                

            }

            // Only the first entry with this uuid is removed; the break also stops the loop from
            // indexing a list it has just shortened.
            for (int i = 0; i < Singleton<MainPlayer>.Instance.MyChatPrase.Count; i++)
            {
                if (Singleton<MainPlayer>.Instance.MyChatPrase[i].uuid == deleteChat.uuid)
                {

                    Singleton<MainPlayer>.Instance.MyChatPrase.Remove(Singleton<MainPlayer>.Instance.MyChatPrase[i]);
                    break;

                }
            }
            Singleton<UISystem>.Instance.ChatUI.DeleteCustomItem();



        }


    }
    /// <summary>
    /// Empties the chat UI's new-message collection as well as MsgList.
    /// </summary>
    public void ClearAllMsgList()
    {
        Singleton<UISystem>.Instance.ChatUI.newMsgitems.Clear();
        MsgList.Clear();


    }


}
