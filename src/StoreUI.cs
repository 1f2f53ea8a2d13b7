/*
 * Runs the in-game shop. StoreUI caches the shop's NGUI widgets, and StoreUIControl fills one grid
 * per currency tab from store config data and handles purchases. Initialize wires the button
 * handlers and opens the current tab. Each tab's items are cloned only the first time that tab is
 * shown, then kept in a per-tab list. Clicking an item opens a confirmation box whose callback
 * either requests an order (NeedGold items) or sends a buy request (diamond or bean items). For
 * order-based buys the chosen StoreData is kept in _data so PayCallBack can update month-card or
 * recharge state afterwards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Script.Common;
using telnorix.proto.msg;
using Assets.Script.Common.StateMachine;


public class StoreUI
{
    public static string UIName = "StoreUI";
    public GameObject _uiRoot;
    public UIPanel StoreUIUIPanel;
    public UIPanel DraggableUIPanel;
    public UIScrollView DraggableUIScrollView;
    public UIGrid beanUIGridUIGrid;
    public UIGrid DiamondUIGridUIGrid;
    public UIGrid GoldUIGridUIGrid;
    public UIGrid HPUIGridUIGrid;
    public UIGrid SkillBookUIGridUIGrid;
    public UIButton BackBtnUIButton;
    public UIDragScrollView DragPanelContentsUIDragScrollView;
    public UIButton DiamondTabUIButton;
    public UIToggle DiamondTabUIToggle;
    public UIButton GoldTabUIButton;
    public UIToggle GoldTabUIToggle;
    public UIButton SkillBookTabUIButton;
    public UIToggle SkillBookTabUIToggle;
    public UIButton HPTabUIButton;
    public UIPlaySound HPTabUIPlaySound;
    public UIToggle HPTabUIToggle;
    public UIToggleChangeFontSize HPTabUIToggleChangeFontSize;
    public UIButton beanTabUIButton;
    public UIToggle beanTabUIToggle;
    public UIToggleChangeFontSize beanTabUIToggleChangeFontSize;
    /// <summary>
    /// Must run while the root is active, because GameObject.Find returns only active objects. A
    /// wrong child path makes the following .gameObject access throw NullReferenceException.
    /// Several fields read different components from the same child, such as the button and the
    /// toggle on each tab.
    /// </summary>
    public void Initialize()
    {
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/StoreUI");
        StoreUIUIPanel = _uiRoot.GetComponent<UIPanel>();
        DraggableUIPanel = _uiRoot.transform.FindChild("Draggable").gameObject.GetComponent<UIPanel>();
        DraggableUIScrollView = _uiRoot.transform.FindChild("Draggable").gameObject.GetComponent<UIScrollView>();
        beanUIGridUIGrid = _uiRoot.transform.FindChild("Draggable/beanUIGrid").gameObject.GetComponent<UIGrid>();
        DiamondUIGridUIGrid = _uiRoot.transform.FindChild("Draggable/DiamondUIGrid").gameObject.GetComponent<UIGrid>();
        GoldUIGridUIGrid = _uiRoot.transform.FindChild("Draggable/GoldUIGrid").gameObject.GetComponent<UIGrid>();
        HPUIGridUIGrid = _uiRoot.transform.FindChild("Draggable/HPUIGrid").gameObject.GetComponent<UIGrid>();
        SkillBookUIGridUIGrid = _uiRoot.transform.FindChild("Draggable/SkillBookUIGrid").gameObject.GetComponent<UIGrid>();
        BackBtnUIButton = _uiRoot.transform.FindChild("BackBtn").gameObject.GetComponent<UIButton>();
        DragPanelContentsUIDragScrollView = _uiRoot.transform.FindChild("DragPanelContents").gameObject.GetComponent<UIDragScrollView>();
        DiamondTabUIButton = _uiRoot.transform.FindChild("Tabs/DiamondTab").gameObject.GetComponent<UIButton>();
        DiamondTabUIToggle = _uiRoot.transform.FindChild("Tabs/DiamondTab").gameObject.GetComponent<UIToggle>();
        GoldTabUIButton = _uiRoot.transform.FindChild("Tabs/GoldTab").gameObject.GetComponent<UIButton>();
        GoldTabUIToggle = _uiRoot.transform.FindChild("Tabs/GoldTab").gameObject.GetComponent<UIToggle>();
        SkillBookTabUIButton = _uiRoot.transform.FindChild("Tabs/SkillBookTab").gameObject.GetComponent<UIButton>();
        SkillBookTabUIToggle = _uiRoot.transform.FindChild("Tabs/SkillBookTab").gameObject.GetComponent<UIToggle>();
        HPTabUIButton = _uiRoot.transform.FindChild("Tabs/HPTab").gameObject.GetComponent<UIButton>();
        HPTabUIPlaySound = _uiRoot.transform.FindChild("Tabs/HPTab").gameObject.GetComponent<UIPlaySound>();
        HPTabUIToggle = _uiRoot.transform.FindChild("Tabs/HPTab").gameObject.GetComponent<UIToggle>();
        HPTabUIToggleChangeFontSize = _uiRoot.transform.FindChild("Tabs/HPTab").gameObject.GetComponent<UIToggleChangeFontSize>();
        beanTabUIButton = _uiRoot.transform.FindChild("Tabs/beanTab").gameObject.GetComponent<UIButton>();
        beanTabUIToggle = _uiRoot.transform.FindChild("Tabs/beanTab").gameObject.GetComponent<UIToggle>();
        beanTabUIToggleChangeFontSize = _uiRoot.transform.FindChild("Tabs/beanTab").gameObject.GetComponent<UIToggleChangeFontSize>();
    }
    public void Uninitialize()
    {
    }

    /// <summary>
    /// Activates or deactivates the whole root, so every cached child follows it.
    /// </summary>
    public void SetVisible(bool isVisible)
    {
        _uiRoot.SetActive(isVisible);
    }
}
public class StoreUIControl : UIBase
{
    public StoreUI _ui;
    /// <summary>
    /// Prefab for one shop entry, loaded once by LoadRes and cloned for every row.
    /// </summary>
    public GameObject itemObj;
    /// <summary>
    /// A non-empty list marks its tab as built, so OpenStoreUI returns early for that tab; Destroy
    /// empties all five lists.
    /// </summary>
    public List<GameObject> GolditemObjList = new List<GameObject>();
    public List<GameObject> DiamonditemObjList = new List<GameObject>();
    public List<GameObject> BeanitemObjList = new List<GameObject>();
    public List<GameObject> HPitemObjList = new List<GameObject>();
    public List<GameObject> SkillitemObjList = new List<GameObject>();

    /// <summary>
    /// Order matters here: _ui must be set up before InitValue reads its buttons, and InitValue
    /// loads itemObj before OpenStoreUI clones it. The tab shown is whatever _storeType holds,
    /// which is Diamond unless OpenStoreUIOfType changed it first.
    /// </summary>
    public override void Initialize()
    {
        if (_ui == null)
        { _ui = new StoreUI(); }
        _ui.Initialize();
        InitValue();
        OpenStoreUI();
    }

    private STOREITEMTYPE _storeType = STOREITEMTYPE.Diamond;
    public STOREITEMTYPE StoreType { get { return _storeType; } set { _storeType = value; } }

    public void LoadRes()
    {
        // Loads only when nothing is cached yet, so repeated Initialize calls reuse the same
        // prefab.
        if (itemObj == null)
        {
            itemObj = (ResourceLoadManager.Instance.LoadPrefab("Prefabs_UI/ItemPrefabs/StoreItem"));
        }
    }

    public void InitValue()
    {
        LoadRes();

        // Assigning onClick with = replaces any earlier handler instead of adding one, so calling
        // InitValue again does not stack handlers.
        UIEventListener.Get(_ui.BackBtnUIButton.gameObject).onClick = OnBackHallUI;              //被点击
        UIEventListener.Get(_ui.DiamondTabUIButton.gameObject).onClick = StoreUIByDia;
        UIEventListener.Get(_ui.GoldTabUIButton.gameObject).onClick = StoreUIByGLOD;
        UIEventListener.Get(_ui.SkillBookTabUIButton.gameObject).onClick = StoreUIBySkill;
        UIEventListener.Get(_ui.beanTabUIButton.gameObject).onClick = StoreUIByBean;
        UIEventListener.Get(_ui.HPTabUIButton.gameObject).onClick = StoreUIByHP;
    }

    /// <summary>
    /// Each tab handler sets the type and reopens the shop; the four handlers below follow the same
    /// pattern.
    /// </summary>
    public void StoreUIByDia(GameObject go)
    {
        _storeType = STOREITEMTYPE.Diamond;
        OpenStoreUI();
    }

    public void StoreUIByHP(GameObject go)
    {
        _storeType = STOREITEMTYPE.HP;
        OpenStoreUI();
    }

    public void StoreUIByGLOD(GameObject go)
    {
        _storeType = STOREITEMTYPE.Gold;
        OpenStoreUI();
    }

    public void StoreUIBySkill(GameObject go)
    {
        _storeType = STOREITEMTYPE.SkillBook;
        OpenStoreUI();
    }

    public void StoreUIByBean(GameObject go)
    {
        _storeType = STOREITEMTYPE.Bean;
        OpenStoreUI();
    }

    /// <summary>
    /// Closes the shop and restores what lies beneath it. If an object named FashionBuylistItems
    /// exists, the fashion buy panel is placed one depth above the clothing panel (for example, 10
    /// becomes 11). If EmailUI is in the open list, RoleMessageUI is closed too.
    /// </summary>
    public void OnBackHallUI(GameObject go)
    {
        Singleton<UISystem>.Instance.CloseGameUI("StoreUI"); 
        if (GameObject.Find("FashionBuylistItems"))
        {
            Singleton<UISystem>.Instance.FashionUI._ui.FashionBuyPanel.depth=Singleton<UISystem>.Instance.FashionUI._ui.FashionClothingPanel.depth + 1;
        }
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("EmailUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("RoleMessageUI"); 
        }
        Singleton<UISystem>.Instance.HallUI.DestoryFriendDetail(true);
        Singleton<LoadingModule>.Instance.ShowTransition();
    }

    /// <summary>
    /// Picks the tab's toggle, grid and list from _storeType. If that list already holds items, it
    /// only switches the toggle and returns. Otherwise it clones one itemObj per StoreData of that
    /// type, records each clone, and hooks BuyItem to its click.
    /// </summary>
    public void OpenStoreUI()
    {
        UIGrid uigrid = null;
        // Runs before the early returns, so switching back to a tab that is already built still
        // starts at the scroll view's start position.
        _ui.DraggableUIScrollView.ResetPosition();
        List<GameObject> itemObjList;
        switch (_storeType)
        {
            case STOREITEMTYPE.Diamond:
                _ui.DiamondTabUIToggle.value = true;
                if (DiamonditemObjList.Count > 0)
                {
                    return;
                }
                uigrid = _ui.DiamondUIGridUIGrid;
                itemObjList = DiamonditemObjList;
                break;
            case STOREITEMTYPE.Gold:
                _ui.GoldTabUIToggle.value = true;
                if (GolditemObjList.Count > 0)
                {
                    return;
                }
                uigrid = _ui.GoldUIGridUIGrid;
                itemObjList = GolditemObjList;
                break;
            case STOREITEMTYPE.HP:
                _ui.HPTabUIToggle.value = true;
                if (HPitemObjList.Count > 0)
                {
                    return;
                }
                uigrid = _ui.HPUIGridUIGrid;
                itemObjList = HPitemObjList;
                break;
            case STOREITEMTYPE.SkillBook:
                _ui.SkillBookTabUIToggle.value = true;
                if (SkillitemObjList.Count > 0)
                {
                    return;
                }
                uigrid = _ui.SkillBookUIGridUIGrid;
                itemObjList = SkillitemObjList;
                break;
            case STOREITEMTYPE.Bean:
                _ui.beanTabUIToggle.value = true;
                if (BeanitemObjList.Count > 0)
                {
                    return;
                }
                uigrid = _ui.beanUIGridUIGrid;
                itemObjList = BeanitemObjList;
                break;
            default:
                _ui.DiamondTabUIToggle.value = true;
                itemObjList = DiamonditemObjList;
                break;
        }

        // Config rows are fetched by the enum's integer value. A null or empty result leaves the
        // list at zero, so the next visit to this tab tries again.
        List<StoreData> lst = Boot.Instance.StoreConfitData.GetDataByType((int)_storeType);
        if (lst == null || lst.Count <= 0)
        {
            return;
        }

        for (int i = 0, count = lst.Count; i < count; i++)
        {
            GameObject clone = CommonFunction.InstantiateObject(itemObj, uigrid.transform);
            StoreItem item = clone.GetComponent<StoreItem>();
            item.SetInfo(lst[i]);
            itemObjList.Add(clone);
            // The handler sits on the clone's root object, which is where BuyItem reads StoreItem
            // from.
            UIEventListener.Get(clone).onClick = BuyItem;
        }

        // repositionNow makes the grid lay out its new children on its next update, and the scroll
        // view is reset again for the new content.
        uigrid.repositionNow = true;
        _ui.DraggableUIScrollView.ResetPosition();
    }


    /// <summary>
    /// First checks item 7 against the player's month card, then builds the prompt and a title from
    /// the item type and opens MessageBoxUI. The price fields are tested in the order NeedGold,
    /// NeedDiamond, NeedBean. The first one above zero picks both the callback and the box's
    /// currency type; an item with all three at zero opens nothing.
    /// </summary>
    public void BuyItem(GameObject go)
    {
        StoreItem item = go.GetComponent<StoreItem>();
        if (item.data.ItemID == 7 && Singleton<MainPlayer>.Instance.myMonthCard.possess == 1)
        {
            // The remaining value is divided by 86400 (24*3600) and truncated. For example, 200000
            // gives 2 and the purchase goes on, while 259200 gives 3 and stops it with a hint.
            int lastDay = (int)(CommonFunction.GetLfetTime(Singleton<MainPlayer>.Instance.myMonthCard.deadline) / (24 * 3600));
            if (lastDay >= 3)
            {
                MonoSingleton<HintManager>.Instance.AddHintStr("您已在月卡优惠当中，无需再购买");
                return;
            }
        }

        // A type outside the five cases below leaves Title empty.
        string itemName = string.Format("您确定要购买{0}吗？", item.data.ItemName);
        string Title = string.Empty;
        switch ((STOREITEMTYPE)item.data.ItemType)
        {
            case STOREITEMTYPE.HP:
                Title = "购买体力";
                break;
            case STOREITEMTYPE.Gold:
                Title = "购买金币";
                break;
            case STOREITEMTYPE.Diamond:
                Title = "购买钻石";
                break;
            case STOREITEMTYPE.SkillBook:
                Title = "购买技能书";
                break;
            case STOREITEMTYPE.Bean:
                Title = "彩豆兑换";
                break;

        }
        if (item.data.NeedGold > 0)
        {
            //发送生成订单事件
            if (item.data.ItemID == 7)
            {
                itemName = "购买月卡立即获得300钻！\n并且连续30天每天再领取120钻！\n\n确定要购买超值月卡吗？";
                Title = "购买月卡";
            }
            Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
            // The clicked object go is handed to SetInfo together with the confirm callback; each
            // callback reads StoreItem from its GameObject argument.
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo(itemName,
             Title, string.Empty, SendGetOrdersNum, MsgBoxDisType.TEXT, MessageBoxType.Rmb, item.data.NeedGold.ToString(), go, true);
        }
        else if (item.data.NeedDiamond > 0)
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo(itemName,
             Title, string.Empty, SendBuyItem, MsgBoxDisType.TEXT, MessageBoxType.Gem, item.data.NeedDiamond.ToString(), go, true);
        }
        else if (item.data.NeedBean > 0)
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo(itemName,
             Title, string.Empty, SendBuyItemByBean, MsgBoxDisType.TEXT, MessageBoxType.Bean, item.data.NeedBean.ToString(), go, true);
        }
    }
    /// <summary>
    /// Item of the last order request. SendGetOrdersNum sets it, and PayCallBack and storeData read
    /// it; it stays null until the first such request.
    /// </summary>
    private StoreData _data;

    /// <summary>
    /// Shows WaitUI with three cycling label texts, remembers the item in _data, and sends an
    /// order-number request carrying the item ID as commodity_id. PayCallBack later closes the
    /// WaitUI.
    /// </summary>
    public void SendGetOrdersNum(GameObject go)
    {
        Singleton<UISystem>.Instance.ShowGameUI("WaitUI");
        Singleton<UISystem>.Instance.WaitUI.SetLBInfo(new string[] { "购买中,请稍后.", "购买中,请稍后..", "购买中,请稍后..." });
        StoreItem item = go.GetComponent<StoreItem>();
        SLLOrderNumRequest order = new SLLOrderNumRequest();
        _data = item.data;
        order.plat_type = 1;
        order.commodity_id = (uint)item.data.ItemID;
        Singleton<StoreModule>.Instance.SendGetOrdersNum(order);
    }
    /// <summary>
    /// Checks the diamond balance locally before sending; needing 50 while holding 30 shows a hint
    /// and sends nothing. After sending, it reports the purchase start to TalkingData with quantity
    /// 1 and the diamond price.
    /// </summary>
    public void SendBuyItem(GameObject go)
    {
        StoreItem item = go.GetComponent<StoreItem>();
        OtherBuyRequest request = new OtherBuyRequest();
        if (item.data.NeedDiamond > Singleton<MainPlayer>.Instance.DiamondNumber)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("钻石不足！");
            return;
        }
        request.id = (UInt32)item.data.ItemID;
        Singleton<StoreModule>.Instance.SendBuyItem(request);
        Singleton<TalkingDataManager>.Instance.onPurchaseBegin(true, item.data.ItemName, 1, item.data.NeedDiamond);
    }
    /// <summary>
    /// Same flow as SendBuyItem, but priced in beans, compared with ChipsNumber, and reported
    /// through the bean-buy event.
    /// </summary>
    public void SendBuyItemByBean(GameObject go)
    {
        StoreItem item = go.GetComponent<StoreItem>();
        OtherBuyRequest request = new OtherBuyRequest();
        if (item.data.NeedBean > Singleton<MainPlayer>.Instance.ChipsNumber)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("彩豆不足！");
            return;
        }
        request.id = (UInt32)item.data.ItemID;
        Singleton<StoreModule>.Instance.SendBuyItem(request);
        Singleton<TalkingDataManager>.Instance.OnEventBeenBuyBegin(true, item.data.ItemName, 1, item.data.NeedBean);
    }
    /// <summary>
    /// Only records the type. It takes effect on the next OpenStoreUI call, such as the one
    /// Initialize makes.
    /// </summary>
    public void OpenStoreUIOfType(STOREITEMTYPE type)
    {
        _storeType = type;
    }

    public StoreData storeData
    {
        get
        {
            return _data;
        }
    }

    /// <summary>
    /// Turns the heartbeat back on and closes WaitUI, then acts on the result string. "0000" does
    /// nothing further, and "9999" records the purchase for the item in _data; any other string
    /// stops after the first two steps.
    /// </summary>
    public void PayCallBack(string str)
    {
        Boot.Instance.OpenOrCloseHeartbeat(true);
        Singleton<UISystem>.Instance.CloseGameUI("WaitUI");
        if (str == "0000")
        {

        }
        else if (str == "9999")
        {
            if (_data.ItemID == 7)
            {
                MonthCardInfomation monthCard = new MonthCardInfomation();
                monthCard.possess = 1;
                // The deadline is Boot.mTime plus 864000 (10 * 24 * 3600); for an mTime of 1000 it
                // becomes 865000.
                monthCard.deadline = Boot.mTime + 10 * 24 * 3600;
                Singleton<MainPlayer>.Instance.UpdateMonthCardInfo(monthCard);
            }
            else
            {
                // A recharge record with times 0 is set to 1, which hides its first-pay mark once
                // the diamond items refresh below. Items without a record are left unchanged, and
                // only the diamond tab's items are refreshed.
                Dictionary<UInt32, RechargeInfo> infos = Singleton<MainPlayer>.Instance.RechargeInfos;
                RechargeInfo rinfo;
                if (infos.TryGetValue((UInt32)_data.ItemID, out rinfo))
                {
                    if (rinfo.times == 0)
                    {
                        rinfo.times = 1;
                    }
                }
                for (int i = 0; i < DiamonditemObjList.Count; i++)
                {
                    StoreItem item = DiamonditemObjList[i].GetComponent<StoreItem>();
                    item.RefleshUI();
                }
            }
            Singleton<TalkingDataManager>.Instance.OnChargeSuccess();
        }
    }


    public override void Uninitialize()
    {
        _ui.Uninitialize();

    }

    /// <summary>
    /// Clears the per-tab lists without destroying their objects, so the next OpenStoreUI on each
    /// tab treats it as unbuilt and clones items again.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();
        GolditemObjList.Clear();
        DiamonditemObjList.Clear();
        BeanitemObjList.Clear();
        HPitemObjList.Clear();
        SkillitemObjList.Clear();
    }

    #region ios支付
    private void RequestProductData()
    {

    }
    private void VerifyLastPurchase()
    {
    }
    #endregion



}
