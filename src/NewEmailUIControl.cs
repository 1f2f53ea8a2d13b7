/*
 * Runs the mail window, where four tabs (chat, friend, HP and system) share one scrolling list of
 * rows built from the id lists and info dictionaries held by the TaskAndMailMoudle singleton.
 * Initialize loads the row prefabs, binds the buttons and hands UpdateEmailItem to the module's
 * four update delegates, so rows appear when the module calls back after SendMailListRequert;
 * Uninitialize detaches them again. Row clicks and server callbacks go through read, delete and
 * fetch handlers, which remove rows with DeleteOneMsg and open a shared reward page. Separate
 * sub-pages let the player compose flower mails, buy flowers and read a chat history, and
 * ReceiverInfo holds the target of any reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using telnorix.proto.msg;

public class NewEmailUIControl : UIBase
{
    public NewEmailUI _ui;
    public int MailStatusIsRead;
    /// <summary>
    /// OnClickFlowerMsgButton compares a mail's status with this value. Only a match sends a read
    /// and shows the received-flowers hint.
    /// </summary>
    public int MailStatusIsUnread = 1;
    /// <summary>
    /// Page modes passed to SendMailListRequert. The first mode is sent when a tab opens after its
    /// rows are cleared. The second is sent by RequertMoreMailList to fetch a further page.
    /// </summary>
    public int RequertMailListFirst = 1;
    public int RequertMailListAgain = 2;
    /// <summary>
    /// Paging thresholds used by DeleteOneMsg. Once deletions leave ItemsCount at 6 or fewer while
    /// the module's chat id list still holds at least 10 ids, another page is requested. Example:
    /// with 7 rows, one deletion leaves 6, which is at most 6, so another page is asked for if 10
    /// ids are listed.
    /// </summary>
    public int AutoRequestServer = 6;
    public int ResponseMaillistCount = 10;
    /// <summary>
    /// The gift the player has chosen. AddGiftItem sets a default and OnClickChooseGift replaces it
    /// with the ID of the tapped item. GetGiftID reads it back.
    /// </summary>
    public int GiftID;
    /// <summary>
    /// When true, UpdateEmailItem snaps the scroll view back after adding rows. Paging sets it
    /// false so the player's scroll position stays, and both clearing methods set it true again.
    /// </summary>
    public bool emailDragPanelRepos = true;
    /// <summary>
    /// The send checks reject text whose length is 53 or more, so 52 characters is the longest
    /// message accepted.
    /// </summary>
    public int MaxMailLength = 53;
    /// <summary>
    /// Mail whose details panel is open and whose reward the claim button will request. A value of
    /// 0 means nothing is waiting to be claimed.
    /// </summary>
    public ulong GetDetailAwardMailID;
    /// <summary>
    /// Row objects now in the mail grid. GetMailInfo, DeleteOneMsg, ReadFlowerMsg and the friend
    /// callbacks search this list, not the module's data.
    /// </summary>
    public List<GameObject> EmailListObj = new List<GameObject>();
    public List<GameObject> GiftListObj = new List<GameObject>();
    /// <summary>
    /// Stays 0 and is assigned to ItemsCount whenever the list is cleared.
    /// </summary>
    public int resetzero;
    /// <summary>
    /// Rows added since the last clear. It rises once per row in UpdateEmailItem, falls in
    /// DeleteOneMsg and drives the auto-paging check.
    /// </summary>
    public int ItemsCount;
    public GameObject MailGiftItem;
    public GameObject EMailItem;
    public GameObject MsgRecordItem;
    /// <summary>
    /// Target of the next SendEmail. It is set from a player's BaseInfo before composing a flower
    /// mail, or from an opened chat mail's sender and mail id before replying.
    /// </summary>
    public SendMailRequest ReceiverInfo;  
    /// <summary>
    /// Records of the open conversation, with their UI rows in the next list. Both are cleared
    /// before a new history is drawn.
    /// </summary>
    public List<ChatRecord> mailRecord = new List<ChatRecord>();
    public List<GameObject> mailRecordListObj = new List<GameObject>();
    /// <summary>
    /// Row whose delete button was pressed. The confirmation callback SendDelMailRep only receives
    /// a GameObject, so it reads the mail id from here.
    /// </summary>
    private EmailUIItem emailUiItem;
    /// <summary>
    /// Reward entries made by ShowAwardPage, which adds two per call, and destroyed by
    /// CloseAwardPage.
    /// </summary>
    public List<GameObject> TaskAwardItemObj = new List<GameObject>();
    public GameObject TaskAwardAvatar;
    public GameObject TaskAwardProp;
    public GameObject TaskAwardDiamondAndGold;
    /// <summary>
    /// The current tab. It decides which module list UpdateEmailItem and CheckMailListIsEmpty read,
    /// and it is passed with every read, delete and list request.
    /// </summary>
    public MailType.MailKind mailKind = MailType.MailKind.CHAT;
    /// <summary>
    /// Counter for chat record row names. It is reset to 99 before each history and on
    /// Uninitialize, and decremented once per row.
    /// </summary>
    private int emailChatItemSortFactor = 99;

    public override void Initialize()
    {
        // An existing view object is kept, and a new one is made only when none is set.
        if (_ui == null)
        {
            _ui = new NewEmailUI();
        }
        _ui.Initialize();
        // Order matters here: prefabs must be loaded before any callback builds rows, and buttons
        // and delegates must be bound before the module reports a list. The one-key buttons start
        // disabled until UpdateEmailItem finds rows.
        LoadInitRes();
        AddEventListener();
        AddDelegate();
        UpdateMailNoticeAmount();
        InitFlowerNumberInputItem();
        SetOnekeyButton(false);
    }

    public override void Uninitialize()
    {
        emailChatItemSortFactor = 99;
        // Detaching the module callbacks stops later list updates from building rows in a closed
        // window. The drag callback is dropped for the same reason.
        Singleton<TaskAndMailMoudle>.Instance._dUpdatemailview = null;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateHPmailview = null;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateFriendmailview = null;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateSystemmailview = null;
        _ui.EmailItemsUIScrollView.onDragFinishedDown = null;
        // Only gift items are destroyed here. Mail rows are cleared by other paths, such as
        // ReceiveClose.
        DeleteGiftList();
    }

    #region 预设加载和设置邮件点击事件

    public void LoadInitRes()
    {
        // Each prefab is loaded from resources only while its field is empty, so later Initialize
        // calls reuse the cached references.
        if (EMailItem == null)
        {
            EMailItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/EmailItem") as GameObject;
        }
        if (MsgRecordItem == null)
        {
            MsgRecordItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MsgRecordItem") as GameObject;
        }
        if (MailGiftItem == null) {
            MailGiftItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MailGiftItem") as GameObject;
        }
        if (TaskAwardAvatar == null) {
            TaskAwardAvatar = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/TaskAwardAvatar") as GameObject;
        }
        if (TaskAwardProp == null) {
            TaskAwardProp = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/TaskAwardProp") as GameObject;
        }
        if (TaskAwardDiamondAndGold == null) {
            TaskAwardDiamondAndGold = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/TaskAwardDiamondAndGold") as GameObject;
        }
    }

    public void AddEventListener()
    {
        UIEventListener.Get(_ui.SendMailEnter.gameObject).onClick = SendMailEnter;       
        UIEventListener.Get(_ui.SendMailCancel.gameObject).onClick = SendMailCancel;
        UIEventListener.Get(_ui.ReceiveCloseButton.gameObject).onClick = ReceiveClose;
        UIEventListener.Get(_ui.RClearMailButton.gameObject).onClick = RClearMail; 
        UIEventListener.Get(_ui.DelMailButton.gameObject).onClick = OneKeyDelMail;
        UIEventListener.Get(_ui.SendMsgCloseUIButton.gameObject).onClick = ReceiveMsgClose;
        UIEventListener.Get(_ui.SendMsgEnterUIButton.gameObject).onClick = SendMsgEnter;
        UIEventListener.Get(_ui.MailDetailsUIButton.gameObject).onClick = MailDetailsUI;
        UIEventListener.Get(_ui.MsgRecordOpenUIButton.gameObject).onClick = MsgRecordOpenUI;

        UIEventListener.Get(_ui.EnterCloseUIButton.gameObject).onClick = CloseAwardPage;

        // Tab buttons. Each one clears the list, switches mailKind and asks for the first page.
        UIEventListener.Get(_ui.MailUIButton.gameObject).onClick = MailUIButtonPage;
        UIEventListener.Get(_ui.SystemMailUIButton.gameObject).onClick = SystemMailUIButtonPage;
        UIEventListener.Get(_ui.GetHPUIButton.gameObject).onClick = GetHPUIButtonPage;
        UIEventListener.Get(_ui.FriendRequestUIButton.gameObject).onClick = FriendRequestUIButtonPage;
        UIEventListener.Get(_ui.SCloseButton.gameObject).onClick = OnClickCloseSystemMailDetails;
        UIEventListener.Get(_ui.SGetAwardButton.gameObject).onClick = OnClickGetDetailsAward;

        // The compose page has two send and cancel pairs, and both pairs call the same
        // SendMailEnter and SendMailCancel handlers.
        UIEventListener.Get(_ui.MessageSendButton.gameObject).onClick = SendMailEnter;
        UIEventListener.Get(_ui.MessageCancelCutton.gameObject).onClick = SendMailCancel;

        UIEventListener.Get(_ui.OpenBuyPageButton.gameObject).onClick = OpenBuyFlowerPage;
        UIEventListener.Get(_ui.BuyFlowerButton.gameObject).onClick = BuyFlower;
        UIEventListener.Get(_ui.BuyFlowerCancelButton.gameObject).onClick = CloseBuyFlowerPage;
    }


    public void AddDelegate()
    {
        // All four list-update delegates point at UpdateEmailItem, which reads whichever list
        // mailKind selects, so one method serves every tab.
        Singleton<TaskAndMailMoudle>.Instance._dUpdatemailview = UpdateEmailItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateHPmailview = UpdateEmailItem; 
        Singleton<TaskAndMailMoudle>.Instance._dUpdateFriendmailview = UpdateEmailItem;
        Singleton<TaskAndMailMoudle>.Instance._dUpdateSystemmailview = UpdateEmailItem;
        // Dragging past the bottom of the list fetches the next page.
        _ui.EmailItemsUIScrollView.onDragFinishedDown = RequertMoreMailList;
    }

    /// <summary>
    /// 设置送花数字输入面板的默认值、滑动时改变，超出最大值时、小于最小值时回调 
    /// </summary>
    public void InitFlowerNumberInputItem()
    {        
        // The input's upper limit is the player's current flower count, and OpenBuyFlowerPage is
        // handed to it as a callback.
        _ui.SendFlowerNumber.SetInfo(0, (int)Singleton<MainPlayer>.Instance.SurplusFlower, OpenBuyFlowerPage, 0, null);
        // Each change to the buy amount refreshes the diamond cost label.
        _ui.BuyFlowerNumber.SetNumberChangeEvent(SetBuyFlowerDiamondNumber);
    }
    #endregion

    #region 选择礼物的数据绑定

    ///选择礼物的数据绑定
    public void AddGiftItem()
    {
        Dictionary<int, FlowerData> _flowerDates = Boot.Instance.SendFlowerData.flowerDates;
        // Rows are built for dictionary keys 1 through Count, and keys outside that range get no
        // row. Example: keys 1, 2 and 3 make MailGiftItem0 to MailGiftItem2, bound to entries 1 to
        // 3.
        for (int i = 0; i < _flowerDates.Count; ++i)
        {
            if (_flowerDates.ContainsKey(i +1))
            {
                GameObject newGroup = CommonFunction.InstantiateObject(MailGiftItem, _ui.ChooseGiftUIGrid.transform);
                newGroup.name = "MailGiftItem" + i;
                newGroup.transform.localScale = Vector3.one;
                ChooseGiftItem _cgiItem = newGroup.GetComponent<ChooseGiftItem>();
                _cgiItem.SetInfo(_flowerDates[(i + 1)]);
                UIEventListener.Get(_cgiItem.ChooseButton.gameObject).onClick = OnClickChooseGift;               
                GiftListObj.Add(newGroup);
            }
            // The default GiftID is read from the entry under key 1 when the loop index reaches 1,
            // so it is only set when the dictionary has at least two entries.
            if (i == 1)
            {
                GiftID = _flowerDates[(i)].ID;
            }

        }
        // Layout runs once, after every gift item exists.
        _ui.ChooseGiftUIScrollView.ResetPosition();
        _ui.ChooseGiftUIGrid.Reposition();
        CommonFunction.DebugLog("FlowerNum:  " + GiftID);
    }

    ///删除礼物节点
    public void DeleteGiftList()
    {
        // Every gift object is destroyed and the list emptied, so AddGiftItem can rebuild from
        // nothing.
        for (int i = 0; i < GiftListObj.Count; ++i)
        {
            Destroy(GiftListObj[i]);
        }
        GiftListObj.Clear();
    }
    private void OnClickChooseGift(GameObject go) {
        // The click can come from a child of the gift item, so the component is looked up on the
        // nearest parent.
        ChooseGiftItem gift = NGUITools.FindInParents<ChooseGiftItem>(go);
        CommonFunction.DebugLog("GiftID: "+gift.ID);
        GiftID = gift.ID;
    }
    #endregion

    #region 邮件数量

    public void UpdateMailNoticeAmount() {
        // All four badges are hidden first, and then each is shown with its count only when that
        // count is nonzero. Example: UnReadMailHP of 3 with the others at 0 leaves only the HP
        // badge, reading 3.
        _ui.SystemMailNotice.SetActive(false);
        _ui.GetHPNotice.SetActive(false);
        _ui.FriendRequestNotice.SetActive(false);
        _ui.MailNotice.SetActive(false);
        if (Singleton<TaskAndMailMoudle>.Instance.UnReadMailChat != 0) {
            _ui.MailNotice.SetActive(true);
            _ui.MailNoticeAmount.text = Singleton<TaskAndMailMoudle>.Instance.UnReadMailChat.ToString();
        }
        if (Singleton<TaskAndMailMoudle>.Instance.UnReadMailFriend != 0)
        {
            _ui.FriendRequestNotice.SetActive(true);
            _ui.FriendRequestNoticeAmount.text = Singleton<TaskAndMailMoudle>.Instance.UnReadMailFriend.ToString();
        }
        if (Singleton<TaskAndMailMoudle>.Instance.UnReadMailHP != 0)
        {
            _ui.GetHPNotice.SetActive(true);
            _ui.GetHPNoticeAmount.text = Singleton<TaskAndMailMoudle>.Instance.UnReadMailHP.ToString();
        }
        if (Singleton<TaskAndMailMoudle>.Instance.UnReadMailSystem != 0)
        {
            _ui.SystemMailNotice.SetActive(true);
            _ui.SystemMailNoticeAmount.text = Singleton<TaskAndMailMoudle>.Instance.UnReadMailSystem.ToString();
        }
    }

    #endregion 

    #region 邮件Item相关
    ///邮件Item，在UI初始化时的数据绑定。
    public void UpdateEmailItem()
    {
        List<ulong> idList = new List<ulong>();
        Dictionary<ulong, MailInfo> items = new Dictionary<ulong, MailInfo>();
        // Picks the id list and info dictionary of the current tab. A kind not listed in the
        // switch leaves both empty, so no rows are made.
        switch (mailKind) { 
            case MailType.MailKind.CHAT:
                idList =  Singleton<TaskAndMailMoudle>.Instance.MailinfoIdlist;
                items = Singleton<TaskAndMailMoudle>.Instance.Mailinfos;
                break;
            case MailType.MailKind.FRIEND:
                idList = Singleton<TaskAndMailMoudle>.Instance.FriendMailInfoIdList;
                items = Singleton<TaskAndMailMoudle>.Instance.FriendMailInfos;
                break;
            case MailType.MailKind.HP:
                idList = Singleton<TaskAndMailMoudle>.Instance.HPMailInfoIdList;
                items = Singleton<TaskAndMailMoudle>.Instance.HPMailInfos;
                break;
            case MailType.MailKind.SYSTEM:
                idList = Singleton<TaskAndMailMoudle>.Instance.SystemMailInfoIdList;
                items = Singleton<TaskAndMailMoudle>.Instance.SystemMailInfos;
                break;         
        
        }     

        // Rows are appended to the grid, not replaced. Tab switches therefore clear the list with
        // DeleteAllEmailItem before requesting.
        int NewItemCount = idList.Count;
        SetOnekeyButton(NewItemCount > 0);

        for (int i = 0; i < NewItemCount; ++i) 
        {
           
            GameObject newGroup = CommonFunction.InstantiateObject(EMailItem, _ui.EmailItemsGrid.transform);  
            EmailUIItem emailItem = newGroup.GetComponent<EmailUIItem>();
            // An id with no matching info still gets a row, just without SetInfo.
            if (items.ContainsKey(idList[i]))
            { 
                emailItem.SetInfo(items[idList[i]]);
            }
           


            // Every row gets all of the action handlers, whatever its mail type.
            UIEventListener.Get(emailItem.DeleteButton.gameObject).onClick = OnClickDeleteButton;
            UIEventListener.Get(emailItem.AvatarMsg).onClick = OnClickAvatarMsgButton;
            UIEventListener.Get(emailItem.DiamondMsg).onClick = OnClickDiamondMsgButton;
            UIEventListener.Get(emailItem.FlowerMsg).onClick = OnClickFlowerMsgButton;
            UIEventListener.Get(emailItem.FlowerAddFriend).onClick = OnClickFlowerAddFriendButton;
            UIEventListener.Get(emailItem.FriendMsg).onClick = OnClickFriendMsgButton;
            UIEventListener.Get(emailItem.GoldMsg).onClick = OnClickGoldMsgButton;
            UIEventListener.Get(emailItem.HPMsg).onClick = OnClickHpMsgButton;
            UIEventListener.Get(emailItem.ChipsMsg).onClick = OnClickChipsMsgButton;
            UIEventListener.Get(emailItem.PropMsg).onClick = OnClickPropMsgButton;
            UIEventListener.Get(emailItem.gameObject).onClick = OnClickOpenDetails;


            EmailListObj.Add(newGroup);
            ItemsCount++;
        }
        // The grid is laid out on its next update rather than at once.
        _ui.EmailItemsGrid.repositionNow = true;
        if (emailDragPanelRepos)
        {
            _ui.EmailItemsUIScrollView.ResetPosition();
        }
    }

    ///设置按钮的状态（全读、一键删除按钮）
    private void SetOnekeyButton(bool enable) {
        // Enables or disables the read-all and delete-all buttons together and swaps their sprites
        // to match. Both use the gray sprite when disabled.
        CommonFunction.SetBtnEnabled(_ui.RClearMailButton, enable);
        CommonFunction.SetBtnEnabled(_ui.DelMailButton, enable);
        if (enable) {
            _ui.RClearMailButtonBG.spriteName = "buttonlow";
            _ui.DelMailButtonBG.spriteName = "button1";
        } else {
            _ui.RClearMailButtonBG.spriteName = "buttongray";
            _ui.DelMailButtonBG.spriteName = "buttongray";
        }
    }

    public void SetOnekeyButton() {
        // Recomputes the button state from the current tab's module id list, not from the rows on
        // screen.
        Debug.Log(CheckMailListIsEmpty(mailKind));
        Debug.Log(mailKind.ToString());
        SetOnekeyButton(!CheckMailListIsEmpty(mailKind));
    }
    
    ///任务、邮件获得奖励界面UI设置
    public void ShowAwardPage(uint type, uint id, uint MailAwardType = 0, uint MailAwardNum=0,List<Item> MailAwardItem = null)
    {
        // A list that is non-null but empty stops the method before anything is shown. A null list
        // is allowed and means no item details are passed on.
        if (MailAwardItem != null && MailAwardItem.Count <= 0)
        {
            return;
        }

        // Each call raises both panel depths, and CloseAwardPage does not lower them, so later
        // pages are drawn above earlier ones.
        _ui.GetRewardsPageUI.SetActive(true);
        _ui.GetRewardsPageUI.GetComponent<UIPanel>().depth += 1;
        _ui.AwardViewUIScrollView.GetComponent<UIPanel>().depth += 2;
        string taskDesc = string.Empty;
        uint award_id1 = 0;
        uint award_id2 = 0;
        // Types 2 and 3 take the title and both award ids from the main or daily task tables. Type
        // 6 builds them from the mail's award type instead.
        switch (type)
        {
            case 2:
                taskDesc = "完成：" + Boot.Instance.TaskMainConfigData.GetTaskMainData(id).tTitle;
                award_id1 = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).tAward_id1;
                award_id2 = Boot.Instance.TaskMainConfigData.GetTaskMainData(id).tAward_id2;
                break;
            case 3:
                taskDesc = "完成：" + Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).tTitle;
                award_id1 = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).tAward_id1;
                award_id2 = Boot.Instance.TaskDailyConfigData.GetTaskDailyData(id).tAward_id2;
                break;
            case 6:
                taskDesc = "获得奖励";              
                // Award types 3, 2, 4 and 10 show one entry. Any other type shows one entry when
                // the item list has one element and two entries otherwise. Example: an avatar mail
                // (7) with two items sets both ids to 7, giving two avatar entries filled from
                // items[0] and items[1].
                switch (MailAwardType) { 
                    case 3:
                        award_id1 = MailAwardType;
                        award_id2 = 0;
                        break;
                    case 2:
                        award_id1 = MailAwardType;
                        award_id2 = 0;
                        break;
                    case 4:
                        award_id1 = MailAwardType;
                        award_id2 = 0;
                        break; 
                    case 10:
                        award_id1 = MailAwardType;
                        award_id2 = 0;
                        break;
                    default :
                        if (MailAwardItem.Count == 1)
                        {//根据实时数据的长度判断是否是双道具奖励
                            award_id1 = MailAwardType;
                            award_id2 = 0;
                        }
                        else
                        {
                            award_id1 = MailAwardType;
                            award_id2 = MailAwardType;
                        }
                        break;
                }

                break;
            default:
                break;
        }
        GameObject newGroup = null; //任务奖励1 对象        
        GameObject newGroup2 = null;//任务奖励2  对象
        // Ids 2, 3, 4, 5 and 10 share the diamond-and-gold prefab, 6 uses the prop prefab and 7
        // the avatar prefab. The third argument 1 marks the first slot. An id of 0 logs and
        // returns before any entry, description or layout is set.
        switch (award_id1)
        {
            case 2:
                newGroup = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardDiamond = newGroup.GetComponent<AwardDiamond>();
                awardDiamond.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 3:
                newGroup = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardHP = newGroup.GetComponent<AwardDiamond>();
                awardHP.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 4:
                newGroup = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardCard = newGroup.GetComponent<AwardDiamond>();
                awardCard.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 10:
                newGroup = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond cardchips = newGroup.GetComponent<AwardDiamond>();
                cardchips.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 5:
                newGroup = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardGold = newGroup.GetComponent<AwardDiamond>();
                awardGold.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                break;
            case 6:
                newGroup = CommonFunction.InstantiateObject(TaskAwardProp, _ui.GridUIGrid.transform);
                AwardProp awardprop = newGroup.GetComponent<AwardProp>();
                if (MailAwardItem != null)
                {
                    awardprop.SetInfo(type, id, 1, MailAwardType, MailAwardNum, MailAwardItem[0]);
                }
                else
                {
                    awardprop.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                }
               
                
                break;
            case 7:
                newGroup = CommonFunction.InstantiateObject(TaskAwardAvatar, _ui.GridUIGrid.transform);
                AwardAvatar awardAvatar = newGroup.GetComponent<AwardAvatar>();
                if (MailAwardItem != null)
                {
                    awardAvatar.SetInfo(type, id, 1, MailAwardType, MailAwardNum, MailAwardItem[0]);
                }
                else
                {
                    awardAvatar.SetInfo(type, id, 1, MailAwardType, MailAwardNum);
                }
                
               
                break;
            case 0:
                CommonFunction.DebugLog("Aeard1_id is null!!");
                return;
            default:
                break;
        }
        // The second slot passes 2 and, for props and avatars, the second item. Its case sets the
        // grid arrangement: vertical for ids 2, 3, 4 and 5, horizontal for 6 and 7. Id 10 leaves
        // the arrangement as it was.
        switch (award_id2)
        {
            case 0://不存在，或null，或它不存在也，即超出TaskFinishData表，即非法。  
                CommonFunction.DebugLog("Aeard2_id is null!!");
                break;
            case 2:
                newGroup2 = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardDiamond2 = newGroup2.GetComponent<AwardDiamond>();
                awardDiamond2.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 3:
                newGroup2 = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardHP2 = newGroup2.GetComponent<AwardDiamond>();
                awardHP2.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 4:
                newGroup2 = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardCard2 = newGroup2.GetComponent<AwardDiamond>();
                awardCard2.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 10:
                newGroup2 = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond cardchips2 = newGroup2.GetComponent<AwardDiamond>();
                cardchips2.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                break;
            case 5:
                newGroup2 = CommonFunction.InstantiateObject(TaskAwardDiamondAndGold, _ui.GridUIGrid.transform);
                AwardDiamond awardGold2 = newGroup2.GetComponent<AwardDiamond>();
                awardGold2.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Vertical;
                break;
            case 6:
                newGroup2 = CommonFunction.InstantiateObject(TaskAwardProp, _ui.GridUIGrid.transform);
                AwardProp awardProp2 = newGroup2.GetComponent<AwardProp>();
                if (MailAwardItem != null)
                {
                    awardProp2.SetInfo(type, id, 2, MailAwardType, MailAwardNum, MailAwardItem[1]);
                }
                else
                {
                    awardProp2.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                }
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Horizontal;
                break;
            case 7:
                newGroup2 = CommonFunction.InstantiateObject(TaskAwardAvatar, _ui.GridUIGrid.transform);
                AwardAvatar awardAvatar2 = newGroup2.GetComponent<AwardAvatar>();
                if (MailAwardItem != null)
                {
                    awardAvatar2.SetInfo(type, id, 2, MailAwardType, MailAwardNum, MailAwardItem[1]);
                }
                else
                {
                    awardAvatar2.SetInfo(type, id, 2, MailAwardType, MailAwardNum);
                }
                _ui.GridUIGrid.arrangement = UIGrid.Arrangement.Horizontal;
                break;
            default:
                break;
        }

        // Both slots are recorded even when the second was not created, and CloseAwardPage
        // destroys whatever exists.
        TaskAwardItemObj.Add(newGroup);
        TaskAwardItemObj.Add(newGroup2);
        _ui.TaskDescUILabel.text = taskDesc;
        _ui.GridUIGrid.Reposition();
        _ui.AwardViewUIScrollView.ResetPosition();
    }

    ///任务、邮件获得奖励界面的，展示内容重置
    public void CloseAwardPage(GameObject go) {
        // Hides the page and destroys every recorded entry, so the next ShowAwardPage starts from
        // an empty grid.
        _ui.GetRewardsPageUI.SetActive(false);
        int count = TaskAwardItemObj.Count;
        CommonFunction.DebugLog("TaskAwardItemObj.Count   "+count);
        for (int i = 0; i < count; ++i)
        {
            Destroy(TaskAwardItemObj[i]);
        }
        TaskAwardItemObj.Clear();
    }

   

    #region 邮件右侧快捷按钮点击

    ///点击头像邮件按钮（下载头像） 查看读
    public void OnClickAvatarMsgButton(GameObject go)
    {
        // Finds the row from the clicked child and sends a read for its mail in the current tab.
        // The row itself is left unchanged here.
        EmailUIItem maildata = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.ReadMail(maildata.mEmailData.mail_id, mailKind);
        CommonFunction.DebugLog("AvatarMsgButton");     
    }

    ///点击钻石邮件按钮（获得钻石） 查看读
    public void OnClickDiamondMsgButton(GameObject go)
    {
        EmailUIItem maildata = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.ReadMail(maildata.mEmailData.mail_id, mailKind);
        CommonFunction.DebugLog("DiamondMsgButton");
    }

    ///点击鲜花邮件按钮（获得鲜花） 查看读取状态
    public void OnClickFlowerMsgButton(GameObject go)
    {
        // The previous conversation's rows are destroyed before the new history is requested.
        mailRecord.Clear();
        DestoryRecordList();
        EmailUIItem maildata = NGUITools.FindInParents<EmailUIItem>(go);

        // ReceiverInfo is pointed at this mail's sender and mail id. The reply button and the
        // history button read it later.
        SendMailRequest recordinfo = new SendMailRequest();//存储这封邮件对应的，发送和接受的对象账号信息
        recordinfo.receiver_id = maildata.mEmailData.sender_info.sender_id;
        recordinfo.mail_id = maildata.mEmailData.mail_id;
        ReceiverInfo = recordinfo;

        //未阅读过该邮件
        if (maildata.mEmailData.status == MailStatusIsUnread)
        { 
            Singleton<TaskAndMailMoudle>.Instance.ReadMail(maildata.mEmailData.mail_id, mailKind);


            uint FengNum = maildata.mEmailData.attachment.stuff_count;
            if (FengNum > 0)
            {
                MonoSingleton<HintManager>.Instance.AddHintStr(string.Format("收到鲜花{0}朵", FengNum));
            }
        }

        // 请求聊天记录
        Singleton<TaskAndMailMoudle>.Instance.SendChatRecordListRequest(maildata.mEmailData.mail_id, mailKind);

        CommonFunction.DebugLog("item.mEmailData.mail_id:    " + maildata.mEmailData.mail_id);
        CommonFunction.DebugLog("FlowerMsgButton");
      
    }

    ///请求回调，接收聊天记录   
    public void ShowRecordList(ChatRecordListResponse record)
    {
        // The counter restarts at 99, so each history's row names start at item98 and count down.
        // Three records give item98, item97 and item96.
        emailChatItemSortFactor = 99;
        _ui.ReadFlowerMailUI.SetActive(true);
        _ui.ReceiveUIInput.value = string.Empty;
        _ui.FlowerNum.text = "x"+record.flower_sender_info.flowerNum.ToString();
        // The gift label says sent when the flower sender is the local player and received
        // otherwise.
        if (record.flower_sender_info.acc_id == Singleton<MainPlayer>.Instance.AccountID)
        {
            _ui.FlowerIconLabel.text = "送出礼物";
        }
        else
        {
            _ui.FlowerIconLabel.text = "收到礼物";
        }
        
        _ui.MailNameLabel.text = record.reply_name;
        int length = record.chat_record_list.Count;
        // The send date of the last record is shown as the latest message time.
        _ui.FlowerLastMsgDate.text = record.chat_record_list[length - 1].sentdate;

        // Buffer and rows are cleared again here, so a second history drawn into the same window
        // replaces the first instead of adding to it.
        mailRecord.Clear();
        DestoryRecordList();
        mailRecord.AddRange(record.chat_record_list);
        int count = mailRecord.Count;
        for (int i = 0; i < count; ++i)
        {
            GameObject newGroup = CommonFunction.InstantiateObject(MsgRecordItem, _ui.MailRecordUIGrid.transform);
            emailChatItemSortFactor--;
            newGroup.name = string.Format("item{0}", emailChatItemSortFactor);
            newGroup.transform.localScale = Vector3.one;
            MsgRecordUIItem  _pfbItem = newGroup.GetComponent<MsgRecordUIItem>();
            _pfbItem.SetInfo(mailRecord[i]);
            mailRecordListObj.Add(newGroup);
        }
        // Layout, reset and the scroll step run only after every row exists, so the grid measures
        // the full list.
        _ui.MailRecordUIGrid.Reposition();
        _ui.MsgRecordOpenUIScrollView.ResetPosition();
        _ui.MsgRecordOpenUIScrollView.Scroll(-10);
    }


    ///点击鲜花邮件内容里的添加好友按钮（自己的邮件） 局部刷新，只修改该邮件列表的文字信息部分 
    public void OnClickFlowerAddFriendButton(GameObject go)
    {
        // Sends a friend request to the mail's sender with the mail id attached, then hides the
        // add button at once. AddFriendFailedCallBack shows it again when the failure code is
        // anything but 512.
        EmailUIItem maildata = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<FriendModule>.Instance.friendNetwork.AddFriendRequest(maildata.mEmailData.sender_info.sender_id, maildata.mEmailData.mail_id);
        maildata.SetFlowerAddFriendBtn(false);
    }

    ///点击好友邮件内容里的同意按钮（自己的邮件） 更改btn状态为接受好友后
    public void OnClickFriendMsgButton(GameObject go)
    {
        // Same request and button change as the flower add-friend button, used for friend request
        // mails. AddFriendSuccessCallBack handles the success case.
        EmailUIItem awardMail = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<FriendModule>.Instance.friendNetwork.AddFriendRequest(awardMail.mEmailData.sender_info.sender_id, awardMail.mEmailData.mail_id);
        awardMail.SetFlowerAddFriendBtn(false);
        CommonFunction.DebugLog("FriendMsgButton");


    }

    ///添加好友请求数据消息回调，成功
    public void AddFriendSuccessCallBack(ulong mailId)
    {
        // A mail id of 0 is ignored. Otherwise the first row with that id is found, and only a
        // friend request mail is marked read, so a flower mail row is left as it is.
        if (mailId != 0)
        {
            int count = EmailListObj.Count;
            for (int i = 0; i < count; ++i)
            {
                EmailUIItem awardListItem = EmailListObj[i].GetComponent<EmailUIItem>();
                if (awardListItem.mEmailData.mail_id == mailId)
                {
                    if (awardListItem.mEmailData.type == MailType.Type.FRIEND_MAIL) {
                        Singleton<TaskAndMailMoudle>.Instance.ReadMail(mailId, mailKind);
                    }
                    break;
                }
            }
        }
    }

    ///添加好友请求数据消息回调，失败
    public void AddFriendFailedCallBack(ulong mailId, int ErrCode)
    {
        int count = EmailListObj.Count;
        for (int i = 0; i < count; ++i)
        {
            EmailUIItem awardListItem = EmailListObj[i].GetComponent<EmailUIItem>();
            if (awardListItem.mEmailData.mail_id == mailId) { 
                // Code 512 is handled like success: a friend request mail is marked read.
                if (ErrCode == 512)
                {
                    if (awardListItem.mEmailData.type == MailType.Type.FRIEND_MAIL)
                    {
                        Singleton<TaskAndMailMoudle>.Instance.ReadMail(mailId, mailKind);
                    }
                }
                else if (ErrCode != 512)//这种情况下不删除此邮件，还可以再添加
                {
                    awardListItem.SetFlowerAddFriendBtn(true);
                }
                break;
            }
        }
    }

    ///点击金币邮件按钮 查看读
    public void OnClickGoldMsgButton(GameObject go)
    {
        // Same pattern as the other quick buttons: find the row and send a read for its mail id in
        // the current tab.
        EmailUIItem maildata = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.ReadMail(maildata.mEmailData.mail_id, mailKind);
        CommonFunction.DebugLog("GoldMsgButton"); 
    }

    ///点击体力邮件按钮 查看读 
    public void OnClickHpMsgButton(GameObject go)
    {
        EmailUIItem maildata = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.ReadMail(maildata.mEmailData.mail_id, mailKind);
        CommonFunction.DebugLog("item.mEmailData.mail_id:    " + maildata.mEmailData.mail_id);
        CommonFunction.DebugLog("HpMsgButton");  
    }

    ///点击碎片邮件按钮 查看读 
    public void OnClickChipsMsgButton(GameObject go)
    {
        EmailUIItem maildata = NGUITools.FindInParents<EmailUIItem>(go);
        Singleton<TaskAndMailMoudle>.Instance.ReadMail(maildata.mEmailData.mail_id, mailKind);
        CommonFunction.DebugLog("item.mEmailData.mail_id:    " + maildata.mEmailData.mail_id);
        CommonFunction.DebugLog("HpMsgButton");

    }


    ///道具邮件按钮 查看读
    public void OnClickPropMsgButton(GameObject go)
    {
        EmailUIItem maildata = NGUITools.FindInParents<EmailUIItem>(go);

        Singleton<TaskAndMailMoudle>.Instance.ReadMail(maildata.mEmailData.mail_id, mailKind);

        CommonFunction.DebugLog("PropMsgButton"); 

    }

    ///点击邮件，详情-----系统邮件点击反馈弹窗
    public void OnClickOpenDetails(GameObject go)
    {
        // Flower, reply, HP, chip and friend mails reuse their quick-button handlers. The five
        // system award and notice types open the details panel. Types not listed do nothing.
        EmailUIItem maildata = NGUITools.FindInParents<EmailUIItem>(go);

        switch (maildata.mEmailData.type)
        {
            case MailType.Type.FLOWER_MAIL:
                OnClickFlowerMsgButton(go);
                break;
            case MailType.Type.HP_MAIL:
                OnClickHpMsgButton(go);
                break;
            case MailType.Type.SYSTEM_CHIP_MAIL:
                OnClickChipsMsgButton(go);
                break;
            case MailType.Type.FRIEND_MAIL:
                OnClickFriendMsgButton(go);
                break;
            case MailType.Type.REPLY_MAIL:
                OnClickFlowerMsgButton(go); 
                break;

            case MailType.Type.SYSTEM_GOLD_MAIL:
                // Each opening raises the details panel depth by one, enables the claim button
                // again and stores the mail id that the button will claim.
                _ui.SystemMailDetails.SetActive(true);
                _ui.SystemMailDetails.GetComponent<UIPanel>().depth += 1;
                CommonFunction.SetBtnEnabled(_ui.SGetAwardButton, true);
                _ui.SNameLabel.text = maildata.mEmailData.sender_info.charname;
                _ui.SDescLabel.text = maildata.mEmailData.body;
                _ui.STimeLabel.text = maildata.mEmailData.sentdate;

                GetDetailAwardMailID = maildata.mEmailData.mail_id;
               
                break;
            case MailType.Type.SYSTEM_DIAMOND_MAIL:
                _ui.SystemMailDetails.SetActive(true);
                _ui.SystemMailDetails.GetComponent<UIPanel>().depth += 1;
                CommonFunction.SetBtnEnabled(_ui.SGetAwardButton, true);
                _ui.SNameLabel.text = maildata.mEmailData.sender_info.charname;
                _ui.SDescLabel.text = maildata.mEmailData.body;
                _ui.STimeLabel.text = maildata.mEmailData.sentdate;

                GetDetailAwardMailID = maildata.mEmailData.mail_id;
               
                break;
            case MailType.Type.SYSTEM_AVATAR_MAIL:
                _ui.SystemMailDetails.SetActive(true);
                _ui.SystemMailDetails.GetComponent<UIPanel>().depth += 1;
                CommonFunction.SetBtnEnabled(_ui.SGetAwardButton, true);
                _ui.SNameLabel.text = maildata.mEmailData.sender_info.charname;
                _ui.SDescLabel.text = maildata.mEmailData.body;
                _ui.STimeLabel.text = maildata.mEmailData.sentdate;

                GetDetailAwardMailID = maildata.mEmailData.mail_id;
                
                break;
            case MailType.Type.SYSTEM_CARD_MAIL:
                _ui.SystemMailDetails.SetActive(true);
                _ui.SystemMailDetails.GetComponent<UIPanel>().depth += 1;
                CommonFunction.SetBtnEnabled(_ui.SGetAwardButton, true);
                _ui.SNameLabel.text = maildata.mEmailData.sender_info.charname;
                _ui.SDescLabel.text = maildata.mEmailData.body;
                _ui.STimeLabel.text = maildata.mEmailData.sentdate;

                GetDetailAwardMailID = maildata.mEmailData.mail_id;
               
                break;
            case MailType.Type.SYSTEM_NOTICE_MAIL:
                _ui.SystemMailDetails.SetActive(true);
                _ui.SystemMailDetails.GetComponent<UIPanel>().depth += 1;
                CommonFunction.SetBtnEnabled(_ui.SGetAwardButton, true);
                _ui.SNameLabel.text = maildata.mEmailData.sender_info.charname;
                _ui.SDescLabel.text = maildata.mEmailData.body;
                _ui.STimeLabel.text = maildata.mEmailData.sentdate;
                GetDetailAwardMailID = maildata.mEmailData.mail_id;
                break;
            default:
                break;
        }
    }

    ///详情界面内的领取按钮 查看读
    public void OnClickGetDetailsAward(GameObject go)
    {    
        // The id is cleared and the button disabled after one read, so a second tap on the same
        // panel sends nothing.
        if (GetDetailAwardMailID != 0)
        {
            Singleton<TaskAndMailMoudle>.Instance.ReadMail(GetDetailAwardMailID, mailKind);
            GetDetailAwardMailID = 0;
            CommonFunction.SetBtnEnabled(_ui.SGetAwardButton, false);
        }
       
    }

    ///详情界面内的关闭按钮
    public void OnClickCloseSystemMailDetails(GameObject go)
    {
        _ui.SystemMailDetails.SetActive(false);
    }

    ///邮件删除
    public void OnClickDeleteButton(GameObject go)
    {
        EmailUIItem maildata = NGUITools.FindInParents<EmailUIItem>(go);
        // The row is stored because the message box callback only receives a GameObject.
        emailUiItem = maildata;

        Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
        // The warning depends on the type: HP mails warn that the stamina is lost, flower and
        // reply mails warn that the chat history goes, and all others warn that attached items go.
        if (maildata.mEmailData.type == MailType.Type.HP_MAIL)
        {
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("删除体力邮件,体力将不会被得到", "删除邮件", string.Empty, SendDelMailRep);
        }
        else if (maildata.mEmailData.type == MailType.Type.FLOWER_MAIL || maildata.mEmailData.type == MailType.Type.REPLY_MAIL)
        {
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("确定删除与此人的聊天记录吗？", "删除邮件", string.Empty, SendDelMailRep);

        }
        else
        {
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("删除此邮件，邮件中的物品将会被删除！", "删除邮件", string.Empty, SendDelMailRep);
        }
        CommonFunction.DebugLog("DeleteButton");
    }

    //邮件删除回调
    public void SendDelMailRep(GameObject go)
    {
        // Only the request is sent here. DeleteMailResponse removes the row when the result is 0.
        Singleton<TaskAndMailMoudle>.Instance.SendDeleteMailRequest(emailUiItem.mEmailData.mail_id, mailKind);
    }


    

    ///领取奖励回调
    public void FetchMailAttachmentResponse(FetchMailAttachmentResponse mail)
    {
        if (mail.result == 0)
        {
            // On success each mail type maps to a reward page and a removal. HP uses award type 4,
            // chips 10, avatar 7, card 6, diamond 3 and gold 2, and the amount comes from the
            // row's attachment. Example: an HP mail with stuff_count 5 calls ShowAwardPage(6, 0,
            // 4, 5) and then removes the row.
            switch (mail.type)
            {
                case MailType.Type.HP_MAIL:
                    //暂时使用任务界面的获得奖励界面来统一显示邮件里的奖励
                    ShowAwardPage(6, 0, 4, GetMailInfo(mail.mail_id).attachment.stuff_count);
                    // The reward page must be built before DeleteOneMsg, because GetMailInfo reads
                    // the attachment from the row that DeleteOneMsg destroys.
                    DeleteOneMsg(mail.mail_id);
                    break;
                case MailType.Type.SYSTEM_CHIP_MAIL:                   
                    ShowAwardPage(6, 0, 10, GetMailInfo(mail.mail_id).attachment.stuff_count);
                    DeleteOneMsg(mail.mail_id);
                    break;

                // Flower and reply mails stay in the list, and only their row's status and buttons
                // are refreshed.
                case MailType.Type.FLOWER_MAIL:
                    ReadFlowerMsg(mail);

                    break;
                case MailType.Type.REPLY_MAIL:
                    ReadFlowerMsg(mail);

                    break;
                case MailType.Type.FRIEND_MAIL:
                    DeleteOneMsg(mail.mail_id);
                    break;
                case MailType.Type.SYSTEM_AVATAR_MAIL:
                    // System award mails close the details panel, if it is open, before the reward
                    // page is shown.
                    if (_ui.SystemMailDetails.activeSelf)
                    {
                        _ui.SystemMailDetails.SetActive(false);
                    }
                    MailInfo Avatarinfo = GetMailInfo(mail.mail_id);
                    ShowAwardPage(6, 0, 7, Avatarinfo.attachment.stuff_count, Avatarinfo.attachment.items);
                    DeleteOneMsg(mail.mail_id);
                    break;
                case MailType.Type.SYSTEM_CARD_MAIL:
                    if (_ui.SystemMailDetails.activeSelf)
                    {
                        _ui.SystemMailDetails.SetActive(false);
                    }
                    MailInfo CardInfo = GetMailInfo(mail.mail_id);
                    ShowAwardPage(6, 0, 6, CardInfo.attachment.stuff_count, CardInfo.attachment.items);
                    DeleteOneMsg(mail.mail_id);
                    break;
                case MailType.Type.SYSTEM_DIAMOND_MAIL:
                    if (_ui.SystemMailDetails.activeSelf)
                    {
                        _ui.SystemMailDetails.SetActive(false);
                    }
                    ShowAwardPage(6, 0, 3, GetMailInfo(mail.mail_id).attachment.stuff_count);
                    DeleteOneMsg(mail.mail_id);
                    break;
                case MailType.Type.SYSTEM_GOLD_MAIL:
                    if (_ui.SystemMailDetails.activeSelf)
                    {
                        _ui.SystemMailDetails.SetActive(false);
                    }
                    ShowAwardPage(6, 0, 2, GetMailInfo(mail.mail_id).attachment.stuff_count);
                    DeleteOneMsg(mail.mail_id);
                    break;
                default:
                    break;
            }
            // Badges are refreshed after every successful fetch, whatever the type.
            UpdateMailNoticeAmount();

        }
        else if( mail.result == 916)//体力达到上限
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("可收取体力达到上限");
        }
        else if (mail.result == 917)//体力达到上限
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("拥有体力已达上限");
        }
    }

    ///删除回调
    public void DeleteMailResponse(DeleteMailResponse deleteMail)
    {
        // On result 0 each returned id is removed, and ids without a row are passed over by
        // DeleteOneMsg. Any other result leaves the list as it is.
        if (deleteMail.result == 0)
        {            
            for (int i = 0; i < deleteMail.mail_id_list.Count; i++)
            {
                DeleteOneMsg(deleteMail.mail_id_list[i]);
            }
        }
    }

    ///读鲜花（未读邮件的左侧按钮），变淡
    public void ReadFlowerMsg(FetchMailAttachmentResponse mail)//需要接受服务器的通知
    {
        // Status 0 is written into the row's data and its buttons are redrawn. The search stops at
        // the first row with the mail id, and a non-zero result changes nothing.
        uint status = 0;
        if (mail.result == 0)
        {
            int count = EmailListObj.Count;
            for (int i = 0; i < count; ++i)
            {
                EmailUIItem awardListItem = EmailListObj[i].transform.GetComponent<EmailUIItem>();
                if (awardListItem.mEmailData.mail_id == mail.mail_id)
                {
                    awardListItem.mEmailData.status = status;
                    awardListItem.SetButton(awardListItem.mEmailData);
                    return;
                }
            }
        }
    }

    ///根据mailid获取该邮件信息
    public MailInfo GetMailInfo(ulong mailID)
    {
        // Searches the rows on screen, not the module's dictionaries, and returns null when no row
        // has the id.
        MailInfo mail = null;
        for (int index = 0; index < EmailListObj.Count; index++)
        {
            mail = EmailListObj[index].GetComponent<EmailUIItem>().mEmailData;
            if (mail.mail_id == mailID)
            {
                return mail;
            }
            mail = null;
        }
        return mail;
    }

    ///删除一个邮件（不刷新）
    public void DeleteOneMsg(ulong mailID)
    {
        // Only the first row with the id is removed before returning. An unknown id does nothing.
        for (int index = 0; index < EmailListObj.Count; index++)
        {
            if (EmailListObj[index].GetComponent<EmailUIItem>().mEmailData.mail_id == mailID)
            {
                // The row is hidden before Destroy because Unity delays destruction to the end of
                // the frame. The grid is then laid out again without it.
                EmailListObj[index].SetActive( false);
                Destroy(EmailListObj[index]);
                EmailListObj.Remove(EmailListObj[index]);
                _ui.EmailItemsGrid.repositionNow = true;
                ItemsCount--;
                // Auto-paging: once rows drop to AutoRequestServer or fewer and the module's chat
                // id list holds at least ResponseMaillistCount ids, the next page is requested and
                // the scroll position is kept.
                if (ItemsCount <= AutoRequestServer && Singleton<TaskAndMailMoudle>.Instance.MailinfoIdlist.Count >= ResponseMaillistCount)
                {
                    RequertMoreMailList();
                    emailDragPanelRepos = false;
                }
                // Button state follows the rows that remain, so deleting the last row disables
                // both one-key buttons.
                SetOnekeyButton(EmailListObj.Count > 0);
                return;
            }
        }

    }
    #endregion
    ///删除邮件 EmailListObj
    public void DeleteEmailItem()
    {
        // Clears the module's mail info through DeleteMailInfo, destroys every row still alive and
        // resets the row count and the scroll flag. DeleteAllEmailItem does the same with the
        // module's DeleteAllMailInfo.
        Singleton<TaskAndMailMoudle>.Instance.DeleteMailInfo();
        if (EmailListObj != null)
        {
            for (int i = 0; i < EmailListObj.Count; i++)
            {
                // Unity's object null check passes over rows that were already destroyed
                // elsewhere.
                if (EmailListObj[i])
                {
                    Destroy(EmailListObj[i]);
                }
            }
            EmailListObj.Clear();
        }
        ItemsCount = resetzero;
        emailDragPanelRepos = true;

    }

    ///重置邮件ID列表  EmailListObj
    public void DeleteAllEmailItem()
    {
        // Tab switches, close, delete-all and read-all all call this, so every path that starts a
        // fresh list goes through here.
        Singleton<TaskAndMailMoudle>.Instance.DeleteAllMailInfo();
        if (EmailListObj != null)
        {
            for (int i = 0; i < EmailListObj.Count; i++)
            {
                if (EmailListObj[i])
                {
                    Destroy(EmailListObj[i]);
                }
            }
            EmailListObj.Clear();
        }
        ItemsCount = resetzero;
        emailDragPanelRepos = true;
    }
    #endregion

    #region 邮件左侧导航栏Button

    /// <summary>
    /// 退出按钮
    /// </summary>
    public void ReceiveClose(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        // Rows and module data are cleared before the window closes, and then the role and hall
        // views are shown in its place.
        DeleteAllEmailItem();
        _ui.TaskAndMail.SetActive(false);
        Singleton<UISystem>.Instance.CloseGameUI("NewEmailUI");
        Singleton<UISystem>.Instance.ShowGameUI("RoleMessageUI");
        Singleton<UISystem>.Instance.ShowGameUI("HallUI");
    }

    /// <summary>
    /// 一键删除按钮
    /// </summary>
    public void OneKeyDelMail(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        // The confirmation opens only when the current tab's id list has entries. DelAllMail runs
        // if the player confirms.
        if (!CheckMailListIsEmpty(mailKind))
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
            Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo("确认删除所有邮件？", DelAllMail, null, go, "一键删除邮件");
        }
    }

    //删除所有邮件
    public void DelAllMail(GameObject go)
    {
        // The local list is cleared right after sending, without waiting for a server result.
        Singleton<TaskAndMailMoudle>.Instance.SendMailAllDelRequest(mailKind);
        DeleteAllEmailItem();
    }

    //检查当前页签下的邮件列表是否为空
    private bool CheckMailListIsEmpty(MailType.MailKind kind) { 
        // A kind not listed in the switch counts as not empty.
        bool result = false;
        switch (kind) {
            case MailType.MailKind.CHAT:
                result = Singleton<TaskAndMailMoudle>.Instance.MailinfoIdlist.Count <= 0;
                break;
            case MailType.MailKind.FRIEND:
                result = Singleton<TaskAndMailMoudle>.Instance.FriendMailInfoIdList.Count <= 0;
                break;
            case MailType.MailKind.HP:
                result = Singleton<TaskAndMailMoudle>.Instance.HPMailInfoIdList.Count <= 0;
                break;
            case MailType.MailKind.SYSTEM:
                result = Singleton<TaskAndMailMoudle>.Instance.SystemMailInfoIdList.Count <= 0;
                break;
        }
        return result;
    }

    /// <summary>
    /// 全读按钮
    /// </summary>
    public void RClearMail(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");

        // Sends read-all for the current tab and clears the rows. No new list is requested here.
        Singleton<TaskAndMailMoudle>.Instance.SendMailAllReadRequest(mailKind);
        DeleteAllEmailItem();
       
        
        CommonFunction.DebugLog("RClearMail");
    }
    #endregion

    #region 业务函数

    /// <summary>
    /// 购买鲜花按钮
    /// </summary>
    public void OpenBuyFlowerPage(GameObject go)
    {
        
        _ui.BuyPageObj.SetActive(true);
        // The buy limit is the global flower cap minus the flowers held, so holdings plus the
        // purchase cannot pass the cap. Example: holding 40 leaves room for the cap minus 40.
        _ui.BuyFlowerNumber.MaxNum = GlobalConst.FLOWER_MAXNUMBER - (int)Singleton<MainPlayer>.Instance.SurplusFlower;

    }

    public void CloseBuyFlowerPage(GameObject go)
    {

        _ui.BuyPageObj.SetActive(false);

    }
    ///购买鲜花  NeedDiamondLabel购买鲜花消耗的钻石数
    public void BuyFlower(GameObject go)
    {
        // Zero or negative amounts do nothing. Each flower costs one diamond, so buying 5 needs at
        // least 5 diamonds. With fewer, a hint is shown and no request is sent.
        if (_ui.BuyFlowerNumber.GetNumber() <= 0)
        { 
            return;
        }
        if (Singleton<MainPlayer>.Instance.DiamondNumber < _ui.BuyFlowerNumber.GetNumber()*1)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("钻石不足！");
            return;
        }
        Singleton<TaskAndMailMoudle>.Instance.BuyMallFlowerReq(_ui.BuyFlowerNumber.GetNumber());
    }

    /// <summary>
    /// 发送鲜花后的页面处理 ，按钮绑定在按钮预设物“好友邮件”上
    /// </summary>
    /// <param name="receiverid"></param>
    public void SendMailPage(telnorix.proto.msg.BaseInfo receiverid)
    {
        // Runs the flower-sending guide step first, stores the receiver, shows the compose page
        // with the buy page hidden, enables send again and hides the mail list.
        CheckNewGuideSendFlower();
        PlaySoundManager.PlaySoundOneShot("sys_click");
        SetReceiverInfo(receiverid);
        _ui.NewSendMailPageObj.SetActive(true);
        _ui.SendPageObj.SetActive(true);
        _ui.BuyPageObj.SetActive(false);

        CommonFunction.SetBtnEnabled(_ui.MessageSendButton, true);
        _ui.TaskAndMail.SetActive(false);

        // The sendable maximum becomes the player's current flowers, and the text box is prefilled
        // with a random configured message.
        SetOwnFlowerNumber(Singleton<MainPlayer>.Instance.SurplusFlower);

        _ui.MailContentInput.value = GetSendMessage();
    }
    /// <summary>
    /// 获取随机鲜花内容
    /// </summary>
    /// <returns></returns>
    public string GetSendMessage()
    {
        // Random.Range with integers excludes its upper bound, so the index runs from 1 to
        // MailMsgDataCount() minus 1. Example: a count of 5 yields 1 to 4.
        int num = UnityEngine.Random.Range(1, Boot.Instance.SendMailMessageConfigData.MailMsgDataCount());
        return Boot.Instance.SendMailMessageConfigData.GetCommomDate(num).Message;
    }
    /// <summary>
    /// 把BaseInfo类型的信息包装成SendMailRequest类型的邮件发送请求，带领取体力功能时可用
    /// </summary>
    /// <param name="_binfo"></param>
    /// <returns></returns>
    public SendMailRequest BaseInfoToSendMailInfo(BaseInfo _binfo)
    {
        // Only receiver_id is copied, from accid. The mail id keeps its default, so such a request
        // carries no mail reference.
        SendMailRequest smInfo = new SendMailRequest();
        smInfo.receiver_id = _binfo.accid;
        return smInfo;


    }

    /// <summary>
    /// 设置发送鲜花时显示拥有的鲜花数、设置可发送的最大数、可选鲜花的文字与按钮  通过消息，更新该值
    /// </summary>
    /// <param name="number"></param>
    public void SetOwnFlowerNumber(uint number)
    {
        // The remaining-count label and the input's upper limit are both set to the same number.
        _ui.OwnFlowerNumberLabel.text = string.Format("剩余数量：{0}", number);
        _ui.SendFlowerNumber.MaxNum = (int)number;


    }

    /// <summary>
    /// 设置购买鲜花时的钻石数。默认值与输入面板的默认值相同、增加时改变 
    /// </summary>
    public void SetBuyFlowerDiamondNumber()
    {
        // One diamond per flower, as in the BuyFlower check, so 8 flowers show 8.
        int num = _ui.BuyFlowerNumber.GetNumber()*1;
        _ui.NeedDiamondLabel.text = string.Format("{0}", num);
    }


    /// <summary>
    /// 取消发送鲜花后并 展示收信人信息、回到邮件页面、并打开最新动态页签、 
    /// </summary>
    public void OpenReceiveMailPage()
    {
        // Brings back the mail list and hides the compose page. No list request is made.
        _ui.TaskAndMail.SetActive(true);
        _ui.NewSendMailPageObj.SetActive(false);
    }
    /// <summary>
    /// 取消发送鲜花后并 展示收信人信息、回到邮件页面、并打开最新动态页签、 
    /// </summary>
    public void OpenLatestActivityToggle()
    {
        // Sets the toggle so the tab shows as selected, sends a task info request with 1, then
        // loads the system tab through its handler.
        _ui.SystemMailUIToggle.value = true;
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq(1);//任务新手请求
        GameObject go = null;
        SystemMailUIButtonPage(go);

    }
    /// <summary>
    /// 取消发送鲜花后并 展示收信人信息、回到邮件页面、并打开鲜花邮件页签
    /// </summary>
    public void OpenMailToggle()
    {
        _ui.MailUIToggle.value = true;
        // The tab handlers ignore their GameObject argument, so null is passed when they are
        // called from code.
        GameObject go = null;
        MailUIButtonPage(go);
    }

    /// <summary>
    /// 取消发送鲜花后并 展示收信人信息、回到邮件页面、并打开主要目标页签
    /// </summary>
    public void OpenMajorObjectivesUIToggle()
    {
        _ui.GetHPUIToggle.value = true;
        
        GameObject go = null;
        GetHPUIButtonPage(go);
    }

    /// <summary>
    /// 取消发送鲜花后并 展示收信人信息、回到邮件页面、并打开好友请求页签
    /// </summary>
    public void OpenDailyTaskUIToggle()
    {
        _ui.FriendRequestUIToggle.value = true;
        GameObject go = null;
        FriendRequestUIButtonPage(go);
    }

    /// <summary>
    /// 【✉】按钮，向选中好友发送邮件
    /// </summary>
    /// <param name="go"></param>
    public void SendMailEnter(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        string title = string.Empty;
        string des = _ui.MailContentInput.value;
        // Text of length 53 or more is rejected, and so is empty text. Whitespace-only text still
        // counts toward the length and passes.
        if (des.Length >= MaxMailLength)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("邮件字数不得超过50字！！");
            return;
        }
        if (des.Length == 0)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("邮件不能为空！");
            return;
        }
        // Sends to whatever ReceiverInfo holds, carrying the flower count from the input.
        Singleton<TaskAndMailMoudle>.Instance.SendEmail(GetReceiverInfo(), MailType.Type.FLOWER_MAIL, title, des, (uint)_ui.SendFlowerNumber.GetNumber());


        // Send stays disabled until ErrorDiamondNotEnough, either SendMailError overload, or the
        // next SendMailPage enables it.
        CommonFunction.SetBtnEnabled(_ui.MessageSendButton, false);
    }


    /// <summary>
    /// 快速领取体力后的回调
    /// </summary>
    public void SendHpSuccess()
    {
    }
    public void ErrorDiamondNotEnough()
    {
        // The compose page stays open, so the player can change the amount and send again.
        MonoSingleton<HintManager>.Instance.AddHintStr("钻石不足！");
        CommonFunction.SetBtnEnabled(_ui.MessageSendButton, true);
    }
    public void SendMailError()
    {
        // Returns early when the view or its input is missing, since every later step touches
        // them.
        if (_ui == null || _ui.MailContentInput == null)
        {
            return;
        }
        _ui.MailContentInput.value = string.Empty;

        _ui.NewSendMailPageObj.SetActive(false);

        Singleton<UISystem>.Instance.CloseGameUI("NewEmailUI");

        MonoSingleton<HintManager>.Instance.AddHintStr("发送失败");
        CommonFunction.SetBtnEnabled(_ui.MessageSendButton, true);
    }

    public void SendMailError(string tips)
    {
        // Same steps as the parameterless overload, but the hint shows the given text instead of a
        // fixed failure message.
        if (_ui == null || _ui.MailContentInput == null)
        {
            return;
        }
        _ui.MailContentInput.value = string.Empty;

        _ui.NewSendMailPageObj.SetActive(false);

        Singleton<UISystem>.Instance.CloseGameUI("NewEmailUI");

        MonoSingleton<HintManager>.Instance.AddHintStr(tips);
        CommonFunction.SetBtnEnabled(_ui.MessageSendButton, true);
    }
    ///写鲜花信息后发送成功
    public void SendFlowerMailSuccessPage()
    {       
        // Clears the text, hides the compose page and closes the window. The send button stays
        // disabled until SendMailPage runs again.
        _ui.MailContentInput.value = string.Empty;

        _ui.NewSendMailPageObj.SetActive(false);

        Singleton<UISystem>.Instance.CloseGameUI("NewEmailUI");

        MonoSingleton<HintManager>.Instance.AddHintStr("发送成功");
    }
    public void ReplySuccess()
    {
        // A reply can be sent while the compose page is closed, so that page is cleared and the
        // window closed only when it is active. The chat window is always closed.
        if (_ui.NewSendMailPageObj.activeSelf)
        {
            _ui.MailContentInput.value = string.Empty;

            _ui.NewSendMailPageObj.SetActive(false);

            Singleton<UISystem>.Instance.CloseGameUI("NewEmailUI");
        }

        _ui.ReadFlowerMailUI.SetActive(false);
        MonoSingleton<HintManager>.Instance.AddHintStr("发送成功");
    }

    public void UpdateMailRecord(GameObject go) {
        // Closes the chat window and asks for the next page of the current tab.
        _ui.ReadFlowerMailUI.SetActive(false);
        RequertMoreMailList();
    }


    ///发送领取体力消息
    public void SendHpMail(BaseInfo receiverinfo, uint hpNum)
    {
        // Sends an HP mail with empty title and body to the account in receiverinfo, carrying
        // hpNum in the amount argument.
        string title = string.Empty;
        string des = string.Empty;
        Singleton<TaskAndMailMoudle>.Instance.SendEmail(BaseInfoToSendMailInfo(receiverinfo), MailType.Type.HP_MAIL, title, des, hpNum);
    }


    /// <summary>
    /// 【×】按钮，取消发送信件
    /// </summary>
    /// <param name="go"></param>
    public void SendMailCancel(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        // Discards the text, hides the compose page and closes the window without sending.
        _ui.MailContentInput.value = string.Empty;

        _ui.NewSendMailPageObj.SetActive(false);

        Singleton<UISystem>.Instance.CloseGameUI("NewEmailUI");
    }

    /// <summary>
    /// 获取输入框信息 内容
    /// </summary>
    /// <returns></returns>
    public string GetInputMsg()
    {
        string str = _ui.MailContentInput.value;
        
        return str;
    }

    /// <summary>
    /// UI按钮绑定函数，刷新请求时会清空列表、刷新下一页
    /// </summary>
    /// <param name="go"></param>
    private void FriendRequestUIButtonPage(GameObject go)
    {
        // Rows are cleared and the one-key buttons disabled before mailKind switches, so rows of
        // the old tab do not mix with the new one. The first-page request follows.
        DeleteAllEmailItem();
        SetOnekeyButton(false);
        mailKind = MailType.MailKind.FRIEND;
        Singleton<TaskAndMailMoudle>.Instance.SendMailListRequert(RequertMailListFirst, MailType.MailKind.FRIEND);
    }

    private void GetHPUIButtonPage(GameObject go)
    {
        DeleteAllEmailItem();
        SetOnekeyButton(false);
        mailKind = MailType.MailKind.HP;
        Singleton<TaskAndMailMoudle>.Instance.SendMailListRequert(RequertMailListFirst, MailType.MailKind.HP);
    }

    private void SystemMailUIButtonPage(GameObject go)
    {
        DeleteAllEmailItem();
        SetOnekeyButton(false);
        mailKind = MailType.MailKind.SYSTEM;
        Singleton<TaskAndMailMoudle>.Instance.SendMailListRequert(RequertMailListFirst, MailType.MailKind.SYSTEM);
    }

    private void MailUIButtonPage(GameObject go)
    {
        DeleteAllEmailItem();
        SetOnekeyButton(false);
        mailKind = MailType.MailKind.CHAT;
        Singleton<TaskAndMailMoudle>.Instance.SendMailListRequert(RequertMailListFirst, MailType.MailKind.CHAT);
    }

    public void RequertMoreMailList()  
    {
        // Keeps the scroll position for the incoming page and asks for more mail of the current
        // tab.
        emailDragPanelRepos = false;
        Singleton<TaskAndMailMoudle>.Instance.SendMailListRequert(RequertMailListAgain, mailKind);
    }
    #endregion

    #region 设置接收者信息
    public int GetGiftID() {
        return GiftID;
    }

    public void SetReceiverInfo(BaseInfo receiverid)
    {
        // Replaces any earlier target, including the mail id set when a chat was opened.
        ReceiverInfo = BaseInfoToSendMailInfo(receiverid);
    }

    public SendMailRequest GetReceiverInfo()
    {
        return ReceiverInfo;
    }
    #endregion

    #region 查看聊天记录页面
    ///关闭查看记录窗口，清空输入框、聊天记录缓冲区
    public void ReceiveMsgClose(GameObject go)
    {
        // Clears the reply text and the record buffer. The record rows stay until the next
        // DestoryRecordList.
        _ui.ReceiveUIInput.value = string.Empty;
        mailRecord.Clear();
        _ui.ReadFlowerMailUI.SetActive(false);
    }
    ///查看记录窗口的回复邮件发送
    private void SendMsgEnter(GameObject go)
    {
        string title = string.Empty;
        // Same length rules as SendMailEnter. The reply goes to ReceiverInfo, set when the chat
        // was opened, carries no flowers, and ReplySuccess closes the chat window.
        string des = _ui.ReceiveUIInput.value;
        if (des.Length >= MaxMailLength)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("邮件字数不得超过50字！！");
            return;
        }
        if (des.Length == 0)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("邮件不能为空！");
            return;
        }
        CommonFunction.DebugLog(des);
        Singleton<TaskAndMailMoudle>.Instance.SendEmail(GetReceiverInfo(), MailType.Type.REPLY_MAIL, title, des, (uint)0);
        
    }

    ///查看聊天记录，置于本窗口之上
    private void MsgRecordOpenUI(GameObject go)
    {
        // Requests the history of the mail in ReceiverInfo again, lifts the history panel one
        // depth above the chat window, and swaps the two colliders so only the details button
        // responds.
        Singleton<TaskAndMailMoudle>.Instance.SendChatRecordListRequest(ReceiverInfo.mail_id, mailKind);
        _ui.MsgRecordOpenGameobject.GetComponent<UIPanel>().depth = _ui.ReadFlowerMailUI.GetComponent<UIPanel>().depth + 1;
        _ui.MsgRecordOpenUIBoxCollider.enabled = false;
        _ui.MailDetailsUIBoxCollider.enabled = true;
        CommonFunction.DebugLog("MsgRecordOpenUI");
    }

    ///查看聊天详情
    private void MailDetailsUI(GameObject go)
    {
        // Reverses the collider swap and destroys the history rows.
        _ui.MailDetailsUIBoxCollider.enabled = false;
        _ui.MsgRecordOpenUIBoxCollider.enabled = true;
        CommonFunction.DebugLog("MailDetailsUI");
        DestoryRecordList();
    }

    ///查看聊天记录，清空聊天记录Ui节点。重新进入聊天，和关闭聊天窗口时调用
    public void DestoryRecordList()
    {
        // Destroys only the UI rows, and mailRecord keeps its data.
        for (int i = 0; i < mailRecordListObj.Count; ++i)
        {
            Destroy(mailRecordListObj[i]);
        }
        mailRecordListObj.Clear();      
    }
    #endregion

    ///如果是新手教程的发送鲜花引导，会向服务器发送ID为4的完成数据
    private void CheckNewGuideSendFlower() {
        // Runs only while guide entry 4 is 0. The shade overlay is opened if needed and given -1,
        // the guide request is sent with the current value 0, and the entry is then set to 1
        // locally so later calls skip it.
        if (Singleton<MainPlayer>.Instance.Guide_schedule[4] == 0) {
            if (!Singleton<UISystem>.Instance.UIIsOpen("ShadeUI"))
            {
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
            }
            Singleton<UISystem>.Instance.ShadeUI.SendFlowerNewguid(-1);
            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_SEND_FLOWER, Singleton<MainPlayer>.Instance.Guide_schedule[4]);
            Singleton<MainPlayer>.Instance.Guide_schedule[4] = 1;
        }
        else {
            return;
        }
    }
}
