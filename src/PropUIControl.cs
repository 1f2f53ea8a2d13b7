/*
 * Drives the prop card screen: the hub, the bag with equip details, strengthening with a main card
 * and vice cards, skill upgrades and card draws. Panel visibility goes through ShowPanels, while
 * panelState tells bag cells how clicks behave. Strengthen selection lives partly here
 * (CurrentStrengthProp, Isfull, costs), partly in PropItemUI statics (main_prop, viceProps) and in
 * Prop flags; ClearStrengthen resets all of them, and every navigation method calls it first.
 * Server requests go through PropModule, and while the prop guide runs, guide-specific requests
 * replace the normal ones.
 */
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// 道具卡界面控制：切换界面、道具背包、装配/卸下、强化、技能强化、抽卡、解锁道具栏。
/// 背包是表格：每行一个itemPrefabs，行内四个PropItemUI（item1~item4），格子由Line、Row算出自己显示第几张卡，
/// 数据变化后通过delegateUpdateShow让所有格子和已装备栏重画。
/// </summary>
public class PropUIControl : UIBase
{
    /// <summary>
    /// 背包格子的显示/点击方式。NULL为切换界面、抽卡界面等不显示背包的时候
    /// </summary>
    public enum PropStates
    {
        ShowProps,      //我的道具：点击查看、装配
        ShowStrengthen, //强化：选择主卡
        StrengthenVice, //强化：选择副卡（材料）
        NULL
    }

    /// <summary>
    /// 道具品质，与配置表的品质1~6一致
    /// </summary>
    public enum ItemQuality
    {
        Quality1 = 1,
        Quality2 = 2,
        Quality3 = 3,
        Quality4 = 4,
        Quality5 = 5,
        Quality6 = 6
    }

    public delegate void DelegateUpdateShow();

    /// <summary>
    /// Created with new when not assigned beforehand, then initialized every time Initialize runs.
    /// </summary>
    public PropUI _ui;
    /// <summary>
    /// 背包格子和已装备栏订阅，道具数据变化时调用
    /// </summary>
    public DelegateUpdateShow delegateUpdateShow;
    public GameObject itemPrefabs;          //背包一行道具的预设
    public GameObject Strengtheffect;       //强化特效
    public GameObject FukaStrengtheffect;   //副卡被吸收特效
    public int CurrentIndex;                //点击的背包格子（从0开始）
    public int CurrentLv;                   //强化主卡选中时的等级
    public Prop CurrentStrengthProp;        //强化主卡
    public Prop PropgotostrengthStrengthprop; //在道具详情点“强化”时带去强化界面的道具
    public int currentskillid;              //强化界面选中的技能（主卡Skillid的下标）
    public bool Isfull;                     //已选副卡的经验足够主卡升到满级

    /// <summary>
    /// Also the number of item1..item4 children AutoRefreshRowOfBag looks up in each row prefab.
    /// </summary>
    private const int LineCount = 4;        //背包一行的格子数
    /// <summary>
    /// GoToSwitch and GoToGetCard reset it to NULL; the bag and strengthen entries set the other
    /// states.
    /// </summary>
    private PropStates panelState = PropStates.NULL;
    private Prop showProp;                  //详情界面显示的道具
    /// <summary>
    /// One entry per row instance, in row order; bagItems holds their cells in the same order, four
    /// per row, so dropping the last row means dropping the last four cells.
    /// </summary>
    private List<GameObject> bagRowObj = new List<GameObject>();
    private List<PropItemUI> bagItems = new List<PropItemUI>();
    /// <summary>
    /// Recomputed by ShowStrengthenCost and read by SendStrengthen for analytics.
    /// </summary>
    private int strengthenGold;             //已选副卡的金币花费
    private int strengthenDiamond;          //已选副卡的钻石花费

