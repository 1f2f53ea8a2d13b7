/*
 * Keeps the client-side friend state and turns server replies into UI updates. The methods that
 * send requests forward to the FriendNetwork created by Initialize, whose registered handlers
 * decode replies and call back into this singleton's response methods. Friendtype decides where
 * list replies go: MyFriend appends to ShowMyfriend and the FriendUI, AddFriend to friendNearBy,
 * and Null fills the room invite list on RoomModule. Each displayed list has a parallel id list,
 * so fetching a page again never adds the same account twice. The page counters move forward only
 * when a full page of 10 arrives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;
using Assets.Script.Common;
using ProtoBuf;
public class FriendModule : Singleton<FriendModule>
{
    /// <summary>
    /// Null until Initialize runs, and every request method in this class goes through it.
    /// </summary>
    public FriendNetwork friendNetwork;
    public telnorix.proto.msg.Friend friendMsg;
    public ShowType Showtype;
    /// <summary>
    /// Starts as Null, which sends friend-list replies to the room invite panel instead of the
    /// FriendUI; GetFriendListResponse, GetFriendResponse, GetPlatPlayerListRespose and
    /// OnUpdateAddfriend all branch on it.
    /// </summary>
    public FriendType Friendtype = FriendType.Null;
    public struct mDetail
    {
        public BaseInfo bInfo;
        public List<uint> avatarList;
        public List<uint> itemList;
    }
    /// <summary>
    /// The FriendUI row whose add button is waiting for a reply; a successful reply swaps its icon.
    /// </summary>
    public AddFriendItem currentaddfrienditem;
    /// <summary>
    /// Players shown in the add-friend or nearby list, kept in step with friendNearById, which is
    /// the list used for duplicate checks.
    /// </summary>
    public List<BaseInfo> friendNearBy = new List<BaseInfo>();
    /// <summary>
    /// Friends already shown in the FriendUI list; ShowMyfriendId holds the same accounts' ids for
    /// duplicate checks.
    /// </summary>
    public List<BaseInfo> ShowMyfriend = new List<BaseInfo>();
    public List<uint> friendNearById = new List<uint>();
    /// <summary>
    /// Only cleared and counted here; DelFriendReapose refetches page 1 when it holds fewer than 10
    /// entries.
    /// </summary>
    public Dictionary<uint, GameObject> myfrienditem = new Dictionary<uint, GameObject>();
    public List<uint> ShowMyfriendId = new List<uint>();  
    public enum FriendType
    {
        MyFriend,
        AddFriend,
        FriendNearby,
        Null
    }
    public enum ShowType
    {
        Both,
        Male,
        Female
    }
    /// <summary>
    /// The next page to request for each list; both start at 1 and advance only when a reply fills
    /// a whole page of 10.
    /// </summary>
    public int MyFriendPage = 1;
    public int AddfriendPage = 1;
    /// <summary>
    /// Must run before any request, because it creates the FriendNetwork and registers its reply
    /// handlers with NetWorkModule.
    /// </summary>
    public void Initialize()
    {
        friendNetwork = new FriendNetwork();
        friendNetwork.RegisterMsg();
    }
    /// <summary>
    /// Resets both page counters to 1 and empties every cached list so the next fetch rebuilds from
    /// page 1; MainPlayer.MyFriends and Friendtype are left as they are.
    /// </summary>
    public void ClearAllFriend()
    {
        MyFriendPage = 1;
        AddfriendPage = 1;
        friendNearBy.Clear();
        friendNearById.Clear();
        ShowMyfriend.Clear();
        myfrienditem.Clear();
        ShowMyfriendId.Clear();
    }
    /// <summary>
    /// Shows the detail panel only for result 0 and only while NoticeUI is closed; other results
    /// are dropped without a log.
    /// </summary>
    public void GetSingleFriendInfoResponse(GetSingleFriendInfoResponse current)
    {
        if (current.result == 0)
        {
            if (Singleton<UISystem>.Instance.UIIsOpen("NoticeUI"))
            {
                return;
            }
            Singleton<UISystem>.Instance.HallUI.ShowFriendDetails(current.friendinfo);
        }
    }
    /// <summary>
    /// FriendNetwork sends both the rank detail reply and the nearby detail reply here. The same
    /// NoticeUI rule applies as for the single-friend reply, but non-zero results are logged.
    /// </summary>
    public void GetRankSingleRoleInfoResponse(GetRankSingleRoleInfoResponse current)
    {
        if (current.result == 0)
        {
            if (Singleton<UISystem>.Instance.UIIsOpen("NoticeUI"))
            {
                return;
            }
            Singleton<UISystem>.Instance.HallUI.ShowFriendDetails(current.roleinfo);
        }
        else
        {
            CommonFunction.DebugLog("GetRankSingleRoleInfoResponse ERROR", LogType.Warning);
        }
    }
    /// <summary>
    /// Result 0 shows the found player through OnSearchFriend, 1 shows a not-found hint and 512 an
    /// already-a-friend hint; any other code shows nothing.
    /// </summary>
    public void SearchFriendResponse(SearchFriendResponse current)
    {
        if (current.result == 0)
        {
            OnSearchFriend(current);
            CommonFunction.DebugLog(current.list.accid, LogType.Warning);
        }
        else
            if (current.result == 1)
            {
                MonoSingleton<HintManager>.Instance.AddHintStr("未查到此ID");
            }
            else if (current.result == 512)
            {
                MonoSingleton<HintManager>.Instance.AddHintStr("对方已是您的好友！");
            }

    }
    /// <summary>
    /// mailID defaults to 0 for adds not started from a mail; the reply's mail_id is later handed
    /// to the EmailUI callbacks.
    /// </summary>
    public void AddPlattFriendQuest(uint accid, ulong mailID =0)
    {
        friendNetwork.AddFriendRequest(accid, mailID);
    }
    /// <summary>
    /// On success the new friend joins MainPlayer.MyFriends and leaves the nearby list, and the
    /// hall button, the mail view and whichever of FriendUI or RoomUI is open are updated. On
    /// failure a hint is shown for each known code, and the mail view and hall button are told of
    /// the failure.
    /// </summary>
    public void AddPlattFriendResponse(AddFriendResponse current)
    {
        if (current.result == 0)
        {
            Singleton<MainPlayer>.Instance.MyFriends.Add(current.b_info);
            // Drops the new friend from the candidate list and from the id list used for duplicate
            // checks.
            for (int i = 0; i < friendNearBy.Count; i++)
            {
                if (friendNearBy[i].accid == current.b_info.accid)
                {
                    friendNearBy.Remove(friendNearBy[i]);
                    friendNearById.Remove(current.b_info.accid);
                }

            }
            // true marks the account as added in the hall UI; the failure branch passes false for
            // the same account.
            Singleton<UISystem>.Instance.HallUI.SetAddFriendBtn(current.b_info.accid, true);
            MonoSingleton<HintManager>.Instance.AddHintStr("添加好友成功");

            // The mail check and the FriendUI/RoomUI check are separate, so one reply can update
            // the mail view and one of the two panels.
            if (Singleton<UISystem>.Instance.OpeningUI.Contains("NewEmailUI"))
            {
                Singleton<UISystem>.Instance.EmailUI.AddFriendSuccessCallBack(current.mail_id);
            }

            if (Singleton<UISystem>.Instance.OpeningUI.Contains("FriendUI"))
            {
                // currentaddfrienditem is set only when the FriendUI item sent the request.
                // It is cleared after every response, success or failure.
                if (currentaddfrienditem != null)
                {
                    currentaddfrienditem.addFriendIcon.spriteName = "buttonTJHY03";
                }
                currentaddfrienditem = null;
            }
            else if (Singleton<UISystem>.Instance.OpeningUI.Contains("RoomUI"))
            {
                // In the room, the add-friend icon on the player view is switched to the same
                // sprite.
                Singleton<UISystem>.Instance.RoomUI._ui.AddFriendSeePlayerIcon.spriteName = "buttonTJHY03";
            }
        }
        else
        {
           
            Debug.Log(current.result);
            // Codes 512, 513 and 1 each get a hint; any other code only reaches the debug log
            // written above.
            switch (current.result)
            {
                case 512:
                    MonoSingleton<HintManager>.Instance.AddHintStr("对方已是您的好友！");
                    break;
                case 513:
                    MonoSingleton<HintManager>.Instance.AddHintStr("好友数量已达到上限！");
                    break;
                case 1:
                    MonoSingleton<HintManager>.Instance.AddHintStr("添加好友失败！");
                    break;
            }
            if (Singleton<UISystem>.Instance.OpeningUI.Contains("NewEmailUI"))
            {
                Debug.Log("OpeningUI  emailUI");
                Singleton<UISystem>.Instance.EmailUI.AddFriendFailedCallBack(current.mail_id, current.result);
            }

            Singleton<UISystem>.Instance.HallUI.SetAddFriendBtn(current.b_info.accid, false);
        }
        currentaddfrienditem = null;
    }
    public void DelFriendQuest(uint accid)
    {
        friendNetwork.DelFriendRequest(accid);
    }
    /// <summary>
    /// On success it removes the account from MainPlayer.MyFriends, the shown list and its id list,
    /// and tells FriendUI about each match before removing it.
    /// </summary>
    public void DelFriendReapose(DelFriendResponse current)
    {
        if (current.result == 0)
        {
            List<BaseInfo> myfriend = Singleton<MainPlayer>.Instance.MyFriends;
            ShowMyfriendId.Remove(current.accid);
            for (int i = 0; i < myfriend.Count; i++)
            {
                if (myfriend[i].accid == current.accid)
                {
                    Singleton<UISystem>.Instance.FriendUI.deletefriend(myfriend[i]);
                    myfriend.Remove(myfriend[i]);
                }
            }
            for (int i = 0; i < ShowMyfriend.Count; i++)
            {
                if (ShowMyfriend[i].accid == current.accid)
                {
                    ShowMyfriend.Remove(ShowMyfriend[i]);
                }
            }

            // Both FriendUI position resets are passed to the Scheduler with a frame count of 2
            // instead of being called at once.
            Scheduler.Instance.AddFrame(2, false, Singleton<UISystem>.Instance.FriendUI.RestPosPos);
            Scheduler.Instance.AddFrame(2, false, Singleton<UISystem>.Instance.FriendUI.RestDragPos);
            // When myfrienditem holds fewer than 10 entries, MyFriendPage goes back to 1 and page
            // 1 is fetched again with type 2. In MyFriend mode, rows already shown are skipped by
            // the ShowMyfriendId check in GetFriendResponse.
            if (myfrienditem.Count < 10)
            {
                MyFriendPage = 1;
                friendNetwork.GetFriendListRequest(MyFriendPage,2);
            }
        }
        else
        {
            CommonFunction.DebugLog("删除好友不成功", LogType.Warning);
        }
    }

    public void GetPlatPlayerListRequest(int page)
    {
        friendNetwork.GetPlatPlayerListRequest(page);
    }
    /// <summary>
    /// Ignored unless the add-friend tab is active. For example, a reply of 10 players on page 1
    /// makes the next OnUpdateAddfriend ask for page 2, while 7 players leave it at 1. Accounts
    /// already in friendNearById are skipped, so a page fetched again adds no duplicate rows.
    /// </summary>
    public void GetPlatPlayerListRespose(GetPlatPlayerListResponse current)
    {
        if (Friendtype == FriendType.AddFriend)
        {
            if (current.list.Count == 10)
            {
                AddfriendPage++;
            }
            for (int i = 0; i < current.list.Count; i++)
            {
                if (!friendNearById.Contains(current.list[i].accid))
                {
                    friendNearById.Add(current.list[i].accid);
                    friendNearBy.Add(current.list[i]);
                    Singleton<UISystem>.Instance.FriendUI.ShowItemUI(current.list[i]);
                }


            }
            Singleton<UISystem>.Instance.FriendUI.RestPosPos();
        }
    }
    /// <summary>
    /// Uses the same duplicate-skipping merge as the add-friend reply, but it has no Friendtype
    /// check and no page counter.
    /// </summary>
    public void GetFriendnearbyListResponse(List<BaseInfo> data)
    {
        for (int i = 0; i < data.Count; i++)
        {
            if (!friendNearById.Contains(data[i].accid))
            {
                friendNearById.Add(data[i].accid);
                friendNearBy.Add(data[i]);
                Singleton<UISystem>.Instance.FriendUI.ShowItemUI(data[i]);
            }
        }
        Singleton<UISystem>.Instance.FriendUI.RestPosPos();

    }
    /// <summary>
    /// Asks with type 2, the same type that OnUpdateMyFriend and the refetch after a delete use.
    /// </summary>
    public void GetFriendListRequest(int page)
    {
        friendNetwork.GetFriendListRequest(page, 2);
    }
    /// <summary>
    /// With result 0, Null mode marks the room invite list as full when a page brings exactly 5
    /// friends, in either paging direction, and MyFriend mode counts pages of 10. With result 1,
    /// Null mode on invite page 1 shows the no-friend view.
    /// </summary>
    public void GetFriendListResponse(GetFriendListResponse current)
    {
        if (current.result == 0)
        {
            if (Friendtype == FriendType.Null)
            {
                if (Singleton<RoomModule>.Instance.acquireEnum == RoomModule.AcquireEnum.acquireDown)
                {
                    if (current.friends.b_infos.Count == 5)
                    {
                        Singleton<RoomModule>.Instance.isfull = true;
                    }
                }
                else if (Singleton<RoomModule>.Instance.acquireEnum == RoomModule.AcquireEnum.acquireUp)
                {
                    if (current.friends.b_infos.Count == 5)
                    {
                        Singleton<RoomModule>.Instance.isfull = true;
                    }
                }
            }
            if (Friendtype == FriendType.MyFriend)
            {
                if (current.friends.b_infos.Count == 10)
                {
                    MyFriendPage++;
                }
            }
            // Hands the list on whatever Friendtype is; GetFriendResponse does nothing for
            // AddFriend or FriendNearby.
            GetFriendResponse(current.friends.b_infos);
        }
        else
            if (current.result == 1)
            {
                if (Friendtype == FriendType.Null)
                {
                    if (Singleton<RoomModule>.Instance.InvitePage == 1)
                    {
                        Singleton<UISystem>.Instance.RoomUI.ShowNoFriend();
                    }
                }
                // This step-back does not check Friendtype: paging either way from page 2 or later
                // lowers InvitePage by one and reloads through RoomModule, so page 3 with no
                // friends falls back to 2.
                if (Singleton<RoomModule>.Instance.acquireEnum == RoomModule.AcquireEnum.acquireDown)
                {
                    if (Singleton<RoomModule>.Instance.InvitePage >= 2)
                    {
                        Singleton<RoomModule>.Instance.InvitePage -= 1;
                        Singleton<RoomModule>.Instance.OnUpdateMyFriend();
                    }
                }
                else
                    if (Singleton<RoomModule>.Instance.acquireEnum == RoomModule.AcquireEnum.acquireUp)
                    {
                        if (Singleton<RoomModule>.Instance.InvitePage >= 2)
                        {
                            Singleton<RoomModule>.Instance.InvitePage -= 1;
                            Singleton<RoomModule>.Instance.OnUpdateMyFriend();
                        }
                    }
            }

    }
    /// <summary>
    /// MyFriend mode appends only accounts not yet shown to the FriendUI. Null mode rebuilds
    /// RoomModule's invite list from scratch with every account and then opens the invite panel.
    /// </summary>
    public void GetFriendResponse(List<BaseInfo> myfriend)
    {
        switch (Friendtype)
        {
            case FriendType.MyFriend:
                for (int i = 0; i < myfriend.Count; i++)
                {
                    // Entries with accid 0 are skipped in both modes.
                    if (myfriend[i].accid != 0)
                    {
                        if (!ShowMyfriendId.Contains(myfriend[i].accid))
                        {
                            ShowMyfriendId.Add(myfriend[i].accid);
                            ShowMyfriend.Add(myfriend[i]);
                            Singleton<UISystem>.Instance.FriendUI.ShowItemUI(myfriend[i]);
                        }
                    }
                }
                Singleton<UISystem>.Instance.FriendUI.RestPosPos();
                break;
            case FriendType.Null:
                Singleton<RoomModule>.Instance.GetInviteFriends.Clear();
                for (int i = 0; i < myfriend.Count; i++)
                {
                    if (myfriend[i].accid != 0)
                    {                       
                            Singleton<RoomModule>.Instance.GetInviteFriends.Add(myfriend[i]);                       
                    }
                }
                Singleton<UISystem>.Instance.RoomUI.ShowInviteFriendUI();
                break;
        }

    }
    /// <summary>
    /// Requests the page MyFriendPage points to, which moves past 1 only after a full reply.
    /// </summary>
    public void OnUpdateMyFriend()
    {
        friendNetwork.GetFriendListRequest(MyFriendPage, 2);
    }
    /// <summary>
    /// Loads more for the active tab. The add-friend tab asks for AddfriendPage, and the nearby tab
    /// sends a neighbor request whose reply goes to RankMoudle instead of back here. Other modes
    /// send nothing.
    /// </summary>
    public void OnUpdateAddfriend()
    {
        switch (Friendtype)
        {
            case FriendType.AddFriend:
                friendNetwork.GetPlatPlayerListRequest(AddfriendPage);
                break;
            case FriendType.FriendNearby:
                Singleton<FriendModule>.Instance.friendNetwork.SendGetNeihbor();
                break;
        }

    }
    /// <summary>
    /// The mail UI is shown before SendMailPage is called on it with the friend.
    /// </summary>
    public void EmailPlattFriend(BaseInfo friend)
    {
        Singleton<UISystem>.Instance.ShowGameUI("NewEmailUI");
        Singleton<UISystem>.Instance.EmailUI.SendMailPage(friend);
    }
    public void SearchFriend(uint accid, uint type)
    {
        friendNetwork.SearchFriendRequest(accid, type);
    }
    /// <summary>
    /// Calls ClearItemsButList when a result came back, then shows it for rType 1 or 2; for any
    /// other rType nothing is shown.
    /// </summary>
    public void OnSearchFriend(SearchFriendResponse current)
    {
        if (current.list != null)
        {
            Singleton<UISystem>.Instance.FriendUI.ClearItemsButList();
        }
        if (current.rType == 2)
        {
            Singleton<UISystem>.Instance.FriendUI.ShowItemUI(current.list);
        }
        else if (current.rType == 1)
        {
            Singleton<UISystem>.Instance.FriendUI.ShowItemUI(current.list);
        }
    }
    /// <summary>
    /// version is copied unchanged into the request.
    /// </summary>
    public void GetSingleFriendInfo(uint accid, System.Int32 version)
    {
        friendNetwork.OnGetSingleFriendInfoRequest(accid, version);

    }
    public void GetRankSingleRoleInfo(uint accid)
    {
        friendNetwork.OnGetRankSingleRoleInfoRequest(accid);
    }
    /// <summary>
    /// The reply to this nearby-detail request is routed to GetRankSingleRoleInfoResponse, the same
    /// as the rank one.
    /// </summary>
    public void GetRankNearByRoleInfo(uint accid)
    {
        friendNetwork.OnGetNearByRoleInfo(accid);
    }
}
