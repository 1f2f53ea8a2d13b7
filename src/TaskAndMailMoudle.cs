/*
 * Holds the client's mail, task, sign-in and activity state and passes it between the network
 * class and the UI. Requests go out through TaskAndMailnetwork, which Initialize must create
 * before any send method is called. Responses come back into the Add and Set methods, which
 * rebuild the stored lists and then fire the matching UpdateView delegate or call an open screen
 * directly. Mail replies carry no kind, so the kind and page of the last request are remembered
 * and used to file the reply. Changes to the unread and unclaimed counts also trigger HallModule's
 * badge refresh.
 */
using System.Collections.Generic;
using telnorix.proto.msg;

/// <summary>
/// 任务和邮件模块：持有网络类TaskAndMailNetwork，保存服务器发来的邮件、任务、签到、活动数据，
/// 数据变化后通过_dUpdateXXX通知打开着的界面。新旧两套界面都调用这里，旧界面（TaskAndMailUIControl）
/// 不分邮件种类，新界面（NewEmailUIControl）每个请求带MailType.MailKind。
/// </summary>
public class TaskAndMailMoudle : Singleton<TaskAndMailMoudle>
{
    /// <summary>
    /// Null until Initialize runs, and every send method dereferences it.
    /// </summary>
    public TaskAndMailNetwork TaskAndMailnetwork;

    /// <summary>
    /// A screen sets its delegate while it is open; when a delegate is null, a data change
    /// refreshes nothing.
    /// </summary>
    public delegate void UpdateView();
    public UpdateView _dUpdatemailview;              //聊天邮件（旧界面的全部邮件）
    public UpdateView _dUpdateHPmailview;            //体力邮件
    public UpdateView _dUpdateFriendmailview;        //好友邮件
    public UpdateView _dUpdateSystemmailview;        //系统邮件
    public UpdateView _dUpdateMajorObjectives;       //主线任务
    public UpdateView _dUpdateDailyTask;      //每日任务
    public UpdateView _dUpdateSignIn;                //签到
    public UpdateView _dUpdatelatestactivityView;    //最新活动

    //邮件：id列表只保存最近一次返回的那一页（界面按它追加行），字典保存邮件内容
    public List<ulong> MailinfoIdlist = new List<ulong>();
    public Dictionary<ulong, MailInfo> Mailinfos = new Dictionary<ulong, MailInfo>();
    public List<ulong> FriendMailInfoIdList = new List<ulong>();
    public Dictionary<ulong, MailInfo> FriendMailInfos = new Dictionary<ulong, MailInfo>();
    public List<ulong> HPMailInfoIdList = new List<ulong>();
    public Dictionary<ulong, MailInfo> HPMailInfos = new Dictionary<ulong, MailInfo>();
    public List<ulong> SystemMailInfoIdList = new List<ulong>();
    public Dictionary<ulong, MailInfo> SystemMailInfos = new Dictionary<ulong, MailInfo>();

    //各类邮件未读数（按收到的邮件列表统计）
    public int UnReadMailChat;
    public int UnReadMailFriend;
    public int UnReadMailHP;
    public int UnReadMailSystem;

    //任务：已完成（可领奖）的排在前面
    public Dictionary<uint, TaskData> TaskInfoMain = new Dictionary<uint, TaskData>();
    public List<uint> FinishTaskInfoMainIdList = new List<uint>();
    public List<uint> UnFinishTaskInfoMainIdList = new List<uint>();
    public Dictionary<uint, TaskData> TaskInfoDaily = new Dictionary<uint, TaskData>();
    public List<uint> FinishTaskDailyIdList = new List<uint>();
    public List<uint> UnFinishTaskDailyIdList = new List<uint>();

    //最新活动（公告文件里的活动）
    public Dictionary<int, UpdateNoticeFileData> TaskInfoFestival = new Dictionary<int, UpdateNoticeFileData>();
    public List<int> TaskInfoFestivalIdList = new List<int>();

    /// <summary>
    /// 本月累计签到次数
    /// </summary>
    public uint sign_times;

    /// <summary>
    /// The MailInfo.status value that AddMailList counts as unread.
    /// </summary>
    private const uint MailStatusIsUnread = 1;
    private const uint TaskStateFinish = 3;      //任务完成、可领奖
    private const int NoticeTypeActivity = 2;    //公告文件中的活动（1公告，3图片公告）
    /// <summary>
    /// The kind and page of the last request. AddMailList files every reply under these, so if
    /// requests of different kinds overlap, each reply lands under whichever kind was sent last.
    /// </summary>
    private MailType.MailKind requestMailKind = MailType.MailKind.CHAT;
    private int requestAskCount;
    private int unReadMailTotal;
    private uint unclaimedTaskNum;

