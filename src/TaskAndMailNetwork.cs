/*
 * Builds and sends mail, chat-record, task and flower-purchase requests over the platform
 * connection. It deserializes the matching server replies and passes them to the mail/task module,
 * the email UI or the hall UI. Each request is a protobuf message sent through PlatNetWork.SendMsg
 * with a numeric message ID and the main player's account ID. Replies reach the handlers here
 * through the IDs that RegisterMsg binds on the network module, so it needs to run before the
 * first request. Most request methods come in pairs, and one of each pair also sets a mail kind.
 */
using UnityEngine;
using System.IO;
using telnorix.proto.msg;
using ProtoBuf;

public class TaskAndMailNetwork
{
    public TaskAndMailNetwork()
    {

    }

    #region 邮件

    /// <summary>
    /// 发送邮件请求
    /// </summary>
    /// <param name="receiverInfo"></param>
    /// <param name="type"></param>
    /// <param name="title"></param>
    /// <param name="body"></param>
    /// <param name="stuffcount"></param>
    public void SendMail(SendMailRequest receiverInfo, MailType.Type type, string title, string body, uint stuffcount)
    {
        // Only receiver_id and mail_id are taken from receiverInfo. Type, title and body come from
        // the other arguments, and a new attachment carries only stuffcount.
        SendMailRequest sendMail = new SendMailRequest();
        sendMail.type = type;
        sendMail.receiver_id = receiverInfo.receiver_id;
        sendMail.mail_id = receiverInfo.mail_id;
        sendMail.title = title;
        sendMail.body = body;
        sendMail.attachment = new Attachment();
        sendMail.attachment.stuff_count = stuffcount;

        // Sent as message 2304; the server's answer arrives as 2305 and goes to
        // OnSendMailResponse.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<SendMailRequest>(0, sendMail, 2304u, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void OnSendMailResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        // The reply stream is deserialized into a SendMailResponse; result 0 leads to the success
        // pages and the other listed values to error pages.
        SendMailResponse _sendMailResp = Serializer.Deserialize<SendMailResponse>(msg);
        switch (_sendMailResp.result)
        {
            case 0:
                // A successful HP mail shows no page here, while flower, reply and friend mail
                // each show their own success page.
                if (_sendMailResp.type == MailType.Type.HP_MAIL)
                {
                }
                else if (_sendMailResp.type == MailType.Type.FLOWER_MAIL)
                {
                    Singleton<UISystem>.Instance.EmailUI.SendFlowerMailSuccessPage();
                }
                else if (_sendMailResp.type == MailType.Type.REPLY_MAIL)
                {
                    Singleton<UISystem>.Instance.EmailUI.ReplySuccess();
                }
                else if (_sendMailResp.type == MailType.Type.FRIEND_MAIL)
                {
                    Singleton<UISystem>.Instance.EmailUI.SendHpSuccess();
                }

                break;
            // Result 804 shows the diamond error page, results 900 to 907 all show the same
            // generic send error, and 915 shows that error with a fixed message text. Any result
            // not listed leaves the switch with no UI reaction.
            case 804:
                Singleton<UISystem>.Instance.EmailUI.ErrorDiamondNotEnough();
                break;
            case 900://超过限制条数
                Singleton<UISystem>.Instance.EmailUI.SendMailError();
                break;
            case 901://接收人不存在
                Singleton<UISystem>.Instance.EmailUI.SendMailError();
                break;
            case 902://邮件不存在
                Singleton<UISystem>.Instance.EmailUI.SendMailError();
                break;
            case 903://邮件不匹配
                Singleton<UISystem>.Instance.EmailUI.SendMailError();
                break;
            case 904://邮件为空
                Singleton<UISystem>.Instance.EmailUI.SendMailError();
                break;
            case 905://正文内容过多
                Singleton<UISystem>.Instance.EmailUI.SendMailError();
                break;
            case 906://错误的游戏id
                Singleton<UISystem>.Instance.EmailUI.SendMailError();
                break;
            case 907://邮件冷却时间
                Singleton<UISystem>.Instance.EmailUI.SendMailError();
                break;
            case 915:
                Singleton<UISystem>.Instance.EmailUI.SendMailError("赠送体力达到上限");
                break;
        }
    }

