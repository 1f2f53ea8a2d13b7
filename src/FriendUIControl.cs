/*
 * Controls the friends screen, which has three tabs: my friends, add friend and nearby. The
 * current tab is stored in FriendModule.Instance.Friendtype. Initialize builds the FriendUI, wires
 * the button handlers, loads the two item prefabs and opens the my-friends tab. Each tab switch
 * unhooks the paging handlers, resets the gender filter, destroys the tab's items and clears
 * FriendModule's cached lists, then asks FriendModule for the first page or the nearby list.
 * ShowItemUI creates one list item per BaseInfo under the active tab's grid. The gender button
 * rebuilds items from the cached list. The return button goes to the hall and sets Friendtype to
 * Null.
 */
using System;
using System.Collections.Generic;
using Assets.Script.Common;
using UnityEngine;
using telnorix.proto.msg;
using telnorix.proto.config;
public class FriendUIControl : UIBase
{
    public FriendUI _ui;
    public GameObject prefab_nearby;
    public GameObject prefab_myFriend;
    public GameObject TempItemGril;
    public GameObject TempItemPrefab;
    public BaseInfo currentDele;
    public bool useNewFriendUIShow = true;
    /// <summary>
    /// Counter used in item names. It starts at 100 and goes back to 100 in Uninitialize, so the
    /// first item created is Item101.
    /// </summary>
    int itemCount = 100;
    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new FriendUI();
        }

        _ui.Initialize();

        AddGOEvent();

        LoadInitRes();
        // If Friendtype is already MyFriend here, ShowMyFriend returns early and no list request
        // is sent.
        ShowUI();

        // This repeats RestSexUI's sprite after ShowUI, so the button shows the both-genders state
        // even when ShowMyFriend returned early.
        _ui.sortBySexSprite.spriteName = "buttonXB_ALL01";
        _ui.MyFriendToggle.value = true;
    }

    public void AddGOEvent()
    {
        // Assigning onClick replaces any earlier handler on the listener, so a repeated Initialize
        // does not stack click handlers.
        UIEventListener.Get(_ui._btnRetuen.gameObject).onClick = ReturnHallUScene;
        UIEventListener.Get(_ui.sortBySex.gameObject).onClick = SortBySex;
        UIEventListener.Get(_ui.search.gameObject).onClick = SearchByAccid;
        UIEventListener.Get(_ui.AddFriend.gameObject).onClick = ShowAddFriend;
        UIEventListener.Get(_ui.MyFriend.gameObject).onClick = ShowMyFriend;
        UIEventListener.Get(_ui.Friendnearby.gameObject).onClick = ShowFriendnearby;
    }

    public void ShowUI()
    {
        ShowMyFriend(prefab_nearby);
    }

    public void LoadInitRes()
    {
        // Prefabs are loaded from Resources only when none were assigned in the inspector.
        if (prefab_nearby == null)
        {
            prefab_nearby = Resources.Load("Prefabs_UI/ItemPrefabs/FriendNearBy") as GameObject;
        }
        if (prefab_myFriend == null)
        {
            prefab_myFriend = Resources.Load("Prefabs_UI/ItemPrefabs/MyFriend") as GameObject;
        }
    }

    public void ShowDeleTips(BaseInfo current)
    {
        UISystem.Instance.ShowGameUI("MessageTwochooseUI");
        // The confirm callback reads currentDele only after the user taps confirm, and by then the
        // next line has stored it. A second ShowDeleTips before confirming replaces the target.
        UISystem.Instance.MessageTwoChooseBoxUI.SetInfo(string.Format("确定要删除好友[ff00ff]{0}[-]么？", current.charname), DeleTipsConfrim, null, null, "删除好友", true);
        currentDele = current;
    }

    public void DeleTipsConfrim(GameObject button)
    {
        FriendModule.Instance.DelFriendQuest(currentDele.accid);
        CommonFunction.DebugLog(currentDele.accid, LogType.Log);
    }

    public void ClearItems()
    {
        if (_ui == null)
        {
            return;
        }

        // The add-friend and nearby tabs share the addFriend grid and the friendNearBy cache. Page
        // counters go back to 1 so the request that follows fetches the first page. For any other
        // Friendtype, TempItemGril keeps its earlier value.
        switch (FriendModule.Instance.Friendtype)
        {
            case FriendModule.FriendType.AddFriend:
            case FriendModule.FriendType.FriendNearby:
                TempItemGril = _ui.addFriend;
                FriendModule.Instance.friendNearBy.Clear();
                FriendModule.Instance.friendNearById.Clear();
                FriendModule.Instance.AddfriendPage = 1;
                break;
            case FriendModule.FriendType.MyFriend:
                TempItemGril = _ui.myFriend;
                FriendModule.Instance.ShowMyfriend.Clear();
                FriendModule.Instance.ShowMyfriendId.Clear();
                FriendModule.Instance.myfrienditem.Clear();
                FriendModule.Instance.MyFriendPage = 1;
                break;
        }

        // Object.Destroy takes effect only at the end of the frame, so childCount stays fixed and
        // every child is visited. The drag position is reset once, on the last child, and not at
        // all when the grid is empty.
        for (var i = 0; i < TempItemGril.transform.childCount; i++)
        {
            UnityEngine.Object.Destroy(TempItemGril.transform.GetChild(i).gameObject);
            if (i == TempItemGril.transform.childCount - 1)
            {
                UISystem.Instance.FriendUI.RestDragPos();
            }
        }
    }

    /// <summary>
    /// Every tab switch first unhooks both drag-to-load-more handlers. This stops a handler being
    /// hooked twice and stops the other tab's paging firing. A tap on the already-active tab
    /// returns before that, so its handler stays hooked.
    /// </summary>
    public void ShowAddFriend(GameObject button)
    {
        if (_ui == null)
        {
            return;
        }
        if (FriendModule.Instance.Friendtype == FriendModule.FriendType.AddFriend)
        {
            return;
        }
        if (_ui.MyFriendDrag)
        {
            _ui.MyFriendDrag.onDragFinishedDown -= FriendModule.Instance.OnUpdateMyFriend;
        }
        if (_ui.AddFriendDrag)
        {
            _ui.AddFriendDrag.onDragFinishedDown -= FriendModule.Instance.OnUpdateAddfriend;
        }
        FriendModule.Instance.Friendtype = FriendModule.FriendType.AddFriend;
        if (_ui.AddFriendDrag)
        {
            _ui.AddFriendDrag.onDragFinishedDown += FriendModule.Instance.OnUpdateAddfriend;
        }
        RestSexUI();
        ClearItems();
        // AddfriendPage has just been reset to 1 by ClearItems.
        FriendModule.Instance.GetPlatPlayerListRequest(FriendModule.Instance.AddfriendPage);
    }

    public void ShowMyFriend(GameObject button)
    {
        if (_ui == null)
        {
            return;
        }
        if (FriendModule.Instance.Friendtype == FriendModule.FriendType.MyFriend)
        {
            return;
        }
        if (_ui.MyFriendDrag)
        {
            _ui.MyFriendDrag.onDragFinishedDown -= FriendModule.Instance.OnUpdateMyFriend;
        }
        if (_ui.AddFriendDrag)
        {
            _ui.AddFriendDrag.onDragFinishedDown -= FriendModule.Instance.OnUpdateAddfriend;
        }
        FriendModule.Instance.Friendtype = FriendModule.FriendType.MyFriend;
        if (_ui.MyFriendDrag)
        {
            _ui.MyFriendDrag.onDragFinishedDown += FriendModule.Instance.OnUpdateMyFriend;
        }
        RestSexUI();
        ClearItems();
        // MyFriendPage has just been reset to 1 by ClearItems, so this requests the first page of
        // friends.
        FriendModule.Instance.GetFriendListRequest(FriendModule.Instance.MyFriendPage);
    }

    public void ShowFriendnearby(GameObject button)
    {
        if (_ui == null)
        {
            return;
        }
        if (FriendModule.Instance.Friendtype == FriendModule.FriendType.FriendNearby)
        {
            return;
        }
        if (_ui.MyFriendDrag)
        {
            _ui.MyFriendDrag.onDragFinishedDown -= FriendModule.Instance.OnUpdateMyFriend;
        }
        if (_ui.AddFriendDrag)
        {
            _ui.AddFriendDrag.onDragFinishedDown -= FriendModule.Instance.OnUpdateAddfriend;
        }
        FriendModule.Instance.Friendtype = FriendModule.FriendType.FriendNearby;
        // Nearby shares the add-friend drag panel and grid, so a drag in this tab calls
        // OnUpdateAddfriend.
        if (_ui.AddFriendDrag)
        {
            _ui.AddFriendDrag.onDragFinishedDown += FriendModule.Instance.OnUpdateAddfriend;
        }
        RestSexUI();
        ClearItems();
        // No page number is sent; the neighbour request goes through friendNetwork directly.
        FriendModule.Instance.friendNetwork.SendGetNeihbor();
    }


    /// <summary>
    /// Resets only the filter state and the button sprite. The caller rebuilds the items.
    /// </summary>
    public void RestSexUI()
    {
        if (_ui == null)
        {
            return;
        }
        FriendModule.Instance.Showtype = FriendModule.ShowType.Both;
        _ui.sortBySexSprite.spriteName = "buttonXB_ALL01";
    }

    /// <summary>
    /// Each tap moves the filter from both to male, then to female, then back to both. It rebuilds
    /// the shown items from the cached list without a server request.
    /// </summary>
    void SortBySex(GameObject button)
    {
        if (_ui == null)
        {
            return;
        }
        if (FriendModule.Instance.Showtype == FriendModule.ShowType.Both)
        {
            FriendModule.Instance.Showtype = FriendModule.ShowType.Male;
            _ui.sortBySexSprite.spriteName = "buttonXB_BOY01";
            CreatNewList(FriendModule.ShowType.Male);
        }
        else if (FriendModule.Instance.Showtype == FriendModule.ShowType.Male)
        {
            FriendModule.Instance.Showtype = FriendModule.ShowType.Female;
            _ui.sortBySexSprite.spriteName = "buttonXB_GIRL01";
            CreatNewList(FriendModule.ShowType.Female);
        }
        else if (FriendModule.Instance.Showtype == FriendModule.ShowType.Female)
        {
            FriendModule.Instance.Showtype = FriendModule.ShowType.Both;
            _ui.sortBySexSprite.spriteName = "buttonXB_ALL01";
            CreatNewList(FriendModule.ShowType.Both);
        }
    }

    /// <summary>
    /// Unlike ClearItems, this destroys only the item objects. It keeps FriendModule's cached lists
    /// and page counters, which CreatNewList then filters. In the nearby tab neither branch
    /// matches, and TempItemGril keeps the grid it last held.
    /// </summary>
    public void ClearItemsButList()
    {
        if (FriendModule.Instance.Friendtype == FriendModule.FriendType.MyFriend)
        {
            TempItemGril = _ui.myFriend;
        }
        else if (FriendModule.Instance.Friendtype == FriendModule.FriendType.AddFriend)
        {
            TempItemGril = _ui.addFriend;
        }

        for (var i = 0; i < TempItemGril.transform.childCount; i++)
        {
            UnityEngine.Object.Destroy(TempItemGril.transform.GetChild(i).gameObject);
            if (i == TempItemGril.transform.childCount - 1)
            {
                UISystem.Instance.FriendUI.RestDragPos();
            }
        }
    }

    public void CreatNewList(FriendModule.ShowType gender)
    {
        // currentData refers to FriendModule's own list, so clearing myfrienditem below leaves the
        // entries it filters untouched.
        var NewSortDataToDisplay = new List<BaseInfo>();
        var currentData = new List<BaseInfo>();
        switch (FriendModule.Instance.Friendtype)
        {
            case FriendModule.FriendType.MyFriend:
                currentData = FriendModule.Instance.ShowMyfriend;
                break;
            case FriendModule.FriendType.AddFriend:
            case FriendModule.FriendType.FriendNearby:
                currentData = FriendModule.Instance.friendNearBy;
                break;
        }

        ClearItemsButList();
        NewSortDataToDisplay.Clear();
        // ShowItemUI refills myfrienditem as items are created, so deletefriend can find the new
        // objects.
        FriendModule.Instance.myfrienditem.Clear();
        switch (gender)
        {
            case FriendModule.ShowType.Male:
                for (var i = 0; i < currentData.Count; i++)
                {
                    // A gender of 1 counts as male and 0 as female; any other value shows only
                    // under both.
                    if (currentData[i].gender == 1)
                    {
                        NewSortDataToDisplay.Add(currentData[i]);
                        ShowItemUI(currentData[i]);
                    }
                }
                break;
            case FriendModule.ShowType.Female:
                for (var i = 0; i < currentData.Count; i++)
                {
                    if (currentData[i].gender == 0)
                    {
                        NewSortDataToDisplay.Add(currentData[i]);
                        ShowItemUI(currentData[i]);
                    }
                }
                break;
            case FriendModule.ShowType.Both:
                for (var i = 0; i < currentData.Count; i++)
                {
                    NewSortDataToDisplay.Add(currentData[i]);
                    ShowItemUI(currentData[i]);
                }
                break;
        }


        // RestPosPos is handed to Scheduler with a frame count of 2. The destroyed items leave the
        // grid only at the end of the frame, so an immediate reposition would still lay them out.
        Scheduler.Instance.AddFrame(2, false, RestPosPos);
    }

    void SearchByAccid(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // IsNumeric applies the same uint.Parse, so the parse below succeeds for any accepted
        // input. For example, "123" passes, while "-5" and "12a" are rejected.
        if (IsNumeric(_ui.input.value))
        {
            uint accid = uint.Parse(_ui.input.value);
            switch (FriendModule.Instance.Friendtype)
            {
                case FriendModule.FriendType.MyFriend:
                    // SearchFriend gets 2 from the my-friends tab and 1 from the other two tabs.
                    FriendModule.Instance.SearchFriend(accid, 2);
                    break;
                case FriendModule.FriendType.AddFriend:
                case FriendModule.FriendType.FriendNearby:
                    FriendModule.Instance.SearchFriend(accid, 1);
                    break;
            }
        }
        else
        {
            CommonFunction.DebugLog("搜索输入不合法", LogType.Log);
            UISystem.Instance.ShowGameUI("MessageBoxUI");
            UISystem.Instance.MessageBoxUI.SetInfo("搜索输入不合法", "查找好友", string.Empty, null, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty);
        }
        // The input is cleared whether or not a search was sent.
        _ui.input.value = null;

    }

    /// <summary>
    /// Any exception from uint.Parse, including bad format, overflow and null input, counts as not
    /// numeric.
    /// </summary>
    bool IsNumeric(string number)
    {
        try
        {
            uint.Parse(number);
            return true;
        }
        catch
        {
            return false;
        }

    }

    public void ShowItemUI(BaseInfo current)
    {
        if (_ui == null)
        {
            return;
        }
        switch (FriendModule.Instance.Friendtype)
        {
            case FriendModule.FriendType.MyFriend:
                TempItemGril = _ui.myFriend;
                TempItemPrefab = prefab_myFriend;
                break;
            case FriendModule.FriendType.AddFriend:
            case FriendModule.FriendType.FriendNearby:
                TempItemGril = _ui.addFriend;
                TempItemPrefab = prefab_nearby;
                break;
        }

        // If instantiation yields nothing, no item is added and itemCount stays the same.
        var item = CommonFunction.InstantiateObject(TempItemPrefab, TempItemGril.transform);
        if (item)
        {
            itemCount++;
            item.name = string.Format("Item{0}", itemCount);

            item.transform.localScale = Vector3.one;
            switch (FriendModule.Instance.Friendtype)
            {
                case FriendModule.FriendType.MyFriend:
                    item.GetComponent<MyFriendItem>().friend = current;
                    // Items are keyed by accid. For a duplicate accid both objects are created,
                    // but the map keeps only the first, so deletefriend removes only that one.
                    if (!FriendModule.Instance.myfrienditem.ContainsKey(current.accid))
                    {
                        FriendModule.Instance.myfrienditem.Add(current.accid, item);
                    }
                    break;
                case FriendModule.FriendType.AddFriend:
                case FriendModule.FriendType.FriendNearby:
                    item.GetComponent<AddFriendItem>().friend = current;
                    break;
            }
            // This runs after every item, so building a long list unloads unused assets once per
            // entry.
            Resources.UnloadUnusedAssets();
        }


    }

    /// <summary>
    /// Lays out the active tab's grid again; the add-friend and nearby tabs share one grid.
    /// </summary>
    public void RestPosPos()
    {
        if (_ui == null)
        {
            return;
        }
        switch (FriendModule.Instance.Friendtype)
        {
            case FriendModule.FriendType.MyFriend:
                _ui.myFriendUIGrid.Reposition();
                break;
            case FriendModule.FriendType.AddFriend:
            case FriendModule.FriendType.FriendNearby:
                _ui.addFriendUIGrid.Reposition();
                break;
        }
    }

    /// <summary>
    /// Moves the active tab's drag panel back to its start position, using the same tab-to-panel
    /// mapping as the paging hooks.
    /// </summary>
    public void RestDragPos()
    {
        if (_ui == null)
        {
            return;
        }
        switch (FriendModule.Instance.Friendtype)
        {
            case FriendModule.FriendType.MyFriend:
                _ui.MyFriendDrag.ResetPosition();
                break;
            case FriendModule.FriendType.AddFriend:
            case FriendModule.FriendType.FriendNearby:
                _ui.AddFriendDrag.ResetPosition();
                break;
        }
    }
    /// <summary>
    /// Only items tracked in myfrienditem are destroyed. An unknown accid does nothing, and the
    /// cached lists are left unchanged.
    /// </summary>
    public void deletefriend(BaseInfo delecurrent)
    {
        if (FriendModule.Instance.myfrienditem.ContainsKey(delecurrent.accid))
        {
            UnityEngine.Object.Destroy(FriendModule.Instance.myfrienditem[delecurrent.accid]);
            FriendModule.Instance.myfrienditem.Remove(delecurrent.accid);
        }
    }
    public void ReturnHallUScene(GameObject button)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        UISystem.Instance.CloseGameUI("FriendUI");
        UISystem.Instance.ShowGameUI("HallUI");
        // With Friendtype at Null, the next ShowMyFriend passes its early-return check, so
        // reopening the screen requests the list again.
        FriendModule.Instance.Friendtype = FriendModule.FriendType.Null;

        LoadingModule.Instance.ShowTransition();
    }

    public override void Uninitialize()
    {
        // The counter resets before the null check, so it is reset even when no UI was built.
        itemCount = 100;

        if (_ui == null)
        {
            return;
        }

        _ui.Uninitialize();
    }
}
