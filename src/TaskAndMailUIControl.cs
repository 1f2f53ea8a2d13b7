/*
 * Runs a combined panel for mail, main and daily tasks, activities and daily sign-in on NGUI
 * widgets. It loads row prefabs, wires button clicks, and rebuilds each scrolling grid when the
 * TaskAndMailMoudle singleton fires one of its update delegates. Tab buttons send a request
 * through that module. The matching Update method then destroys the old rows and instantiates new
 * ones from the module's id lists and dictionaries. Mail rows live in EmailListObj, with
 * ItemsCount as a running count, and deleting mail rows can page in more mail from the server.
 * Initialize must run before any handler touches _ui, and Uninitialize removes the delegates that
 * AddDelegate subscribed.
 */
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// Control of TaskAndMailUIControl
/// </summary>
public class TaskAndMailUIControl : UIBase
{
    #region Attributes

    /// <summary>
    /// View holder whose widgets the handlers read and write; Initialize creates one only when none
    /// was assigned, then initializes it.
    /// </summary>
    public EmailUI _ui;
    public int MailStatusIsRead;
    /// <summary>
    /// Flower gift id sent with a new flower mail. AddGiftItem gives it a default,
    /// OnClickChooseGift overwrites it, and GetGiftID hands it to SendMailEnter.
    /// </summary>
    public int GiftID;
    /// <summary>
    /// Zero means no system-mail award is waiting. OnClickOpenDetails sets it, and
    /// OnClickGetDetailsAward consumes it and resets it to zero.
    /// </summary>
    public ulong GetDetailAwardMailID; //通过点击查看已读邮件的详情，获得奖励后返回的mailid，是以收到关闭界面需要清除该ID
    //初始化和界面关闭重置ItemCount
    public int resetzero;
    /// <summary>
    /// Count of mail rows built since the last DeleteEmailItem. UpdateEmailItem adds one per row,
    /// DeleteOneMsg subtracts one, and DeleteEmailItem resets it to resetzero. DeleteOneMsg
    /// compares it with AutoRequestServer to decide on an automatic page request.
    /// </summary>
    public int ItemsCount;
    /// <summary>
    /// Prefab templates; LoadInitRes fills each only while it is still null.
    /// </summary>
    public GameObject MailGiftItem;
    public GameObject EMailItem;
    public GameObject MsgRecordItem;
    /// <summary>
    /// Target of the next outgoing mail. SetReceiverInfo fills only receiver_id for a new flower
    /// mail. OnClickFlowerMsgButton also fills mail_id, which SendMsgEnter and MsgRecordOpenUI rely
    /// on for replies and record requests.
    /// </summary>
    public SendMailRequest ReceiverInfo;
    /// <summary>
    /// Row waiting for delete confirmation; OnClickDeleteButton stores it so the SendDelMailRep
    /// callback knows which mail to delete.
    /// </summary>
    private EmailUIItem emailUiItem;
    public GameObject TaskAwardAvatar;
    public GameObject TaskAwardProp;
    public GameObject TaskAwardDiamondAndGold;
    /// <summary>
    /// True only after the mail tab handler runs; Initialize and the other tab handlers set it back
    /// to false.
    /// </summary>
    public bool ShowMailPage = false;
    public GameObject LatestActivityItem;
    public GameObject MajorObjectivesItem;
    public GameObject DailyTaskItem;
    public GameObject SignInItem;
    /// <summary>
    /// Instantiated mail rows in creation order. GetMailInfo, DeleteOneMsg, ReadFlowerMsg and the
    /// add-friend callbacks search it by mail_id.
    /// </summary>
    public List<GameObject> EmailListObj = new List<GameObject>();
    public List<GameObject> GiftListObj = new List<GameObject>();
    /// <summary>
    /// Compared with a mail's status in OnClickFlowerMsgButton so that ReadMail is only sent for
    /// mail in this state.
    /// </summary>
    public int MailStatusIsUnread = 1;
    public int RequertMailListFirst = 1;   //第一次请求邮件时参数填1;
    public int RequertMailListAgain = 2;  //再次请求邮件时参数填2;
    /// <summary>
    /// With 6 here and ResponseMaillistCount 10, the deletion that brings ItemsCount from 7 down to
    /// 6 asks for the next page, provided the module's id list holds at least 10 ids.
    /// </summary>
    public int AutoRequestServer = 6;  //小于或等于这个数时自动请求服务器所有邮件信息;
    public int ResponseMaillistCount = 10;//每次服务器返回的邮件数量
    public bool emailDragPanelRepos = true;  //  滑动的时候不重置bool为false
    /// <summary>
    /// The check uses &gt;=, so with 53 the longest body accepted is 52 characters.
    /// </summary>
    public int MaxMailLength = 53;            //邮件允许的最大字数
    #endregion

    /// <summary>
    /// Chat records of the conversation currently open; ShowRecordList replaces them and
    /// ReceiveMsgClose empties them.
    /// </summary>
    public List<ChatRecord> mailRecord = new List<ChatRecord>();
    /// <summary>
    /// Rows drawn from mailRecord; DestoryRecordList destroys them.
    /// </summary>
    public List<GameObject> mailRecordListObj = new List<GameObject>();
    /// <summary>
    /// Cells of the reward popup, added two per ShowAwardPage call that reaches the end. The second
    /// entry is null when there is no second award slot. CloseAwardPage destroys the entries and
    /// clears the list.
    /// </summary>
    public List<GameObject> TaskAwardItemObj = new List<GameObject>();
    /// <summary>
    /// Row objects for the activity, main task, daily task and sign-in grids. Each list is emptied
    /// by its own Delete or Destory method, which also destroys the objects.
    /// </summary>
    public List<GameObject> LatestActivityItemObj = new List<GameObject>();
    public List<GameObject> MajorObjectivesItemObj = new List<GameObject>();
    public List<GameObject> DailyTaskItemObj = new List<GameObject>();
    public List<GameObject> SignInItemObj = new List<GameObject>();

    #region Interface

    //初始化面板
    public override void Initialize()
    {
        // An inspector-assigned view is reused; the view must exist before the listener and
        // delegate wiring below dereferences its widgets.
        if (_ui == null)
        {
            _ui = new EmailUI();
        }
        _ui.Initialize();
        LoadInitRes();
        // Clicks are wired with plain assignment, but the module delegates are added with +=.
        // Every Initialize therefore needs a matching Uninitialize, or the update handlers run
        // more than once per event.
        AddEventListener();
        AddDelegate();
        ShowMailPage = false;
    }

    //销毁面板
    public override void Uninitialize()
    {
        // Lets the next conversation name its rows from item98 downward again.
        emailChatItemSortFactor = 99; //每次打开邮件界面重置为99
        // Each removal mirrors one subscription in AddDelegate, so the module stops calling into
        // this panel after it closes.
        Singleton<TaskAndMailMoudle>.Instance._dUpdatemailview -= UpdateEmailItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdatelatestactivityView -= UpdateLatestActivityItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateMajorObjectives -= UpdateMajorObjectivesItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateDailyTask -= UpdateDailyTaskItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateSignIn -= UpdateSignInItem;
        _ui.EmailItemsUIScrollView.onDragFinishedDown -= RequertMoreMailList;

        // ClearObjList only drops the task list references without destroying objects; the gift
        // rows are destroyed by DeleteGiftList.
        ClearObjList();
        DeleteGiftList();
    }

    /// <summary>
    /// Loads each prefab lazily, so repeated Initialize calls reuse what is already cached. Because
    /// of the as casts, a missing resource or one that is not a GameObject leaves the field null.
    /// </summary>
    public void LoadInitRes()
    {
        if (EMailItem == null)
        {
            EMailItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/EmailItem") as GameObject;
        }
        if (MsgRecordItem == null)
        {
            MsgRecordItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MsgRecordItem") as GameObject;
        }
        if (MailGiftItem == null)
        {
            MailGiftItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MailGiftItem") as GameObject;
        }
        if (LatestActivityItem == null)
        {
            LatestActivityItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/LatestActivityItem") as GameObject;
        }
        if (MajorObjectivesItem == null)
        {
            MajorObjectivesItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MajorObjectivesItem") as GameObject;
        }
        if (DailyTaskItem == null)
        {
            DailyTaskItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/NapiFeladatlistaItem") as GameObject;
        }
        if (SignInItem == null)
        {
            SignInItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/signInItem") as GameObject;
        }
        if (TaskAwardAvatar == null)
        {
            TaskAwardAvatar = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/TaskAwardAvatar") as GameObject;
        }
        if (TaskAwardProp == null)
        {
            TaskAwardProp = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/TaskAwardProp") as GameObject;
        }
        if (TaskAwardDiamondAndGold == null)
        {
            TaskAwardDiamondAndGold = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/TaskAwardDiamondAndGold") as GameObject;
        }
    }