    public void Initialize()
    {
        TaskAndMailnetwork = new TaskAndMailNetwork();
        TaskAndMailnetwork.RegisterMsg();
    }

    #region 邮件
    public void SendMailListRequert(int askCount)
    {
        // Old-UI overload, which always asks for chat mail.
        SendMailListRequert(askCount, MailType.MailKind.CHAT);
    }

    /// <summary>
    /// 请求邮件列表，askCount 1第一页 2下一页。回复里没有种类，按最后一次请求的种类保存
    /// </summary>
    public void SendMailListRequert(int askCount, MailType.MailKind kind)
    {
        // Stored before sending so the reply, which has no kind, can still be filed.
        requestMailKind = kind;
        requestAskCount = askCount;
        TaskAndMailnetwork.SendMailListRequest(askCount, kind);
    }

    public void AddMailList(MailListResponse data)
    {
        List<ulong> idList;
        Dictionary<ulong, MailInfo> infos;
        UpdateView view;
        // Chooses the id list, content dictionary and refresh delegate for the last requested
        // kind; CHAT and any kind not listed use the chat set.
        switch (requestMailKind)
        {
            case MailType.MailKind.FRIEND:
                idList = FriendMailInfoIdList; infos = FriendMailInfos; view = _dUpdateFriendmailview;
                break;
            case MailType.MailKind.HP:
                idList = HPMailInfoIdList; infos = HPMailInfos; view = _dUpdateHPmailview;
                break;
            case MailType.MailKind.SYSTEM:
                idList = SystemMailInfoIdList; infos = SystemMailInfos; view = _dUpdateSystemmailview;
                break;
            default:
                idList = MailinfoIdlist; infos = Mailinfos; view = _dUpdatemailview;
                break;
        }
        // The id list keeps only this page, while the dictionary keeps mail from earlier pages and
        // overwrites entries with the same id.
        idList.Clear();
        int unread = 0;
        for (int i = 0; i < data.mail_list.Count; i++)
        {
            MailInfo mail = data.mail_list[i];
            idList.Add(mail.mail_id);
            infos[mail.mail_id] = mail;
            if (mail.status == MailStatusIsUnread)
            {
                unread++;
            }
        }
        // Page 1 resets the unread count and later pages add to it. For example, page 1 with 3
        // unread and then page 2 with 2 unread gives 5.
        SetUnReadMailKind(requestMailKind, unread, requestAskCount != 1);
        if (view != null)
        {
            view();
        }
        // The new mail screen also refreshes its per-kind unread badges.
        if (Singleton<UISystem>.Instance.UIIsOpen(GlobalConst.DIR_UINAME_NEWEMAILUI))
        {
            Singleton<UISystem>.Instance.EmailUI.UpdateMailNoticeAmount();
        }
    }

    private void SetUnReadMailKind(MailType.MailKind kind, int unread, bool add)
    {
        switch (kind)
        {
            // With add true the page's count accumulates; with add false it replaces the stored
            // count.
            case MailType.MailKind.FRIEND: UnReadMailFriend = add ? UnReadMailFriend + unread : unread; break;
            case MailType.MailKind.HP: UnReadMailHP = add ? UnReadMailHP + unread : unread; break;
            case MailType.MailKind.SYSTEM: UnReadMailSystem = add ? UnReadMailSystem + unread : unread; break;
            default: UnReadMailChat = add ? UnReadMailChat + unread : unread; break;
        }
    }

    public void SendEmail(SendMailRequest receiverInfo, MailType.Type type, string title, string body, uint stuffcount)
    {
        TaskAndMailnetwork.SendMail(receiverInfo, type, title, body, stuffcount);
    }

    /// <summary>
    /// 读邮件（领取附件）
    /// </summary>
    public void ReadMail(ulong mailId)
    {
        TaskAndMailnetwork.ReadMailAttachmentRequest(mailId);
    }

    public void ReadMail(ulong mailId, MailType.MailKind kind)
    {
        // The kind-taking overloads here and below serve the new mail UI.
        TaskAndMailnetwork.ReadMailAttachmentRequest(mailId, kind);
    }

    public void SendDeleteMailRequest(ulong mailId)
    {
        TaskAndMailnetwork.DeleteMailRequest(mailId);
    }

    public void SendDeleteMailRequest(ulong mailId, MailType.MailKind kind)
    {
        TaskAndMailnetwork.DeleteMailRequest(mailId, kind);
    }

    public void SendMailAllReadRequest()
    {
        TaskAndMailnetwork.MailAllReadRequest();
    }

    public void SendMailAllReadRequest(MailType.MailKind kind)
    {
        TaskAndMailnetwork.MailAllReadRequest(kind);
    }