    /// <summary>
    /// 邮件列表请求
    /// </summary>
    /// <param name="askconut"></param>
    public void SendMailListRequest(int askconut)
    {
        MailListRequest _reqMailList = new MailListRequest();
        _reqMailList.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        // ask_count is sent exactly as given; this method does no check on zero or negative
        // values.
        _reqMailList.ask_count = askconut;
        
        // Both overloads send message 2306 and their reply comes back as 2307; the overload below
        // also sets mail_kind, which this one leaves unset.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<MailListRequest>(0, _reqMailList, 2306u, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void SendMailListRequest(int askconut, MailType.MailKind type)
    {
        MailListRequest _reqMailList = new MailListRequest();
        _reqMailList.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        _reqMailList.ask_count = askconut;
        _reqMailList.mail_kind = type;

        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<MailListRequest>(0, _reqMailList, 2306u, Singleton<MainPlayer>.Instance.AccountID);
    }

    //解析邮件列表信息
    public void OnMailListResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        MailListResponse _mailListResp = Serializer.Deserialize<MailListResponse>(msg);

        // A reply whose mail_count is 0 is dropped, so the module's mail list is not touched when
        // nothing came back.
        if (_mailListResp.mail_count != 0)
        {
            Singleton<TaskAndMailMoudle>.Instance.AddMailList(_mailListResp);
        }
    }
    
    /// <summary>
    /// 聊天记录请求
    /// </summary>
    /// <param name="mailId"></param>
    public void SingleChatRecordRequest(ulong mailId)
    {
        SingleChatRecordRequest reqMailRecord = new SingleChatRecordRequest();
        reqMailRecord.mail_id = mailId;

        // Message 2321; the reply arrives as 2322 in OnSingleChatRecordResponse, the same for both
        // overloads.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<SingleChatRecordRequest>(0, reqMailRecord, 2321u, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// 聊天记录请求
    /// </summary>
    /// <param name="mailId"></param>
    public void SingleChatRecordRequest(ulong mailId, MailType.MailKind kind)
    {
        SingleChatRecordRequest reqMailRecord = new SingleChatRecordRequest();
        reqMailRecord.mail_id = mailId;
        reqMailRecord.mail_kind = kind;

        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<SingleChatRecordRequest>(0, reqMailRecord, 2321u, Singleton<MainPlayer>.Instance.AccountID);
    }

    //解析聊天记录
    public void OnSingleChatRecordResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        SingleChatRecordResponse mailSingleRecord = Serializer.Deserialize<SingleChatRecordResponse>(msg);
        // The result code is logged for every reply before it is checked.
        CommonFunction.DebugLog("TaskAndMailNetwork:120      mailSingleRecord.result:  " + mailSingleRecord.result, LogType.Log);
        // Only result 0 passes the records to the mail module. Codes 910, 913 and 914 are logged,
        // and any other code is ignored.
        if (mailSingleRecord.result == 0)
        {
            Singleton<TaskAndMailMoudle>.Instance.SingleRecordResponse(mailSingleRecord);
        }
        else if (mailSingleRecord.result == 910)
        {
            CommonFunction.DebugLog("此邮件不存在 TaskAndMailNetwork:127      mailSingleRecord.result:  " + mailSingleRecord.result, LogType.Log);
        }
        else if (mailSingleRecord.result == 913)
        {
            CommonFunction.DebugLog("不是聊天邮件 TaskAndMailNetwork:131      mailSingleRecord.result:  " + mailSingleRecord.result, LogType.Log);
        }
        else if (mailSingleRecord.result == 914)
        {
            CommonFunction.DebugLog("聊天内容为空 TaskAndMailNetwork:135     mailSingleRecord.result:  " + mailSingleRecord.result, LogType.Log);
        }
    }