    //消息监听
    public void AddEventListener()
    {
        // Assigning onClick replaces any earlier handler on that widget, so calling this again
        // does not stack handlers.
        UIEventListener.Get(_ui.SendMailEnter.gameObject).onClick = SendMailEnter;
        UIEventListener.Get(_ui.SendMailCancel.gameObject).onClick = SendMailCancel;
        UIEventListener.Get(_ui.ReceiveCloseButton.gameObject).onClick = ReceiveClose;
        UIEventListener.Get(_ui.RClearMailButton.gameObject).onClick = RClearMail;
        UIEventListener.Get(_ui.SendMsgCloseUIButton.gameObject).onClick = ReceiveMsgClose;
        UIEventListener.Get(_ui.SendMsgEnterUIButton.gameObject).onClick = SendMsgEnter;
        UIEventListener.Get(_ui.MailDetailsUIButton.gameObject).onClick = MailDetailsUI;
        UIEventListener.Get(_ui.MsgRecordOpenUIButton.gameObject).onClick = MsgRecordOpenUI;
        UIEventListener.Get(_ui.AwardExplainUIButton.gameObject).onClick = AwardExplainPage;
        UIEventListener.Get(_ui.ExplainCloseButton.gameObject).onClick = CloseAwardExplainPage;
        UIEventListener.Get(_ui.EnterCloseUIButton.gameObject).onClick = CloseAwardPage;
        UIEventListener.Get(_ui.MailUIButton.gameObject).onClick = MailUIButtonPage;
        UIEventListener.Get(_ui.LatestActivityUIButton.gameObject).onClick = LatestActivityUIButtonPage;
        UIEventListener.Get(_ui.MajorObjectivesUIButton.gameObject).onClick = MajorObjectivesUIButtonPage;
        UIEventListener.Get(_ui.DailyTaskUIButton.gameObject).onClick = DailyTaskUIButtonPage;
        UIEventListener.Get(_ui.signInUIButton.gameObject).onClick = signInUIButtonPage;
        UIEventListener.Get(_ui.CloseEventButton.gameObject).onClick = CloseEventPage;
        UIEventListener.Get(_ui.SCloseButton.gameObject).onClick = OnClickCloseSystemMailDetails;
        UIEventListener.Get(_ui.SGetAwardButton.gameObject).onClick = OnClickGetDetailsAward;
    }

    /// <summary>
    /// Unlike the click wiring, these are += subscriptions and must stay paired with the -= lines
    /// in Uninitialize.
    /// </summary>
    public void AddDelegate()
    {
        Singleton<TaskAndMailMoudle>.Instance._dUpdatemailview += UpdateEmailItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdatelatestactivityView += UpdateLatestActivityItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateMajorObjectives += UpdateMajorObjectivesItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateDailyTask += UpdateDailyTaskItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateSignIn += UpdateSignInItem;

        // Dragging the mail list past its end requests the next page of mail.
        _ui.EmailItemsUIScrollView.onDragFinishedDown += RequertMoreMailList;
    }

    /// <summary>
    /// Empties the four task lists without destroying their objects.
    /// </summary>
    public void ClearObjList()
    {
        LatestActivityItemObj.Clear();
        MajorObjectivesItemObj.Clear();
        DailyTaskItemObj.Clear();
        SignInItemObj.Clear();
    }

    //添加礼物
    public void AddGiftItem()
    {
        // Builds one gift row per flower config entry. Loop index i maps to key i+1, and missing
        // keys are skipped. With keys 1 to 3, the rows are MailGiftItem0 to MailGiftItem2. Rows
        // are appended to GiftListObj without clearing it first.
        Dictionary<int, FlowerData> data = Boot.Instance.SendFlowerData.flowerDates;
        for (int i = 0; i < data.Count; i++)
        {
            if (data.ContainsKey(i + 1))
            {
                GameObject go = CommonFunction.InstantiateObject(MailGiftItem, _ui.ChooseGiftUIGrid.transform);
                go.name = "MailGiftItem" + i;
                go.transform.localScale = Vector3.one;
                ChooseGiftItem label = go.GetComponent<ChooseGiftItem>();
                label.SetInfo(data[i + 1]);
                UIEventListener.Get(label.ChooseButton.gameObject).onClick = OnClickChooseGift;
                GiftListObj.Add(go);
            }
            // On the second pass (i == 1) the default GiftID is taken from data[1]. A key of 1
            // must therefore exist whenever the dictionary has two or more entries. With fewer
            // entries, GiftID keeps its earlier value.
            if (i == 1)
            {
                GiftID = data[i].ID;
            }
        }
        // The scroll view is reset before the grid lays out the new rows.
        _ui.ChooseGiftUIScrollView.ResetPosition();
        _ui.ChooseGiftUIGrid.Reposition();
        CommonFunction.DebugLog("FlowerNum:  " + GiftID);
    }

    //删除礼物列表
    public void DeleteGiftList()
    {
        // Destroys every gift row and clears the list; Uninitialize calls it.
        for (int i = 0; i < GiftListObj.Count; i++)
        {
            Object.Destroy(GiftListObj[i]);
        }
        GiftListObj.Clear();
    }

    //赠送礼物的ID
    private void OnClickChooseGift(GameObject go)
    {
        // The click arrives on the button, so the handler walks up the hierarchy to the row
        // component that holds the gift data.
        ChooseGiftItem item = NGUITools.FindInParents<ChooseGiftItem>(go);
        CommonFunction.DebugLog("GiftID: " + item.ID);
        GiftID = item.ID;
    }

    //更新小红点未领取数量的显示
    public void UpdateNoticeAmount(TaskInfoResp data)
    {
        // All badges are hidden first, so any type that is absent from the response or has num 0
        // ends up hidden.
        _ui.LatestActivityNotice.SetActive(false);
        _ui.MajorObjectivesNotice.SetActive(false);
        _ui.DailyTaskNotice.SetActive(false);
        _ui.MailNotice.SetActive(false);
        // The loop caches the count in i and walks j from 0. Types 1, 2 and 3 drive the activity,
        // main task and daily task badges.
        for (int i = data.unclaimed_list.Count, j = 0; j < i; j++)
        {
            if (data.unclaimed_list[j].num != 0)
            {
                switch (data.unclaimed_list[j].type)
                {
                    case 1:
                        _ui.LatestActivityNotice.SetActive(true);
                        _ui.LatestActivityNoticeAmount.text = data.unclaimed_list[j].num.ToString();
                        break;
                    case 2:
                        _ui.MajorObjectivesNotice.SetActive(true);
                        _ui.MajorObjectivesNoticeAmount.text = data.unclaimed_list[j].num.ToString();
                        break;
                    case 3:
                        _ui.DailyTaskNotice.SetActive(true);
                        _ui.DailyTaskNoticeAmount.text = data.unclaimed_list[j].num.ToString();
                        break;
                    // Type 5 entries are matched but change nothing; the mail badge comes from the
                    // module's unread total below.
                    case 5:
                        break;
                }
            }

        }
        // The unread total is asked for twice, once for the test and once for the text.
        if (Singleton<TaskAndMailMoudle>.Instance.GetUnReadMailTotal() != 0)
        {
            _ui.MailNotice.SetActive(true);
            _ui.MailNoticeAmount.text = Singleton<TaskAndMailMoudle>.Instance.GetUnReadMailTotal().ToString();
        }
    }

    //邮件内容
    public void UpdateEmailItem()
    {
        // Appends one row per id in the module's MailinfoIdlist without removing existing rows, so
        // each page response adds to the list. An id missing from Mailinfos still gets a row, but
        // SetInfo is not called for it. Clicks are wired either way.
        int infoCount = Singleton<TaskAndMailMoudle>.Instance.MailinfoIdlist.Count;
        CommonFunction.DebugLog(infoCount);
        for (int i = 0; i < infoCount; i++)
        {
            GameObject go = CommonFunction.InstantiateObject(EMailItem, _ui.EmailItemsGrid.transform);

            EmailUIItem label = go.GetComponent<EmailUIItem>();
            if (Singleton<TaskAndMailMoudle>.Instance.Mailinfos.ContainsKey(Singleton<TaskAndMailMoudle>.Instance.MailinfoIdlist[i]))
            {
                label.SetInfo(Singleton<TaskAndMailMoudle>.Instance.Mailinfos[Singleton<TaskAndMailMoudle>.Instance.MailinfoIdlist[i]]);
            }

            UIEventListener.Get(label.DeleteButton.gameObject).onClick = OnClickDeleteButton;
            UIEventListener.Get(label.AvatarMsg).onClick = OnClickAvatarMsgButton;
            UIEventListener.Get(label.DiamondMsg).onClick = OnClickDiamondMsgButton;
            UIEventListener.Get(label.FlowerMsg).onClick = OnClickFlowerMsgButton;
            UIEventListener.Get(label.FlowerAddFriend).onClick = OnClickFlowerAddFriendButton;
            UIEventListener.Get(label.FriendMsg).onClick = OnClickFriendMsgButton;
            UIEventListener.Get(label.GoldMsg).onClick = OnClickGoldMsgButton;
            UIEventListener.Get(label.HPMsg).onClick = OnClickHpMsgButton;
            UIEventListener.Get(label.PropMsg).onClick = OnClickPropMsgButton;
            // A click on the row body is routed by mail type in OnClickOpenDetails.
            UIEventListener.Get(label.gameObject).onClick = OnClickOpenDetails;
            EmailListObj.Add(go);
            ItemsCount++;
        }
        // repositionNow defers the layout to the grid's next update instead of repositioning at
        // once.
        _ui.EmailItemsGrid.repositionNow = true;
        // RequertMoreMailList and the auto-refill in DeleteOneMsg clear this flag, so an appended
        // page keeps the current scroll position; DeleteEmailItem sets it back to true.
        if (emailDragPanelRepos)
        {
            _ui.EmailItemsUIScrollView.ResetPosition();
        }
    }