    public void SendMailAllDelRequest(MailType.MailKind kind)
    {
        TaskAndMailnetwork.MailAllDelRequest(kind);
    }

    public void SendChatRecordListRequest(ulong mailId)
    {
        TaskAndMailnetwork.ChatRecordListRequest(mailId);
    }

    public void SendChatRecordListRequest(ulong mailId, MailType.MailKind kind)
    {
        TaskAndMailnetwork.ChatRecordListRequest(mailId, kind);
    }

    public void MailRecordListResponse(ChatRecordListResponse data)
    {
        // The record list goes to the new mail screen if it is open, otherwise to the old one, and
        // never to both.
        if (Singleton<UISystem>.Instance.UIIsOpen(GlobalConst.DIR_UINAME_NEWEMAILUI))
        {
            Singleton<UISystem>.Instance.EmailUI.ShowRecordList(data);
        }
        else if (Singleton<UISystem>.Instance.UIIsOpen(GlobalConst.DIR_UINAME_EMAILUI))
        {
            Singleton<UISystem>.Instance.TaskAndMailUI.ShowRecordList(data);
        }
    }

    public void SingleRecordResponse(SingleChatRecordResponse data)
    {
        // Single records are shown only on the old mail screen.
        if (Singleton<UISystem>.Instance.UIIsOpen(GlobalConst.DIR_UINAME_EMAILUI))
        {
            Singleton<UISystem>.Instance.TaskAndMailUI.ShowSingleRecord(data);
        }
    }

    /// <summary>
    /// 清空聊天邮件（旧界面只有这一类）
    /// </summary>
    public void DeleteMailInfo()
    {
        MailinfoIdlist.Clear();
        Mailinfos.Clear();
    }

    /// <summary>
    /// 清空所有种类的邮件
    /// </summary>
    public void DeleteAllMailInfo()
    {
        // Chat mail is cleared through DeleteMailInfo, then the other three kinds.
        DeleteMailInfo();
        FriendMailInfoIdList.Clear();
        FriendMailInfos.Clear();
        HPMailInfoIdList.Clear();
        HPMailInfos.Clear();
        SystemMailInfoIdList.Clear();
        SystemMailInfos.Clear();
    }

    public void SetUnReadMailTotal(MailCountNotice data)
    {
        // This total comes from the server notice and is kept apart from the per-kind counts built
        // from mail lists.
        unReadMailTotal = (int)data.count;
        if (Singleton<HallModule>.Instance._SetUnReadTaskAndMailView != null)
        {
            Singleton<HallModule>.Instance._SetUnReadTaskAndMailView();
        }
    }

    public int GetUnReadTotal()
    {
        // Returns the same server-reported total as GetUnReadMailTotal.
        return unReadMailTotal;
    }

    public int GetUnReadMailTotal()
    {
        return unReadMailTotal;
    }

    public bool MailCountIsFull()
    {
        // A total equal to MAX_MAIL_COUNT already counts as full.
        return unReadMailTotal >= GlobalConst.MAX_MAIL_COUNT;
    }

    public void BuyMallFlowerReq(int flowerNum)
    {
        TaskAndMailnetwork.BuyMallFlowerReq((uint)flowerNum);
    }

