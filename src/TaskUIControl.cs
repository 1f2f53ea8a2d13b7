/*
 * Drives a task window with three tabbed lists (main tasks, daily tasks and a sign-in calendar)
 * plus a reward popup and an explain panel. Row data comes from the TaskAndMailMoudle singleton
 * and from config tables on Boot: the tab handlers send info requests, and the module's three
 * update delegates rebuild the matching list. A claim button sends an award request;
 * TaskGetAwardResult then removes the claimed row and opens the reward popup, whose spawned
 * objects live in TaskAwardItemObj until CloseAwardPage destroys them. Initialize must run before
 * anything else, and each Initialize should be matched by one Uninitialize so the delegates are
 * not subscribed twice. A small AdjustTools component rescales its transform from the screen
 * aspect ratio.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using telnorix.proto.msg;

public class TaskUIControl : UIBase
{
    /// <summary>
    /// View holder whose widgets every method reads; it is created and initialized in Initialize.
    /// </summary>
    public TaskUI _ui;

    /// <summary>
    /// Reward popup objects spawned by ShowAwardPage; they are destroyed only by CloseAwardPage.
    /// </summary>
    public List<GameObject> TaskAwardItemObj = new List<GameObject>();
    /// <summary>
    /// Live rows in the main task grid; DeleteAllMainTask and DeleteFinishMainTask must keep this
    /// list in step with the grid.
    /// </summary>
    public List<GameObject> MajorObjectivesItemObj = new List<GameObject>();
    /// <summary>
    /// Live rows in the daily task grid, kept in step with the grid the same way.
    /// </summary>
    public List<GameObject> DailyTaskItemObj = new List<GameObject>();
    /// <summary>
    /// Live sign-in calendar rows; DestorySignItems destroys them before each rebuild.
    /// </summary>
    public List<GameObject> SignInItemObj = new List<GameObject>();

    public int MailStatusIsRead = 0;
    public int MailStatusIsUnread = 1;

    public ulong GetDetailAwardMailID = 0;
    public int resetzero = 0;
    /// <summary>
    /// UpdateSignInItem declares a local of the same name, so that method does not write this
    /// field.
    /// </summary>
    public int ItemsCount = 0;
    public int AutoRequestServer = 6;

    public GameObject MsgRecordItem;
    public GameObject TaskAwardAvatar;
    public GameObject TaskAwardProp;
    public GameObject TaskAwardDiamondAndGold;
    public GameObject MajorObjectivesItem;
    public GameObject DailyTaskItem;
    public GameObject SignInItem;

    /// <summary>
    /// Sets up the view, loads prefabs, wires buttons and subscribes to module updates, in that
    /// order.
    /// </summary>
    public override void Initialize()
    {
        // Keeps an existing view, so a second Initialize reuses it rather than creating a new one.
        if (this._ui == null)
        {
            this._ui = new TaskUI();
        }
        // Runs before the listener wiring below, which reads the view's button fields.
        this._ui.Initialize();
        this.LoadInitRes();
        this.AddEventListener();
        // Each call adds the handlers once more, so a second Initialize without Uninitialize would
        // make every update rebuild its list twice.
        this.AddDelegate();
    }

    /// <summary>
    /// Undoes AddDelegate so the module no longer calls into this control once it is torn down.
    /// </summary>
    public override void Uninitialize()
    {
        Singleton<TaskAndMailMoudle>.Instance._dUpdateMajorObjectives -= this.UpdateMajorObjectivesItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateDailyTask -= this.UpdateDailyTaskItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateSignIn -= this.UpdateSignInItem;
        // This only empties the lists; it does not destroy the row objects, and it leaves
        // TaskAwardItemObj untouched.
        this.ClearObjList();
    }

    /// <summary>
    /// Each prefab is fetched only while its field is still null, so later initializations reuse
    /// the loaded prefabs.
    /// </summary>
    public void LoadInitRes()
    {
        if (this.MsgRecordItem == null)
        {
            this.MsgRecordItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MsgRecordItem", true) as GameObject;
        }

        if (this.MajorObjectivesItem == null)
        {
            this.MajorObjectivesItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MajorObjectivesItem", true) as GameObject;
        }
        if (this.DailyTaskItem == null)
        {
            this.DailyTaskItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/NapiFeladatlistaItem", true) as GameObject;
        }
        if (this.SignInItem == null)
        {
            this.SignInItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/signInItem", true) as GameObject;
        }
        if (this.TaskAwardAvatar == null)
        {
            this.TaskAwardAvatar = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/TaskAwardAvatar", true) as GameObject;
        }
        if (this.TaskAwardProp == null)
        {
            this.TaskAwardProp = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/TaskAwardProp", true) as GameObject;
        }
        if (this.TaskAwardDiamondAndGold == null)
        {
            this.TaskAwardDiamondAndGold = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/TaskAwardDiamondAndGold", true) as GameObject;
        }
    }

    /// <summary>
    /// Plain assignment to onClick replaces any earlier handler, so calling this again does not
    /// stack clicks.
    /// </summary>
    public void AddEventListener()
    {
        UIEventListener.Get(this._ui.ReceiveCloseButton.gameObject).onClick = this.ReceiveClose;
        UIEventListener.Get(this._ui.AwardExplainUIButton.gameObject).onClick = this.AwardExplainPage;
        UIEventListener.Get(this._ui.ExplainCloseButton.gameObject).onClick = this.CloseAwardExplainPage;
        UIEventListener.Get(this._ui.EnterCloseUIButton.gameObject).onClick = this.CloseAwardPage;

        UIEventListener.Get(this._ui.MajorObjectivesUIButton.gameObject).onClick = this.MajorObjectivesUIButtonPage;
        UIEventListener.Get(this._ui.DailyTaskUIButton.gameObject).onClick = this.DailyTaskUIButtonPage;
        UIEventListener.Get(this._ui.signInUIButton.gameObject).onClick = this.signInUIButtonPage;
    }

    /// <summary>
    /// These three delegates are removed again in Uninitialize; the two lists must name the same
    /// handlers.
    /// </summary>
    public void AddDelegate()
    {
        Singleton<TaskAndMailMoudle>.Instance._dUpdateMajorObjectives += this.UpdateMajorObjectivesItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateDailyTask += this.UpdateDailyTaskItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateSignIn += this.UpdateSignInItem;
    }

    public void ClearObjList()
    {
        this.MajorObjectivesItemObj.Clear();
        this.DailyTaskItemObj.Clear();
        this.SignInItemObj.Clear();
    }

    /// <summary>
    /// Shows the unclaimed-count badges on the main and daily tabs from a task info response.
    /// </summary>
    public void UpdateNoticeAmount(TaskInfoResp data)
    {
        // Both badges are hidden first, so a type missing from the list or with num 0 stays
        // hidden.
        this._ui.MajorObjectivesNotice.SetActive(false);
        this._ui.DailyTaskNotice.SetActive(false);

        // The count is read once into i before the loop starts.
        for (int i = data.unclaimed_list.Count, j = 0; j < i; j++)
        {
            if (data.unclaimed_list[j].num != 0)
            {
                // Type 2 drives the main tab badge and type 3 the daily tab badge; types 1, 5 and
                // any others are ignored. If one type appears twice, the later entry's number
                // wins.
                switch (data.unclaimed_list[j].type)
                {
                    case 1:

                        break;
                    case 2:
                        this._ui.MajorObjectivesNotice.SetActive(true);
                        this._ui.MajorObjectivesNoticeAmount.text = data.unclaimed_list[j].num.ToString();
                        break;
                    case 3:
                        this._ui.DailyTaskNotice.SetActive(true);
                        this._ui.DailyTaskNoticeAmount.text = data.unclaimed_list[j].num.ToString();
                        break;
                    case 5:

                        break;
                    default:

                        break;
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the main task grid from the module's finished and unfinished id lists.
    /// </summary>
    public void UpdateMajorObjectivesItem()
    {
        // Old rows are destroyed first so rows are not duplicated across refreshes.
        this.DeleteAllMainTask();

        int FinishListCount = Singleton<TaskAndMailMoudle>.Instance.FinishTaskInfoMainIdList.Count;
        int UnFinishListCount = Singleton<TaskAndMailMoudle>.Instance.UnFinishTaskInfoMainIdList.Count;

        // Finished tasks are instantiated before unfinished ones, so they come first in the grid's
        // child order.
        for (int i = 0; i < FinishListCount; i++)
        {
            GameObject obj = CommonFunction.InstantiateObject(this.MajorObjectivesItem, this._ui.MajorObjectivesUIGrid.transform);
            MajorObjectivesUIItem item = obj.GetComponent<MajorObjectivesUIItem>();
            // If an id has no entry in TaskInfoMain, the row is still created and tracked but gets
            // no data and no claim handler.
            if (Singleton<TaskAndMailMoudle>.Instance.TaskInfoMain.ContainsKey(Singleton<TaskAndMailMoudle>.Instance.FinishTaskInfoMainIdList[i]))
            {
                item.SetInfo(Singleton<TaskAndMailMoudle>.Instance.TaskInfoMain[Singleton<TaskAndMailMoudle>.Instance.FinishTaskInfoMainIdList[i]]);
                UIEventListener.Get(item.GetAwardButtonUIButton).onClick = this.MainTaskGetAwardButton;
            }
            this.MajorObjectivesItemObj.Add(obj);
        }

        for (int j = 0; j < UnFinishListCount; j++)
        {
            GameObject obj = CommonFunction.InstantiateObject(MajorObjectivesItem, _ui.MajorObjectivesUIGrid.transform);
            MajorObjectivesUIItem item = obj.GetComponent<MajorObjectivesUIItem>();
            if (Singleton<TaskAndMailMoudle>.Instance.TaskInfoMain.ContainsKey(Singleton<TaskAndMailMoudle>.Instance.UnFinishTaskInfoMainIdList[j]))
            {
                item.SetInfo(Singleton<TaskAndMailMoudle>.Instance.TaskInfoMain[Singleton<TaskAndMailMoudle>.Instance.UnFinishTaskInfoMainIdList[j]]);
                UIEventListener.Get(item.GetAwardButtonUIButton).onClick = this.MainTaskGetAwardButton;
            }
            this.MajorObjectivesItemObj.Add(obj);
        }
        // The grid is laid out and the scroll view rewound only after all rows exist.
        _ui.MajorObjectivesUIGrid.Reposition();
        _ui.MajorObjectivesPageUIScrollView.ResetPosition();
    }

    /// <summary>
    /// Daily counterpart of UpdateMajorObjectivesItem: it rebuilds the daily grid from the finished
    /// and unfinished daily id lists using TaskInfoDaily.
    /// </summary>
    public void UpdateDailyTaskItem()
    {
        this.DeleteAllDailyTask();
        int FinishListCount = Singleton<TaskAndMailMoudle>.Instance.FinishTaskDailyIdList.Count;
        int UnFinishListCount = Singleton<TaskAndMailMoudle>.Instance.UnFinishTaskDailyIdList.Count;
        CommonFunction.DebugLog("FinishListCount:   " + FinishListCount + "UnFinishListCount   " + UnFinishListCount, LogType.Log);

        for (int i = 0; i < FinishListCount; i++)
        {
            GameObject obj = CommonFunction.InstantiateObject(DailyTaskItem, _ui.DailyTaskUIGrid.transform);
            DailyTaskUIItem item = obj.GetComponent<DailyTaskUIItem>();
            // A missing TaskInfoDaily entry leaves an empty row that has no claim handler.
            if (Singleton<TaskAndMailMoudle>.Instance.TaskInfoDaily.ContainsKey(Singleton<TaskAndMailMoudle>.Instance.FinishTaskDailyIdList[i]))
            {
                item.SetInfo(Singleton<TaskAndMailMoudle>.Instance.TaskInfoDaily[Singleton<TaskAndMailMoudle>.Instance.FinishTaskDailyIdList[i]]);
                UIEventListener.Get(item.GetAwardButtonUIButton).onClick = this.DailyTaskGetAwardButton;
            }

            this.DailyTaskItemObj.Add(obj);
        }
        for (int j = 0; j < UnFinishListCount; j++)
        {
            GameObject obj = CommonFunction.InstantiateObject(DailyTaskItem, _ui.DailyTaskUIGrid.transform);
            DailyTaskUIItem item = obj.GetComponent<DailyTaskUIItem>();
            if (Singleton<TaskAndMailMoudle>.Instance.TaskInfoDaily.ContainsKey(Singleton<TaskAndMailMoudle>.Instance.UnFinishTaskDailyIdList[j]))
            {
                item.SetInfo(Singleton<TaskAndMailMoudle>.Instance.TaskInfoDaily[Singleton<TaskAndMailMoudle>.Instance.UnFinishTaskDailyIdList[j]]);
                UIEventListener.Get(item.GetAwardButtonUIButton).onClick = this.DailyTaskGetAwardButton;
            }
            this.DailyTaskItemObj.Add(obj);
        }
        _ui.DailyTaskUIGrid.Reposition();
        _ui.DailyTaskPageUIScrollView.ResetPosition();
    }

    /// <summary>
    /// Earlier rows are destroyed first, so each call rebuilds the calendar from scratch. Sign
    /// config ids are 1-based, so row i shows id i + 1.
    /// </summary>
    public void UpdateSignInItem()
    {
        // DestorySignItems also clears SignInItemObj, so the rows added below are the only ones
        // tracked.
        DestorySignItems();
        int ItemsCount = MonoSingleton<Boot>.Instance.TaskSignConfigData.TaskSignsdata.Count;
        // Number of days already signed; rows with index below it get state 1 and the rest get
        // state 0.
        int signInTimes = (int)Singleton<TaskAndMailMoudle>.Instance.sign_times;

        for (int i = 0; i < ItemsCount; i++)
        {
            GameObject obj = CommonFunction.InstantiateObject(SignInItem, _ui.signInUIGrid.transform);
            SignInUIItem item = obj.GetComponent<SignInUIItem>();

            TaskSign Sign = MonoSingleton<Boot>.Instance.TaskSignConfigData.GetTaskSignData((uint)(i + 1));
            // The same text is written on every pass; if the config has no entries this label is
            // not updated at all.
            _ui.Sign_timesUILabel.text = "本月累计签到" + signInTimes.ToString() + "次";
            // With 30 config entries and sign_times 5, rows 0 to 4 (ids 1 to 5) get state 1 and
            // rows 5 to 29 get state 0.
            if (i < signInTimes)
            {
                item.SetInfo(Sign, 1);
            }
            else
            {
                item.SetInfo(Sign, 0);
            }
            this.SignInItemObj.Add(obj);
        }
        _ui.signInUIGrid.Reposition();
        _ui.signInPageUIScrollView.ResetPosition();
    }
    //主线
    public void MainTaskGetAwardButton(GameObject go)
    {
        // The click comes from the button inside a row, so the row component is found by walking
        // up the parents.
        MajorObjectivesUIItem item = NGUITools.FindInParents<MajorObjectivesUIItem>(go);
        // Only sends the claim request; the row is removed later, in TaskGetAwardResult, when the
        // result arrives.
        Singleton<TaskAndMailMoudle>.Instance.GetTaskAwardRequest(item.mTaskData.id);
        CommonFunction.DebugLog("MainTaskGetAwardButton", LogType.Log);

        // The task title from config is passed to the analytics call with the "main" tag.
        string taskName = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(item.mTaskData.id).tTitle;
        Singleton<TalkingDataManager>.Instance.onTask((int)item.mTaskData.id, taskName, "main");
    }
    //日常任务
    public void DailyTaskGetAwardButton(GameObject go)
    {
        // Same flow as MainTaskGetAwardButton, but it looks up the daily row and the daily config
        // table.
        DailyTaskUIItem item = NGUITools.FindInParents<DailyTaskUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.GetTaskAwardRequest(item.mTaskData.id);
        CommonFunction.DebugLog("DailyTaskGetAwardButton", LogType.Log);

        string taskName = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(item.mTaskData.id).tTitle;
        Singleton<TalkingDataManager>.Instance.onTask((int)item.mTaskData.id, taskName, "dialy");
    }

    /// <summary>
    /// Fills the reward popup. type 2 and 3 read up to two award kinds from the main or daily task
    /// config for id, type 6 derives them from the mail arguments, and each kind then picks which
    /// prefab to spawn into the grid.
    /// </summary>
    public void ShowAwardPage(uint type, uint id, uint MailAwardType = 0, uint MailAwardNum = 0, List<telnorix.proto.msg.Item> MailAwardItem = null)
    {
        
        // A non-null but empty item list means there is nothing to show; a null list is allowed
        // and passes null to the prop and avatar rows.
        if(MailAwardItem != null && MailAwardItem.Count <= 0)
            return;
        
        this._ui.GetRewardsPageUI.SetActive(true);
        // Both panel depths grow by one and two on every call, keeping the popup and its scroll
        // view above panels opened before it.
        this._ui.GetRewardsPageUI.GetComponent<UIPanel>().depth = this._ui.GetRewardsPageUI.GetComponent<UIPanel>().depth + 1;
        this._ui.AwardViewUIScrollView.GetComponent<UIPanel>().depth = this._ui.AwardViewUIScrollView.GetComponent<UIPanel>().depth + 2;
        string TextTitleString = string.Empty;
        uint Aeard1 = 0;
        uint Aeard2 = 0;
        switch (type)
        {
            case 2:
                TextTitleString = "完成：" + MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(id).tTitle;
                Aeard1 = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(id).tAward_id1;
                Aeard2 = MonoSingleton<Boot>.Instance.TaskMainConfigData.GetTaskMainData(id).tAward_id2;
                break;
            case 3:
                TextTitleString = "完成：" + MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(id).tTitle;
                Aeard1 = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(id).tAward_id1;
                Aeard2 = MonoSingleton<Boot>.Instance.TaskDailyConfigData.GetTaskDailyData(id).tAward_id2;
                break;
            // Mail awards: kinds 2, 3, 4 and 10 always give a single entry; any other kind gives
            // one entry when MailAwardNum is 1 and two entries of the same kind otherwise, for
            // example kind 11 with num 2 spawns two prop rows fed by MailAwardItem[0] and [1].
            case 6:
                TextTitleString = "获得奖励";
                switch (MailAwardType)
                {
                    case 3:
                        Aeard1 = MailAwardType;
                        Aeard2 = 0;
                        break;
                    case 2:
                        Aeard1 = MailAwardType;
                        Aeard2 = 0;
                        break;
                    case 4:
                        Aeard1 = MailAwardType;
                        Aeard2 = 0;
                        break;
                    case 10:
                        Aeard1 = MailAwardType;
                        Aeard2 = 0;
                        break;
                    default:
                        if (MailAwardNum == 1)
                        {
                            Aeard1 = MailAwardType;
                            Aeard2 = 0;
                        }
                        else
                        {
                            Aeard1 = MailAwardType;
                            Aeard2 = MailAwardType;
                        }
                        break;
                }
                break;
        }

        //奖励一
        GameObject AwardOne = null;
        GameObject AwardTwo = null;
        // The first slot passes 1 as its slot index and the second slot passes 2, so the award
        // components can tell which configured award they show.
        switch (Aeard1)
        {
            case 2:
                AwardOne = CommonFunction.InstantiateObject(this.TaskAwardDiamondAndGold, this._ui.GridUIGrid.transform);
                AwardDiamond awardDiamondOne = AwardOne.GetComponent<AwardDiamond>();
                awardDiamondOne.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 3:
                AwardOne = CommonFunction.InstantiateObject(this.TaskAwardDiamondAndGold, this._ui.GridUIGrid.transform);
                AwardDiamond awardDiamondTwo = AwardOne.GetComponent<AwardDiamond>();
                awardDiamondTwo.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 4:
                AwardOne = CommonFunction.InstantiateObject(this.TaskAwardDiamondAndGold, this._ui.GridUIGrid.transform);
                AwardDiamond awardDiamondThree = AwardOne.GetComponent<AwardDiamond>();
                awardDiamondThree.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 10://斗币
                AwardOne = CommonFunction.InstantiateObject(this.TaskAwardDiamondAndGold, this._ui.GridUIGrid.transform);
                AwardDiamond awardDiamondTeen = AwardOne.GetComponent<AwardDiamond>();
                awardDiamondTeen.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 5://活跃
                AwardOne = CommonFunction.InstantiateObject(this.TaskAwardDiamondAndGold, this._ui.GridUIGrid.transform);
                AwardDiamond awardDiamondFour = AwardOne.GetComponent<AwardDiamond>();
                awardDiamondFour.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 11: //道具 
                AwardOne = CommonFunction.InstantiateObject(this.TaskAwardProp, this._ui.GridUIGrid.transform);
                AwardProp awardPropOne = AwardOne.GetComponent<AwardProp>();
                if (MailAwardItem != null)
                {
                    // The first item of the mail list belongs to slot one.
                    awardPropOne.SetInfo(type, id, 1, MailAwardType, MailAwardNum, MailAwardItem[0]);
                }
                else
                {
                    awardPropOne.SetInfo(type, id, 1, MailAwardType, MailAwardNum, null);
                }
                break;
            case 6:
                AwardOne = CommonFunction.InstantiateObject(this.TaskAwardProp, this._ui.GridUIGrid.transform);
                AwardProp propOne = AwardOne.GetComponent<AwardProp>();
                if (MailAwardItem != null)
                {
                    propOne.SetInfo(type, id, 1, MailAwardType, MailAwardNum, MailAwardItem[0]);
                }
                else
                {
                    propOne.SetInfo(type, id, 1, MailAwardType, MailAwardNum, null);
                }
                break;
            case 7://头像
                AwardOne = CommonFunction.InstantiateObject(this.TaskAwardAvatar, this._ui.GridUIGrid.transform);
                AwardAvatar awardAvatarOne = AwardOne.GetComponent<AwardAvatar>();
                if (MailAwardItem != null)
                {
                    awardAvatarOne.SetInfo(type, id, 1, MailAwardType, MailAwardNum, MailAwardItem[0]);
                }
                else
                {
                    awardAvatarOne.SetInfo(type, id, 1, MailAwardType, MailAwardNum, null);
                }
                break;
            // A first award kind of 0, which includes any type other than 2, 3 or 6, leaves the
            // popup open but empty: nothing is spawned or tracked and the grid is not
            // repositioned.
            case 0:
                CommonFunction.DebugLog("Aeard1_id is null!!", LogType.Log);
                return;
        }


        // A second award of 0 only logs; the popup then shows just the first award.
        switch (Aeard2)
        {
            case 0:
                CommonFunction.DebugLog("Aeard2_id is null!!", LogType.Log);
                break;
            case 2:
                AwardTwo = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardDiamondFive = AwardTwo.GetComponent<AwardDiamond>();
                awardDiamondFive.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                // Currency-style second awards switch the grid to vertical, the prop kind 6 and
                // avatar kind 7 switch it to horizontal, and kind 11 keeps the previous
                // arrangement.
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 3:
                AwardTwo = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardDiamondSix = AwardTwo.GetComponent<AwardDiamond>();
                awardDiamondSix.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 4:
                AwardTwo = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardDiamondSeven = AwardTwo.GetComponent<AwardDiamond>();
                awardDiamondSeven.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 10://斗币
                AwardTwo = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardDiamondEight = AwardTwo.GetComponent<AwardDiamond>();
                awardDiamondEight.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 5://活跃
                AwardTwo = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardDiamondNigth = AwardTwo.GetComponent<AwardDiamond>();
                awardDiamondNigth.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 11:
                AwardTwo = CommonFunction.InstantiateObject(TaskAwardProp, _ui.GridUIGrid.transform);
                AwardProp awardPropTwo = AwardTwo.GetComponent<AwardProp>();
                if (MailAwardItem != null)
                {
                    // The second mail item feeds slot two, so the list needs at least two entries
                    // whenever Aeard2 is a prop or avatar kind.
                    awardPropTwo.SetInfo(type, id, 2, MailAwardType, MailAwardNum, MailAwardItem[1]);
                }
                else
                {
                    awardPropTwo.SetInfo(type, id, 2, MailAwardType, MailAwardNum, null);
                }
                break;
            case 6:
                AwardTwo = CommonFunction.InstantiateObject(TaskAwardProp, _ui.GridUIGrid.transform);
                AwardProp propTwo = AwardTwo.GetComponent<AwardProp>();
                if (MailAwardItem != null)
                {
                    propTwo.SetInfo(type, id, 2, MailAwardType, MailAwardNum, MailAwardItem[1]);
                }
                else
                {
                    propTwo.SetInfo(type, id, 2, MailAwardType, MailAwardNum, null);
                }
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Horizontal;
                break;
            case 7:
                AwardTwo = CommonFunction.InstantiateObject(TaskAwardAvatar, _ui.GridUIGrid.transform);
                AwardAvatar awardAvatarTwo = AwardTwo.GetComponent<AwardAvatar>();
                if (MailAwardItem != null)
                {
                    awardAvatarTwo.SetInfo(type, id, 2, MailAwardType, MailAwardNum, MailAwardItem[1]);
                }
                else
                {
                    awardAvatarTwo.SetInfo(type, id, 2, MailAwardType, MailAwardNum, null);
                }
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Horizontal;
                break;
        }
        // Both slots are tracked even when the second slot spawned nothing, so the list can hold a
        // null entry.
        this.TaskAwardItemObj.Add(AwardOne);
        this.TaskAwardItemObj.Add(AwardTwo);
        _ui.TaskDescUILabel.text = "获得奖励";
        _ui.GridUIGrid.Reposition();
        _ui.AwardViewUIScrollView.ResetPosition();
    }

    /// <summary>
    /// Hides the popup and destroys every spawned reward object, so the next ShowAwardPage starts
    /// from an empty grid.
    /// </summary>
    public void CloseAwardPage(GameObject go)
    {
        this._ui.GetRewardsPageUI.SetActive(false);
        int TaskAwardItemNum = this.TaskAwardItemObj.Count;
        CommonFunction.DebugLog("TaskAwardItemObj.Count   " + TaskAwardItemNum, LogType.Log);
        for (int i = 0; i < TaskAwardItemNum; i++)
        {
            UnityEngine.Object.Destroy(this.TaskAwardItemObj[i]);
        }
        this.TaskAwardItemObj.Clear();
    }

    /// <summary>
    /// Removes the row for one claimed main task and drops that id from the module's finished list.
    /// </summary>
    public void DeleteFinishMainTask(uint Delid)
    {
        // The loop bound is read once; the break after Remove is what keeps j from running past
        // the shortened list.
        for (int i = this.MajorObjectivesItemObj.Count, j = 0; j < i; j++)
        {
            if (this.MajorObjectivesItemObj[j].GetComponent<MajorObjectivesUIItem>().mTaskData.id == Delid)
            {
                // Destroy only takes effect at the end of the frame, so the row is hidden first so
                // that it disappears at once.
                this.MajorObjectivesItemObj[j].SetActive(false);
                UnityEngine.Object.Destroy(this.MajorObjectivesItemObj[j]);
                this.MajorObjectivesItemObj.Remove(this.MajorObjectivesItemObj[j]);
                // Only the finished list is edited, since only a finished task can be claimed.
                Singleton<TaskAndMailMoudle>.Instance.FinishTaskInfoMainIdList.Remove(Delid);
                _ui.MajorObjectivesUIGrid.Reposition();
                break;
            }
        }
    }

    /// <summary>
    /// Daily counterpart of DeleteFinishMainTask that works on the daily rows and
    /// FinishTaskDailyIdList.
    /// </summary>
    public void DeleteFinishDailyTask(uint delid)
    {
        for (int i = this.DailyTaskItemObj.Count, j = 0; j < i; j++)
        {
            if (this.DailyTaskItemObj[j].GetComponent<DailyTaskUIItem>().mTaskData.id == delid)
            {
                this.DailyTaskItemObj[j].SetActive(false);
                UnityEngine.Object.Destroy(this.DailyTaskItemObj[j]);
                this.DailyTaskItemObj.Remove(this.DailyTaskItemObj[j]);
                Singleton<TaskAndMailMoudle>.Instance.FinishTaskDailyIdList.Remove(delid);
                _ui.DailyTaskUIGrid.Reposition();
                break;
            }
        }
    }


    /// <summary>
    /// Handles a claim result by removing the claimed row and then opening the reward popup for
    /// that task.
    /// </summary>
    public void TaskGetAwardResult(GetTaskAwardResult _data)
    {
        // Type 1 is logged but still falls through to ShowAwardPage, where it matches no case and
        // shows an empty popup.
        if (_data.type == 1)
        {
            CommonFunction.DebugLog("Error  data.type ==  " + _data.type, LogType.Log);
        }
        else if (_data.type == 2)
        {
            this.DeleteFinishMainTask(_data.id);
        }
        else if (_data.type == 3)
        {
            this.DeleteFinishDailyTask(_data.id);
        }
        // No mail arguments are passed, so MailAwardItem is null and any prop or avatar rows get a
        // null item.
        ShowAwardPage(_data.type, _data.id);
    }

    /// <summary>
    /// Destroys every main task row and empties the tracking list; called before each rebuild and
    /// when the window closes.
    /// </summary>
    public void DeleteAllMainTask()
    {
        for (int i = this.MajorObjectivesItemObj.Count, j = 0; j < i; j++)
        {
            // Hidden first because Destroy is deferred until the end of the frame.
            this.MajorObjectivesItemObj[j].SetActive(false);
            UnityEngine.Object.Destroy(this.MajorObjectivesItemObj[j]);
        }
        this.MajorObjectivesItemObj.Clear();
    }

    /// <summary>
    /// Same as DeleteAllMainTask, applied to the daily rows.
    /// </summary>
    public void DeleteAllDailyTask()
    {
        for (int i = this.DailyTaskItemObj.Count, j = 0; j < i; j++)
        {
            this.DailyTaskItemObj[j].SetActive(false);
            UnityEngine.Object.Destroy(this.DailyTaskItemObj[j]);
        }
        this.DailyTaskItemObj.Clear();
    }

    /// <summary>
    /// Swaps the two hall windows for the task window and selects the sign-in tab.
    /// </summary>
    public void FirstSignInOpenPage()
    {
        Singleton<UISystem>.Instance.CloseGameUI("RoleMessageUI");
        Singleton<UISystem>.Instance.CloseGameUI("HallUI");
        Singleton<UISystem>.Instance.ShowGameUI("TaskUI");
        this._ui.signInUIToggle.value = true;
    }

    /// <summary>
    /// Shows a message box with the award description of the sign-in config entry signNum.
    /// </summary>
    public void AwardHint(uint signNum)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("奖励");
        sb.Append(MonoSingleton<Boot>.Instance.TaskSignConfigData.GetTaskSignData(signNum).Sign_award_desc);
        Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
        Singleton<UISystem>.Instance.MessageBoxUI.SetInfo(sb.ToString(), "签到奖励", string.Empty, null, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
    }

    /// <summary>
    /// Uses sign_times as the config id; since ids are 1-based, after 3 sign-ins it shows entry 3,
    /// the latest signed day.
    /// </summary>
    public void AwardHint()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("奖励");
        sb.Append(MonoSingleton<Boot>.Instance.TaskSignConfigData.GetTaskSignData(Singleton<TaskAndMailMoudle>.Instance.sign_times).Sign_award_desc);
        Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
        Singleton<UISystem>.Instance.MessageBoxUI.SetInfo(sb.ToString(), "签到奖励", string.Empty, null, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
    }

    /// <summary>
    /// Destroys all calendar rows and empties the list.
    /// </summary>
    public void DestorySignItems()
    {
        if (SignInItemObj == null)
        {
            Debug.Log("SignInItemObj is  null  ");
        }
        if (SignInItemObj != null)
        {
            for (var i = 0; i < SignInItemObj.Count; i++)
            {
                // The UnityEngine.Object truth test skips entries that are already destroyed.
                if (SignInItemObj[i])
                {
                    UnityEngine.Object.Destroy(SignInItemObj[i]);
                }
            }
            SignInItemObj.Clear();
        }
    }

    #region UI按钮事件
    /// <summary>
    /// Closes the task window: destroys all three row sets, then shows the hall windows again.
    /// </summary>
    public void ReceiveClose(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        this.DeleteAllDailyTask();
        this.DeleteAllMainTask();
        DestorySignItems();
        Singleton<UISystem>.Instance.CloseGameUI("TaskUI");
        Singleton<UISystem>.Instance.ShowGameUI("RoleMessageUI");
        Singleton<UISystem>.Instance.ShowGameUI("HallUI");
        //第二件装备过期提示
        if (Singleton<MyChestModule>.Instance.Avatarnetwork.equipDueNotice != null)
        {
            Singleton<MyChestModule>.Instance.EquipDueNotice(Singleton<MyChestModule>.Instance.Avatarnetwork.equipDueNotice);
            Singleton<MyChestModule>.Instance.Avatarnetwork.equipDueNotice = null;
        }
    }

    /// <summary>
    /// Selects the main tab and runs its handler; the handler ignores its argument, so null is
    /// fine.
    /// </summary>
    public void OpenMajorObjectivesUIToggle()
    {
        this._ui.MajorObjectivesUIToggle.value = true;
        this.MajorObjectivesUIButtonPage(null);

    }
    public void OpenDailyTaskUIToggle()
    {
        this._ui.DailyTaskUIToggle.value = true;
        this.DailyTaskUIButtonPage(null);
    }

    /// <summary>
    /// Selects the sign-in tab and runs its handler, which rebuilds the calendar at once.
    /// </summary>
    public void OpensignInUIToggle()
    {
        this._ui.signInUIToggle.value = true;
        this.signInUIButtonPage(null);
    }

    /// <summary>
    /// Rebuilds the calendar from the cached sign_times first, then asks the server for sign-in
    /// info (request 4).
    /// </summary>
    private void signInUIButtonPage(GameObject go)
    {
        this.UpdateSignInItem();
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(4);
    }

    /// <summary>
    /// Opens the explain panel; its depth grows by one on each open so it stays above panels opened
    /// earlier.
    /// </summary>
    private void AwardExplainPage(GameObject go)
    {
        this._ui.ExplainPanel.SetActive(true);
        this._ui.ExplainPanel.GetComponent<UIPanel>().depth = this._ui.ExplainPanel.GetComponent<UIPanel>().depth + 1;
    }

    public void CloseAwardExplainPage(GameObject go)
    {
        this._ui.ExplainPanel.SetActive(false);
    }

    /// <summary>
    /// Only sends request 3; the daily rows are rebuilt by UpdateDailyTaskItem, which is subscribed
    /// to _dUpdateDailyTask.
    /// </summary>
    private void DailyTaskUIButtonPage(GameObject go)
    {
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(3);
    }

    /// <summary>
    /// Only sends request 2; the rows are rebuilt by UpdateMajorObjectivesItem through
    /// _dUpdateMajorObjectives.
    /// </summary>
    private void MajorObjectivesUIButtonPage(GameObject go)
    {
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(2);
    }

    /// <summary>
    /// Sends request 1, then has the module add to its latest activity list.
    /// </summary>
    private void LatestActivityUIButtonPage(GameObject go)
    {
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(1);
        Singleton<TaskAndMailMoudle>.Instance.AddLatestActivityList();
    }

    /// <summary>
    /// Looks up the sign-in config entry by its 1-based id and shows it in the detail panel.
    /// </summary>
    public void ShowSignInDetail(uint id)
    {
        TaskSign sign = MonoSingleton<Boot>.Instance.TaskSignConfigData.GetTaskSignData(id);
        _ui.signInDetail.gameObject.SetActive(true);
        _ui.signInDetail.SetInfo(sign);
    }

	#endregion UI按钮事件
}

/// <summary>
/// Rescales its own transform so content laid out for a 1024x576 screen follows the device aspect
/// ratio.
/// </summary>
public class AdjustTools : UnityEngine.MonoBehaviour
{
    public float standard_width = 1024;
    public float standard_height = 576; //标准按比例缩放  达到自适应
    public float device_width = 1f;
    public float device_height = 1f;

    /// <summary>
    /// The screen size is read once here, before Start runs SetSize; later resolution changes are
    /// not picked up.
    /// </summary>
    void Awake()
    {
        device_height = Screen.height;
        device_width = Screen.width;
    }

    void Start()
    {
        SetSize();
    }

    /// <summary>
    /// 调整  按照宽度比例
    /// </summary>
    void SetSize()
    {
        // The scale is (height ratio) / (width ratio), which equals the design aspect over the
        // device aspect. A 2048x1152 screen gives 2 / 2 = 1, and a 1280x960 screen gives 1.667 /
        // 1.25, about 1.333.
        float TempRatio1 = device_width / standard_width;
        float TempRatio2 = device_height / standard_height;
        float TempRatio3 = TempRatio2 / TempRatio1;
        transform.localScale = new Vector3(TempRatio3, TempRatio3, TempRatio3);
    }

    /// <summary>
    /// Changes the camera size only when the device is narrower than the design aspect of about
    /// 1.778. A 4:3 screen gives about 1.778 / 1.333 = 1.333, and wider screens leave the camera
    /// unchanged.
    /// </summary>
    void SetCameraSize()
    {
        float cameraSize = 0;
        float standardBiLi = standard_width / standard_height;
        float myBiLi = device_width / device_height;
        if (myBiLi < standardBiLi)
        {
            cameraSize = standardBiLi / myBiLi;
            camera.orthographicSize = cameraSize;
        }
    }
}