    //重大活动
    public void UpdateLatestActivityItem()
    {
        // Full rebuild in the order of TaskInfoFestivalIdList. An id missing from TaskInfoFestival
        // still produces a row without data.
        DeleteAllLatestActivity();
        for (int i = Singleton<TaskAndMailMoudle>.Instance.TaskInfoFestivalIdList.Count, j = 0; j < i; j++)
        {
            GameObject go = CommonFunction.InstantiateObject(LatestActivityItem, _ui.LatestActivityUIGrid.transform);

            LatestActivityUIItem label = go.GetComponent<LatestActivityUIItem>();
            int festivalId = Singleton<TaskAndMailMoudle>.Instance.TaskInfoFestivalIdList[j];
            if (Singleton<TaskAndMailMoudle>.Instance.TaskInfoFestival.ContainsKey(festivalId))
            {
                label.SetInfo(Singleton<TaskAndMailMoudle>.Instance.TaskInfoFestival[festivalId]);
            }

            // A row click opens the detail popup in OnClickViewDetailsButton.
            UIEventListener.Get(label.gameObject).onClick = OnClickViewDetailsButton;
            LatestActivityItemObj.Add(go);
        }
        _ui.LatestActivityUIGrid.Reposition();
        _ui.LatestActivityPageUIScrollView.ResetPosition();
    }

    //主线任务
    public void UpdateMajorObjectivesItem()
    {
        // Finished tasks are instantiated before unfinished ones in the same grid. The award
        // button is wired only when the task id is found in TaskInfoMain.
        DeleteAllMainTask();

        //已完成的任务
        int Tasklist = Singleton<TaskAndMailMoudle>.Instance.FinishTaskInfoMainIdList.Count;
        //未完成的任务  
        int Tasklists = Singleton<TaskAndMailMoudle>.Instance.UnFinishTaskInfoMainIdList.Count;
        for (int i = 0; i < Tasklist; i++)
        {
            GameObject go = CommonFunction.InstantiateObject(MajorObjectivesItem, _ui.MajorObjectivesUIGrid.transform);

            MajorObjectivesUIItem label = go.GetComponent<MajorObjectivesUIItem>();
            if (Singleton<TaskAndMailMoudle>.Instance.TaskInfoMain.ContainsKey(Singleton<TaskAndMailMoudle>.Instance.FinishTaskInfoMainIdList[i]))
            {
                label.SetInfo(Singleton<TaskAndMailMoudle>.Instance.TaskInfoMain[Singleton<TaskAndMailMoudle>.Instance.FinishTaskInfoMainIdList[i]]);
                UIEventListener.Get(label.GetAwardButtonUIButton).onClick = MainTaskGetAwardButton;
            }
            MajorObjectivesItemObj.Add(go);
        }

        for (int i = 0; i < Tasklists; i++)
        {
            GameObject go = CommonFunction.InstantiateObject(MajorObjectivesItem, _ui.MajorObjectivesUIGrid.transform);

            MajorObjectivesUIItem label = go.GetComponent<MajorObjectivesUIItem>();
            if (Singleton<TaskAndMailMoudle>.Instance.TaskInfoMain.ContainsKey(Singleton<TaskAndMailMoudle>.Instance.UnFinishTaskInfoMainIdList[i]))
            {
                label.SetInfo(Singleton<TaskAndMailMoudle>.Instance.TaskInfoMain[Singleton<TaskAndMailMoudle>.Instance.UnFinishTaskInfoMainIdList[i]]);
                UIEventListener.Get(label.GetAwardButtonUIButton).onClick = MainTaskGetAwardButton;
            }
            MajorObjectivesItemObj.Add(go);
        }

        _ui.MajorObjectivesUIGrid.Reposition();
        _ui.MajorObjectivesPageUIScrollView.ResetPosition();
    }

    //每日任务
    public void UpdateDailyTaskItem()
    {
        // Same two-pass build as the main task list, using the daily lists and TaskInfoDaily.
        DeleteAllDailyTask();

        //已完成任务
        int Tasklist = Singleton<TaskAndMailMoudle>.Instance.FinishTaskDailyIdList.Count;
        //未完成任务
        int Tasklists = Singleton<TaskAndMailMoudle>.Instance.UnFinishTaskDailyIdList.Count;
        CommonFunction.DebugLog("FinishListCount:   " + Tasklist + "UnFinishListCount   " + Tasklists);
        for (int i = 0; i < Tasklist; i++)
        {
            GameObject go = CommonFunction.InstantiateObject(DailyTaskItem, _ui.DailyTaskUIGrid.transform);

            DailyTaskUIItem label = go.GetComponent<DailyTaskUIItem>();
            if (Singleton<TaskAndMailMoudle>.Instance.TaskInfoDaily.ContainsKey(Singleton<TaskAndMailMoudle>.Instance.FinishTaskDailyIdList[i]))
            {
                label.SetInfo(Singleton<TaskAndMailMoudle>.Instance.TaskInfoDaily[Singleton<TaskAndMailMoudle>.Instance.FinishTaskDailyIdList[i]]);
                UIEventListener.Get(label.GetAwardButtonUIButton).onClick = DailyTaskGetAwardButton;
            }
            DailyTaskItemObj.Add(go);

        }

        for (int i = 0; i < Tasklists; i++)
        {
            GameObject go = CommonFunction.InstantiateObject(DailyTaskItem, _ui.DailyTaskUIGrid.transform);

            DailyTaskUIItem label = go.GetComponent<DailyTaskUIItem>();
            if (Singleton<TaskAndMailMoudle>.Instance.TaskInfoDaily.ContainsKey(Singleton<TaskAndMailMoudle>.Instance.UnFinishTaskDailyIdList[i]))
            {
                label.SetInfo(Singleton<TaskAndMailMoudle>.Instance.TaskInfoDaily[Singleton<TaskAndMailMoudle>.Instance.UnFinishTaskDailyIdList[i]]);
                UIEventListener.Get(label.GetAwardButtonUIButton).onClick = DailyTaskGetAwardButton;
            }
            DailyTaskItemObj.Add(go);

        }
        _ui.DailyTaskUIGrid.Reposition();
        _ui.DailyTaskPageUIScrollView.ResetPosition();
    }

    public void UpdateSignInItem()
    {
        // One row per sign-in config entry, looked up by id 1 to Count; the first sign_times rows
        // get state 1. With 30 entries and sign_times 5, rows 1 to 5 are marked signed and rows 6
        // to 30 unsigned.
        DestorySignItems();
        int listSignCount = Boot.Instance.TaskSignConfigData.TaskSignsdata.Count;
        int times = (int)Singleton<TaskAndMailMoudle>.Instance.sign_times;
        for (int i = 0; i < listSignCount; i++)
        {
            GameObject go = CommonFunction.InstantiateObject(SignInItem, _ui.signInUIGrid.transform);
            SignInUIItem label = go.GetComponent<SignInUIItem>();

            TaskSign signData = Boot.Instance.TaskSignConfigData.GetTaskSignData((uint)(i + 1));
            // The header is written inside the loop, so it is not updated when the config has no
            // entries.
            _ui.Sign_timesUILabel.text = string.Format("本月累计签到{0}次", times);
            if (i < times)
            {
                label.SetInfo(signData, 1);      //已签到
            }
            else
            {
                label.SetInfo(signData, 0);  //未签到
            }

            SignInItemObj.Add(go);
        }

        _ui.signInUIGrid.Reposition();
        _ui.signInPageUIScrollView.ResetPosition();
    }

    /// <summary>
    /// UI name chosen in the activity detail popup; EnterActivityUI reads it and then resets it to
    /// empty.
    /// </summary>
    private string activityUIName = string.Empty;

    //查看详情按钮

    public void OnClickViewDetailsButton(GameObject go)
    {
        LatestActivityUIItem item = NGUITools.FindInParents<LatestActivityUIItem>(go);
        _ui.EventTittle.text = item.mAvtiveFileData.Tittle;
        // Each '@' in the configured description becomes a line break.
        _ui.ContentDesc.text = item.mAvtiveFileData.Description.Replace("@", "\n");
        activityUIName = item.mAvtiveFileData.UIName.Trim();
        _ui.EventDetails.SetActive(true);

        // An empty name after Trim gives a greyed sprite and a disabled button. This branch
        // assigns no new click handler.
        if (activityUIName == string.Empty)
        {
            _ui.ContentEnterBtn.GetComponentInChildren<UISprite>().spriteName = "buttonE0";
            CommonFunction.SetBtnEnabled(_ui.ContentEnterBtn, false);
        }
        else
        {
            _ui.ContentEnterBtn.GetComponentInChildren<UISprite>().spriteName = "buttonE";
            CommonFunction.SetBtnEnabled(_ui.ContentEnterBtn, true);
            UIEventListener.Get(_ui.ContentEnterBtn.gameObject).onClick = EnterActivityUI;
        }
        
        // The popup panel is placed one depth above the activity list's panel, and its content
        // panel one above that.
        _ui.EventDetailsPanel.depth = _ui.LatestActivityPageUIScrollView.gameObject.GetComponent<UIPanel>().depth + 1;
        _ui.ContentPanel.depth = _ui.EventDetailsPanel.depth + 1;
    }

    //获得活动详情的图
    public void SetDetailsTexture(Texture2D tex)
    {
        _ui.ContentTex.mainTexture = tex;
    }