    public void BuyMallFlowerResponse(MallFlowerResp data)
    {
        // A result of 0 means success; any other value is passed to ErrorCodeHint before the
        // generic failure hint.
        if (data.result == 0)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("购买成功");
            if (Singleton<UISystem>.Instance.UIIsOpen(GlobalConst.DIR_UINAME_NEWEMAILUI))
            {
                Singleton<UISystem>.Instance.EmailUI.CloseBuyFlowerPage(null);
            }
        }
        else
        {
            MonoSingleton<HintManager>.Instance.ErrorCodeHint(data.result);
            MonoSingleton<HintManager>.Instance.AddHintStr("购买失败");
        }
    }

    /// <summary>
    /// 可送鲜花数变化（MainPlayer.SurplusFlower已更新）
    /// </summary>
    public void UpdateViableFlowerCount(uint count)
    {
        if (Singleton<UISystem>.Instance.UIIsOpen(GlobalConst.DIR_UINAME_NEWEMAILUI))
        {
            Singleton<UISystem>.Instance.EmailUI.SetOwnFlowerNumber(count);
        }
    }
    #endregion

    #region 任务
    public void AddMajorObjectivesList(TaskInfoResp data)
    {
        // Main tasks are rebuilt from scratch from each response, with no merging.
        FillTaskList(data, TaskInfoMain, FinishTaskInfoMainIdList, UnFinishTaskInfoMainIdList);
        if (_dUpdateMajorObjectives != null)
        {
            _dUpdateMajorObjectives();
        }
    }

    public void AddDailyTask(TaskInfoResp data)
    {
        FillTaskList(data, TaskInfoDaily, FinishTaskDailyIdList, UnFinishTaskDailyIdList);
        if (_dUpdateDailyTask != null)
        {
            _dUpdateDailyTask();
        }
    }

    private void FillTaskList(TaskInfoResp data, Dictionary<uint, TaskData> infos, List<uint> finish, List<uint> unfinish)
    {
        // All three collections are cleared, so a task missing from the response disappears. A
        // duplicate id keeps its last entry in the dictionary but is listed twice.
        infos.Clear();
        finish.Clear();
        unfinish.Clear();
        for (int i = 0; i < data.task_list.Count; i++)
        {
            TaskData task = data.task_list[i];
            infos[task.id] = task;
            // State 3 goes to the finished list and every other state to the unfinished one; each
            // list keeps the response order.
            if (task.state == TaskStateFinish)
            {
                finish.Add(task.id);
            }
            else
            {
                unfinish.Add(task.id);
            }
        }
    }

    public void TaskNoticeAmount(TaskInfoResp data)
    {
        // Unlike most handlers here, this calls TaskUI without checking whether the task screen is
        // open.
        Singleton<UISystem>.Instance.TaskUI.UpdateNoticeAmount(data);
    }

    public void GetTaskAwardRequest(uint id)
    {
        TaskAndMailnetwork.GetTaskAwardReq(id);
    }

    public void GetTaskAwardResultMsg(GetTaskAwardResult data)
    {
        // A failed award result shows no hint here.
        if (data.result == 0 && Singleton<UISystem>.Instance.UIIsOpen(GlobalConst.DIR_UINAME_TASKUI))
        {
            Singleton<UISystem>.Instance.TaskUI.TaskGetAwardResult(data);
        }
    }

    public void SetUnclaimedTaskNum(uint num)
    {
        unclaimedTaskNum = num;
        if (Singleton<HallModule>.Instance._SetUnReadTaskAndMailView != null)
        {
            Singleton<HallModule>.Instance._SetUnReadTaskAndMailView();
        }
    }

    public int GetUnclaimedTaskNum()
    {
        // The stored uint is cast to int for callers.
        return (int)unclaimedTaskNum;
    }

    /// <summary>
    /// 签到通知；今天第一次签到时提示奖励（系统公告开着时等公告关闭后再提示）
    /// </summary>
    public void AddSignIn(TaskSignNotify data)
    {
        // The sign-in count is stored before anything else, even on repeat sign-ins.
        sign_times = data.sign_times;
        if (data.first_sign == 1)
        {
            // While the notice screen is open, the hint is stored for it to run later instead of
            // being shown now. The field is assigned, so only the latest hint is kept.
            if (Singleton<UISystem>.Instance.UIIsOpen(NoticeUI.UIName))
            {
                Singleton<UISystem>.Instance.NoticeUI.addSignInEvent = Singleton<UISystem>.Instance.TaskUI.AwardHint;
            }
            else
            {
                Singleton<UISystem>.Instance.TaskUI.AwardHint();
            }
        }
        if (_dUpdateSignIn != null)
        {
            _dUpdateSignIn();
        }
    }
    #endregion

    #region 活动、公告
    /// <summary>
    /// 从下载的公告文件里取出活动
    /// </summary>
    public void AddLatestActivityList()
    {
        // The activity list is rebuilt from scratch on every call.
        TaskInfoFestival.Clear();
        TaskInfoFestivalIdList.Clear();
        UpLoadNoticeFileManager manager = MonoSingleton<UpLoadNoticeFileManager>.Instance;
        for (int i = 0; i < manager.ClintFileIDList.Count; i++)
        {
            // The activities follow the order of ClintFileIDList, and each id in it must have an
            // entry in ClintFileList.
            UpdateNoticeFileData data = manager.ClintFileList[manager.ClintFileIDList[i]];
            // Only type-2 notices are kept. A repeated ID keeps its first entry, so it is never
            // added twice.
            if (data.Type == NoticeTypeActivity && !TaskInfoFestival.ContainsKey(data.ID))
            {
                TaskInfoFestival.Add(data.ID, data);
                TaskInfoFestivalIdList.Add(data.ID);
            }
        }
        if (_dUpdatelatestactivityView != null)
        {
            _dUpdatelatestactivityView();
        }
    }

    /// <summary>
    /// 显示系统公告
    /// </summary>
    public void ShowSystemNotice()
    {
        // The screen is opened before ShowInfos fills it.
        Singleton<UISystem>.Instance.ShowGameUI(NoticeUI.UIName);
        Singleton<UISystem>.Instance.NoticeUI.ShowInfos();
    }
    #endregion
}