    /// <summary>
    /// 聊天列表请求
    /// </summary>
    /// <param name="mailId"></param>
    public void ChatRecordListRequest(ulong mailId)
    {
        ChatRecordListRequest reqMailRecord = new ChatRecordListRequest();
        reqMailRecord.mail_id = mailId;

        // Message 2323; its reply arrives as 2324 in OnChatRecordListResponse.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<ChatRecordListRequest>(0, reqMailRecord, 2323u, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// 聊天列表请求
    /// </summary>
    /// <param name="mailId"></param>
    public void ChatRecordListRequest(ulong mailId, MailType.MailKind kind)
    {
        ChatRecordListRequest reqMailRecord = new ChatRecordListRequest();
        reqMailRecord.mail_id = mailId;
        reqMailRecord.mail_kind = kind;

        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<ChatRecordListRequest>(0, reqMailRecord, 2323u, Singleton<MainPlayer>.Instance.AccountID);
    }

    //解析聊天列表
    public void OnChatRecordListResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        ChatRecordListResponse mailRecord = Serializer.Deserialize<ChatRecordListResponse>(msg);
        CommonFunction.DebugLog("TaskAndMailNetwork: 142   mailRecord.result:  " + mailRecord.result, LogType.Log);
        // Result 0 passes the list to the mail module. Codes 910 and 913 are only logged, and
        // other codes do nothing.
        if (mailRecord.result == 0)
        {
            Singleton<TaskAndMailMoudle>.Instance.MailRecordListResponse(mailRecord);
        }
        else if (mailRecord.result == 910)
        {
            CommonFunction.DebugLog("聊天记录--此邮件不存在 TaskAndMailNetwork: 147    mailRecord.result:  " + mailRecord.result, LogType.Log);
        }
        else if (mailRecord.result == 913)
        {
            CommonFunction.DebugLog("聊天记录--不是聊天邮件 TaskAndMailNetwork:131      mailRecord.result:  " + mailRecord.result, LogType.Log);
        }
    }

    /// <summary>
    /// 邮件阅读
    /// </summary>
    /// <param name="mailId"></param>
    public void ReadMailAttachmentRequest(ulong mailId, MailType.MailKind kind)
    {
        FetchMailAttachmentRequest reqReadMail = new FetchMailAttachmentRequest();
        reqReadMail.mail_id = mailId;
        reqReadMail.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        reqReadMail.mail_kind = kind;
        // Both overloads send message 2310 and the reply arrives as 2311. The overload below
        // leaves mail_kind unset.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<FetchMailAttachmentRequest>(0, reqReadMail, 2310u, Singleton<MainPlayer>.Instance.AccountID);
    }
    public void ReadMailAttachmentRequest(ulong mailId)
    {
        FetchMailAttachmentRequest reqReadMail = new FetchMailAttachmentRequest();
        reqReadMail.mail_id = mailId;
        reqReadMail.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<FetchMailAttachmentRequest>(0, reqReadMail, 2310u, Singleton<MainPlayer>.Instance.AccountID);
    }

    //解析邮件阅读响应
    public void OnFetchMailAttachmentResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        FetchMailAttachmentResponse fetchMailAttachmentResp = Serializer.Deserialize<FetchMailAttachmentResponse>(msg);

        // The three logs record result, mail_id and type before the UI receives the reply.
        CommonFunction.DebugLog("fetchMailAttachmentResp.result  : " + fetchMailAttachmentResp.result, LogType.Log);
        CommonFunction.DebugLog("fetchMailAttachmentResp.mail_id : " + fetchMailAttachmentResp.mail_id, LogType.Log);
        CommonFunction.DebugLog("fetchMailAttachmentResp.type    : " + fetchMailAttachmentResp.type, LogType.Log);