    //进入活动界面
    public void EnterActivityUI(GameObject btn)
    {
        // For any target other than StoreUI, every list is torn down and EmailUI is closed first.
        // StoreUI opens on top of the still-open panel through the final else branch.
        _ui.EventDetails.SetActive(false);
        if (activityUIName != "StoreUI")
        {
            DeleteEmailItem();
            DeleteAllDailyTask();
            DeleteAllMainTask();
            DeleteAllLatestActivity();
            DestorySignItems();
            _ui.TaskAndMail.SetActive(false);
            Singleton<UISystem>.Instance.CloseGameUI("EmailUI");
        }
        // RoleMessageUI is shown in every branch. PropUI also calls JumpProp, and ChooseGameTypeUI
        // changes the state machine instead of showing a UI.
        Singleton<UISystem>.Instance.ShowGameUI("RoleMessageUI");
        if (activityUIName == "PropUI")
        {
            Singleton<UISystem>.Instance.ShowGameUI(activityUIName);
            Singleton<HallModule>.Instance.JumpProp();
        }
        else if (activityUIName == "ChooseGameTypeUI")
        {
            Boot.Instance.StateMachine.ChangeState(Assets.Script.Common.StateMachine.ChooseGameTypeState.StateName);
        }
        else
        {
            Singleton<UISystem>.Instance.ShowGameUI(activityUIName);
        }
        // A pending equipment-due notice is shown and then cleared so it appears once;
        // ReceiveClose does the same.
        if (Singleton<MyChestModule>.Instance.Avatarnetwork.equipDueNotice != null)
        {
            Singleton<MyChestModule>.Instance.EquipDueNotice(Singleton<MyChestModule>.Instance.Avatarnetwork.equipDueNotice);
            Singleton<MyChestModule>.Instance.Avatarnetwork.equipDueNotice = null;
        }
        activityUIName = string.Empty;
    }

    //关闭详情界面
    public void CloseEventPage(GameObject go)
    {
        _ui.EventDetails.SetActive(false);
    }


    //主线任务领取奖励
    public void MainTaskGetAwardButton(GameObject go)
    {
        // Only sends the claim request; the row is removed when the result reaches
        // TaskGetAwardResult.
        MajorObjectivesUIItem item = NGUITools.FindInParents<MajorObjectivesUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.GetTaskAwardRequest(item.mTaskData.id);
        CommonFunction.DebugLog("MainTaskGetAwardButton");
    }

    //每日任务领取奖励
    public void DailyTaskGetAwardButton(GameObject go)
    {
        DailyTaskUIItem item = NGUITools.FindInParents<DailyTaskUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.GetTaskAwardRequest(item.mTaskData.id);
        CommonFunction.DebugLog("DailyTaskGetAwardButton");
    }

