/*
 * Drives a chat window and lays out tagged chat text as NGUI labels and sprites. Initialize builds
 * the ChatUI view, resets flags, wires buttons and the input submit handler, loads item prefabs,
 * and fills the common-phrase, smiley and custom-phrase grids. Uninitialize destroys those items
 * and unhooks the handlers. Message rows mirror the ChatMoudle singleton's MsgList: a coroutine
 * started on Boot either rebuilds them all or appends the newest one. Outgoing text is measured
 * with GetParseStrCount and then handed to ChatMoudle.Chatnetwork. ParseStr and ParseStrRoom split
 * "*#key=value#*" tags into segments and place them through CreatTextLabel and CreatFace, which
 * share the pos, mLine, _maxLine and MaxLineWidth fields, so layout calls must not interleave.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Script.Common;
using UnityEngine;
using ProtoBuf;
using System;

/// <summary>
/// The UI half (grids, tabs, dialogs) and the text-layout half keep their state in instance fields
/// of this one object, so both halves see the same values.
/// </summary>
public class ChatUIControl : UIBase
{
    //------------------------------------------UI控制部分-------------------
    public ChatUI _ui;

    /// <summary>
    /// DeleteCustomItem removes a row only while CustomItemLineNum is above this, so the first four
    /// custom rows are never removed there. InitValue starts CustomItemLineNum at the same value.
    /// </summary>
    public const int CustomItemsCount = 4; //初始自定义项数

    /// <summary>
    /// Starts at 1 and is both the 1-based index given to the next common-language item and, minus
    /// one, the config position AddCommonLanguageItem resumes from. DeleteCommonLanguageItem puts
    /// it back to 1.
    /// </summary>
    public int CommLageItemsLineNum = 1; // 上一次添加到常用语项数
    /// <summary>
    /// Number of custom rows the grid is counted as holding, starting at 4. Added rows are named
    /// "item" plus this value plus one, so DeleteCustomItem can find the newest row by the name
    /// "item" plus this value.
    /// </summary>
    public int CustomItemLineNum;
    public GameObject Customitem;
    public GameObject Msgitem;
    public GameObject Expressionitem;
    public GameObject CommonLageitem;
    /// <summary>
    /// Number of rows the first UpdateCustomItem call adds, kept from that call.
    /// </summary>
    public int ItemCount;
    /// <summary>
    /// The value DeleteEnterButton passes to SendDeleteChatPhrase. This class only reads it.
    /// </summary>
    public ulong Deleteindex = 0;
    /// <summary>
    /// True while the message-record tab is the active one. DelayUpdateMsgRecordsItems appends
    /// single rows only while this is set.
    /// </summary>
    public bool MsgRecordsPageIsOpening = true;
    /// <summary>
    /// When set, the next DelayUpdateMsgRecordsItems run rebuilds every row from MsgList and then
    /// clears it, so later runs only append.
    /// </summary>
    public bool AddAllMsgRecords = true;
    /// <summary>
    /// Text that SetInputLabel appends to the input field on submit. It is emptied whether or not
    /// it was appended.
    /// </summary>
    public string InputText = string.Empty;

    public bool CustomPageIsOpen = false;

    public bool FirstOpenChatPage = true;
    /// <summary>
    /// Message row objects in display order. Index 0 is the oldest row, and the trimming in
    /// DelayUpdateMsgRecordsItems removes that one.
    /// </summary>
    public List<GameObject> newMsgitems = new List<GameObject>();
    /// <summary>
    /// Kept in a field so Uninitialize can remove the same EventDelegate instance from onSubmit.
    /// </summary>
    public EventDelegate callback;

    public List<GameObject> SmiliesItemsObj = new List<GameObject>(); //表情枚举
    public List<GameObject> CommonLanguageItemsObj = new List<GameObject>(); //常用语枚举
    public List<GameObject> CustomItemObj = new List<GameObject>(); //自定义枚举

    /// <summary>
    /// Compared against GetParseStrCount, so an image tag counts as 2 and not as its raw
    /// characters.
    /// </summary>
    public int MaxChatLengt = 30; //聊天上限
    /// <summary>
    /// When MsgList holds more than this, the oldest displayed row is removed before the newest is
    /// added.
    /// </summary>
    public int MaxMessageCount = 20; //聊天记录项上限

    public delegate void AddCommonLanguage();

    /// <summary>
    /// AddDelegate adds AddCommonLanguageItem with +=, Initialize invokes it, and Uninitialize sets
    /// it to null, so handlers do not pile up across openings.
    /// </summary>
    public AddCommonLanguage AddCommon;

    public delegate void UpdateCustom();

    /// <summary>
    /// Invoked by CustomButton. AddDelegate subscribes UpdateCustomItem and Uninitialize nulls it.
    /// </summary>
    public UpdateCustom UpdateCustoms;

    /// <summary>
    /// Filled by UpdateCustomContent from the custom grid's children. Uninitialize destroys custom
    /// rows only once this is non-null.
    /// </summary>
    public CustomItemUI[] Customitems;

    public delegate void UpdateCustomsContent();

    /// <summary>
    /// Multicast of the custom rows' CustomItemUI.UpdateItem handlers. UpdateCustomContent invokes
    /// it after assigning row indices. Uninitialize and DeleteCustomItem remove a row's handler
    /// before that row goes away.
    /// </summary>
    public UpdateCustomsContent UpdateCustomsContents;


    /// <summary>
    /// The order matters. _ui.Initialize runs before InitValue touches its dialog objects.
    /// AddDelegate must run before AddCommon() is invoked, or the delegate is null and the call
    /// throws. LoadInitRes must run before the grids are filled, because the fill methods
    /// instantiate the prefabs it loads.
    /// </summary>
    public override void Initialize()
    {
        if (this._ui == null)
        {
            // An existing ChatUI is kept, and only its Initialize is run again on each opening.
            this._ui = new ChatUI();
        }
        this._ui.Initialize();
        this.InitValue();
        this.AddEventListener();
        this.AddDelegate();
        this.LoadInitRes();
        AddCommon(); //于常用语界面增加常用语
        AddSmiliesItems(); //于表情界面增加表情
        Singleton<ChatMoudle>.Instance.AddCustomItem();
    }

    /// <summary>
    /// Resets state for a fresh opening. CustomItemLineNum goes back to 4 to match
    /// CustomItemsCount, and FirstUpdateCustom goes back to true so the custom grid is built again
    /// on the next CustomButton.
    /// </summary>
    public void InitValue()
    {
        FirstUpdateCustom = true;
        CustomPageIsOpen = false;
        CustomItemLineNum = 4;
        MsgRecordsPageIsOpening = true;
        AddAllMsgRecords = true;

        // Both custom-phrase dialogs start hidden. Their enter and cancel handlers hide them again
        // after use.
        this._ui.AddCustomPage.SetActive(false);
        this._ui.DeleteCustomPage.SetActive(false);
    }

    public void AddDelegate()
    {
        callback = new EventDelegate(SetInputLabel);
        this._ui.InputLabel.onSubmit.Add(callback);
        // += adds a handler on each call. Uninitialize nulls these delegates, so each opening
        // holds exactly the handlers added by its own AddDelegate.
        AddCommon += AddCommonLanguageItem;
        UpdateCustoms += UpdateCustomItem;
    }

    public void AddEventListener()
    {
        // onClick is assigned with =, not added, so running Initialize again replaces these
        // handlers instead of stacking them.
        UIEventListener.Get(this._ui.CloseButton.gameObject).onClick = this.CloseButton;
        UIEventListener.Get(this._ui.CleanButton.gameObject).onClick = this.CleanLabel;
        UIEventListener.Get(this._ui.SendMsg.gameObject).onClick = this.SendMessage;
        UIEventListener.Get(this._ui.MsgRecordsButton.gameObject).onClick = this.MsgRecordsButton;
        UIEventListener.Get(this._ui.ExpressionButton.gameObject).onClick = this.ExpressionButton;
        UIEventListener.Get(this._ui.CommonLanguageButton.gameObject).onClick = this.CommonLanguageButton;
        UIEventListener.Get(this._ui.CustomButton.gameObject).onClick = this.CustomButton;
        UIEventListener.Get(this._ui.DeleteEnterButton.gameObject).onClick = this.DeleteEnterButton;
        UIEventListener.Get(this._ui.DeleteCancelButton.gameObject).onClick = this.DeleteCancelButton;
        UIEventListener.Get(this._ui.AddEnterButton.gameObject).onClick = this.AddEnterButton;
        UIEventListener.Get(this._ui.AddCancelButton.gameObject).onClick = this.AddCancelButton;
    }

    /// <summary>
    /// Loads every prefab through ResourceLoadManager. CreatTextLabel, CreatEventLabel and
    /// CreatFace reload mTextObj and mFaceSpObj themselves if they are null.
    /// </summary>
    public void LoadInitRes()
    {
        Customitem =
            ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/CustomItem", true) as GameObject;
        Msgitem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MsgItem", true) as GameObject;
        Expressionitem =
            ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/ExpressionItem", true) as GameObject;
        CommonLageitem =
            ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/CommonLageItem", true) as GameObject;
        mFaceSpObj = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MsgItemFace", true) as GameObject;
        mTextObj = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MsgItemText", true) as GameObject;
    }

    /// <summary>
    /// Custom rows are destroyed only when FirstUpdateCustom is false, meaning UpdateCustomItem has
    /// run and added them. Each row's UpdateItem handler is removed before the row is destroyed.
    /// Clearing both record flags makes a pending DelayUpdateMsgRecordsItems run do nothing.
    /// </summary>
    public override void Uninitialize()
    {
        FirstOpenChatPage = false;

        AddCommon = null;

        UpdateCustoms = null; //清空自定义短语委托
        if (Customitems != null)
        {
            if (!FirstUpdateCustom)
            {
                // The row count is read once into i, and j walks the list from the first row.
                for (int i = CustomItemObj.Count, j = 0; j < i; j++)
                {
                    //清空自定义短语委托
                    this.UpdateCustomsContents -= CustomItemObj[j].GetComponent<CustomItemUI>().UpdateItem;
                    GameObject.Destroy(CustomItemObj[j]);
                }
                CustomItemObj.Clear();
            }
        }
        this._ui.InputLabel.onSubmit.Remove(callback);
        MsgRecordsPageIsOpening = false;
        AddAllMsgRecords = false;

        // DeleteCommonLanguageItem also resets CommLageItemsLineNum to 1, so the next AddCommon
        // call rebuilds every common phrase from the start of the config.
        DelAllMsgRecordsInfo();
        DeleteSmiliesItems();
        DeleteCommonLanguageItem();
    }

    /// <summary>
    /// 刷新聊天记录中的聊天记录项
    /// </summary> 
    public void UpdateMsgRecordsItems()
    {
        // The coroutine is started on the Boot singleton, so its lifetime follows that object and
        // not this control.
        MonoSingleton<Boot>.Instance.StartCoroutine(DelayUpdateMsgRecordsItems());
    }


    /// <summary>
    /// Has two modes. With AddAllMsgRecords set, it waits one frame and builds one row per MsgList
    /// entry. Otherwise, while the record tab is open, it trims the oldest row if needed and
    /// appends a row for the last message only.
    /// </summary>
    public IEnumerator DelayUpdateMsgRecordsItems()
    {
        if (newMsgitems == null)
        {
            newMsgitems = new List<GameObject>();
            CommonFunction.DebugLog(newMsgitems == null);
        }
        if (AddAllMsgRecords)
        {
            // Yields once, so a full rebuild happens a frame after the call.
            yield return 0;
            for (int i = 0; i < Singleton<ChatMoudle>.Instance.MsgList.Count; i++)
            {
                GameObject newitem = CommonFunction.InstantiateObject(Msgitem, this._ui.MsgRecordsItemsGirl.transform);
                newitem.name = "item";
                newitem.transform.localScale = Vector3.one;
                newMsgitems.Add(newitem);
                MsgItemInfo itemInfo = newitem.GetComponent<MsgItemInfo>();
                itemInfo.playerName = Singleton<ChatMoudle>.Instance.MsgList[i].name;
                itemInfo.info = Singleton<ChatMoudle>.Instance.MsgList[i].info;
                itemInfo.UpdateItem();
            }
            // Flags the grid to reposition and resets the panel, then asks the Scheduler to run
            // ResetMsgPos three frames later.
            this._ui.MsgRecordsItemsGirl.repositionNow = true;
            this._ui.MsgDraggablePn.ResetPosition();
            Scheduler.Instance.AddFrame(3, false, ResetMsgPos);
            // Clearing the flag here means later calls while the tab stays open only append.
            AddAllMsgRecords = false;
        }
        else if (MsgRecordsPageIsOpening)
        {
            // Example: with MaxMessageCount 20 and 21 entries in MsgList, row 0 is destroyed and
            // the new row added, keeping 20 rows. The code expects newMsgitems to hold the rows
            // built earlier, since indexing [0] on an empty list throws.
            if (Singleton<ChatMoudle>.Instance.MsgList.Count > MaxMessageCount)
            {
                GameObject.Destroy(newMsgitems[0]);
                newMsgitems.Remove(newMsgitems[0]);
                this._ui.MsgRecordsItemsGirl.repositionNow = true;
            }
            // AddMsgRecordsInfo reads the last MsgList entry, so a row is added only when the list
            // has one.
            if (Singleton<ChatMoudle>.Instance.MsgList.Count != 0)
            {
                GameObject newitem = CommonFunction.InstantiateObject(Msgitem, this._ui.MsgRecordsItemsGirl.transform);
                newitem.name = "item";
                newitem.transform.localScale = Vector3.one;
                newMsgitems.Add(newitem);
                AddMsgRecordsInfo(newitem);
            }
        }
    }

    /// <summary>
    /// Runs three frames after a rebuild or append, through Scheduler.AddFrame, after the grid
    /// reposition flagged in the same call.
    /// </summary>
    public void ResetMsgPos()
    {
        this._ui.MsgDraggablePn.Scroll(-100);
    }

    /// <summary>
    /// 删除界面中聊天记录项
    /// </summary>
    public void DelAllMsgRecordsInfo()
    {
        for (int i = 0; i < newMsgitems.Count; i++)
        {
            GameObject.Destroy(newMsgitems[i]);
        }
        newMsgitems.Clear();
    }


    /// <summary>
    /// 更新消息列表界面
    /// </summary>
    public void AddMsgRecordsInfo(GameObject item)
    {
        List<ChatMoudle.ChatMessage> msg = Singleton<ChatMoudle>.Instance.MsgList;
        MsgItemInfo itemInfo = item.GetComponent<MsgItemInfo>();
        itemInfo.playerName = msg[msg.Count - 1].name;
        itemInfo.info = msg[msg.Count - 1].info;
        itemInfo.UpdateItem();
        this._ui.MsgRecordsItemsGirl.repositionNow = true;
        this._ui.MsgDraggablePn.ResetPosition();
        Scheduler.Instance.AddFrame(3, false, ResetMsgPos);
    }

    /// <summary>
    /// True until the first UpdateCustomItem call. It chooses between the bulk build and the
    /// one-row add, tells Uninitialize whether custom rows exist, and lets CustomButton build the
    /// grid only once per opening.
    /// </summary>
    public bool FirstUpdateCustom = true;

    /// <summary>
    /// 增加CustomItem的显示
    /// </summary>
    public void UpdateCustomItem()
    {
        if (FirstUpdateCustom)
        {
            // With 3 or fewer custom items nothing is added, but FirstUpdateCustom is still
            // cleared.
            if (Singleton<ChatMoudle>.Instance.CustomItems.Count > 3)
            {
                ItemCount = Singleton<ChatMoudle>.Instance.CustomItems.Count - CustomItemLineNum + 1;
                CommonFunction.DebugLog("ItemCount: " + ItemCount);
                for (int i = 0; i < ItemCount; i++)
                {
                    GameObject newitem = CommonFunction.InstantiateObject(Customitem, this._ui.CustomItemsGirl.transform);
                    // The name uses the count before it is incremented, so names run on without
                    // gaps from item5.
                    newitem.name = "item" + (CustomItemLineNum + 1);
                    newitem.transform.localScale = Vector3.one;
                    CustomItemObj.Add(newitem);
                    this._ui.CustomItemsGirl.repositionNow = true;
                    CustomItemLineNum++;
                }
            }
            FirstUpdateCustom = false;
        }
        else if (!FirstUpdateCustom && Singleton<ChatMoudle>.Instance.CustomItems.Count >= 4)
        {
            GameObject newitem = CommonFunction.InstantiateObject(Customitem, this._ui.CustomItemsGirl.transform);
            newitem.name = "item" + (CustomItemLineNum + 1);
            newitem.transform.localScale = Vector3.one;
            CustomItemObj.Add(newitem);
            this._ui.CustomItemsGirl.repositionNow = true;
            CustomItemLineNum++;
        }
        UpdateCustomContent();
    }
    public void UpdateCustomContent()
    {
        Customitems = this._ui.CustomItemsGirl.GetComponentsInChildren<CustomItemUI>();
        for (int i = 0; i < Customitems.Length; i++)
        {
            Customitems[i].index = 0;
        }
        for (int i = 0; i < Singleton<ChatMoudle>.Instance.CIDList.Count; i++)
        {
            CommonFunction.DebugLog("CIDList.Count" + Singleton<ChatMoudle>.Instance.CIDList.Count);
            CommonFunction.DebugLog("Customitems.Length" + Customitems.Length);
            CommonFunction.DebugLog("Custom: i" + i);
            Customitems[i].index = Singleton<ChatMoudle>.Instance.CIDList[i];
        }
        // Each subscribed row then redraws itself from the index just assigned. With no
        // subscribers, only a log line is written.
        if (UpdateCustomsContents != null)
        {
            UpdateCustomsContents();
        }
        else
        {
            CommonFunction.DebugLog("UpdateCustomsContents  is  NULL!!");
        }
    }

    /// <summary>
    /// Removes only the newest row, found by the name "item" plus CustomItemLineNum, and only while
    /// more than four rows are counted. The row is deactivated at once because Destroy is deferred,
    /// and that keeps it out of the UpdateCustomContent call below. Its handler is removed first,
    /// and it is destroyed only if CustomItemObj tracks it.
    /// </summary>
    public void DeleteCustomItem()
    {
        if (CustomItemLineNum > CustomItemsCount)
        {
            string ItemName = "item" + CustomItemLineNum;
            Transform CustomItem = this._ui.CustomItemsGirl.transform.Find(ItemName);
            //清空自定义短语委托
            this.UpdateCustomsContents -= CustomItem.GetComponent<CustomItemUI>().UpdateItem;
            CustomItem.gameObject.SetActive(false);
            if (CustomItemObj.Contains(CustomItem.gameObject))
            {
                CustomItemObj.Remove(CustomItem.gameObject);
                GameObject.Destroy(CustomItem.gameObject);
            }
            this._ui.CustomItemsGirl.repositionNow = true;
            CustomItemLineNum--;
        }
        UpdateCustomContent();
    }

    /// <summary>
    /// Creates one smiley item per SmiliesDatas entry. Each item's sID is its 0-based position, and
    /// names run items0, items1 and so on.
    /// </summary>
    public void AddSmiliesItems()
    {
        for (int i = MonoSingleton<Boot>.Instance.SmiliesConfigDate.SmiliesDatas.Count, j = 0; j < i; j++)
        {
            GameObject newitem = CommonFunction.InstantiateObject(Expressionitem, this._ui.ExpressionItemsGirl.transform);
            newitem.name = "items" + j;
            newitem.transform.localScale = Vector3.one;
            SmiliesItemsObj.Add(newitem);
            this._ui.ExpressionItemsGirl.repositionNow = true;
            newitem.GetComponent<ExpressionItemUI>().sID = j;
        }
    }

    public void DeleteSmiliesItems()
    {
        for (int i = SmiliesItemsObj.Count, j = 0; j < i; j++)
        {
            GameObject.Destroy(SmiliesItemsObj[j]);
        }
        SmiliesItemsObj.Clear();
    }


    /// <summary>
    /// Creates items for config entries from position CommLageItemsLineNum - 1 to the end. Example:
    /// with 5 entries and the counter at 1, items1 to items5 get indices 1 to 5 and the counter
    /// ends at 6. A second call without a reset then creates nothing.
    /// </summary>
    public void AddCommonLanguageItem()
    {
        for (int i = CommLageItemsLineNum - 1; i < MonoSingleton<Boot>.Instance.CommonLanguageConfigDate.CLConfig.Count; i++)
        {
            GameObject newitem =
                CommonFunction.InstantiateObject(CommonLageitem, this._ui.CommonLanguageItemsGirl.transform);
            if (newitem == null)
            {
                CommonFunction.DebugLog(CommonLageitem);
            }
            newitem.name = "items" + CommLageItemsLineNum;
            newitem.transform.localScale = Vector3.one;
            CommonLanguageItemsObj.Add(newitem);
            this._ui.CommonLanguageItemsGirl.repositionNow = true;
            newitem.GetComponent<CommonLanguageItemUI>().index = CommLageItemsLineNum;
            CommLageItemsLineNum++;
        }
    }

    /// <summary>
    /// Resetting the counter to 1 lets the next AddCommonLanguageItem start again from the first
    /// config entry.
    /// </summary>
    public void DeleteCommonLanguageItem()
    {
        for (int i = CommonLanguageItemsObj.Count, j = 0; j < i; j++)
        {
            GameObject.Destroy(CommonLanguageItemsObj[j]);
        }
        CommonLanguageItemsObj.Clear();
        CommLageItemsLineNum = 1;
    }

    /// <summary>
    /// Runs on input submit. The length test uses the parsed count of the current field value
    /// before InputText is appended.
    /// </summary>
    public void SetInputLabel()
    {
        CommonFunction.DebugLog("_ui.InputLabel.value.Length:  " + this._ui.InputLabel.value.Length);
        if (GetParseStrCount(this._ui.InputLabel.value) < MaxChatLengt)
        {
            this._ui.InputLabel.value += InputText;
            InputText = string.Empty;
        }
        else
        {
            InputText = string.Empty;
            CommonFunction.DebugLog("The length of the cross");
        }
        CommonFunction.DebugLog("SetInputText" + this._ui.InputLabel.value);
    }

    /// <summary>
    /// Returns the input field's current text unchanged.
    /// </summary>
    public string GetInputLabel()
    {
        string mInputText = this._ui.InputLabel.value;
        CommonFunction.DebugLog(this._ui.InputLabel.value);
        return mInputText;
    }

    void CleanLabel(GameObject go)
    {
        this._ui.InputLabel.value = string.Empty;
    }

    /// <summary>
    /// Rejects text whose parsed count is above MaxChatLengt, so a count equal to the limit is
    /// still sent, and rejects a count of 0. Example: "hi*#img=a#*" counts 2 + 2 = 4. The input
    /// field is not cleared here.
    /// </summary>
    public void SendMessage(GameObject go)
    {
        if (GetParseStrCount(this._ui.InputLabel.value) > MaxChatLengt)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("字数太多，请修改后重新发送。（最多35字）");
            return;
        }
        if (GetParseStrCount(this._ui.InputLabel.value) == 0)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("发送内容不能为空！");
            return;
        }
        if (Singleton<ChatMoudle>.Instance.Chatnetwork == null)
        {
            CommonFunction.DebugLog("ChatMoudle.Instance");
        }
        Singleton<ChatMoudle>.Instance.Chatnetwork.SendChatMsg(this._ui.InputLabel.value);
    }

    /// <summary>
    /// Sets both flags before clearing the rows, so the coroutine started next rebuilds every row
    /// from MsgList on the following frame.
    /// </summary>
    public void MsgRecordsButton(GameObject button)
    {
        AddAllMsgRecords = true;
        MsgRecordsPageIsOpening = true;
        DelAllMsgRecordsInfo();
        UpdateMsgRecordsItems();
        CustomPageIsOpen = false;
        CommonFunction.DebugLog("MsgRecordsButton");
    }

    /// <summary>
    /// Clearing MsgRecordsPageIsOpening stops new messages from adding rows while another tab is
    /// shown. The record rows are destroyed and are rebuilt in full when the record tab is opened
    /// again.
    /// </summary>
    public void ExpressionButton(GameObject button)
    {
        MsgRecordsPageIsOpening = false;
        DelAllMsgRecordsInfo();
        this._ui.ExpressionItemsPn.ResetPosition();
        CustomPageIsOpen = false;
        CommonFunction.DebugLog("ExpressionButton");
    }

    public void CommonLanguageButton(GameObject button)
    {
        MsgRecordsPageIsOpening = false;
        DelAllMsgRecordsInfo();
        this._ui.CommonLanguageItemsPn.ResetPosition();
        CustomPageIsOpen = false;
        CommonFunction.DebugLog("CommonLanguageButton");
    }

    /// <summary>
    /// UpdateCustoms runs only when the page is not yet marked open and the grid has not been
    /// built. This gives one build per opening, and later visits only reset the panel position.
    /// </summary>
    public void CustomButton(GameObject button)
    {
        MsgRecordsPageIsOpening = false;
        DelAllMsgRecordsInfo();
        if (!CustomPageIsOpen && FirstUpdateCustom)
        {
            UpdateCustoms();
            CustomPageIsOpen = true;
        }
        this._ui.CustomItemsPn.ResetPosition();
        CommonFunction.DebugLog("CustomButton");
    }

    public void CloseButton(GameObject button)
    {
        CloseChatPage();
    }

    /// <summary>
    /// Closes the window through UISystem by the name "ChatUI", then clears the input text.
    /// </summary>
    public void CloseChatPage()
    {
        Singleton<UISystem>.Instance.CloseGameUI("ChatUI");
        this._ui.InputLabel.value = string.Empty;
    }


    /// <summary>
    /// Sends the delete request and hides the dialog. The custom grid itself is not changed here.
    /// </summary>
    public void DeleteEnterButton(GameObject button)
    {
        CommonFunction.DebugLog("DeleteEnter           Deleteindex:" + Deleteindex);
        Singleton<ChatMoudle>.Instance.Chatnetwork.SendDeleteChatPhrase(Deleteindex);
        this._ui.DeleteCustomPage.SetActive(false);
    }


    public void DeleteCancelButton(GameObject button)
    {
        CommonFunction.DebugLog("DeleteCancel");
        this._ui.DeleteCustomPage.SetActive(false);
    }

    /// <summary>
    /// Measures the raw string Length, not GetParseStrCount, so tag characters count in full. Text
    /// that is too long returns early and leaves the dialog open. Otherwise empty text is not sent,
    /// and the field is cleared and the dialog hidden either way.
    /// </summary>
    void AddEnterButton(GameObject go)
    {
        if (this._ui.AddInput.value.Length > MaxChatLengt)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("自定义短语最多25字！！");
            return;
        }
        string SendMsg = string.Empty;
        SendMsg = this._ui.AddInput.value;
        if (SendMsg != string.Empty)
        {
            CommonFunction.DebugLog("SendMsg:  " + SendMsg);
            Singleton<ChatMoudle>.Instance.Chatnetwork.SendAddChatPhrase(SendMsg);
        }
        this._ui.AddInput.value = string.Empty;
        this._ui.AddCustomPage.SetActive(false);
    }

    void AddCancelButton(GameObject go)
    {
        CommonFunction.DebugLog("AddCancel");
        this._ui.AddInput.value = string.Empty;
        this._ui.AddCustomPage.SetActive(false);
    }

    public GameObject mFaceSpObj;
    public GameObject mTextObj;

    /// <summary>
    /// Layout cursor: the local position where the next label or face goes. x advances by element
    /// widths, and y is set to -30 times mLine when a new line starts.
    /// </summary>
    private Vector3 pos = new Vector3(0, 0, 0);
    /// <summary>
    /// Wrap width for the current layout. The parse methods set it from their argument, which
    /// defaults to 910.
    /// </summary>
    public float MaxLineWidth;
    /// <summary>
    /// Current 0-based line. Each line is placed 30 units below the previous one.
    /// </summary>
    public int mLine;
    /// <summary>
    /// Line cap for layout. 0 means no cap. ParseStr sets 0, and ParseStrRoom sets it from vLine.
    /// </summary>
    private int _maxLine = 0;//最大行数

    /// <summary>
    /// Segments produced by the most recent ParseStr or ParseStrRoom call. Each call clears it
    /// first.
    /// </summary>
    private List<TestStruct> mTestlist = new List<TestStruct>();
    private int vStartIndex;
    private int vEndIndex;
    private string vCommand = string.Empty;
    private string vCommand_first = string.Empty;
    private string vCommand_last = string.Empty;
    private int vEqualIndex = -1;

    /// <summary>
    /// Segment kinds: None is plain text, Face comes from an "img=" tag, and Select comes from a
    /// "select=" tag that has a comma.
    /// </summary>
    public enum TestInfoType
    {
        None,
        Select,
        Face
    }

    /// <summary>
    /// One parsed segment. For Select, info is the shown text, while functionName and vValue hold
    /// the second and third comma-separated parts.
    /// </summary>
    public class TestStruct
    {
        public string info;
        public TestInfoType type;
        public int line;
        public string functionName;
        public string vValue;
    }


    /// <summary>
    /// 通过选项卡的内容解析显示
    /// </summary>
    public void ParseStr(string name, string str, Transform transform, uint type, float maxlinewidth = 910f)
    {
        _maxLine = 0;//最大行数
        mLine = 0;
        vStartIndex = 0;
        vEndIndex = 0;
        vCommand = string.Empty;
        vCommand_first = string.Empty;
        vCommand_last = string.Empty;
        vEqualIndex = -1;
        MaxLineWidth = maxlinewidth;
        mTestlist.Clear();
        pos.Set(0, 0, 0);

        // Empty text returns before the name segment is added, so nothing is drawn even when a
        // name is given.
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        // The name becomes segment 0, which is the segment the i == 0 color rule below applies to.
        if (name != null)
        {
            TestStruct s1 = new TestStruct();
            s1.info = name;
            s1.type = TestInfoType.None;
            mTestlist.Add(s1);
        }

        //解析过程
        while (str.Length > 0)
        {
            vStartIndex = str.IndexOf("*#");
            if (vStartIndex >= 0)
            {
                // Text before the tag becomes its own plain segment, and str is cut so the tag
                // starts at index 0.
                if (vStartIndex > 0)
                {
                    TestStruct vs = new TestStruct();
                    string vs1 = str.Substring(0, vStartIndex);
                    vs.info = vs1;
                    vs.type = TestInfoType.None;
                    mTestlist.Add(vs);
                    str = str.Remove(0, vStartIndex);
                }
                vEndIndex = str.IndexOf("#*", 2);
                // With no closing "#*", the rest of the string, opening marker included, becomes
                // plain text and the loop ends.
                if (vEndIndex > 0)
                {
                    vCommand = str.Substring(2, vEndIndex - 2);
                    str = str.Remove(0, vEndIndex + 2);
                }
                else
                {
                    TestStruct vs = new TestStruct();
                    vs.info = str;
                    vs.type = TestInfoType.None;
                    mTestlist.Add(vs);
                    str = str.Remove(0, str.Length);
                }
                if (vEqualIndex >= 0)
                {
                }
                else
                {
                    // Splits only when "=" appears after the first character. Otherwise
                    // vCommand_first and vCommand_last keep their earlier values, which start
                    // empty on each call.
                    if (vCommand.IndexOf("=") > 0)
                    {
                        CutString(vCommand, "=", out vCommand_first, out vCommand_last);
                    }
                    TestStruct vs = new TestStruct();
                    // Example: "select=Go,OnGo,5" gives info "Go", functionName "OnGo" and vValue
                    // "5". "select=Go" has no comma, so it falls back to plain text "Go". A tag
                    // with no key, such as "*#abc#*", goes to the default branch as plain text
                    // "abc".
                    switch (vCommand_first)
                    {
                        case "img":
                            vs.info = vCommand_last;
                            vs.type = TestInfoType.Face;
                            break;
                        case "select":
                            string vsInfo = string.Empty;
                            string vsFunName = string.Empty;
                            string vsValue = string.Empty;
                            if (vCommand_last.IndexOf(",") > -1)
                            {
                                CutString(vCommand_last, ",", out vsInfo, out vsFunName);
                            }
                            if (vsFunName.IndexOf(",") > -1)
                            {
                                CutString(vsFunName, ",", out vsFunName, out vsValue);
                            }
                            if (vsInfo.Length > 0)
                            {
                                vs.info = vsInfo;
                                vs.type = TestInfoType.Select;
                                vs.functionName = vsFunName;
                                vs.vValue = vsValue;
                            }
                            else
                            {
                                vs.info = vCommand_last;
                                vs.type = TestInfoType.None;
                            }
                            break;
                        default:
                            vs.info = vCommand;
                            vs.type = TestInfoType.None;
                            break;
                    }
                    mTestlist.Add(vs);
                }
            }
            else
            {
                TestStruct vs = new TestStruct();
                vs.info = str;
                vs.type = TestInfoType.None;
                mTestlist.Add(vs);
                str = str.Remove(0, str.Length);
            }
        }
        for (int i = 0; i < mTestlist.Count; i++)
        {
            switch (mTestlist[i].type)
            {
                case TestInfoType.None:
                    if (mTestlist[i].line == 1)
                    {
                        mLine++;
                    }
                    // Only y is reset from mLine. x carries on from the previous element, so
                    // segments on one line follow each other.
                    pos = new Vector3(pos.x, -30 * mLine, pos.z);
                    if (!string.IsNullOrEmpty(mTestlist[i].info))
                    {
                        if (type == 1)
                        {
                            pos = CreatTextLabel(mTestlist[i].info, transform, type);
                        }
                        else if (type == 0)
                        {
                            pos = CreatTextLabel(mTestlist[i].info, transform, type);
                        }
                        else if (i == 0)
                        {
                            pos = CreatTextLabel(mTestlist[i].info, transform, 3);
                        }
                        else
                        {
                            pos = CreatTextLabel(mTestlist[i].info, transform, type);

                        }
                    }
                    break;
                case TestInfoType.Face:
                    pos = new Vector3(pos.x, -30 * mLine, pos.z);
                    pos = CreatFace(mTestlist[i].info, transform);
                    break;
                // Select segments are parsed but not drawn by this loop.
                case TestInfoType.Select:
                    break;
            }
        }
    }

    /// <summary>
    /// 通过选项卡的内容解析显示
    /// </summary>
    public void ParseStrRoom(string name, string str, Transform transform, uint type, float maxlinewidth = 910f, int vLine = 0)
    {
        _maxLine = vLine;//最大行数
        mLine = 0;
        vStartIndex = 0;
        vEndIndex = 0;
        vCommand = string.Empty;
        vCommand_first = string.Empty;
        vCommand_last = string.Empty;
        vEqualIndex = -1;
        MaxLineWidth = maxlinewidth;
        mTestlist.Clear();
        pos.Set(0, 0, 0);

        // As in ParseStr, empty text leaves the freshly reset layout state and draws nothing.
        if (string.IsNullOrEmpty(str))
        {
            return;
        }

        if (name != null)
        {
            TestStruct s1 = new TestStruct();
            s1.info = name;
            s1.type = TestInfoType.None;
            mTestlist.Add(s1);
        }

        //解析过程
        while (str.Length > 0)
        {
            vStartIndex = str.IndexOf("*#");
            if (vStartIndex >= 0)
            {
                if (vStartIndex > 0)
                {
                    TestStruct vs = new TestStruct();
                    string vs1 = str.Substring(0, vStartIndex);
                    vs.info = vs1;
                    vs.type = TestInfoType.None;
                    mTestlist.Add(vs);
                    str = str.Remove(0, vStartIndex);
                }
                vEndIndex = str.IndexOf("#*", 2);
                if (vEndIndex > 0)
                {
                    vCommand = str.Substring(2, vEndIndex - 2);
                    str = str.Remove(0, vEndIndex + 2);
                }
                else
                {
                    TestStruct vs = new TestStruct();
                    vs.info = str;
                    vs.type = TestInfoType.None;
                    mTestlist.Add(vs);
                    str = str.Remove(0, str.Length);
                }
                if (vEqualIndex >= 0)
                {
                }
                else
                {
                    // The key and value come from the first "=" only, so "img=a=b" gives the
                    // sprite name "a=b".
                    if (vCommand.IndexOf("=") > 0)
                    {
                        CutString(vCommand, "=", out vCommand_first, out vCommand_last);
                    }
                    TestStruct vs = new TestStruct();
                    switch (vCommand_first)
                    {
                        case "img":
                            vs.info = vCommand_last;
                            vs.type = TestInfoType.Face;
                            break;
                        case "select":
                            string vsInfo = string.Empty;
                            string vsFunName = string.Empty;
                            string vsValue = string.Empty;
                            if (vCommand_last.IndexOf(",") > -1)
                            {
                                CutString(vCommand_last, ",", out vsInfo, out vsFunName);
                            }
                            if (vsFunName.IndexOf(",") > -1)
                            {
                                CutString(vsFunName, ",", out vsFunName, out vsValue);
                            }
                            if (vsInfo.Length > 0)
                            {
                                vs.info = vsInfo;
                                vs.type = TestInfoType.Select;
                                vs.functionName = vsFunName;
                                vs.vValue = vsValue;
                            }
                            else
                            {
                                vs.info = vCommand_last;
                                vs.type = TestInfoType.None;
                            }
                            break;
                        default:
                            vs.info = vCommand;
                            vs.type = TestInfoType.None;
                            break;
                    }
                    mTestlist.Add(vs);
                }
            }
            else
            {
                TestStruct vs = new TestStruct();
                vs.info = str;
                vs.type = TestInfoType.None;
                mTestlist.Add(vs);
                str = str.Remove(0, str.Length);
            }
        }
        for (int i = 0; i < mTestlist.Count; i++)
        {
            // Placement is the same as in ParseStr. The line cap is enforced inside CreatTextLabel
            // and CreatFace through _maxLine.
            switch (mTestlist[i].type)
            {
                case TestInfoType.None:
                    if (mTestlist[i].line == 1)
                    {
                        mLine++;
                    }
                    pos = new Vector3(pos.x, -30 * mLine, pos.z);
                    if (!string.IsNullOrEmpty(mTestlist[i].info))
                    {
                        if (type == 1)
                        {
                            pos = CreatTextLabel(mTestlist[i].info, transform, type);
                        }
                        else if (type == 0)
                        {
                            pos = CreatTextLabel(mTestlist[i].info, transform, type);
                        }
                        else if (i == 0)
                        {
                            pos = CreatTextLabel(mTestlist[i].info, transform, 3);
                        }
                        else
                        {
                            pos = CreatTextLabel(mTestlist[i].info, transform, type);

                        }
                    }
                    break;
                case TestInfoType.Face:
                    pos = new Vector3(pos.x, -30 * mLine, pos.z);
                    pos = CreatFace(mTestlist[i].info, transform);
                    break;
                case TestInfoType.Select:
                    break;
            }
        }
    }

    /// <summary>
    /// Parses the same way as ParseStr but into local variables, so it never changes the shared
    /// layout fields. It sums 2 per face, the text length per plain segment, and text length plus 2
    /// per select. Example: "ab*#img=x#**#select=Go,F#*" counts 2 + 2 + 4 = 8.
    /// </summary>
    public int GetParseStrCount(string str) //解析字符长度
    {
        int reNum = 0;
        List<TestStruct> ParseStrList = new List<TestStruct>();
        int vStart = 0;
        int vEnd = 0;
        string vCommands = string.Empty;
        string vC_First = string.Empty;
        string vC_Last = string.Empty;
        int vC_Equal = -1;

        if (string.IsNullOrEmpty(str))
        {
            return reNum;
        }
        while (str.Length > 0)
        {
            vStart = str.IndexOf("*#");
            if (vStart >= 0)
            {
                if (vStart > 0)
                {
                    TestStruct vs = new TestStruct();
                    string vs1 = str.Substring(0, vStart);
                    vs.info = vs1;
                    vs.type = TestInfoType.None;
                    ParseStrList.Add(vs);
                    str = str.Remove(0, vStart);
                }
                // Because the tag now starts at index 0, the closing "#*" is searched from index 2, past
                // the opening "*#", so the command lies between index 2 and vEnd. Example: "*#img=a#*x" gives
                // vEnd 7, the command "img=a" and the remainder "x".
                vEnd = str.IndexOf("#*", 2);
                if (vEnd > 0)
                {
                    vCommands = str.Substring(2, vEnd - 2);
                    str = str.Remove(0, vEnd + 2);
                }
                else
                {
                    TestStruct vs = new TestStruct();
                    vs.info = str;
                    vs.type = TestInfoType.None;
                    ParseStrList.Add(vs);
                    str = str.Remove(0, str.Length);
                }
                if (vC_Equal >= 0)
                {
                }
                else
                {
                    // Without an "=" after the first character, vC_First stays empty and the whole
                    // command is counted as plain text.
                    if (vCommands.IndexOf("=") > 0)
                    {
                        CutString(vCommands, "=", out vC_First, out vC_Last);
                    }
                    TestStruct vs = new TestStruct();
                    switch (vC_First)
                    {
                        case "img":
                            vs.info = vC_Last;
                            vs.type = TestInfoType.Face;
                            break;
                        case "select":
                            string vsInfo = string.Empty;
                            string vsFunName = string.Empty;
                            string vsValue = string.Empty;
                            if (vC_Last.IndexOf(",") > -1)
                            {
                                CutString(vC_Last, ",", out vsInfo, out vsFunName);
                            }
                            if (vsFunName.IndexOf(",") > -1)
                            {
                                CutString(vsFunName, ",", out vsFunName, out vsValue);
                            }
                            if (vsInfo.Length > 0)
                            {
                                vs.info = vsInfo;
                                vs.type = TestInfoType.Select;
                                vs.functionName = vsFunName;
                                vs.vValue = vsValue;
                            }
                            else
                            {
                                vs.info = vC_Last;
                                vs.type = TestInfoType.None;
                            }
                            break;
                        default:
                            vs.info = vCommands;
                            vs.type = TestInfoType.None;
                            break;
                    }
                    ParseStrList.Add(vs);
                }
            }
            else
            {
                TestStruct vs = new TestStruct();
                vs.info = str;
                vs.type = TestInfoType.None;
                ParseStrList.Add(vs);
                str = str.Remove(0, str.Length);
            }
        }
        // Null or empty input has already returned 0 above, so this loop always runs over at least
        // one segment.
        for (int i = 0; i < ParseStrList.Count; i++)
        {
            switch (ParseStrList[i].type)
            {
                case TestInfoType.Face:
                    reNum += 2;
                    break;
                case TestInfoType.None:
                    reNum += ParseStrList[i].info.Length;
                    break;
                case TestInfoType.Select:
                    reNum += ParseStrList[i].info.Length + 2;
                    break;
            }
        }
        return reNum;
    }

    /// <summary>
    /// Loads the NGUIText static settings from the label's font, with the available width
    /// MaxLineWidth - pos.x, and lets WrapText return the part that fits. Example: MaxLineWidth 910
    /// and pos.x 800 leave 110 units. The colors are 0 and 2 white, 1 yellow and 3 red. Any other
    /// type keeps the prefab's color.
    /// </summary>
    public Vector3 CreatTextLabel(string str, Transform transform, uint type)
    {
        if (mTextObj == null)
        {
            mTextObj = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MsgItemText", true) as GameObject;
        }
        GameObject go = GameObject.Instantiate(mTextObj) as GameObject;
        go.name = "Msg";
        go.transform.parent = transform;
        go.SetActive(true);
        UILabel label = go.GetComponent<UILabel>();
        go.transform.localScale = Vector3.one;
        string ChatInfo = string.Empty;
        // WrapText reads these static NGUIText fields, so they must be set from this label before
        // the call.
        NGUIText.fontSize = label.fontSize;
        NGUIText.finalSize = label.fontSize;
        NGUIText.fontStyle = label.fontStyle;
        NGUIText.dynamicFont = label.trueTypeFont;
        NGUIText.rectWidth = (int)(MaxLineWidth - pos.x);
        NGUIText.finalLineHeight = label.height;
        NGUIText.rectHeight = label.height;
        NGUIText.WrapText(str, out ChatInfo);
        label.text = ChatInfo;
        if (type == 0)
        {
            label.color = Color.white;
        }
        else if (type == 3)
        {
            label.color = Color.red;
        }
        else if (type == 2)
        {
            label.color = Color.white;
        }
        else if (type == 1)
        {
            label.color = Color.yellow;
        }
        go.transform.localPosition = pos;

        pos += new Vector3(label.width, pos.y, pos.z);
        // Drops the characters just placed on this label, counted by the length of the wrapped
        // text.
        str = str.Remove(0, ChatInfo.Length);
        // Leftover text goes to the next line at x 0 through a recursive call. When a line cap is
        // set and reached, the rest is not drawn. The recursive call's return value is discarded,
        // but it updates the shared pos field that this call then returns.
        if (str.Length >= 1)
        {
            mLine++;
            if (_maxLine > 0)
            {
                if (mLine >= _maxLine)
                {
                    return pos;
                }
            }
            pos = new Vector3(0, -30 * mLine, 0);
            CreatTextLabel(str, transform, type);
        }
        return pos;
    }

    /// <summary>
    /// Draws a Select segment's text in brackets and in red, with a collider added by
    /// NGUITools.AddWidgetCollider and its center moved to z -3. Unlike CreatTextLabel it never
    /// splits the text: if the text does not fit the remaining width, the whole label moves to the
    /// next line. If the line cap is reached, it returns before positioning the label.
    /// </summary>
    public Vector3 CreatEventLabel(TestStruct data, Transform transform)
    {
        if (mTextObj == null)
        {
            mTextObj = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MsgItemText", true) as GameObject;
        }
        GameObject go = GameObject.Instantiate(mTextObj) as GameObject;
        UILabel label = go.GetComponent<UILabel>();
        go.transform.parent = transform;
        label.transform.localScale = Vector3.one;
        AddEventMark(ref data.info);
        label.text = data.info;
        label.color = Color.red;
        BoxCollider trans = NGUITools.AddWidgetCollider(go);
        string ChatInfo = string.Empty;
        NGUIText.fontSize = label.fontSize;
        NGUIText.finalSize = label.fontSize;
        NGUIText.fontStyle = label.fontStyle;
        NGUIText.dynamicFont = label.trueTypeFont;
        NGUIText.rectWidth = (int)(MaxLineWidth - pos.x);
        NGUIText.finalLineHeight = label.height;
        NGUIText.rectHeight = label.height;
        NGUIText.WrapText(data.info, out ChatInfo);
        if (ChatInfo.Length < data.info.Length)
        {
            if (_maxLine > 0)
            {
                if (mLine >= _maxLine)
                {
                    return pos;
                }
            }
            mLine++;
            pos = new Vector3(0, -30 * mLine, 0);
        }
        go.transform.localPosition = pos;
        if (trans)
        {
            trans.center = new Vector3(trans.center.x, trans.center.y, -3);
        }
        pos += new Vector3(label.width, 0, 0);
        return pos;
    }

    /// <summary>
    /// Places a 40 by 40 sprite named by str. Example: with pos.x 880 and MaxLineWidth 910, 880 +
    /// 40 exceeds the width, so the face moves to x 0 on the next line. If the line cap is reached,
    /// it returns before positioning the sprite.
    /// </summary>
    public Vector3 CreatFace(string str, Transform transform)
    {
        if (mFaceSpObj == null)
        {
            mFaceSpObj = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MsgItemFace", true) as GameObject;
        }
        GameObject go = GameObject.Instantiate(mFaceSpObj) as GameObject;
        go.name = "Msg";
        go.transform.parent = transform;
        go.transform.localScale = Vector3.one;
        UISprite sp = go.GetComponent<UISprite>();
        sp.spriteName = str;
        sp.width = 40;
        sp.height = 40;
        if (pos.x + sp.width > MaxLineWidth)
        {
            mLine++;
            if (_maxLine > 0)
            {
                if (mLine >= _maxLine)
                {
                    return pos;
                }
            }
            pos = new Vector3(0, -30 * mLine, 0);
        }
        go.transform.localPosition = pos;
        pos += new Vector3(sp.width, 0, 0);
        return pos;
    }

    //根据特定的符号截取前后两段字符串
    private void CutString(string iString, string iCommand, out string oFirstStr, out string oLastStr)
    {
        int EIndex = iString.IndexOf(iCommand);
        oFirstStr = iString.Substring(0, EIndex);
        oLastStr = iString.Substring(EIndex + iCommand.Length,
            iString.Length - (EIndex + iCommand.Length));
    }

    /// <summary>
    /// Wraps the text in square brackets in place, for CreatEventLabel's label.
    /// </summary>
    private void AddEventMark(ref string str)
    {
        str = "[" + str + "]";
    }
}