        // The response goes to the email UI whatever its result; this method makes no check of its
        // own.
        Singleton<UISystem>.Instance.EmailUI.FetchMailAttachmentResponse(fetchMailAttachmentResp);
    }

    /// <summary>
    /// 邮件删除
    /// </summary>
    /// <param name="mailId"></param>
    public void DeleteMailRequest(ulong mailId)
    {
        DeleteMailRequest reqDelMail = new DeleteMailRequest();
        reqDelMail.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        // The request holds a list of mail IDs, but both overloads add exactly one ID to it.
        reqDelMail.mail_id_list.Add(mailId);
        // Message 2312, answered by 2313 in OnDeleteMailResponse.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<DeleteMailRequest>(0, reqDelMail, 2312u, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void DeleteMailRequest(ulong mailId, MailType.MailKind kind)
    {
        DeleteMailRequest reqDelMail = new DeleteMailRequest();
        reqDelMail.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        reqDelMail.mail_id_list.Add(mailId);
        reqDelMail.mail_kind = kind;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<DeleteMailRequest>(0, reqDelMail, 2312u, Singleton<MainPlayer>.Instance.AccountID);
    }

    //解析删除邮件响应
    public void OnDeleteMailResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        DeleteMailResponse deleteMailResp = Serializer.Deserialize<DeleteMailResponse>(msg);
        
        CommonFunction.DebugLog("deleteMailResp.result: " + deleteMailResp.result, LogType.Log);
        // As with attachments, the delete reply goes straight to the email UI with no result check
        // here.
        Singleton<UISystem>.Instance.EmailUI.DeleteMailResponse(deleteMailResp);
    }

    /// <summary>
    /// 所有邮件设为已读
    /// </summary>
    public void MailAllReadRequest()
    {
        MailAllReadRequest mailAllRead = new MailAllReadRequest();
        mailAllRead.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<MailAllReadRequest>(0, mailAllRead, 2314u, Singleton<MainPlayer>.Instance.AccountID);
        // After the all-read request, a task info request of type 5 is also sent through the
        // module's TaskAndMailnetwork. OnTaskInfoResp has no case for type 5, so that reply only
        // reaches its task-notice step.
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(5u);
    }

    public void MailAllReadRequest(MailType.MailKind kind)
    {
        MailAllReadRequest mailAllRead = new MailAllReadRequest();
        mailAllRead.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        mailAllRead.mail_kind = kind;
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<MailAllReadRequest>(0, mailAllRead, 2314u, Singleton<MainPlayer>.Instance.AccountID);
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(5u);
    }

    /// <summary>
    /// 清空所有邮件
    /// </summary>
    public void MailAllDelRequest(MailType.MailKind kind)
    {
        MailClearReq mailAllDel = new MailClearReq();
        mailAllDel.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        mailAllDel.mail_kind = kind;
        // Sent as message 2327. RegisterMsg binds no reply ID for this request, and none for the
        // 2314 all-read request either.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<MailClearReq>(0, mailAllDel, 2327u, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// 收到邮件通知
    /// </summary>
    /// <param name="type"></param>
    /// <param name="msg"></param>
    /// <param name="accountid"></param>
    /// <param name="length"></param>
    public void OnRecvMailNotice(uint type, MemoryStream msg, uint accountid, uint length)
    {
        // Only logs the event; the notice body is not deserialized.
        CommonFunction.DebugLog("OnRecvMailNotice", LogType.Log);
    }

    public void OnMailCountNotice(uint type, MemoryStream msg, uint accountid, uint length)
    {
        MailCountNotice mailCountNotice = Serializer.Deserialize<MailCountNotice>(msg);

        // The whole MailCountNotice is handed to the module, which uses it to set the unread
        // total.
        Singleton<TaskAndMailMoudle>.Instance.SetUnReadMailTotal(mailCountNotice);
        CommonFunction.DebugLog("OnMailCountNotice", LogType.Log);
    }
    #endregion

    /// <summary>
    /// 更改赠送体力时间
    /// </summary>
    /// <param name="type"></param>
    /// <param name="msg"></param>
    /// <param name="accountid"></param>
    /// <param name="length"></param>
    public void OnChangeGiveHPTime(uint type, MemoryStream msg, uint accountid, uint length)
    {
        // UpdateHpTime names the account whose gift time changed and carries its new hp_sentdate.
        UpdateHpTime giveTime = Serializer.Deserialize<UpdateHpTime>(msg);

        // The hall UI countdown is updated first, even when that account is not in the friend
        // list.
        Singleton<UISystem>.Instance.HallUI.SetHPCountDownTime(giveTime.acc_id, giveTime.hp_sentdate);

        // The friend count is read once before the loop, and the loop stops at the first friend
        // whose accid matches, so at most one entry gets the new hp_sentdate.
        for (int i = 0, count = Singleton<MainPlayer>.Instance.MyFriends.Count; i < count; i++)
        {
            if (Singleton<MainPlayer>.Instance.MyFriends[i].accid == giveTime.acc_id)
            {
                Singleton<MainPlayer>.Instance.MyFriends[i].hp_sentdate = giveTime.hp_sentdate;

                break;
            }
        }
            
    }

    /// <summary>
    /// 更改鲜花个数
    /// </summary>
    /// <param name="type"></param>
    /// <param name="msg"></param>
    /// <param name="accountid"></param>
    /// <param name="length"></param>
    public void OnUpdateViableFlowerCount(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UpdateViableFlowerCount viableFlower = Serializer.Deserialize<UpdateViableFlowerCount>(msg);
        // The new count is stored on the main player and then pushed to the module, so both hold
        // the same value.
        Singleton<MainPlayer>.Instance.SurplusFlower = viableFlower.viable_flower_count;
        Singleton<TaskAndMailMoudle>.Instance.UpdateViableFlowerCount(viableFlower.viable_flower_count);
    }

    #region 任务
    public void SendTaskInfoReq(uint type)
    {
        TaskInfoReq taskMsg = new TaskInfoReq();
        taskMsg.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        taskMsg.type = type;
        // Message 4353 carries the task type; the reply comes back as 4354 to OnTaskInfoResp.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<TaskInfoReq>(0, taskMsg, 4353u, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void OnTaskInfoResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        TaskInfoResp tasklist = Serializer.Deserialize<TaskInfoResp>(msg);
        // Type 2 adds main objectives and type 3 adds daily tasks. Types 1 and 4, and any other
        // value, change no list.
        switch (tasklist.type)
        {
            case 1:
                break;
            case 2:
                // Only the log text names the constants; the switch compares raw numbers.
                CommonFunction.DebugLog("GlobalConst.TASK_TYPE_MAIN", LogType.Log);
                Singleton<TaskAndMailMoudle>.Instance.AddMajorObjectivesList(tasklist);

                break;
            case 3:
                CommonFunction.DebugLog("GlobalConst.TASK_TYPE_DAILY", LogType.Log);
                Singleton<TaskAndMailMoudle>.Instance.AddDailyTask(tasklist);
                
                break;
            case 4:
                break;
        }

        // Whatever the type, a notice update follows. It goes to the task module if TaskUI is
        // open, otherwise to the hall module if HallUI is open, and otherwise nowhere.
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("TaskUI"))
        {
            Singleton<TaskAndMailMoudle>.Instance.TaskNoticeAmount(tasklist);
        }
        else if (Singleton<UISystem>.Instance.OpeningUI.Contains("HallUI"))
        {
            Singleton<HallModule>.Instance.TaskNotice(tasklist);
        }
    }

    public void OnTaskSignNotifyResp(uint type, MemoryStream msg, uint accountid, uint length)
    {
        TaskSignNotify tasklist = Serializer.Deserialize<TaskSignNotify>(msg);
        // Sign-in data arrives as notice 4352, which has no request method in this class, and is
        // passed whole to the module.
        Singleton<TaskAndMailMoudle>.Instance.AddSignIn(tasklist);
    }

    public void GetTaskAwardReq(uint id)
    {
        GetTaskAward taskMsg = new GetTaskAward();
        taskMsg.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        taskMsg.id = id;
        // Message 4355 asks for the award of task id; the result comes back as 4356.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<GetTaskAward>(0, taskMsg, 4355u, Singleton<MainPlayer>.Instance.AccountID);
    }

    public void OnGetTaskAwardResult(uint type, MemoryStream msg, uint accountid, uint length)
    {
        GetTaskAwardResult taskResult = Serializer.Deserialize<GetTaskAwardResult>(msg);
        // The award result is forwarded as it is; this method inspects nothing in it.
        Singleton<TaskAndMailMoudle>.Instance.GetTaskAwardResultMsg(taskResult);
    }

    /// <summary>
    /// Although private, this handler is still called by the network module, because RegisterMsg
    /// binds it to notice 4357.
    /// </summary>
    private void OnUnclaimedTaskNumNotify(uint type, MemoryStream msg, uint accountid, uint length)
    {
        UnclaimedTaskNumNotify unclaimedTaskNum = Serializer.Deserialize<UnclaimedTaskNumNotify>(msg);
        // Only the num field of the notice reaches the module.
        Singleton<TaskAndMailMoudle>.Instance.SetUnclaimedTaskNum(unclaimedTaskNum.num);
    }
    #endregion
    #region 商城鲜花
    /// <summary>
    /// 商城购买鲜花
    /// </summary>
    /// <param name="flowerNum"></param>
    public void BuyMallFlowerReq(uint flowerNum)
    {
        MallFlowerReq flowerMsg = new MallFlowerReq();
        flowerMsg.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        flowerMsg.flower_num = flowerNum;
        // Sent as message 2329, but its reply is registered under 2336, not the next number as
        // with the other requests.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg<MallFlowerReq>(0, flowerMsg, 2329u, Singleton<MainPlayer>.Instance.AccountID);
    }
    public void BuyMallFlowerResponse(uint type, MemoryStream msg, uint accountid, uint length)
    {
        MallFlowerResp flowerMsg = Serializer.Deserialize<MallFlowerResp>(msg);
        // The whole purchase reply is forwarded to the module.
        Singleton<TaskAndMailMoudle>.Instance.BuyMallFlowerResponse(flowerMsg);
    }
    #endregion

    /// <summary>
    /// Each registration pairs a message ID with a handler. IDs 2305, 2307, 2311, 2313, 2322, 2324,
    /// 4354, 4356 and 2336 answer requests sent above, and 8197, 2318, 2319, 2320, 4352 and 4357
    /// are server notices.
    /// </summary>
    public void RegisterMsg()
    {
        // 发送邮件响应
        Singleton<NetWorkModule>.Instance.Register(
            2305u,
                new NetWorkModule.PackageHandle(OnSendMailResponse));
        // 返回邮件列表响应
        Singleton<NetWorkModule>.Instance.Register(2307u,
                new NetWorkModule.PackageHandle(OnMailListResponse));
        // 返回聊天记录响应
        Singleton<NetWorkModule>.Instance.Register(2322u,
                new NetWorkModule.PackageHandle(OnSingleChatRecordResponse));
        // 返回聊天记录列表响应
        Singleton<NetWorkModule>.Instance.Register(2324u,
                new NetWorkModule.PackageHandle(OnChatRecordListResponse));
        // 领取邮件附件响应
        Singleton<NetWorkModule>.Instance.Register(2311u,
                new NetWorkModule.PackageHandle(OnFetchMailAttachmentResponse));
        // 删除邮件响应
        Singleton<NetWorkModule>.Instance.Register(2313u,
                new NetWorkModule.PackageHandle(OnDeleteMailResponse));
        // 更改鲜花个数
        Singleton<NetWorkModule>.Instance.Register(8197u,
                new NetWorkModule.PackageHandle(OnUpdateViableFlowerCount));
        // 接收邮件通知
        Singleton<NetWorkModule>.Instance.Register(2318u,
                new NetWorkModule.PackageHandle(OnRecvMailNotice));
        // 邮箱数量通知
        Singleton<NetWorkModule>.Instance.Register(2319u,
                new NetWorkModule.PackageHandle(OnMailCountNotice));
        // 改变赠送体力时间
        Singleton<NetWorkModule>.Instance.Register(2320u,
                new NetWorkModule.PackageHandle(OnChangeGiveHPTime));
        //任务
        Singleton<NetWorkModule>.Instance.Register(4354u,
                new NetWorkModule.PackageHandle(OnTaskInfoResp));
        Singleton<NetWorkModule>.Instance.Register(4352u,
                new NetWorkModule.PackageHandle(OnTaskSignNotifyResp));
        // 4356 answers the award request sent as 4355 by GetTaskAwardReq.
        Singleton<NetWorkModule>.Instance.Register(4356u,
                new NetWorkModule.PackageHandle(OnGetTaskAwardResult));
        Singleton<NetWorkModule>.Instance.Register(4357u,
                new NetWorkModule.PackageHandle(OnUnclaimedTaskNumNotify));
        //商城鲜花
        Singleton<NetWorkModule>.Instance.Register(2336u,
                new NetWorkModule.PackageHandle(BuyMallFlowerResponse));
    }
}