    /// <summary>
    /// The UI must be initialized before listeners attach to its objects; the card type defaults to
    /// normal only while still NULL, so a type chosen earlier is kept.
    /// </summary>
    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new PropUI();
        }
        _ui.Initialize();
        LoadInitRes();
        AddEventListener();
        if (Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.NULL)
        {
            Singleton<PropModule>.Instance.showCardTpye = PropModule.ShowCardTpye.NormalCard;
        }
        GoToSwitch(null);
    }

    public override void Uninitialize()
    {
        // Bag rows are destroyed here, so the next visit rebuilds them in AutoRefreshRowOfBag.
        RestAll();
    }

    public void LoadInitRes()
    {
        // Each resource loads only when no reference was set beforehand; the as cast yields null
        // for a missing path.
        if (itemPrefabs == null)
        {
            itemPrefabs = Resources.Load(GlobalConst.DIR_PROPSPREFABS) as GameObject;
        }
        if (Strengtheffect == null)
        {
            Strengtheffect = Resources.Load(GlobalConst.DIR_UI_STRENGTHEFFECT) as GameObject;
        }
        if (FukaStrengtheffect == null)
        {
            FukaStrengtheffect = Resources.Load(GlobalConst.DIR_UI_FukaSTRENGTHEFFECT) as GameObject;
        }
    }

    public void AddEventListener()
    {
        // Handlers are assigned with =, replacing any earlier one, so calling this twice does not
        // double them.
        UIEventListener.Get(_ui.GoProp).onClick = GoToProps;
        UIEventListener.Get(_ui.GoStrengthen).onClick = GoToStrengthen;
        UIEventListener.Get(_ui.GoGetCard).onClick = GoToGetCard;
        UIEventListener.Get(_ui.BackButton.gameObject).onClick = OnClickBack;

        UIEventListener.Get(_ui.ShowCardsToProp.gameObject).onClick = GoToProps;
        UIEventListener.Get(_ui.ShowCardsToStrengthen.gameObject).onClick = GoToStrengthen;
        UIEventListener.Get(_ui.ShowCardsToGetCard.gameObject).onClick = GoToGetCard;

        UIEventListener.Get(_ui.ItemcardBtn.gameObject).onClick = OnClickItemCard;
        UIEventListener.Get(_ui.SpecialcardBtn.gameObject).onClick = OnClickSpecialCard;
        UIEventListener.Get(_ui._sortWithQuanlity.gameObject).onClick = SortWithQuality;
        UIEventListener.Get(_ui._sortWithCurLevel.gameObject).onClick = SortWithLevel;

        //详情、装配
        UIEventListener.Get(_ui._equip.gameObject).onClick = OnClickEquip;
        UIEventListener.Get(_ui._close.gameObject).onClick = CloseShowToEquip;
        UIEventListener.Get(_ui.Prop_gostrength.gameObject).onClick = OnClickGoStrength;
        UIEventListener.Get(_ui._unEquip.gameObject).onClick = OnClickUnEquip;
        // Slots are item1..item{EQUIPPROPMAXNO} under Equiped; each gets its 1-based index, which
        // OnClickEquiped compares with the unlocked slot count.
        for (int i = 1; i <= GlobalConst.EQUIPPROPMAXNO; i++)
        {
            Transform slot = _ui.Equiped.transform.FindChild("item" + i);
            slot.GetComponent<PropItemUI_equiped>().indexOfEquiped = i;
            UIEventListener.Get(slot.gameObject).onClick = OnClickEquiped;
        }

        //强化
        UIEventListener.Get(_ui.button_Strengthen.gameObject).onClick = OnClickStrengthen;
        UIEventListener.Get(_ui.AKeyToStrengthen.gameObject).onClick = OnClickAKeyToStrengthen;
        // On the strengthen screen this button cancels the main card rather than unequipping
        // anything.
        UIEventListener.Get(_ui.button_UnEquip.gameObject).onClick = OnClickCancelMainCard;
        UIEventListener.Get(_ui.strengthenprop.gameObject).onClick = OnClickStrengthenProperty;
        UIEventListener.Get(_ui.strengthenskillone.gameObject).onClick = OnClickSkillOne;
        UIEventListener.Get(_ui.strengthenskilltwo.gameObject).onClick = OnClickSkillTwo;
        UIEventListener.Get(_ui.strengthenthree.gameObject).onClick = OnClickSkillThree;
        UIEventListener.Get(_ui.Strengthenskill.gameObject).onClick = OnClickStrengthenSkill;
    }

    #region 界面状态
    public PropStates GetPanelState()
    {
        return panelState;
    }

    public void SetPanelState(PropStates state)
    {
        // Every call redraws, even with an unchanged state, which the sort handlers use to refresh
        // after reordering.
        panelState = state;
        if (delegateUpdateShow != null)
        {
            delegateUpdateShow();
        }
    }

    /// <summary>
    /// 已选了强化主卡（主卡选中后，背包点击只用来选副卡）
    /// </summary>
    public bool IsStrengthening()
    {
        // Both are needed: a main card reference whose strengthening flag was cleared does not
        // count.
        return CurrentStrengthProp != null && CurrentStrengthProp.GetIsStrengtnening();
    }

    /// <summary>
    /// 只显示给出的几个界面
    /// </summary>
    private void ShowPanels(params GameObject[] panels)
    {
        // Panels not listed are hidden; ShowPanels(_ui.CardTypePanel) leaves only the draw type
        // panel visible.
        GameObject[] all = { _ui.SwitchPanel, _ui.CardTypePanel, _ui.ShowGetCardsPanel, _ui.PropPanel, _ui.StrengthenPanel, _ui.Mybag, _ui.AllItemsPanel };
        for (int i = 0; i < all.Length; i++)
        {
            all[i].SetActive(System.Array.IndexOf(panels, all[i]) >= 0);
        }
    }

    /// <summary>
    /// 道具引导进行中（第1~17步），点了引导指向的按钮要通知服务器进入下一步
    /// </summary>
    private bool InPropGuide()
    {
        // Only steps strictly between 0 and PROPMAXSTEP count; 0 and values from PROPMAXSTEP up do
        // not.
        return Singleton<MainPlayer>.Instance.Guide_schedule[3] > 0 && Singleton<MainPlayer>.Instance.Guide_schedule[3] < GlobalConst.PROPMAXSTEP;
    }

    private void ReportPropGuide()
    {
        if (InPropGuide())
        {
            // Reports the step value currently stored in Guide_schedule[3].
            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_ITEM, Singleton<MainPlayer>.Instance.Guide_schedule[3]);
        }
    }
    #endregion

    #region 界面切换
    /// <summary>
    /// 切换界面：我的道具、强化、抽卡三个入口
    /// </summary>
    public void GoToSwitch(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // Leaving any screen drops strengthen selections, so half-chosen vice cards never carry
        // over.
        ClearStrengthen();
        ShowPanels(_ui.SwitchPanel);
        // The free-draw hint shows whenever at least one free draw remains.
        _ui.GetCardFreeTip.SetActive(Singleton<PropModule>.Instance.getCardFreeCount > 0);
        // Set directly rather than through SetPanelState, so no redraw happens here.
        panelState = PropStates.NULL;
    }

    public void GoToProps(GameObject go)
    {
        // The guide is reported only after the switch, once the bag is showing.
        GoToProps1(go);
        ReportPropGuide();
    }

    /// <summary>
    /// 我的道具（引导直接调用，不通知服务器）
    /// </summary>
    public void GoToProps1(GameObject go)
    {
        ClearStrengthen();
        ShowPanels(_ui.PropPanel, _ui.Mybag, _ui.AllItemsPanel);
        _ui.ShowToEquip.SetActive(false);
        panelState = PropStates.ShowProps;
        // Totals are recomputed from propsEquiped on every entry.
        ShowEquipedProperty();
        AutoRefreshRowOfBag();
    }

    public void GoToStrengthen(GameObject go)
    {
        GoToStrengthen1(go);
        ReportPropGuide();
    }

    /// <summary>
    /// 强化界面，详情里点了“强化”的道具直接作为主卡
    /// </summary>
    public void GoToStrengthen1(GameObject go)
    {
        ClearStrengthen();
        ShowPanels(_ui.StrengthenPanel, _ui.Mybag, _ui.AllItemsPanel);
        // Strengthening always starts on the normal card tab, matching the toggle set next.
        Singleton<PropModule>.Instance.showCardTpye = PropModule.ShowCardTpye.NormalCard;
        _ui.ItemcardTog.value = true;
        // The main card panel stays hidden unless a carried prop is handled below.
        _ui.ShowStrengthMainCard.SetActive(false);
        // 进入时回到属性页签（上次可能停在技能页签）
        _ui.strengthenproptog.value = true;
        _ui.StrengthProp.SetActive(true);
        _ui.StrengthSkill.SetActive(false);
        _ui.Gold_Cost.text = 0.ToString();
        _ui.Dianmond_Cost.text = 0.ToString();
        panelState = PropStates.ShowStrengthen;
        // The carried prop is used once: the field is cleared before use, so a later plain entry
        // starts with no main card.
        if (PropgotostrengthStrengthprop != null)
        {
            Prop prop = PropgotostrengthStrengthprop;
            PropgotostrengthStrengthprop = null;
            CurrentStrengthProp = prop;
            CurrentLv = prop.GetCurLevel();
            // These flags make the bag shade this card and treat further clicks as vice picks;
            // ClearStrengthen ran first, so this is the only marked main card.
            prop.SetIsStrengtnening(true);
            prop.is_shade = true;
            PropItemUI.main_prop = prop;
            Singleton<PropModule>.Instance.strengthenType = PropModule.StrengthenType.Prop;
            GoToShowToStrengthen(prop);
        }
        // Rows redraw after the main card is set, so the bag shows it shaded.
        AutoRefreshRowOfBag();
    }

    /// <summary>
    /// 抽卡界面，先向服务器要各抽卡方式的价格和免费次数
    /// </summary>
    public void GoToGetCard(GameObject go)
    {
        ClearStrengthen();
        ShowPanels(_ui.CardTypePanel);
        panelState = PropStates.NULL;
        Singleton<PropModule>.Instance.ExtractItemInfoRequest();
    }

    private void OnClickBack(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        // From the hub, Back leaves for the hall; from any sub screen it returns to the hub.
        if (_ui.SwitchPanel.activeSelf)
        {
            Singleton<UISystem>.Instance.CloseGameUI("PropUI");
            Singleton<UISystem>.Instance.ShowGameUI("HallUI");
        }
        else
        {
            GoToSwitch(go);
        }
    }
    #endregion

    #region 背包
    /// <summary>
    /// 按当前显示的卡（道具卡或特殊卡）的数量补足或删减背包的行，再让格子重画
    /// </summary>
    public void AutoRefreshRowOfBag()
    {
        if (_ui == null)
        {
            return;
        }
        // Example: 9 normal cards give (9 + 3) / 4 = 3 rows; 0 cards still give 1 row, so the grid
        // is never empty.
        int count = Singleton<PropModule>.Instance.showCardTpye == PropModule.ShowCardTpye.SpecialCard
            ? Singleton<MainPlayer>.Instance.MySpecialProp.Count : Singleton<MainPlayer>.Instance.propsInBag.Count;
        int rows = Mathf.Max(1, (count + LineCount - 1) / LineCount);
        while (bagRowObj.Count < rows)
        {
            // Line is 1-based and Row runs 1..4; each cell uses both to work out which card it
            // shows.
            int line = bagRowObj.Count + 1;
            // Rows are only added at or removed from the end, so existing cells keep their Line
            // and Row.
            GameObject row = CommonFunction.InstantiateObject(itemPrefabs, _ui.AllItemsGrid.transform);
            row.name = "Row" + line;
            for (int i = 1; i <= LineCount; i++)
            {
                PropItemUI item = row.transform.FindChild("item" + i).GetComponent<PropItemUI>();
                item.Line = line;
                item.Row = i;
                bagItems.Add(item);
            }
            bagRowObj.Add(row);
        }
        while (bagRowObj.Count > rows)
        {
            GameObject row = bagRowObj[bagRowObj.Count - 1];
            bagRowObj.RemoveAt(bagRowObj.Count - 1);
            // Keeps bagItems aligned with bagRowObj by dropping the removed row's four cells.
            bagItems.RemoveRange(bagItems.Count - LineCount, LineCount);
            Destroy(row);
        }
        // Relays out the grid after adds and removes, before the cells redraw.
        _ui.AllItemsGrid.Reposition();
        if (delegateUpdateShow != null)
        {
            delegateUpdateShow();
        }
    }

    private void OnClickItemCard(GameObject go)
    {
        // Switching tabs only resizes and redraws the bag; strengthen selections stay.
        Singleton<PropModule>.Instance.showCardTpye = PropModule.ShowCardTpye.NormalCard;
        AutoRefreshRowOfBag();
    }

    private void OnClickSpecialCard(GameObject go)
    {
        Singleton<PropModule>.Instance.showCardTpye = PropModule.ShowCardTpye.SpecialCard;
        AutoRefreshRowOfBag();
    }

    private void SortWithQuality(GameObject go)
    {
        PropModule module = Singleton<PropModule>.Instance;
        // Toggles: from low-to-high it sorts high-to-low, from any other value, the initial one
        // included, low-to-high. Only propsInBag is sorted; special cards keep their order.
        if (module.sortMyPropByQuality == PropModule.SortMyPropByQuality.QualityLowToHight)
        {
            Singleton<MainPlayer>.Instance.propsInBag.Sort(PropSort.SortWithQuanlityHightToLow);
            module.sortMyPropByQuality = PropModule.SortMyPropByQuality.QualityHightToLow;
        }
        else
        {
            Singleton<MainPlayer>.Instance.propsInBag.Sort(PropSort.SortWithQuanlityLowToHight);
            module.sortMyPropByQuality = PropModule.SortMyPropByQuality.QualityLowToHight;
        }
        // Reapplies the current state only to fire delegateUpdateShow after sorting.
        SetPanelState(panelState);
    }

    private void SortWithLevel(GameObject go)
    {
        PropModule module = Singleton<PropModule>.Instance;
        if (module.sortMyPropByLevel == PropModule.SortMyPropByLevel.LevelLowToHight)
        {
            Singleton<MainPlayer>.Instance.propsInBag.Sort(PropSort.SortWithCurLevelHightToLow);
            module.sortMyPropByLevel = PropModule.SortMyPropByLevel.LevelHightToLow;
        }
        else
        {
            Singleton<MainPlayer>.Instance.propsInBag.Sort(PropSort.SortWithCurLevelLowToHight);
            module.sortMyPropByLevel = PropModule.SortMyPropByLevel.LevelLowToHight;
        }
        SetPanelState(panelState);
    }

    /// <summary>
    /// 清掉强化的选择、特效和背包，回到初始状态（关闭界面、重新登录清数据时）
    /// </summary>
    public void RestAll()
    {
        // Unlike AutoRefreshRowOfBag, which only trims, this destroys every row and empties both
        // lists so counts start from zero.
        ClearStrengthen();
        DestoryStrengtheffect();
        showProp = null;
        PropgotostrengthStrengthprop = null;
        panelState = PropStates.NULL;
        for (int i = 0; i < bagRowObj.Count; i++)
        {
            Destroy(bagRowObj[i]);
        }
        bagRowObj.Clear();
        bagItems.Clear();
    }
    #endregion

    #region 详情、装配
    /// <summary>
    /// 显示道具详情，按钮显示装配或卸下
    /// </summary>
    public void GoToShowToEquip(Prop prop)
    {
        showProp = prop;
        _ui.ShowToEquip.SetActive(true);
        // Icon, name and description come from config by item id, while level, quality and exp
        // come from the Prop itself.
        PropData data = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(prop.GetItemId());
        _ui.PropIcon.spriteName = data.spritename;
        _ui.PropQuality.spriteName = string.Format(GlobalConst.CARDQUALITY, prop.GetItemQuanlity());
        _ui.PropQualityBG.spriteName = string.Format(GlobalConst.CARDQUALITYBG, prop.GetItemQuanlity());
        _ui.PropName.text = data.name;
        _ui.PropLv.text = string.Format(GlobalConst.CARDLEVEL, prop.GetCurLevel());
        // A max-level card shows a full bar; see GetExpLine.
        _ui.PropExp.value = GetExpLine(prop);
        _ui.EquipTips.SetActive(prop.GetIsEquiped());
        // The same button equips or unequips depending on the prop.
        _ui._equip_Label.text = prop.GetIsEquiped() ? "卸下" : "装配";
        _ui.propspecification.text = data.specification;
        // Must run before the labels, since it writes the grown values into the prop's attribute
        // object that SetAttributeLabels reads.
        SetAttribute(prop);
        UILabel[] labels = { _ui.property1, _ui.property2, _ui.property3, _ui.property4, _ui.property5, _ui.property6, _ui.property7, _ui.property8 };
        SetAttributeLabels(prop, labels);
    }

    /// <summary>
    /// 特殊卡（技能书等）只有图标和名字
    /// </summary>
    public void GoToShowSpecialCard(int itemId)
    {
        // Cleared so the equip handler returns at once while a special card is shown.
        showProp = null;
        _ui.ShowToEquip.SetActive(true);
        PropData data = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(itemId);
        _ui.PropIcon.spriteName = data.spritename;
        _ui.PropName.text = data.name;
        _ui.PropLv.text = string.Empty;
        _ui.propspecification.text = data.specification;
        _ui.EquipTips.SetActive(false);
        // Shown again only by CloseShowToEquip, so the equip button returns for the next regular
        // detail view.
        _ui._equip.gameObject.SetActive(false);
    }

    private void CloseShowToEquip(GameObject go)
    {
        _ui.ShowToEquip.SetActive(false);
        _ui._equip.gameObject.SetActive(true);
    }

    private void OnClickEquip(GameObject go)
    {
        // Null while a special card is shown.
        if (showProp == null)
        {
            return;
        }
        PlaySoundManager.PlaySoundOneShot(GlobalConst.MUS_SYS_EQUIPCARD);
        // Equipped props are unequipped; otherwise the guide uses its own install request in place
        // of Equip.
        if (showProp.GetIsEquiped())
        {
            Singleton<PropModule>.Instance.UnEquip(showProp.uniqueID);
        }
        else if (InPropGuide())
        {
            Singleton<PropModule>.Instance.Propnetwork.OnDoInstallItemGuideRequest(showProp.uniqueID);
        }
        else
        {
            Singleton<PropModule>.Instance.Equip(showProp.uniqueID);
        }
        // The detail panel closes right after sending, without waiting for a reply.
        _ui.ShowToEquip.SetActive(false);
    }

    private void OnClickGoStrength(GameObject go)
    {
        // GoToStrengthen1 takes this prop as main card and clears the field.
        PropgotostrengthStrengthprop = showProp;
        GoToStrengthen1(go);
    }

    /// <summary>
    /// 已装备栏：锁着的栏位提示解锁，有道具的栏位选中（再点“下阵”卸下）
    /// </summary>
    private void OnClickEquiped(GameObject go)
    {
        PropItemUI_equiped slot = go.GetComponent<PropItemUI_equiped>();
        // Slots with an index above EquipPropMaxNumber are locked. Example: with 2 unlocked, slot
        // 3 costs UNLOCKFIRSTPROPDIAMOND and slots 4 and up cost UNLOCKSECONDOPDIAMOND.
        if (slot.indexOfEquiped > Singleton<MainPlayer>.Instance.EquipPropMaxNumber)
        {
            // 第一个、第二个加锁的栏位解锁花费不同
            int need = slot.indexOfEquiped == Singleton<MainPlayer>.Instance.EquipPropMaxNumber + 1
                ? GlobalConst.UNLOCKFIRSTPROPDIAMOND : GlobalConst.UNLOCKSECONDOPDIAMOND;
            Singleton<UISystem>.Instance.ShowGameUI(MessageTwochooseUI.UIName);
            Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo(string.Format("是否花费[ff0000]{0}钻石[-]解锁道具栏？", need),
                UnlockSlotConfirm, null, go, "解锁道具栏", true);
            return;
        }
        if (slot.GetEmpty())
        {
            return;
        }
        GameObject parent = _ui.Equiped;
        for (int i = 0; i < parent.transform.childCount; i++)
        {
            PropItemUI_equiped other = parent.transform.GetChild(i).GetComponent<PropItemUI_equiped>();
            // Exactly one slot ends up chosen; OnClickUnEquip reads isChoosed to find it.
            other.isChoosed = other == slot;
            other._isChooseEquiped.SetActive(other.isChoosed);
        }
    }

    private void UnlockSlotConfirm(GameObject go)
    {
        PropItemUI_equiped slot = go.GetComponent<PropItemUI_equiped>();
        int need = slot.indexOfEquiped == Singleton<MainPlayer>.Instance.EquipPropMaxNumber + 1
            ? GlobalConst.UNLOCKFIRSTPROPDIAMOND : GlobalConst.UNLOCKSECONDOPDIAMOND;
        // The request always names slot EquipPropMaxNumber + 1.
        Singleton<PropModule>.Instance.ItemSoltsUnlockRequest(Singleton<MainPlayer>.Instance.EquipPropMaxNumber + 1, need);
    }

    private void OnClickUnEquip(GameObject go)
    {
        GameObject parent = _ui.Equiped;
        for (int i = 0; i < parent.transform.childCount; i++)
        {
            PropItemUI_equiped slot = parent.transform.GetChild(i).GetComponent<PropItemUI_equiped>();
            // Only the first chosen, non-empty slot is unequipped.
            if (slot.isChoosed && !slot.GetEmpty())
            {
                Singleton<PropModule>.Instance.UnEquip(slot.uuid);
                return;
            }
        }
    }

    /// <summary>
    /// 已装备道具的属性合计
    /// </summary>
    private void ShowEquipedProperty()
    {
        TAttribute total = new TAttribute();
        List<Prop> equiped = Singleton<MainPlayer>.Instance.propsEquiped;
        for (int i = 0; i < equiped.Count; i++)
        {
            TAttribute a = equiped[i].GetItemAttribute();
            // SetAttributeAll takes seven values in this order: escape, special fee discount,
            // honor, good cards, build discount, roll precision, buy discount; SetAttribute uses
            // the same order.
            total.SetAttributeAll(total.GetEscapeProb() + a.GetEscapeProb(), total.GetDiscountSpecialFee() + a.GetDiscountSpecialFee(),
                total.GetIncreaseHonor() + a.GetIncreaseHonor(), total.GetGoodcardsProb() + a.GetGoodcardsProb(),
                total.GetBuildDiscount() + a.GetBuildDiscount(), total.GetRollPrecision() + a.GetRollPrecision(), total.GetBuyDiscount() + a.GetBuyDiscount());
        }
        _ui._escapeProb.text = total.GetEscapeProb().ToString();
        _ui._discountSpecialFee.text = total.GetDiscountSpecialFee().ToString();
        _ui._goodcardsProb.text = total.GetGoodcardsProb().ToString();
        _ui._buildDiscount.text = total.GetBuildDiscount().ToString();
        _ui._rollPrecision.text = total.GetRollPrecision().ToString();
        _ui._buyDiscount.text = total.GetBuyDiscount().ToString();
        _ui._increaseHonor.text = total.GetIncreaseHonor().ToString();
    }

    /// <summary>
    /// 道具的属性 = 配置的基础属性 + 当前等级该品质的成长值（只加在道具本来就有的属性上）
    /// </summary>
    public void SetAttribute(Prop prop)
    {
        // The growth row is keyed by current level; with no row for that level the prop keeps its
        // existing attributes.
        PropDate_attribute grow = MonoSingleton<Boot>.Instance.PropConfigAttributeData.GetPropAttribuateData((uint)prop.GetCurLevel());
        if (grow == null)
        {
            return;
        }
        int add = 0;
        // A quality outside 1..6 leaves add at 0, so attributes equal the base values.
        switch ((ItemQuality)prop.GetItemQuanlity())
        {
            case ItemQuality.Quality1: add = (int)grow.quality1; break;
            case ItemQuality.Quality2: add = (int)grow.quality2; break;
            case ItemQuality.Quality3: add = (int)grow.quality3; break;
            case ItemQuality.Quality4: add = (int)grow.quality4; break;
            case ItemQuality.Quality5: add = (int)grow.quality5; break;
            case ItemQuality.Quality6: add = (int)grow.quality6; break;
        }
        Properties b = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(prop.GetItemId()).attributeData;
        prop.GetItemAttribute().SetAttributeAll(Grow(b.escape_prob, add), Grow(b.discount_special_fee, add), Grow(b.increase_honor, add),
            Grow(b.goodcards_prob, add), Grow(b.build_discount, add), Grow(b.roll_precision, add), Grow(b.buy_discount, add));
    }

    private int Grow(uint baseValue, int add)
    {
        // Example: base 0 stays 0, so growth never adds an attribute the prop lacks; base 5 with
        // add 3 becomes 8.
        return baseValue == 0 ? 0 : (int)baseValue + add;
    }

    private void SetAttributeLabels(Prop prop, UILabel[] labels)
    {
        TAttribute a = prop.GetItemAttribute();
        // Label 0 shows the level limit, not an attribute.
        labels[0].text = prop.GetLevellimit().ToString();
        labels[1].text = a.GetEscapeProb().ToString();
        labels[2].text = a.GetDiscountSpecialFee().ToString();
        labels[3].text = a.GetGoodcardsProb().ToString();
        labels[4].text = a.GetBuildDiscount().ToString();
        labels[5].text = a.GetRollPrecision().ToString();
        labels[6].text = a.GetBuyDiscount().ToString();
        labels[7].text = a.GetIncreaseHonor().ToString();
    }
    #endregion

    #region 强化
    /// <summary>
    /// 当前等级升到下一级需要的经验
    /// </summary>
    private int GetNeedExp(int level, int quality)
    {
        // A missing row returns 0, which GetExpLine and ShowStrengthenCost treat as no further
        // level to gain.
        PropDate_viceExp exp = MonoSingleton<Boot>.Instance.PropConfigViceExpData.GetPropViceExpData(level);
        if (exp == null)
        {
            return 0;
        }
        switch ((ItemQuality)quality)
        {
            case ItemQuality.Quality1: return exp.quality1;
            case ItemQuality.Quality2: return exp.quality2;
            case ItemQuality.Quality3: return exp.quality3;
            case ItemQuality.Quality4: return exp.quality4;
            case ItemQuality.Quality5: return exp.quality5;
            case ItemQuality.Quality6: return exp.quality6;
        }
        return 0;
    }

    /// <summary>
    /// 到达当前等级累计的经验
    /// </summary>
    private int GetTotalExp(int level, int quality)
    {
        // Used to value a vice card by all the exp it has built up, not just its exp within the
        // current level.
        PropDate_viceExp exp = MonoSingleton<Boot>.Instance.PropConfigViceExpData.GetPropViceExpData(level);
        if (exp == null)
        {
            return 0;
        }
        switch ((ItemQuality)quality)
        {
            case ItemQuality.Quality1: return exp.quality1total;
            case ItemQuality.Quality2: return exp.quality2total;
            case ItemQuality.Quality3: return exp.quality3total;
            case ItemQuality.Quality4: return exp.quality4total;
            case ItemQuality.Quality5: return exp.quality5total;
            case ItemQuality.Quality6: return exp.quality6total;
        }
        return 0;
    }

    private float GetExpLine(Prop prop)
    {
        int need = GetNeedExp(prop.GetCurLevel(), prop.GetItemQuanlity());
        // Max level or no need value gives a full bar and avoids dividing by zero. Example: 30 exp
        // of 120 needed gives 0.25.
        if (prop.GetCurLevel() >= prop.GetMaxLevel() || need <= 0)
        {
            return 1f;
        }
        return (float)prop.GetCurExp() / need;
    }

    /// <summary>
    /// 显示强化主卡，之后背包点击用来选副卡
    /// </summary>
    public void GoToShowToStrengthen(Prop prop)
    {
        CurrentStrengthProp = prop;
        PropData data = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(prop.GetItemId());
        _ui.ShowStrengthMainCard.SetActive(true);
        _ui.MaincardName.text = data.name;
        _ui.MaincardLevel.text = string.Format(GlobalConst.CARDLEVEL, prop.GetCurLevel());
        _ui.MaincardIcon.spriteName = data.spritename;
        _ui.MaincardQuality.spriteName = string.Format(GlobalConst.CARDQUALITY, prop.GetItemQuanlity());
        _ui.MaincardQualityBG.spriteName = string.Format(GlobalConst.CARDQUALITYBG, prop.GetItemQuanlity());
        _ui.MaincardExp_line.value = GetExpLine(prop);
        // Example: 30 exp toward a 120 need shows 30/120; a max-level card shows MAX.
        _ui.MaincardExp.text = prop.GetCurLevel() >= prop.GetMaxLevel() ? "MAX"
            : string.Format("{0}/{1}", prop.GetCurExp(), GetNeedExp(prop.GetCurLevel(), prop.GetItemQuanlity()));
        _ui.Skillspecification.text = data.triggertips;
        SetAttribute(prop);
        UILabel[] labels = { _ui.Strengthenproperty1, _ui.Strengthenproperty2, _ui.Strengthenproperty3, _ui.Strengthenproperty4,
            _ui.Strengthenproperty5, _ui.Strengthenproperty6, _ui.Strengthenproperty7, _ui.Strengthenproperty8 };
        SetAttributeLabels(prop, labels);
        // 没有的技能页签不显示
        _ui.strengthenskillonetog.gameObject.SetActive(prop.Skillid.Count > 0);
        _ui.strengthenskilltwotog.gameObject.SetActive(prop.Skillid.Count > 1);
        _ui.strengthenskillthreetog.gameObject.SetActive(prop.Skillid.Count > 2);
        // Set directly so bag clicks now pick vice cards; ShowStrengthenCost then prices any vice
        // cards already picked.
        panelState = PropStates.StrengthenVice;
        // PropItemUI.viceProps is the shared list of picked vice cards.
        ShowStrengthenCost(PropItemUI.viceProps);
    }

    /// <summary>
    /// 按已选副卡算主卡得到的经验和金币、钻石花费；经验够升满级时Isfull，不能再加副卡
    /// </summary>
    public void ShowStrengthenCost(List<Prop> vice)
    {
        if (CurrentStrengthProp == null)
        {
            return;
        }
        int exp = 0;
        int levels = 0;
        for (int i = 0; i < vice.Count; i++)
        {
            Prop p = vice[i];
            // Exp items give fixed amounts; other cards give a share of their accumulated exp.
            // Example: a level 3 card with total 100 and current 20 at rate 0.5 gives 60.
            if (p.GetItemId() == GlobalConst.LITTLEEXPPROPID)
            {
                exp += GlobalConst.LITTLESTRENGTHGETEXP;
            }
            else if (p.GetItemId() == GlobalConst.LARGEEXPPROPID)
            {
                exp += GlobalConst.LARGESTRENGTHGETEXP;
            }
            else
            {
                float rate = p.GetCurLevel() <= 1 ? GlobalConst.LEVELONESTRENGTHGETEXP : GlobalConst.STRENGTHGETEXP;
                exp += (int)((GetTotalExp(p.GetCurLevel(), p.GetItemQuanlity()) + p.GetCurExp()) * rate);
            }
            // Each vice card adds at least one level to the gold cost, including exp items.
            levels += Mathf.Max(1, p.GetCurLevel());
        }
        // 把经验加到主卡上，看能升到几级
        int lv = CurrentStrengthProp.GetCurLevel();
        int left = CurrentStrengthProp.GetCurExp() + exp;
        int need = GetNeedExp(lv, CurrentStrengthProp.GetItemQuanlity());
        // Simulates level-ups without changing the prop. Example: level 2, 50 exp plus 200 gained,
        // needing 100 at level 2, 120 at level 3 and more than 30 at level 4: 250 becomes level 3
        // with 150, then level 4 with 30.
        while (lv < CurrentStrengthProp.GetMaxLevel() && need > 0 && left >= need)
        {
            left -= need;
            lv++;
            need = GetNeedExp(lv, CurrentStrengthProp.GetItemQuanlity());
        }
        // Also true when the main card is already at max level with no vice cards.
        Isfull = lv >= CurrentStrengthProp.GetMaxLevel();
        // Example: vice cards at levels 1 and 3 plus one exp item give 1 + 3 + 1 = 5 times
        // STRENGTHNEEDGOLD; the diamond cost is that gold scaled by STRENGTHNEEDDIANMOND and
        // truncated.
        strengthenGold = levels * GlobalConst.STRENGTHNEEDGOLD;
        strengthenDiamond = (int)(strengthenGold * GlobalConst.STRENGTHNEEDDIANMOND);
        _ui.Gold_Cost.text = strengthenGold.ToString();
        _ui.Dianmond_Cost.text = strengthenDiamond.ToString();
        // Shows current→predicted only when at least one level would be gained.
        _ui.MaincardLevel.text = lv > CurrentStrengthProp.GetCurLevel()
            ? string.Format("{0}→{1}", string.Format(GlobalConst.CARDLEVEL, CurrentStrengthProp.GetCurLevel()), string.Format(GlobalConst.CARDLEVEL, lv))
            : string.Format(GlobalConst.CARDLEVEL, lv);
    }

    private void OnClickStrengthen(GameObject go)
    {
        SendStrengthen(1);
    }

    private void OnClickAKeyToStrengthen(GameObject go)
    {
        SendStrengthen(2);
    }

    /// <summary>
    /// type 1 金币强化，2 钻石强化（一键强化）
    /// </summary>
    private void SendStrengthen(uint type)
    {
        // Nothing is sent without a main card and at least one vice card.
        if (CurrentStrengthProp == null || PropItemUI.viceProps.Count == 0)
        {
            return;
        }
        ulong[] vice = new ulong[PropItemUI.viceProps.Count];
        for (int i = 0; i < vice.Length; i++)
        {
            vice[i] = PropItemUI.viceProps[i].uniqueID;
        }
        // 钻石强化按Stone_Dianmond统计
        Singleton<TalkingDataManager>.Instance.OnEventUpgradeBegin(true, CurrentStrengthProp.GetItemName(), type == 2 ? (int)Stone_Merge_Style.Stone_Dianmond : (int)type);
        Singleton<TalkingDataManager>.Instance.setUpgradeNumber(strengthenGold, strengthenDiamond);
        // During the prop guide the strengthen goes through the guide request, which carries no
        // type.
        if (InPropGuide())
        {
            Singleton<PropModule>.Instance.Propnetwork.OnDoIntensifyItemGuideRequest(CurrentStrengthProp.uniqueID, vice);
        }
        else
        {
            Singleton<PropModule>.Instance.Strengthen(CurrentStrengthProp.uniqueID, vice, type);
        }
    }

    /// <summary>
    /// 点主卡取消选择，重新选主卡
    /// </summary>
    private void OnClickCancelMainCard(GameObject go)
    {
        // The main card cannot be dropped while the prop guide runs.
        if (InPropGuide())
        {
            return;
        }
        ClearStrengthen();
        _ui.ShowStrengthMainCard.SetActive(false);
        _ui.StrengthSkill.SetActive(false);
        _ui.Gold_Cost.text = 0.ToString();
        _ui.Dianmond_Cost.text = 0.ToString();
        // Goes through SetPanelState so the bag redraws and clicks go back to choosing a main
        // card.
        SetPanelState(PropStates.ShowStrengthen);
    }

    /// <summary>
    /// 清掉副卡的选中
    /// </summary>
    public void SetViceFalse()
    {
        List<Prop> bag = Singleton<MainPlayer>.Instance.propsInBag;
        for (int i = 0; i < bag.Count; i++)
        {
            bag[i].is_choose = false;
        }
        // Keeps the main card and clears only vices; the redraw then recomputes costs against the
        // empty vice list.
        PropItemUI.viceProps.Clear();
        Isfull = false;
        if (_ui != null && CurrentStrengthProp != null)
        {
            GoToShowToStrengthen(CurrentStrengthProp);
        }
    }

    /// <summary>
    /// 清掉主卡、副卡的选择
    /// </summary>
    private void ClearStrengthen()
    {
        List<Prop> bag = Singleton<MainPlayer>.Instance.propsInBag;
        for (int i = 0; i < bag.Count; i++)
        {
            bag[i].is_choose = false;
            bag[i].is_shade = false;
            // Covers every card in the bag, not only selected ones, so no stale shading remains.
            bag[i].SetIsStrengtnening(false);
        }
        PropItemUI.viceProps.Clear();
        PropItemUI.main_prop = null;
        CurrentStrengthProp = null;
        Isfull = false;
        Singleton<PropModule>.Instance.strengthenType = PropModule.StrengthenType.NULL;
    }

    /// <summary>
    /// 被吸收的副卡上播特效
    /// </summary>
    public void InstantiationStrengthPropeffect()
    {
        List<Prop> bag = Singleton<MainPlayer>.Instance.propsInBag;
        for (int i = 0; i < bagItems.Count; i++)
        {
            // Cells hold Index counted from 1; the bounds check skips cells past the end of the
            // bag.
            int index = bagItems[i].Index - 1;
            if (index >= 0 && index < bag.Count && bag[index].is_choose)
            {
                bagItems[i].InstantiationStrengthPropeffect();
            }
        }
    }

    public void DestoryStrengtheffect()
    {
        // The shared effect on PropModule is cleared along with each cell's own effect.
        if (Singleton<PropModule>.Instance.CurrentEffect != null)
        {
            Destroy(Singleton<PropModule>.Instance.CurrentEffect);
            Singleton<PropModule>.Instance.CurrentEffect = null;
        }
        for (int i = 0; i < bagItems.Count; i++)
        {
            // Null checks skip cells whose rows were already destroyed.
            if (bagItems[i] != null && bagItems[i].currenteffect != null)
            {
                Destroy(bagItems[i].currenteffect);
                bagItems[i].currenteffect = null;
            }
        }
    }
    #endregion

    #region 技能强化
    private void OnClickStrengthenProperty(GameObject go)
    {
        _ui.StrengthProp.SetActive(true);
        _ui.StrengthSkill.SetActive(false);
    }

    private void OnClickSkillOne(GameObject go)
    {
        Showstrengthenskillmessage(0);
    }

    private void OnClickSkillTwo(GameObject go)
    {
        Showstrengthenskillmessage(1);
    }

    private void OnClickSkillThree(GameObject go)
    {
        Showstrengthenskillmessage(2);
    }

    /// <summary>
    /// 显示主卡第index个技能：未解锁显示解锁等级，满级显示满级，否则显示当前级、下一级和升级花费
    /// </summary>
    public void Showstrengthenskillmessage(int index)
    {
        // Indexes past the main card's skills are ignored, so hidden tabs do nothing.
        if (CurrentStrengthProp == null || index >= CurrentStrengthProp.Skillid.Count)
        {
            return;
        }
        currentskillid = index;
        _ui.StrengthProp.SetActive(false);
        _ui.StrengthSkill.SetActive(true);
        ItemSkill skill = CurrentStrengthProp.Skillid[index];
        Itemskill cur = MonoSingleton<Boot>.Instance.PropSkillConfigData.GetPropskillData(skill.id, skill.level);
        // A missing next-level entry means the skill is at max level.
        Itemskill next = MonoSingleton<Boot>.Instance.PropSkillConfigData.GetPropskillData(skill.id, skill.level + 1);
        // State 0 means locked; locked hides the upgrade and max panels whatever next is.
        bool locked = skill.state == 0;
        _ui.UnLockskill.SetActive(locked);
        _ui.Strengthskillone.SetActive(!locked);
        _ui.Propskilllvmaxtips.SetActive(!locked && next == null);
        _ui.Strengthenskillpayandbtn.SetActive(!locked && next != null);
        _ui.needlevel.SetActive(!locked && next != null);
        if (cur == null)
        {
            return;
        }
        if (locked)
        {
            _ui.currentlocklvproperty.text = cur.skill_description;
            _ui.UnlockTips.text = string.Format("道具达到{0}级解锁", cur.skillunlocklevel);
            return;
        }
        if (next == null)
        {
            _ui.Propskilllvmaxlv.text = string.Format(GlobalConst.CARDLEVEL, skill.level);
            _ui.Propskilllvmaxroperty.text = cur.skill_description;
            return;
        }
        _ui.Strengthencurrentlv.text = string.Format(GlobalConst.CARDLEVEL, skill.level);
        _ui.currentlvproperty.text = cur.skill_description;
        _ui.Strengthennextlv.text = string.Format(GlobalConst.CARDLEVEL, skill.level + 1);
        _ui.nextlvproperty.text = next.skill_description;
        _ui.nextlv.text = string.Format(GlobalConst.CARDLEVEL, skill.level + 1);
        // The prop level required, gold and skill book costs all come from the current level's
        // row.
        _ui.propneedlv.text = string.Format(GlobalConst.CARDLEVEL, cur.upgrade_level);
        _ui.strengthencostgoldNo.text = cur.strength_gold.ToString();
        _ui.strengthencostskillbook.text = cur.strength_itemnum.ToString();
        _ui.skillbookicon.spriteName = string.Format(GlobalConst.ATLAS_SKILLBOOK, cur.strength_itemid);
    }

    private void OnClickStrengthenSkill(GameObject go)
    {
        if (CurrentStrengthProp == null || currentskillid >= CurrentStrengthProp.Skillid.Count)
        {
            return;
        }
        // 技能强化引导（道具引导完成后）
        if (Singleton<MainPlayer>.Instance.Guide_schedule[3] >= GlobalConst.PROPMAXSTEP && Singleton<MainPlayer>.Instance.Guide_schedule[8] < 5)
        {
            // The skill guide applies only after the prop guide has finished and while
            // Guide_schedule[8] is below 5; it sends the skill id, while the normal request sends
            // only the prop id.
            Singleton<PropModule>.Instance.Guidstrengthskill(CurrentStrengthProp.uniqueID, CurrentStrengthProp.Skillid[currentskillid].id);
        }
        else
        {
            Singleton<PropModule>.Instance.IntensityItemSkillRequest(CurrentStrengthProp.uniqueID);
        }
    }

    public void GotoStoreGold(GameObject go)
    {
        Singleton<PropModule>.Instance.GotoStoreGold(go);
    }

    public void GotoStoreSkillbook(GameObject go)
    {
        // The store is switched to the skill book tab before it is shown.
        Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.SkillBook);
        Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
    }

    public void TipCancel(GameObject go)
    {
        Singleton<UISystem>.Instance.CloseGameUI(MessageBoxUI.UIName);
        Singleton<UISystem>.Instance.CloseGameUI(MessageTwochooseUI.UIName);
    }
    #endregion

    #region 抽卡
    /// <summary>
    /// 抽卡确认：按PropModule.cardType抽
    /// </summary>
    public void CardTipsCanfirm(GameObject button)
    {
        // Draws with whatever cardType PropModule holds at confirm time.
        Singleton<PropModule>.Instance.GetCard((uint)Singleton<PropModule>.Instance.cardType);
    }

    /// <summary>
    /// 抽卡结果：成功时按张数（1、5、20）显示抽到的卡，失败时留在抽卡界面
    /// </summary>
    public void ShowGetCard(int result, List<Prop> cards, uint type)
    {
        if (_ui == null)
        {
            return;
        }
        // Any nonzero result counts as failure.
        if (result != 0)
        {
            ShowPanels(_ui.CardTypePanel);
            return;
        }
        ShowPanels(_ui.ShowGetCardsPanel);
        // Picks the largest layout whose threshold the card count reaches; below GETFIVECARD the
        // single-card layout is used.
        GameObject show = cards.Count >= GlobalConst.GETTWENTYCARD ? _ui.ShowGetCards20
            : cards.Count >= GlobalConst.GETFIVECARD ? _ui.ShowGetCards5 : _ui.ShowGetCards1;
        _ui.ShowGetCards20.SetActive(show == _ui.ShowGetCards20);
        _ui.ShowGetCards5.SetActive(show == _ui.ShowGetCards5);
        _ui.ShowGetCards1.SetActive(show == _ui.ShowGetCards1);
        for (int i = 0; i < cards.Count; i++)
        {
            // Each layout needs children item1..itemN for N cards, named from 1.
            Transform item = show.transform.FindChild("item" + (i + 1));
            item.FindChild("propicon").GetComponent<UISprite>().spriteName = cards[i].GetIconName();
            item.FindChild("quality").GetComponent<UISprite>().spriteName = string.Format(GlobalConst.CARDQUALITY, cards[i].GetItemQuanlity());
            item.FindChild("name").GetComponent<UILabel>().text = cards[i].GetItemName();
        }
        // 抽完后免费次数、价格有变化
        Singleton<PropModule>.Instance.ExtractItemInfoRequest();
    }
    #endregion
}