    //显示奖励界面
    public void ShowAwardPage(uint type, uint id, uint MailAwardType = 0, uint MailAwardNum = 0, List<Item> MailAwardItem = null)
    {
        // Both depth changes add to the current values and are not reset here, so each opening
        // raises the panels further: the scroll view's panel by 2 each time.
        _ui.GetRewardsPageUI.SetActive(true);
        _ui.GetRewardsPageUI.GetComponent<UIPanel>().depth++;
        _ui.AwardViewUIScrollView.GetComponent<UIPanel>().depth += 2;
        string AwardDescribeString = string.Empty;
        uint Aeard1_id = 0;
        uint Aeard2_id = 0;
        // Task types 2 and 3 read two award slot ids from config. Mail type 6 derives the slot ids
        // from MailAwardType. A diamond mail passes 3, giving slot ids 3 and 0 and one cell. A
        // card mail with type 6 and stuff_count 2 reaches the default branch and fills both slots
        // with 6, giving two prop cells.
        switch (type)
        {
            case 2:     //主线
                AwardDescribeString = "完成：" + Boot.Instance.TaskMainConfigData.GetTaskMainData(id).tTitle;
                Aeard1_id = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).tAward_id1;
                Aeard2_id = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).tAward_id2;
                break;
            case 3:    //每日任务
                AwardDescribeString = "完成：" + Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).tTitle;
                Aeard1_id = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).tAward_id1;
                Aeard2_id = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).tAward_id2;
                break;
            case 6:    //邮件
                AwardDescribeString = "获得奖励";
                switch (MailAwardType)
                {
                    case 3:     //钻石
                        Aeard1_id = MailAwardType;
                        Aeard2_id = 0;
                        break;
                    case 2:  //金币
                        Aeard1_id = MailAwardType;
                        Aeard2_id = 0;
                        break;
                    case 4:  //体力
                        Aeard1_id = MailAwardType;
                        Aeard2_id = 0;
                        break;
                    default:
                        if (MailAwardNum == 1)
                        {
                            Aeard1_id = MailAwardType;
                            Aeard2_id = 0;
                        }
                        else
                        {
                            Aeard1_id = MailAwardType;
                            Aeard2_id = MailAwardType;
                        }
                        break;
                }
                break;
        }

        GameObject go = null;
        GameObject go1 = null;
        // Left slot: ids 2 to 5 share the diamond-and-gold prefab, 6 uses the prop prefab and 7
        // the avatar prefab, each told it is slot 1. Id 0 returns after the page is already active
        // and its depths raised, with nothing added to TaskAwardItemObj and the description left
        // unchanged. Any other id leaves go null.
        switch (Aeard1_id)  //生成左格子资源
        {
            case 2:
                go = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond gold = go.GetComponent<AwardDiamond>();
                gold.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 3:
                go = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond diamond = go.GetComponent<AwardDiamond>();
                diamond.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 4:
                go = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond HP = go.GetComponent<AwardDiamond>();
                HP.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 5:
                go = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond diamondAndGold = go.GetComponent<AwardDiamond>();
                diamondAndGold.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 6:
                go = CommonFunction.InstantiateObject(TaskAwardProp, _ui.GridUIGrid.transform);
                AwardProp prop = go.GetComponent<AwardProp>();
                // A non-null item list supplies its first entry to the cell.
                if (MailAwardItem != null)
                    prop.SetInfo(type, id, 1, MailAwardType, MailAwardNum, MailAwardItem[0]);
                else
                    prop.SetInfo(type, id, 1, MailAwardType, MailAwardNum, null);
                break;
            case 7:
                go = CommonFunction.InstantiateObject(TaskAwardAvatar, _ui.GridUIGrid.transform);
                AwardAvatar Avatar = go.GetComponent<AwardAvatar>();
                if (MailAwardItem != null)
                    Avatar.SetInfo(type, id, 1, MailAwardType, MailAwardNum, MailAwardItem[0]);
                else
                    Avatar.SetInfo(type, id, 1, MailAwardType, MailAwardNum, null);
                break;
            case 0:
                CommonFunction.DebugLog("Aeard1_id is null!!");
                return;
        }

        // Right slot, told it is slot 2. Currency cells switch the grid to vertical, and prop or
        // avatar cells to horizontal. Case 0 keeps whatever arrangement was set last.
        switch (Aeard2_id)  //生成右格子资源
        {
            case 0:
                CommonFunction.DebugLog("Aeard2_id is null!!");
                break;
            case 2:
                go1 = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond gold = go1.GetComponent<AwardDiamond>();
                gold.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 3:
                go1 = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond diamond = go1.GetComponent<AwardDiamond>();
                diamond.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 4:
                go1 = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond HP = go1.GetComponent<AwardDiamond>();
                HP.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 5:
                go1 = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond diamondAndGold = go1.GetComponent<AwardDiamond>();
                diamondAndGold.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 6:
                go1 = CommonFunction.InstantiateObject(TaskAwardProp, _ui.GridUIGrid.transform);
                AwardProp prop = go1.GetComponent<AwardProp>();
                // A non-null list must hold at least two items here, since the second cell reads
                // index 1.
                if (MailAwardItem != null)
                    prop.SetInfo(type, id, 2, MailAwardType, MailAwardNum, MailAwardItem[1]);
                else
                    prop.SetInfo(type, id, 2, MailAwardType, MailAwardNum, null);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Horizontal;
                break;
            case 7:
                go1 = CommonFunction.InstantiateObject(TaskAwardAvatar, _ui.GridUIGrid.transform);
                AwardAvatar Avatar = go1.GetComponent<AwardAvatar>();
                if (MailAwardItem != null)
                    Avatar.SetInfo(type, id, 2, MailAwardType, MailAwardNum, MailAwardItem[1]);
                else
                    Avatar.SetInfo(type, id, 2, MailAwardType, MailAwardNum, null);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Horizontal;
                break;
        }

        // go1 is null when the second slot is empty, but it is still added.
        TaskAwardItemObj.Add(go);
        TaskAwardItemObj.Add(go1);
        _ui.TaskDescUILabel.text = AwardDescribeString;
        _ui.GridUIGrid.Reposition();
        _ui.AwardViewUIScrollView.ResetPosition();
    }

    //关闭奖励界面
    public void CloseAwardPage(GameObject go)
    {
        // Hides the popup, then destroys the award cells and clears the list so the next
        // ShowAwardPage starts with an empty grid.
        _ui.GetRewardsPageUI.SetActive(false);
        int TaskAwardItemObjCount = TaskAwardItemObj.Count;
        CommonFunction.DebugLog("TaskAwardItemObj.Count   " + TaskAwardItemObjCount);

        for (int i = 0; i < TaskAwardItemObjCount; i++)
        {
            Object.Destroy(TaskAwardItemObj[i]);
        }
        TaskAwardItemObj.Clear();

    }

    //领取完成后刷新
    public void DeleteFinishMainTask(uint Delid)
    {
        // Removes the first row whose task id matches. The break is needed because Remove shifts
        // the list while i still holds the old count. The id is also removed from the module's
        // finished list.
        for (int i = MajorObjectivesItemObj.Count, j = 0; j < i; j++)
        {
            if (MajorObjectivesItemObj[j].GetComponent<MajorObjectivesUIItem>().mTaskData.id == Delid)
            {
                MajorObjectivesItemObj[j].SetActive(false);
                // Destroy takes effect at the end of the frame, so the row is deactivated first to
                // hide it immediately.
                Object.Destroy(MajorObjectivesItemObj[j]);
                MajorObjectivesItemObj.Remove(MajorObjectivesItemObj[j]);

                Singleton<TaskAndMailMoudle>.Instance.FinishTaskInfoMainIdList.Remove(Delid);
                _ui.MajorObjectivesUIGrid.Reposition();

                break;
            }
        }
    }

    public void DeleteFinishDailyTask(uint delid)
    {
        // Daily-task counterpart of DeleteFinishMainTask, with the same early break after the
        // single removal.
        for (int i = DailyTaskItemObj.Count, j = 0; j < i; j++)
        {
            if (DailyTaskItemObj[j].GetComponent<DailyTaskUIItem>().mTaskData.id == delid)
            {
                DailyTaskItemObj[j].SetActive(false);
                Object.Destroy(DailyTaskItemObj[j]);
                DailyTaskItemObj.Remove(DailyTaskItemObj[j]);

                Singleton<TaskAndMailMoudle>.Instance.FinishTaskDailyIdList.Remove(delid);
                _ui.DailyTaskUIGrid.Reposition();
                break;
            }
        }
    }

    /// <summary>
    /// Types 2 and 3 remove the claimed row, and type 1 is only logged. ShowAwardPage then runs for
    /// each type. Its switch has no case for 1, so for type 1 both slot ids stay 0 and it returns
    /// early.
    /// </summary>
    public void TaskGetAwardResult(GetTaskAwardResult _data)
    {
        if (_data.type == 1)
        {
            CommonFunction.DebugLog("Error  data.type ==  " + _data.type);
        }
        else if (_data.type == 2)
        {
            DeleteFinishMainTask(_data.id);
        }
        else if (_data.type == 3)
        {
            DeleteFinishDailyTask(_data.id);
        }
        ShowAwardPage(_data.type, _data.id);
    }

    //删除主线任务列表
    public void DeleteAllMainTask()
    {
        // Deactivates and destroys every main task row, then clears the list.
        for (int i = MajorObjectivesItemObj.Count, j = 0; j < i; j++)
        {
            MajorObjectivesItemObj[j].SetActive(false);
            Object.Destroy(MajorObjectivesItemObj[j]);
        }
        MajorObjectivesItemObj.Clear();
    }

    //删除所有日常任务列表
    public void DeleteAllDailyTask()
    {
        for (int i = DailyTaskItemObj.Count, j = 0; j < i; j++)
        {
            DailyTaskItemObj[j].SetActive(false);
            Object.Destroy(DailyTaskItemObj[j]);
        }
        DailyTaskItemObj.Clear();
    }

    //删除活动列表
    public void DeleteAllLatestActivity()
    {
        for (int i = LatestActivityItemObj.Count, j = 0; j < i; j++)
        {
            LatestActivityItemObj[j].SetActive(false);
            // Activity rows need their Unitialize call before they are destroyed.
            LatestActivityItemObj[j].GetComponent<LatestActivityUIItem>().Unitialize();
            Object.Destroy(LatestActivityItemObj[j]);
        }
        LatestActivityItemObj.Clear();
    }

    /// <summary>
    /// Swaps the hall UIs for EmailUI, opens the receive page through UISystem's TaskAndMailUI
    /// reference, and then selects the sign-in toggle.
    /// </summary>
    public void FirstSignInOpenPage()
    {
        Singleton<UISystem>.Instance.CloseGameUI("RoleMessageUI");
        Singleton<UISystem>.Instance.CloseGameUI("HallUI");
        Singleton<UISystem>.Instance.ShowGameUI("EmailUI");
        Singleton<UISystem>.Instance.TaskAndMailUI.OpenReceiveMailPage();
        _ui.signInUIToggle.value = true;
    }

    public void AwardHint(uint signNum)
    {
        // Shows the award text of sign-in entry signNum in a message box.
        string totalLabel = string.Format("奖励{0}", Boot.Instance.TaskSignConfigData.GetTaskSignData(signNum).Sign_award_desc);
        Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
        Singleton<UISystem>.Instance.MessageBoxUI.SetInfo(totalLabel, "签到奖励", string.Empty, null, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
    }

    public void AwardHint()
    {
        // Same as the overload above, but looks up the entry for the module's current sign_times.
        string totalLabel = string.Format("奖励{0}", Boot.Instance.TaskSignConfigData.GetTaskSignData(Singleton<TaskAndMailMoudle>.Instance.sign_times).Sign_award_desc);
        Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
        Singleton<UISystem>.Instance.MessageBoxUI.SetInfo(totalLabel, "签到奖励", string.Empty, null, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
    }

    public void DestorySignItems()
    {
        if (SignInItemObj == null)
        {
            Debug.Log("SignInItemObj is  null  ");
        }
        if (SignInItemObj != null)
        {
            for (int i = 0; i < SignInItemObj.Count; i++)
            {
                // Unity's bool conversion skips rows that were already destroyed.
                if (SignInItemObj[i])
                {
                    Object.Destroy(SignInItemObj[i]);
                }
            }
            SignInItemObj.Clear();
        }
    }

    #region Mailfunction

    public void OnClickAvatarMsgButton(GameObject go)
    {
        // Only asks the module to mark the mail read; the row changes later, when one of the
        // response handlers below runs.
        EmailUIItem item = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.ReadMail(item.mEmailData.mail_id);
        CommonFunction.DebugLog("AvatarMsgButton");
    }

    public void OnClickDiamondMsgButton(GameObject go)
    {
        EmailUIItem item = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.ReadMail(item.mEmailData.mail_id);
        CommonFunction.DebugLog("DiamondMsgButton");
    }

    public void OnClickFlowerMsgButton(GameObject go)
    {
        // Clears the previous conversation before the new record list is requested.
        mailRecord.Clear();
        DestoryRecordList();

        EmailUIItem item = NGUITools.FindInParents<EmailUIItem>(go);
        //mailid赋值 & 领取回复需要的数据结构
        SendMailRequest smq = new SendMailRequest();
        smq.receiver_id = item.mEmailData.sender_info.sender_id;
        smq.mail_id = item.mEmailData.mail_id;
        ReceiverInfo = smq;
        // ReadMail is sent only when the status equals MailStatusIsUnread.
        if (item.mEmailData.status == MailStatusIsUnread)
        {
            Singleton<TaskAndMailMoudle>.Instance.ReadMail(item.mEmailData.mail_id);
        }
        Singleton<TaskAndMailMoudle>.Instance.SendChatRecordListRequest(item.mEmailData.mail_id);
        CommonFunction.DebugLog("item.mEmailData.mail_id:    " + item.mEmailData.mail_id);
        CommonFunction.DebugLog("FlowerMsgButton");
    }

    public void ShowSingleRecord(SingleChatRecordResponse record)
    {
    }

    /// <summary>
    /// The factor drops by one per row, so with three records the rows are named item98, item97 and
    /// item96, following arrival order.
    /// </summary>
    private int emailChatItemSortFactor = 99; //用于每条记录根据生成的先后顺序摆放,避免聊天时右侧滚动条滚动,每次打开邮件界面重置为99

    public void ShowRecordList(ChatRecordListResponse record)
    {
        // Reset on every response, so each redraw starts naming rows at item98 again.
        emailChatItemSortFactor = 99;
        _ui.ReadFlowerMailUI.SetActive(true);
        _ui.ReceiveUIInput.value = string.Empty;
        _ui.FlowerNum.text = "x" + record.flower_sender_info.flowerNum;

        //送出或者受到礼物字段显示区分
        if (record.flower_sender_info.acc_id == Singleton<MainPlayer>.Instance.AccountID)
        {
            _ui.FlowerIconLabel.text = "送出礼物";
        }
        else
        {
            _ui.FlowerIconLabel.text = "收到礼物";
        }
        _ui.MailNameLabel.text = record.reply_name;
        int countmaillist = record.chat_record_list.Count;
        // Reads the date of the last record, so the response must hold at least one record.
        _ui.FlowerLastMsgDate.text = record.chat_record_list[countmaillist - 1].sentdate;  //记录记录日子
        // Old data and rows are dropped before the new records are copied in.
        mailRecord.Clear();
        DestoryRecordList();
        mailRecord.AddRange(record.chat_record_list);

        for (int i = mailRecord.Count, j = 0; j < i; j++)
        {
            GameObject go = CommonFunction.InstantiateObject(MsgRecordItem, _ui.MailRecordUIGrid.transform);
            emailChatItemSortFactor--;
            go.name = string.Format("item{0}", emailChatItemSortFactor);
            go.transform.localScale = Vector3.one;

            MsgRecordUIItem label = go.GetComponent<MsgRecordUIItem>();
            label.SetInfo(mailRecord[j]);

            mailRecordListObj.Add(go);
        }
        _ui.MailRecordUIGrid.Reposition();
        _ui.MsgRecordOpenUIScrollView.ResetPosition();
        _ui.MsgRecordOpenUIScrollView.Scroll(-10);
    }

    private void CheckNull(Object obj)
    {
        if (obj == null)
        {
            Debug.Log( " parameter is null!");
        }
    }


    public void OnClickFlowerAddFriendButton(GameObject go)
    {
        EmailUIItem item = NGUITools.FindInParents<EmailUIItem>(go);
        // The add-friend button is hidden at once; AddFriendFailedCallBack shows it again when the
        // error code is not 512.
        Singleton<FriendModule>.Instance.friendNetwork.AddFriendRequest(item.mEmailData.sender_info.sender_id, item.mEmailData.mail_id);
        item.SetFlowerAddFriendBtn(false);
    }

    public void OnClickFriendMsgButton(GameObject go)
    {
        EmailUIItem item = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<FriendModule>.Instance.friendNetwork.AddFriendRequest(item.mEmailData.sender_info.sender_id, item.mEmailData.mail_id);
        item.SetFlowerAddFriendBtn(false);
        CommonFunction.DebugLog("FriendMsgButton");
    }

    public void AddFriendSuccessCallBack(ulong mailId)
    {
        // A mailId of 0 is ignored. On success, only a friend mail is marked read, and the loop
        // stops at the first row with that id.
        if (mailId != 0)
        {
            for (int i = EmailListObj.Count, j = 0; j < i; j++)
            {
                EmailUIItem label = EmailListObj[j].GetComponent<EmailUIItem>();
                if (label.mEmailData.mail_id == mailId)
                {
                    if (label.mEmailData.type == MailType.Type.FRIEND_MAIL)
                    {
                        Singleton<TaskAndMailMoudle>.Instance.ReadMail(mailId);
                    }
                    break;
                }
            }
        }
    }

    public void AddFriendFailedCallBack(ulong mailId, int ErrCode)
    {
        for (int i = EmailListObj.Count, j = 0; j < i; j++)
        {
            EmailUIItem label = EmailListObj[j].GetComponent<EmailUIItem>();
            if (label.mEmailData.mail_id == mailId)
            {
                // Code 512 on a friend mail marks the mail read. Any other code shows the button
                // again. Code 512 on another mail type changes nothing.
                if (ErrCode == 512 && label.mEmailData.type == MailType.Type.FRIEND_MAIL)
                {
                    Singleton<TaskAndMailMoudle>.Instance.ReadMail(mailId);
                }
                else if (ErrCode != 512)
                {
                    label.SetFlowerAddFriendBtn(true);
                }
                break;
            }
        }
    }

    public void OnClickGoldMsgButton(GameObject go)
    {
        EmailUIItem item = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.ReadMail(item.mEmailData.mail_id);
        CommonFunction.DebugLog("GoldMsgButton");
    }

    public void OnClickHpMsgButton(GameObject go)
    {
        EmailUIItem item = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.ReadMail(item.mEmailData.mail_id);
        CommonFunction.DebugLog("item.mEmailData.mail_id:    " + item.mEmailData.mail_id);
        CommonFunction.DebugLog("HpMsgButton");
    }

    public void OnClickPropMsgButton(GameObject go)
    {
        EmailUIItem item = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.ReadMail(item.mEmailData.mail_id);
        CommonFunction.DebugLog("PropMsgButton");
    }

    public void OnClickOpenDetails(GameObject go)
    {
        EmailUIItem item = NGUITools.FindInParents<EmailUIItem>(go);
        // Flower and reply mail open the conversation, HP mail is marked read, and friend mail
        // sends a friend request. The gold, diamond, avatar, card and notice system mails open the
        // detail popup and remember the mail id for the award button. SYSTEM_BOTH_MAIL does
        // nothing.
        switch (item.mEmailData.type)
        {
            case MailType.Type.FLOWER_MAIL:
                OnClickFlowerMsgButton(go);
                break;
            case MailType.Type.HP_MAIL:
                OnClickHpMsgButton(go);
                break;
            case MailType.Type.FRIEND_MAIL:
                OnClickFriendMsgButton(go);
                break;
            case MailType.Type.REPLY_MAIL:
                OnClickFlowerMsgButton(go);
                break;
            case MailType.Type.SYSTEM_GOLD_MAIL:
                _ui.SystemMailDetails.SetActive(true);
                // The depth is raised by one on each opening and is not lowered when the popup
                // closes.
                _ui.SystemMailDetails.GetComponent<UIPanel>().depth += 1;
                CommonFunction.SetBtnEnabled(_ui.SGetAwardButton, true);
                _ui.SNameLabel.text = item.mEmailData.sender_info.charname;
                _ui.SDescLabel.text = item.mEmailData.body;
                _ui.STimeLabel.text = item.mEmailData.sentdate;
                GetDetailAwardMailID = item.mEmailData.mail_id;
                break;
            case MailType.Type.SYSTEM_BOTH_MAIL:
                break;
            case MailType.Type.SYSTEM_DIAMOND_MAIL:
                _ui.SystemMailDetails.SetActive(true);
                _ui.SystemMailDetails.GetComponent<UIPanel>().depth += 1;
                CommonFunction.SetBtnEnabled(_ui.SGetAwardButton, true);
                _ui.SNameLabel.text = item.mEmailData.sender_info.charname;
                _ui.SDescLabel.text = item.mEmailData.body;
                _ui.STimeLabel.text = item.mEmailData.sentdate;
                GetDetailAwardMailID = item.mEmailData.mail_id;
                break;
            case MailType.Type.SYSTEM_AVATAR_MAIL:
                _ui.SystemMailDetails.SetActive(true);
                _ui.SystemMailDetails.GetComponent<UIPanel>().depth += 1;
                CommonFunction.SetBtnEnabled(_ui.SGetAwardButton, true);
                _ui.SNameLabel.text = item.mEmailData.sender_info.charname;
                _ui.SDescLabel.text = item.mEmailData.body;
                _ui.STimeLabel.text = item.mEmailData.sentdate;
                GetDetailAwardMailID = item.mEmailData.mail_id;
                break;
            case MailType.Type.SYSTEM_CARD_MAIL:
                _ui.SystemMailDetails.SetActive(true);
                _ui.SystemMailDetails.GetComponent<UIPanel>().depth += 1;
                CommonFunction.SetBtnEnabled(_ui.SGetAwardButton, true);
                _ui.SNameLabel.text = item.mEmailData.sender_info.charname;
                _ui.SDescLabel.text = item.mEmailData.body;
                _ui.STimeLabel.text = item.mEmailData.sentdate;
                GetDetailAwardMailID = item.mEmailData.mail_id;
                break;
            case MailType.Type.SYSTEM_NOTICE_MAIL:
                _ui.SystemMailDetails.SetActive(true);
                _ui.SystemMailDetails.GetComponent<UIPanel>().depth += 1;
                CommonFunction.SetBtnEnabled(_ui.SGetAwardButton, true);
                _ui.SNameLabel.text = item.mEmailData.sender_info.charname;
                _ui.SDescLabel.text = item.mEmailData.body;
                _ui.STimeLabel.text = item.mEmailData.sentdate;
                GetDetailAwardMailID = item.mEmailData.mail_id;
                break;
        }
    }

    public void OnClickGetDetailsAward(GameObject go)
    {
        // The id is zeroed and the button disabled after one request, so a second click sends
        // nothing until another detail popup is opened.
        if (GetDetailAwardMailID != 0)
        {
            Singleton<TaskAndMailMoudle>.Instance.ReadMail(GetDetailAwardMailID);  //通过点击查看已读邮件的详情，获得奖励后返回的mailid，是以收到关闭界面需要清除该ID
            GetDetailAwardMailID = 0;
            CommonFunction.SetBtnEnabled(_ui.SGetAwardButton, false);
        }
    }

    public void OnClickCloseSystemMailDetails(GameObject go)
    {
        _ui.SystemMailDetails.SetActive(false);
    }

    public void OnClickDeleteButton(GameObject go)
    {
        EmailUIItem itemMail = NGUITools.FindInParents<EmailUIItem>(go);
        emailUiItem = itemMail;
        Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
        // HP, conversation and other mail each get their own warning text. Confirming calls
        // SendDelMailRep, which uses the row stored above.
        if (itemMail.mEmailData.type == MailType.Type.HP_MAIL)
        {
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("删除体力邮件,体力将不会被得到", "删除邮件", string.Empty, SendDelMailRep, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
        }
        else if (itemMail.mEmailData.type == MailType.Type.FLOWER_MAIL || itemMail.mEmailData.type == MailType.Type.REPLY_MAIL)
        {
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("确定删除与此人的聊天记录吗？", "删除邮件", string.Empty, SendDelMailRep, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
        }
        else
        {
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("删除此邮件，邮件中的物品将会被删除！", "删除邮件", string.Empty, SendDelMailRep, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
        }
        CommonFunction.DebugLog("DeleteButton");
    }

    public void SendDelMailRep(GameObject go)
    {
        // Only the request is sent; the row is removed in DeleteMailResponse when the result is 0.
        Singleton<TaskAndMailMoudle>.Instance.SendDeleteMailRequest(emailUiItem.mEmailData.mail_id);
    }

    //查看，收货后返回结果
    public void FetchMailAttachmentResponse(FetchMailAttachmentResponse mail)
    {
        // A result other than 0 is ignored. In each award case the popup is built before
        // DeleteOneMsg runs, because GetMailInfo finds the mail by searching EmailListObj and
        // would return null once the row is gone.
        if (mail.result == 0)   //0表示领取成功
        {
            switch (mail.type)
            {
                case MailType.Type.HP_MAIL:
                    {
                        // HP mail uses award slot id 4, with the attachment count as the amount.
                        ShowAwardPage(6, 0, 4, GetMailInfo(mail.mail_id).attachment.stuff_count);
                        DeleteOneMsg(mail.mail_id);
                        break;
                    }
                case MailType.Type.FLOWER_MAIL:
                    {
                        // Conversation mail keeps its row; only its status and buttons are
                        // refreshed.
                        ReadFlowerMsg(mail);
                        break;
                    }
                case MailType.Type.REPLY_MAIL:
                    {
                        ReadFlowerMsg(mail);
                        break;
                    }
                case MailType.Type.FRIEND_MAIL:
                    {
                        DeleteOneMsg(mail.mail_id);
                        break;
                    }
                case MailType.Type.SYSTEM_AVATAR_MAIL:
                    {
                        // An open system detail popup is closed before the reward popup appears.
                        if (_ui.SystemMailDetails.activeSelf)
                        {
                            _ui.SystemMailDetails.SetActive(false);
                        }
                        MailInfo mailinfo = GetMailInfo(mail.mail_id);
                        ShowAwardPage(6, 0, 7, mailinfo.attachment.stuff_count, mailinfo.attachment.items);
                        DeleteOneMsg(mail.mail_id);
                        break;
                    }
                case MailType.Type.SYSTEM_CARD_MAIL:
                    {
                        if (_ui.SystemMailDetails.activeSelf)
                        {
                            _ui.SystemMailDetails.SetActive(false);
                        }
                        MailInfo mailinfo = GetMailInfo(mail.mail_id);
                        ShowAwardPage(6, 0, 6, mailinfo.attachment.stuff_count, mailinfo.attachment.items);
                        DeleteOneMsg(mail.mail_id);
                        break;
                    }
                case MailType.Type.SYSTEM_DIAMOND_MAIL:
                    {
                        if (_ui.SystemMailDetails.activeSelf)
                        {
                            _ui.SystemMailDetails.SetActive(false);
                        }
                        ShowAwardPage(6, 0, 3, GetMailInfo(mail.mail_id).attachment.stuff_count);
                        DeleteOneMsg(mail.mail_id);
                        break;
                    }
                case MailType.Type.SYSTEM_GOLD_MAIL:
                    {
                        if (_ui.SystemMailDetails.activeSelf)
                        {
                            _ui.SystemMailDetails.SetActive(false);
                        }
                        ShowAwardPage(6, 0, 2, GetMailInfo(mail.mail_id).attachment.stuff_count);
                        DeleteOneMsg(mail.mail_id);
                        break;
                    }
            }
            // Sends the same type 5 task info request that the mail tab sends.
            Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(5u);
        }
    }

    //删除返回
    public void DeleteMailResponse(DeleteMailResponse deleteMail)
    {
        if (deleteMail.result == 0)
        {
            // Removes every row listed in a successful response.
            for (int i = 0; i < deleteMail.mail_id_list.Count; i++)
            {
                DeleteOneMsg(deleteMail.mail_id_list[i]);
            }
        }
    }

    //读取花朵 回信记录表
    public void ReadFlowerMsg(FetchMailAttachmentResponse mail)
    {
        // Sets the matching row's status to 0 and refreshes its buttons; only the first match is
        // changed.
        uint ResultUnReaded = 0;
        if (mail.result == 0)                        //若返回:读取成功
        {
            for (int i = EmailListObj.Count, j = 0; j < i; j++)
            {
                EmailUIItem item = EmailListObj[j].transform.GetComponent<EmailUIItem>();
                if (item.mEmailData.mail_id == mail.mail_id)
                {
                    item.mEmailData.status = ResultUnReaded;
                    item.SetButton(item.mEmailData);
                    return;
                }
            }
        }
    }

    //通过ID获得Mailinfo 的结构 以读取更多
    public MailInfo GetMailInfo(ulong mailID)
    {
        // Linear search over the rows; returns null when no row has the id, while the callers
        // above read .attachment directly, so the row must still exist.
        MailInfo mailinfo = null;
        for (int i = 0; i < EmailListObj.Count; i++)
        {
            mailinfo = EmailListObj[i].GetComponent<EmailUIItem>().mEmailData;
            if (mailinfo.mail_id == mailID)
            {
                return mailinfo;
            }
            mailinfo = null;
        }
        return mailinfo;
    }

    //删除列表中一条信息
    public void DeleteOneMsg(ulong mailID)
    {
        // Removes the first matching row. If the remaining count is at or below AutoRequestServer
        // and the module's id list holds at least ResponseMaillistCount ids, the next page is
        // requested while the scroll position is kept.
        for (int i = 0; i < EmailListObj.Count; i++)
        {
            if (EmailListObj[i].GetComponent<EmailUIItem>().mEmailData.mail_id == mailID)
            {
                EmailListObj[i].SetActive(false);
                Object.Destroy(EmailListObj[i]);
                EmailListObj.Remove(EmailListObj[i]);
                _ui.EmailItemsGrid.repositionNow = true;
                ItemsCount--;

                if (ItemsCount <= AutoRequestServer)
                {
                    if (Singleton<TaskAndMailMoudle>.Instance.MailinfoIdlist.Count >= ResponseMaillistCount)
                    {
                        CommonFunction.DebugLog("aaaaa");
                        RequertMoreMailList();
                        emailDragPanelRepos = false;
                    }
                }
                return;
            }
        }
    }

    public void DeleteEmailItem()
    {
        // Clears the module's mail data as well as the local rows, then resets the count and the
        // scroll flag.
        Singleton<TaskAndMailMoudle>.Instance.DeleteMailInfo();
        if (EmailListObj != null)
        {
            for (int i = 0; i < EmailListObj.Count; i++)
            {
                if (EmailListObj[i])
                {
                    Object.Destroy(EmailListObj[i]);
                }
            }
            EmailListObj.Clear();
        }

        ItemsCount = resetzero;
        emailDragPanelRepos = true;
    }
    #endregion

    #region ButtonClick

    //接受面板关闭
    public void ReceiveClose(GameObject go)
    {
        // Destroys every list, hides the panel, and returns to the hall UIs, delivering any
        // pending equipment notice on the way.
        PlaySoundManager.PlaySoundOneShot("sys_click");

        DeleteEmailItem();
        DeleteAllDailyTask();
        DeleteAllMainTask();
        DeleteAllLatestActivity();
        DestorySignItems();
        _ui.TaskAndMail.SetActive(false);

        Singleton<UISystem>.Instance.CloseGameUI("EmailUI");
        Singleton<UISystem>.Instance.ShowGameUI("RoleMessageUI");
        Singleton<UISystem>.Instance.ShowGameUI("HallUI");
        if (Singleton<MyChestModule>.Instance.Avatarnetwork.equipDueNotice != null)
        {
            Singleton<MyChestModule>.Instance.EquipDueNotice(Singleton<MyChestModule>.Instance.Avatarnetwork.equipDueNotice);
            Singleton<MyChestModule>.Instance.Avatarnetwork.equipDueNotice = null;
        }
    }

    //一键删除已读
    public void RClearMail(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");

        // Sends the delete-all-read request and clears all local rows at once; nothing here
        // requests the mail list again.
        Singleton<TaskAndMailMoudle>.Instance.SendMailAllReadRequest();

        DeleteEmailItem();
        CommonFunction.DebugLog("RClearMail");
    }

    //发送邮件界面
    public void SendMailPage(BaseInfo receiverid)
    {
        // The guide check runs first. The send button is enabled again for a new mail. Gift rows
        // are appended by AddGiftItem on each call.
        CheckNewGuideSendFlower();
        PlaySoundManager.PlaySoundOneShot("sys_click");
        SetReceiverInfo(receiverid);
        _ui.SendMail.SetActive(true);
        CommonFunction.SetBtnEnabled(_ui.SendMailEnter, true);
        _ui.TaskAndMail.SetActive(false);
        _ui.SurplusFlowerLabel.text = string.Format("剩余数量：{0}", Singleton<MainPlayer>.Instance.SurplusFlower);

        string sendmsg = GetSendMessage();
        _ui.SendMailContentLabel.text = sendmsg;
        _ui.SendMailContent.value = sendmsg;
        AddGiftItem();
    }

    public string GetSendMessage()
    {
        // Random.Range with int arguments excludes its upper bound, so with 5 messages the picked
        // id is 1 to 4.
        int dataCount = Boot.Instance.SendMailMessageConfigData.MailMsgDataCount();
        int i = Random.Range(1, dataCount);
        MailMessageDate data = Boot.Instance.SendMailMessageConfigData.GetCommomDate(i);
        return data.Message;
    }

    public SendMailRequest BaseInfoToSendMailInfo(BaseInfo _binfo)
    {
        // Only receiver_id is set; mail_id keeps its default.
        return new SendMailRequest() { receiver_id = _binfo.accid };
    }

    public void OpenReceiveMailPage()
    {
        CheckNewGuideFirstTimeInTaskAndEmailUI();
        _ui.TaskAndMail.SetActive(true);
        _ui.SendMail.SetActive(false);
    }

    #region 邮件和任务界面Toggle被弹起时，不点击Toggle幵刷新界面
    /// <summary>
    /// These switch tabs in code: they set the toggle, then call the same handler with a null
    /// object, which the handlers never read. The activity version also sends type 1 itself, so
    /// that request goes out twice.
    /// </summary>
    public void OpenLatestActivityToggle()
    {
        _ui.LatestActivityUIToggle.value = true;
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(1u);
        GameObject Ui = null;
        LatestActivityUIButtonPage(Ui);
    }

    public void OpenMailToggle()
    {
        _ui.MailUIToggle.value = true;
        GameObject Ui = null;
        MailUIButtonPage(Ui);
    }

    public void OpenMajorObjectivesUIToggle()
    {
        _ui.MajorObjectivesUIToggle.value = true;
        GameObject Ui = null;
        MajorObjectivesUIButtonPage(Ui);
    }

    public void OpenDailyTaskUIToggle()
    {
        _ui.DailyTaskUIToggle.value = true;
        GameObject Ui = null;
        DailyTaskUIButtonPage(Ui);
    }

    public void OpensignInUIToggle()
    {
        _ui.signInUIToggle.value = true;
        GameObject Ui = null;
        signInUIButtonPage(Ui);
    }
    #endregion
    //发送邮件按钮
    public void SendMailEnter(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        string title = string.Empty;
        string body = _ui.SendMailContent.value;
        // A body that is too long or empty is rejected before sending. After a send the button
        // stays disabled until SendMailPage, ErrorDiamondNotEnough or SendMailError enables it
        // again.
        if (body.Length >= MaxMailLength)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("邮件字数不得超过50字！！");
            return;
        }

        if (body.Length == 0)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("邮件不能为空！");
            return;
        }
        CommonFunction.DebugLog(body.Length);

        //发送按钮
        Singleton<TaskAndMailMoudle>.Instance.SendEmail(GetReceiverInfo(), MailType.Type.FLOWER_MAIL,
                                            title, body, (uint)GetGiftID());

        CommonFunction.SetBtnEnabled(_ui.SendMailEnter, false);
    }

    public void SendHpSuccess()
    {
    }

    //发送邮件错误返回
    public void ErrorDiamondNotEnough()
    {
        MonoSingleton<HintManager>.Instance.AddHintStr("钻石不足！");
        CommonFunction.SetBtnEnabled(_ui.SendMailEnter, true);
    }

    public void SendMailError()
    {
        // Returns quietly when the view or its input is not there.
        if (_ui == null || _ui.SendMailContent == null)
            return;

        _ui.SendMailContent.value = string.Empty;
        _ui.SendMail.SetActive(false);
        Singleton<UISystem>.Instance.CloseGameUI("EmailUI");
        MonoSingleton<HintManager>.Instance.AddHintStr("发送失败");
        CommonFunction.SetBtnEnabled(_ui.SendMailEnter, true);
    }

    //发送返回
    public void SendFlowerMailSuccessPage()
    {
        _ui.SendMailContent.value = string.Empty;
        _ui.SendMail.SetActive(false);
        Singleton<UISystem>.Instance.CloseGameUI("EmailUI");
    }

    public void ReplySuccess()
    {
        _ui.ReadFlowerMailUI.SetActive(false);
        MonoSingleton<HintManager>.Instance.AddHintStr("发送成功");
    }

    public void UpdateMailRecord(GameObject go)
    {
        // Closes the conversation and asks for the next mail page.
        _ui.ReadFlowerMailUI.SetActive(false);
        RequertMoreMailList();
    }

    public void SendHpMail(BaseInfo receiverinfo, uint hpNum)
    {
        string title = string.Empty;
        string body = string.Empty;
        // hpNum goes into the same argument that SendMailEnter uses for the gift id.
        Singleton<TaskAndMailMoudle>.Instance.SendEmail(BaseInfoToSendMailInfo(receiverinfo), MailType.Type.HP_MAIL,
                                                                           title, body, hpNum);
    }

    public void SendFriendMail(BaseInfo receiverinfo)
    {

    }

    //发送邮件按钮
    public void SendMailCancel(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");

        _ui.SendMailContent.value = string.Empty;
        _ui.SendMail.SetActive(false);
        Singleton<UISystem>.Instance.CloseGameUI("EmailUI");
    }

    //邮件发送内容
    public string GetInputMsg()
    {
        return _ui.SendMailContent.value;
    }

    //每日签到
    void signInUIButtonPage(GameObject go)
    {
        // Rows are drawn from the current sign_times before the type 4 request goes out; the
        // module's sign-in delegate rebuilds them later.
        ShowMailPage = false;
        UpdateSignInItem();
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(4);
    }

    //活动说明界面
    void AwardExplainPage(GameObject go)
    {
        // The depth grows with each opening and is never reset here.
        _ui.ExplainPanel.SetActive(true);
        _ui.ExplainPanel.GetComponent<UIPanel>().depth++;
    }

    //关闭活动说明界面
    public void CloseAwardExplainPage(GameObject go)
    {
        _ui.ExplainPanel.SetActive(false);
    }

    //日常任务
    void DailyTaskUIButtonPage(GameObject go)
    {
        ShowMailPage = false;
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(3);
    }

    //主线任务
    void MajorObjectivesUIButtonPage(GameObject go)
    {
        ShowMailPage = false;
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(2);
    }

    //重大活动
    void LatestActivityUIButtonPage(GameObject go)
    {
        ShowMailPage = false;
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(1);
        Singleton<TaskAndMailMoudle>.Instance.AddLatestActivityList();
    }

    // 邮箱
    void MailUIButtonPage(GameObject go)
    {
        // The mail tab clears local and module mail, then asks for the first page and the type 5
        // task info.
        DeleteEmailItem();
        ShowMailPage = true;
        Singleton<TaskAndMailMoudle>.Instance.SendMailListRequert(RequertMailListFirst);
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(5);
    }

    public void RequertMoreMailList()
    {
        // Keeps the scroll position for the appended page and asks the module for the next page.
        emailDragPanelRepos = false;
        Singleton<TaskAndMailMoudle>.Instance.SendMailListRequert(RequertMailListAgain);
    }

    //获得赠送的花的ID
    public int GetGiftID()
    {
        return GiftID;
    }

    //进入发送界面取得赠送人的信息
    public void SetReceiverInfo(BaseInfo receiverid)
    {
        ReceiverInfo = BaseInfoToSendMailInfo(receiverid);
    }

    public SendMailRequest GetReceiverInfo()
    {
        return ReceiverInfo;
    }

    //接受查看消息的关闭按钮
    public void ReceiveMsgClose(GameObject go)
    {
        // The record rows are not destroyed here; ShowRecordList or MailDetailsUI destroys them
        // later.
        _ui.ReceiveUIInput.value = string.Empty;
        mailRecord.Clear();
        _ui.ReadFlowerMailUI.SetActive(false);
    }

    //接受查看消息的发射按钮
    void SendMsgEnter(GameObject go)
    {
        string title = string.Empty;
        string body = _ui.ReceiveUIInput.value;
        if (body.Length >= MaxMailLength)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("邮件字数不得超过50字！！");
            return;
        }

        if (body.Length == 0)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("邮件不能为空！");
            return;
        }

        CommonFunction.DebugLog(body);

        // Replies go to ReceiverInfo with an amount of 0.
        Singleton<TaskAndMailMoudle>.Instance.SendEmail(GetReceiverInfo(), MailType.Type.REPLY_MAIL, title, body, 0);
    }

    //查看记录表
    void MsgRecordOpenUI(GameObject go)
    {
        Debug.Log("MsgRecordOpenUI");
        // Re-requests the records for the mail id stored in ReceiverInfo and places the record
        // panel one depth above the read panel. The two colliders swap, so only the close area
        // responds while the records are open.
        Singleton<TaskAndMailMoudle>.Instance.SendChatRecordListRequest(ReceiverInfo.mail_id);
        _ui.MsgRecordOpenGameobject.GetComponent<UIPanel>().depth = _ui.ReadFlowerMailUI.GetComponent<UIPanel>().depth + 1;
        _ui.MsgRecordOpenUIBoxCollider.enabled = false;
        _ui.MailDetailsUIBoxCollider.enabled = true;
        CommonFunction.DebugLog("MsgRecordOpenUI");
    }

    //关闭记录表
    void MailDetailsUI(GameObject go)
    {
        // Reverses the collider swap made in MsgRecordOpenUI and destroys the record rows.
        _ui.MailDetailsUIBoxCollider.enabled = false;
        _ui.MsgRecordOpenUIBoxCollider.enabled = true;
        CommonFunction.DebugLog("MailDetailsUI");
        DestoryRecordList();
    }

    //删除聊天记录详细列表
    public void DestoryRecordList()
    {
        for (int i = 0; i < mailRecordListObj.Count; i++)
        {
            Object.Destroy(mailRecordListObj[i]);
        }
        mailRecordListObj.Clear();
    }

    private void CheckNewGuideSendFlower()
    {
        // The guide runs only while entry 4 of the guide schedule is 0. The request sends that 0
        // value, and the entry is then set to 1 so later calls skip the guide.
        if (Singleton<MainPlayer>.Instance.Guide_schedule[4] == 0)
        {
            if (!Singleton<UISystem>.Instance.UIIsOpen("ShadeUI"))
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
            Singleton<UISystem>.Instance.ShadeUI.SendFlowerNewguid(-1);
            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_SEND_FLOWER, Singleton<MainPlayer>.Instance.Guide_schedule[4]);
            Singleton<MainPlayer>.Instance.Guide_schedule[4] = 1;
        }
        else
            return;
    }

    private void CheckNewGuideFirstTimeInTaskAndEmailUI()
    {
        // Same pattern as the flower guide, using entry 7 of the guide schedule and the task guide
        // type.
        if (Singleton<MainPlayer>.Instance.Guide_schedule[7] == 0)
        {
            if (!Singleton<UISystem>.Instance.UIIsOpen("ShadeUI"))
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
            Singleton<UISystem>.Instance.ShadeUI.EmailAndTaskNewguid(-1);
            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_TASK, Singleton<MainPlayer>.Instance.Guide_schedule[7]);
            Singleton<MainPlayer>.Instance.Guide_schedule[7] = 1;
        }
        else
            return;
    }

    #endregion

    #region  每日签到

    //签到界面详情
    public void ShowSignInDetail(uint id)
    {
        // Fills and shows the sign-in detail widget with the config entry for id.
        TaskSign signData = Boot.Instance.TaskSignConfigData.GetTaskSignData(id);
        _ui.signInDetail.gameObject.SetActive(true);
        _ui.signInDetail.SetInfo(signData);
    }
    #endregion

    #endregion
}
