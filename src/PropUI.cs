/*
 * Looks up, once, every widget of a prop and soul-card screen by its hierarchy path and keeps the
 * references in public fields, so other code can show, hide and fill them without searching the
 * scene again. Initialize must run before any field is read. It finds one root object in the
 * scene, then the panels under that root, then the children under each panel, so many lookups
 * depend on fields assigned earlier in the same method. The only data built here is
 * GetPropCardItems, which is refilled with six entries on each call. Uninitialize does nothing, so
 * the references stay set afterwards.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds no screen logic of its own; it overrides UIBase's Initialize and Uninitialize, and only
/// Initialize does any work, filling the fields declared below.
/// </summary>
public class PropUI : UIBase  
{
	/// <summary>
	/// Every lookup in Initialize starts from this object or from a field derived from it, so if it
	/// is not found, no other field can be assigned.
	/// </summary>
	public GameObject _uiRoot;				//总界面
    public UIButton _btnRetuen;

    /// <summary>
    /// Parent of the six equipment slots; Equiped1 to Equiped6 are its children item1 to item6, in
    /// that order.
    /// </summary>
    public GameObject Equiped;
    public GameObject Equiped1;
    public GameObject Equiped2;
    public GameObject Equiped3;
    public GameObject Equiped4;
    public GameObject Equiped5;
    public GameObject Equiped6;

    //切换界面
    public GameObject SwitchPanel;
    /// <summary>
    /// GoProp, GoStrengthen and GoGetCard are the children Prop, Strengthen and GetCard of
    /// SwitchPanel. GetCardFreeTip, declared in the next group, is also a child of SwitchPanel, not
    /// of CardTypePanel.
    /// </summary>
    public GameObject GoProp;
    public GameObject GoStrengthen;
    public GameObject GoGetCard;

    //词条选择界面
    public GameObject CardTypePanel;
    public GameObject GetCardFreeTip;
    /// <summary>
    /// Created empty when the object is built, so it is never null even before Initialize.
    /// Initialize clears it and then adds GetPropCardItem1 to GetPropCardItem6, so index 0 holds
    /// GetPropCardItem1 and index 5 holds GetPropCardItem6.
    /// </summary>
    public List<GetPropCardItem> GetPropCardItems = new List<GetPropCardItem>();

    //随机动画展示界面
    public GameObject ShowGetCardsPanel;
    /// <summary>
    /// Each of the three show panels, Show20Prop, Show5Prop and Show1Prop, is paired with its own
    /// Effect field, which is that panel's child named effects.
    /// </summary>
    public GameObject ShowGetCards20;
    public GameObject Effect20;
    public GameObject ShowGetCards5;
    public GameObject Effect5;
    public GameObject ShowGetCards1;
    public GameObject Effect1;
    /// <summary>
    /// These three buttons are children of ShowGetCardsPanel named Button_Equip, Button_Strengthen
    /// and Button_GetCard.
    /// </summary>
    public UIButton ShowCardsToProp;
    public UIButton ShowCardsToStrengthen;
    public UIButton ShowCardsToGetCard;

    //我的道具界面
    public GameObject ShowProp;
    public GameObject PropPanel;

    public GameObject AllItemsPanel;//道具灵魂卡等界面
    /// <summary>
    /// ItemcardTog and ItemcardBtn are read from the same Propcard node, so one object carries both
    /// the toggle and the button; SpecialcardTog and SpecialcardBtn likewise share the Specialcard
    /// node.
    /// </summary>
    public UIToggle ItemcardTog;  //道具灵魂卡
    public UIToggle SpecialcardTog;
    public UIButton ItemcardBtn;
    public UIButton SpecialcardBtn;
    public UIGrid AllItemsGrid;
    public UIScrollView AllItemsPanelDrag;
    /// <summary>
    /// Found under PropPanel at Equippeditem/Button/Upset; Prop_gostrength is its sibling
    /// gostrength.
    /// </summary>
    public UIButton _unEquip;//下阵
    public UIButton Prop_gostrength;//强化

    /// <summary>
    /// Each sort button has three widgets that are looked up through the button's own transform:
    /// the children Background, Label and Updown.
    /// </summary>
    public UIButton _sortWithQuanlity;//按品质
    public UISprite ShowPropQualityBtnBG;
    public UILabel ShowPropQualityBtnName;
    public UISprite ShowPropQualityBtnUpdown;

    public UIButton _sortWithCurLevel;//按等级
    public UISprite ShowPropLevelBtnBG;
    public UILabel ShowPropLevelBtnName;
    public UISprite ShowPropLevelBtnUpdown;
    public GameObject Mybag;
    public GameObject ShowLeft;
    public GameObject ShowRight;
    /// <summary>
    /// Each of the seven labels below is the Number1 child of one child of this object: item1 goes
    /// to _escapeProb, item2 to _discountSpecialFee, item3 to _goodcardsProb, item4 to
    /// _buildDiscount, item5 to _rollPrecision, item6 to _buyDiscount and item7 to _increaseHonor.
    /// </summary>
    public GameObject property;//最下面的属性
    public UILabel _discountSpecialFee;    //专属道具费用优惠	
    public UILabel _escapeProb;    //逃脱券提供概率
    public UILabel _goodcardsProb;  	//优卡产生概率
    public UILabel _buildDiscount;  		//修建费优惠
    public UILabel _rollPrecision;    	//摇骰子精度
    public UILabel _buyDiscount;    //购地优惠
    public UILabel _increaseHonor;//增加翻牌声望


    //我的道具简介界面
    public UIButton BackButton;			//返回按钮

    //道具强化的主界面--------------------------道具强化界面。
    public GameObject StrengthenPanel;
    /// <summary>
    /// Points at StrengthenPanel's PropUI/Equippeditem/item node, under which the main card widgets
    /// below are found.
    /// </summary>
    public GameObject ShowStrengthMainCard;
    //强化主界面的强化按钮
    public UIButton button_Strengthen;
    //强化主界面的一键强化按钮
    public UIButton AKeyToStrengthen;
    //强化主界面的下阵按钮，
    public UIButton button_UnEquip;
    /// <summary>
    /// Same node as button_UnEquip (item/MainProp), kept as a Transform; MaincardIcon,
    /// MaincardQuality, MaincardQualityBG and MaincardTips are children of it.
    /// </summary>
    public Transform Maincardtrs;//强化界面主卡位置的Transform
    public UILabel MaincardName;
    public UILabel MaincardLevel;
    public UILabel MaincardExp;
    public UISlider MaincardExp_line;
    public UISprite MaincardIcon;
    public UISprite MaincardQuality;
    public UISprite MaincardQualityBG;
    //主界面点击主卡的属性
    public GameObject MaincardTips;
    //显示技能参数
    public UILabel Skillspecification;

    public UILabel Gold_Cost;
    public UILabel Dianmond_Cost;

    /// <summary>
    /// Found under Equippeditem; MultipleTipsNo is its MultipleNo child.
    /// </summary>
    public GameObject MultipleTips;//强化界面显示当前倍数
    public UILabel MultipleTipsNo;

    //强化主界面的普通强化
    public GameObject StrengthProp;
	/// <summary>
	/// Assigned near the end of Initialize, through button_Strengthen, so that button must be found
	/// first.
	/// </summary>
	public UISprite StrengthBG;
	/// <summary>
	/// Child UnderleftBtn of Button_Strengthen; AKeyToStrengthenShadow is the UnderrightBtn child
	/// of AKeyToStrengthen.
	/// </summary>
	public GameObject StrengthShadow; 
    public UISprite StrengthPay;
    public UILabel StrengthLabel;//普通强化
    public UISprite AKeyToStrengthenBG;
	public GameObject AKeyToStrengthenShadow; 
    public UISprite AKeyToStrengthenPay;
    public UILabel AKeyToStrengthenLabel;//一键强化


    //强化主界面的技能强化
    public GameObject StrengthSkill;
    public GameObject Strengthenskillpayandbtn;
    public GameObject UnderrightBtn;
    public UIButton Strengthenskill;
	public UISprite StrengthenskillBG;
    public UILabel StrengthenskillLabel;//技能强化的强化按钮
    public GameObject Strengthskillpay;
    public UILabel strengthencostgoldNo;//金币数目
    public UILabel strengthencostskillbook;//技能书数目
    public UISprite skillbookicon;
    /// <summary>
    /// Points at the Showskilldescribed node; currentlvtonextlv and nextlvtonextlv are looked up
    /// beneath it.
    /// </summary>
    public GameObject Strengthskillone;//显示 技能强化 到几级之类的。。第一行
    //解锁技能时的对象
    public GameObject UnLockskill;
    public UILabel currentlocklvproperty;
    public UILabel UnlockTips;
    //技能强化时 强化前第二行的Obj，强化后第三行的Obj
    public GameObject currentlvtonextlv;
    public UILabel currentlv;
    public UILabel currentlvproperty;
    public GameObject nextlvtonextlv;
    public UILabel nextlv;
    public UILabel propneedlv;

    //强化前第三行
    public GameObject next;
    public UILabel nextlvproperty;
    public GameObject needlevel;

    public UILabel Strengthencurrentlv;
    public UILabel Strengthennextlv;

    //技能等级满的时候 
    public GameObject Propskilllvmaxtips;
    public UILabel Propskilllvmaxlv;
    public UILabel Propskilllvmaxroperty;

    //强化界面
    public GameObject UIToogles;
    /// <summary>
    /// Each toggle here shares its node with one of the four buttons below: property with
    /// strengthenprop, skillone with strengthenskillone, skilltwo with strengthenskilltwo and
    /// skillthree with strengthenthree.
    /// </summary>
    public UIToggle strengthenproptog;//属性tog
    public UIToggle strengthenskillonetog;//技能1
	public UISprite strengthenskillonetogBG;
	public UISprite strengthenskillonetogCheckmark;
    public UIToggle strengthenskilltwotog;//技能2
	public UISprite strengthenskilltwotogBG;
	public UISprite strengthenskilltwotogCheckmark;
    public UIToggle strengthenskillthreetog;//技能3
	public UISprite strengthenskillthreetogBG;
	public UISprite strengthenskillthreetogCheckmark;
    public UIButton strengthenprop;
    public UIButton strengthenskillone;
    public UIButton strengthenskilltwo;
    public UIButton strengthenthree;

    /// <summary>
    /// Found under StrengthProp; Strengthenproperty1 to Strengthenproperty8 are the Label child of
    /// its children Label1 to Label8.
    /// </summary>
    public GameObject Strengthenproperty;//强化的属性
    public UILabel Strengthenproperty1;
    public UILabel Strengthenproperty2;
    public UILabel Strengthenproperty3;
    public UILabel Strengthenproperty4;
    public UILabel Strengthenproperty5;
    public UILabel Strengthenproperty6;
    public UILabel Strengthenproperty7;
    public UILabel Strengthenproperty8;

    public UIButton strengthen;//强化按钮
    public UIButton getCard;//获取灵魂卡

    //////////////////////////////////界面显示+-装配界面////////////////////////////
    public GameObject ShowToEquip;
    /// <summary>
    /// _equipdownbg, _equip_BG and _equip_Label are the children UnderrightBtn, bg and Label of
    /// this button, so they are found through it.
    /// </summary>
    public UIButton _equip;//装配
    public GameObject _equipdownbg;
    public UISprite _equip_BG;
    public UILabel _equip_Label;
    public UIButton _close;

    public UISprite PropIcon;
    public UISprite PropQuality;
    public UISprite PropQualityBG;
    public UILabel PropName;
    public UILabel PropLv;
    public UISlider PropExp;
    public GameObject EquipTips;//点击S的

    /// <summary>
    /// Parent of the four info-view toggles; the ShowSproperty buttons further down are read from
    /// the same four nodes.
    /// </summary>
    public GameObject UIShowpropertyToogles;
    public UIToggle Showpropertytog;//属性tog
    public UIToggle Showpropertyskillonetog;//技能1
	public UISprite ShowpropertyskillonetogBG;
	public UISprite ShowpropertyskillonetogCheckmark;
    public UIToggle Showpropertyskilltwotog;//技能2
	public UISprite ShowpropertyskilltwotogBG;
	public UISprite ShowpropertyskilltwotogCheckmark;
    public UIToggle Showpropertyskillthreetog;//技能3
	public UISprite ShowpropertyskillthreetogBG;
	public UISprite ShowpropertyskillthreetogCheckmark;

    public GameObject ShowSpropertykill;
    public GameObject ShowSpropertyObj;
    //解锁技能时的对象
    public GameObject ShowSpropertyUnLockskill;

    public UILabel propspecification;//技能说明
    public UILabel ShowSpropertycurrentlocklvproperty;
    public UILabel ShowSpropertyUnlockTips;
    public GameObject ShowSpropertycurrentlvtonextlv;
    public UILabel ShowSpropertycurrentlv;
    public UILabel ShowSpropertycurrentlvproperty;

    public UIButton ShowSpropertyprop;
    public UIButton ShowSpropertyskillone;
    public UIButton ShowSpropertyskilltwo;
    public UIButton ShowSpropertyskillthree;

    /// <summary>
    /// property1 to property8 are found from ShowToEquip by the full path property/LabelN/Label,
    /// not through Propproperty, but they reach the same subtree.
    /// </summary>
    public GameObject Propproperty;
    public UILabel property1;
    public UILabel property2;
    public UILabel property3;
    public UILabel property4;
    public UILabel property5;
    public UILabel property6;
    public UILabel property7;
    public UILabel property8;

    /// <summary>
    /// Order matters: _uiRoot first, then each panel, then the children found through those panels.
    /// A path that is not found makes FindChild return null, and the following .gameObject or
    /// GetComponent call then throws a NullReferenceException, which stops every later assignment
    /// in this method.
    /// </summary>
    public override void Initialize()
    {
        // GameObject.Find with a path starting at UIsystem returns only an active object, so the
        // root must be active when this runs.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/PropUI");

        // FindChild paths are relative to the transform they are called on. For example,
        // PropUI/SwitchPanel is resolved beneath _uiRoot, not from the scene root.
        SwitchPanel = _uiRoot.transform.FindChild("PropUI/SwitchPanel").gameObject;
        GoProp = SwitchPanel.transform.FindChild("Prop").gameObject;
        GetCardFreeTip = SwitchPanel.transform.FindChild("GetCardFreeTip").gameObject;
        GoStrengthen = SwitchPanel.transform.FindChild("Strengthen").gameObject;
        GoGetCard = SwitchPanel.transform.FindChild("GetCard").gameObject;

        CardTypePanel = _uiRoot.transform.FindChild("PropUI/CardTypePanel").gameObject;

        ShowGetCardsPanel = _uiRoot.transform.FindChild("PropUI/ShowGetCardsPanel").gameObject;
        ShowGetCards20 = ShowGetCardsPanel.transform.FindChild("Show20Prop").gameObject;
        Effect20 = ShowGetCards20.transform.FindChild("effects").gameObject;
        ShowGetCards5 = ShowGetCardsPanel.transform.FindChild("Show5Prop").gameObject;
        Effect5 = ShowGetCards5.transform.FindChild("effects").gameObject;
        ShowGetCards1 = ShowGetCardsPanel.transform.FindChild("Show1Prop").gameObject;
        Effect1 = ShowGetCards1.transform.FindChild("effects").gameObject;
        // GetComponent returns null when the node exists but lacks a UIButton, so a missing
        // component shows up only when the field is used later, not here.
        ShowCardsToProp = ShowGetCardsPanel.transform.FindChild("Button_Equip").gameObject.GetComponent<UIButton>();
        ShowCardsToStrengthen = ShowGetCardsPanel.transform.FindChild("Button_Strengthen").gameObject.GetComponent<UIButton>();
        ShowCardsToGetCard = ShowGetCardsPanel.transform.FindChild("Button_GetCard").gameObject.GetComponent<UIButton>();


        PropPanel = _uiRoot.transform.FindChild("PropUI/Prop").gameObject;

        AllItemsPanel = _uiRoot.transform.FindChild("PropUI/AllItems").gameObject;
        // The grid sits two levels under AllItems, at UIStrech/Girl, while the scroll view is read
        // from the AllItems object itself.
        AllItemsGrid = AllItemsPanel.transform.FindChild("UIStrech/Girl").GetComponent<UIGrid>(); ;
        AllItemsPanelDrag = AllItemsPanel.GetComponent<UIScrollView>();

        _unEquip = PropPanel.transform.FindChild("Equippeditem/Button/Upset").GetComponent<UIButton>();
        Prop_gostrength = PropPanel.transform.FindChild("Equippeditem/Button/gostrength").GetComponent<UIButton>();

        Mybag = _uiRoot.transform.FindChild("PropUI/Mybag").gameObject; ;
        ItemcardTog = Mybag.transform.FindChild("Propcard").GetComponent<UIToggle>();
        SpecialcardTog = Mybag.transform.FindChild("Specialcard").GetComponent<UIToggle>();
        ItemcardBtn = Mybag.transform.FindChild("Propcard").GetComponent<UIButton>();
        SpecialcardBtn = Mybag.transform.FindChild("Specialcard").GetComponent<UIButton>();

        _sortWithQuanlity = Mybag.transform.FindChild("Button/Quality").GetComponent<UIButton>();
        ShowPropQualityBtnBG = _sortWithQuanlity.transform.FindChild("Background").GetComponent<UISprite>();
        ShowPropQualityBtnName = _sortWithQuanlity.transform.FindChild("Label").GetComponent<UILabel>();
        ShowPropQualityBtnUpdown = _sortWithQuanlity.transform.FindChild("Updown").GetComponent<UISprite>();

        _sortWithCurLevel = Mybag.transform.FindChild("Button/Level").GetComponent<UIButton>();
        ShowPropLevelBtnBG = _sortWithCurLevel.transform.FindChild("Background").GetComponent<UISprite>();
        ShowPropLevelBtnName = _sortWithCurLevel.transform.FindChild("Label").GetComponent<UILabel>();
        ShowPropLevelBtnUpdown = _sortWithCurLevel.transform.FindChild("Updown").GetComponent<UISprite>();

        //--------------------以下为信息界面

        ShowToEquip = PropPanel.transform.FindChild("ShowToEquip").gameObject;
        ShowLeft = ShowToEquip.transform.FindChild("Left").gameObject;
        ShowRight = ShowToEquip.transform.FindChild("Right").gameObject;

        _equip = ShowToEquip.transform.FindChild("Button_Equip").GetComponent<UIButton>();
        _equipdownbg = _equip.transform.FindChild("UnderrightBtn").gameObject;
		_equip_BG = _equip.transform.FindChild("bg").GetComponent<UISprite>();
        _equip_Label = _equip.transform.FindChild("Label").GetComponent<UILabel>();
        _close = ShowToEquip.transform.FindChild("Close").GetComponent<UIButton>();

        PropIcon = ShowToEquip.transform.FindChild("PropIcon/propicon").GetComponent<UISprite>();
        PropQuality = ShowToEquip.transform.FindChild("PropIcon/quality").GetComponent<UISprite>();
        PropQualityBG = ShowToEquip.transform.FindChild("PropIcon/background").GetComponent<UISprite>();
        PropName = ShowToEquip.transform.FindChild("name").GetComponent<UILabel>();
        PropLv = ShowToEquip.transform.FindChild("LV").GetComponent<UILabel>();
        PropExp = ShowToEquip.transform.FindChild("ExpLine").GetComponent<UISlider>();
        EquipTips = ShowToEquip.transform.FindChild("PropIcon/Tip").gameObject;

        // For each skill toggle, the Background and Checkmark sprites are read through that
        // toggle's transform, so each pair depends on the toggle line just above it.
        UIShowpropertyToogles = ShowToEquip.transform.FindChild("Toggle").gameObject;
        Showpropertytog = UIShowpropertyToogles.transform.FindChild("property").GetComponent<UIToggle>();
        Showpropertyskillonetog = UIShowpropertyToogles.transform.FindChild("skillone").GetComponent<UIToggle>();
		ShowpropertyskillonetogBG = Showpropertyskillonetog.transform.FindChild("Background").GetComponent<UISprite>();
		ShowpropertyskillonetogCheckmark = Showpropertyskillonetog.transform.FindChild("Checkmark").GetComponent<UISprite>();

        Showpropertyskilltwotog = UIShowpropertyToogles.transform.FindChild("skilltwo").GetComponent<UIToggle>();
		ShowpropertyskilltwotogBG = Showpropertyskilltwotog.transform.FindChild("Background").GetComponent<UISprite>();
		ShowpropertyskilltwotogCheckmark = Showpropertyskilltwotog.transform.FindChild("Checkmark").GetComponent<UISprite>();

        Showpropertyskillthreetog = UIShowpropertyToogles.transform.FindChild("skillthree").GetComponent<UIToggle>();
		ShowpropertyskillthreetogBG = Showpropertyskillthreetog.transform.FindChild("Background").GetComponent<UISprite>();
		ShowpropertyskillthreetogCheckmark = Showpropertyskillthreetog.transform.FindChild("Checkmark").GetComponent<UISprite>();

        ShowSpropertykill = ShowToEquip.transform.FindChild("StrengthSkill").gameObject;
        // ShowSpropertyObj and ShowSpropertyUnLockskill are both children of ShowSpropertykill;
        // the current-level labels hang under the former, and the unlock labels under the latter.
        ShowSpropertyObj = ShowSpropertykill.transform.FindChild("Showskilldescribed").gameObject;
        ShowSpropertyUnLockskill = ShowSpropertykill.transform.FindChild("UnLockskill").gameObject;

        propspecification = ShowSpropertykill.transform.FindChild("propspecification").GetComponent<UILabel>();
        ShowSpropertycurrentlvtonextlv = ShowSpropertyObj.transform.FindChild("currentlvtonextlv").gameObject;
        ShowSpropertycurrentlv = ShowSpropertycurrentlvtonextlv.transform.FindChild("currentlv").GetComponent<UILabel>();
        ShowSpropertycurrentlvproperty = ShowSpropertycurrentlvtonextlv.transform.FindChild("currentlvproperty").GetComponent<UILabel>();

        ShowSpropertycurrentlocklvproperty = ShowSpropertyUnLockskill.transform.FindChild("currentlocklvproperty").GetComponent<UILabel>();
        ShowSpropertyUnlockTips = ShowSpropertyUnLockskill.transform.FindChild("UnlockTips").GetComponent<UILabel>();

        // Same nodes as the four toggles read at the top of this group, so one click target
        // carries both a UIToggle and a UIButton.
        ShowSpropertyprop = UIShowpropertyToogles.transform.FindChild("property").GetComponent<UIButton>();
        ShowSpropertyskillone = UIShowpropertyToogles.transform.FindChild("skillone").GetComponent<UIButton>();
        ShowSpropertyskilltwo = UIShowpropertyToogles.transform.FindChild("skilltwo").GetComponent<UIButton>();
        ShowSpropertyskillthree = UIShowpropertyToogles.transform.FindChild("skillthree").GetComponent<UIButton>();

        Propproperty = ShowToEquip.transform.FindChild("property").gameObject;
        property1 = ShowToEquip.transform.FindChild("property/Label1/Label").GetComponent<UILabel>();
        property2 = ShowToEquip.transform.FindChild("property/Label2/Label").GetComponent<UILabel>();
        property3 = ShowToEquip.transform.FindChild("property/Label3/Label").GetComponent<UILabel>();
        property4 = ShowToEquip.transform.FindChild("property/Label4/Label").GetComponent<UILabel>();
        property5 = ShowToEquip.transform.FindChild("property/Label5/Label").GetComponent<UILabel>();
        property6 = ShowToEquip.transform.FindChild("property/Label6/Label").GetComponent<UILabel>();
        property7 = ShowToEquip.transform.FindChild("property/Label7/Label").GetComponent<UILabel>();
        property8 = ShowToEquip.transform.FindChild("property/Label8/Label").GetComponent<UILabel>();




        //--------------------以下为强化界面

        StrengthenPanel = _uiRoot.transform.FindChild("PropUI/StrengthenPanel").gameObject;

        // This button and Maincardtrs point at the same MainProp node.
        button_UnEquip = StrengthenPanel.transform.FindChild("PropUI/Equippeditem/item/MainProp").GetComponent<UIButton>();

        StrengthProp = StrengthenPanel.transform.FindChild("PropUI/Equippeditem/StrengthProp").gameObject;
        button_Strengthen = StrengthProp.transform.FindChild("Button_Strengthen").GetComponent<UIButton>();
        StrengthShadow = StrengthProp.transform.FindChild("Button_Strengthen/UnderleftBtn").gameObject;

        AKeyToStrengthen = StrengthProp.transform.FindChild("AKeyToStrengthen").GetComponent<UIButton>();
        AKeyToStrengthenShadow = StrengthProp.transform.FindChild("AKeyToStrengthen/UnderrightBtn").gameObject;

        // Gold_Cost is under Button_Strengthen and Dianmond_Cost is under AKeyToStrengthen, so
        // each cost label sits inside the button it prices.
        Gold_Cost = StrengthProp.transform.FindChild("Button_Strengthen/Gold/cost").GetComponent<UILabel>();
        Dianmond_Cost = StrengthProp.transform.FindChild("AKeyToStrengthen/Diamond/cost").GetComponent<UILabel>();

        MultipleTips = StrengthenPanel.transform.FindChild("PropUI/Equippeditem/MultipleTips").gameObject;
        MultipleTipsNo = MultipleTips.transform.FindChild("MultipleNo").GetComponent<UILabel>();

        // Looked up under StrengthProp, so StrengthProp must be assigned before this line.
        Strengthenproperty = StrengthProp.transform.FindChild("property").gameObject;
        Strengthenproperty1 = Strengthenproperty.transform.FindChild("Label1/Label").GetComponent<UILabel>();
        Strengthenproperty2 = Strengthenproperty.transform.FindChild("Label2/Label").GetComponent<UILabel>();
        Strengthenproperty3 = Strengthenproperty.transform.FindChild("Label3/Label").GetComponent<UILabel>();
        Strengthenproperty4 = Strengthenproperty.transform.FindChild("Label4/Label").GetComponent<UILabel>();
        Strengthenproperty5 = Strengthenproperty.transform.FindChild("Label5/Label").GetComponent<UILabel>();
        Strengthenproperty6 = Strengthenproperty.transform.FindChild("Label6/Label").GetComponent<UILabel>();
        Strengthenproperty7 = Strengthenproperty.transform.FindChild("Label7/Label").GetComponent<UILabel>();
        Strengthenproperty8 = Strengthenproperty.transform.FindChild("Label8/Label").GetComponent<UILabel>();

        UIToogles = StrengthenPanel.transform.FindChild("PropUI/Equippeditem/Toggle").gameObject;
        strengthenproptog = UIToogles.transform.FindChild("property").GetComponent<UIToggle>();
        strengthenskillonetog = UIToogles.transform.FindChild("skillone").GetComponent<UIToggle>();
		strengthenskillonetogBG = strengthenskillonetog.transform.FindChild("Background").GetComponent<UISprite>();
		strengthenskillonetogCheckmark = strengthenskillonetog.transform.FindChild("Checkmark").GetComponent<UISprite>();
        strengthenskilltwotog = UIToogles.transform.FindChild("skilltwo").GetComponent<UIToggle>();
		strengthenskilltwotogBG = strengthenskilltwotog.transform.FindChild("Background").GetComponent<UISprite>();
		strengthenskilltwotogCheckmark = strengthenskilltwotog.transform.FindChild("Checkmark").GetComponent<UISprite>();
        strengthenskillthreetog = UIToogles.transform.FindChild("skillthree").GetComponent<UIToggle>();
		strengthenskillthreetogBG = strengthenskillthreetog.transform.FindChild("Background").GetComponent<UISprite>();
		strengthenskillthreetogCheckmark = strengthenskillthreetog.transform.FindChild("Checkmark").GetComponent<UISprite>();
        strengthenprop = UIToogles.transform.FindChild("property").GetComponent<UIButton>();
        strengthenskillone = UIToogles.transform.FindChild("skillone").GetComponent<UIButton>();
        strengthenskilltwo = UIToogles.transform.FindChild("skilltwo").GetComponent<UIButton>();
        strengthenthree = UIToogles.transform.FindChild("skillthree").GetComponent<UIButton>();


        StrengthSkill = StrengthenPanel.transform.FindChild("PropUI/Equippeditem/StrengthSkill").gameObject;
        Strengthenskillpayandbtn = StrengthSkill.transform.FindChild("Strengthenskillpayandbtn").gameObject;

        // UnderrightBtn and Strengthenskill are siblings under Strengthenskillpayandbtn;
        // StrengthenskillBG and StrengthenskillLabel are then read through Strengthenskill.
        UnderrightBtn = Strengthenskillpayandbtn.transform.FindChild("UnderrightBtn").gameObject;
        Strengthenskill = Strengthenskillpayandbtn.transform.FindChild("Strengthenskill").GetComponent<UIButton>();
		StrengthenskillBG = Strengthenskill.transform.FindChild("bg").GetComponent<UISprite>();
        StrengthenskillLabel = Strengthenskill.transform.FindChild("Label").GetComponent<UILabel>();

        Strengthskillpay = Strengthenskillpayandbtn.transform.FindChild("Strengthskillpay").gameObject;

        // The skill-book cost and icon come from the Skillbook child of Strengthskillpay; the gold
        // cost, assigned further down, comes from its Gold child.
        strengthencostskillbook = Strengthskillpay.transform.FindChild("Skillbook/cost").GetComponent<UILabel>();
        skillbookicon = Strengthskillpay.transform.FindChild("Skillbook/Paystyle").GetComponent<UISprite>();
        Strengthskillone = StrengthSkill.transform.FindChild("Showskilldescribed").gameObject;

        currentlvtonextlv = Strengthskillone.transform.FindChild("currentlvtonextlv").gameObject;
        currentlvproperty = currentlvtonextlv.transform.FindChild("currentlvproperty").GetComponent<UILabel>();
        Strengthencurrentlv = currentlvtonextlv.transform.FindChild("currentlv").GetComponent<UILabel>();

        nextlvtonextlv = Strengthskillone.transform.FindChild("nextlvtonextlv").gameObject;
        // needlevel is a direct child of StrengthSkill, not of Showskilldescribed, even though the
        // level labels around it come from Showskilldescribed.
        needlevel = StrengthSkill.transform.FindChild("needlevel").gameObject;

        Propskilllvmaxtips = StrengthSkill.transform.FindChild("Propskilllvmaxtips").gameObject;
        Propskilllvmaxlv = Propskilllvmaxtips.transform.FindChild("Propskilllvmaxlv").GetComponent<UILabel>();
        Propskilllvmaxroperty = Propskilllvmaxtips.transform.FindChild("Propskilllvmaxroperty").GetComponent<UILabel>();

        next = StrengthSkill.transform.FindChild("needlevel/next").gameObject;
        nextlv = StrengthSkill.transform.FindChild("needlevel/nextlv").GetComponent<UILabel>();
        propneedlv = StrengthSkill.transform.FindChild("needlevel/propneedlv").GetComponent<UILabel>();

        nextlvproperty = nextlvtonextlv.transform.FindChild("nextlvproperty").GetComponent<UILabel>();
        Strengthennextlv = nextlvtonextlv.transform.FindChild("nextlv").GetComponent<UILabel>();


        strengthencostgoldNo = Strengthskillpay.transform.FindChild("Gold/cost").GetComponent<UILabel>();

        UnLockskill = StrengthSkill.transform.FindChild("UnLockskill").gameObject;
        currentlocklvproperty = UnLockskill.transform.FindChild("currentlocklvproperty").GetComponent<UILabel>();
        UnlockTips = UnLockskill.transform.FindChild("UnlockTips").GetComponent<UILabel>();




        //此物体是灵魂卡显示界面
        ShowStrengthMainCard = StrengthenPanel.transform.FindChild("PropUI/Equippeditem/item").gameObject;
        Maincardtrs = StrengthenPanel.transform.FindChild("PropUI/Equippeditem/item/MainProp").transform;
		MaincardName = ShowStrengthMainCard.transform.FindChild("name").GetComponent<UILabel>();
		MaincardExp = ShowStrengthMainCard.transform.FindChild("Exp").GetComponent<UILabel>();
		MaincardLevel = ShowStrengthMainCard.transform.FindChild("Lv").GetComponent<UILabel>();
		MaincardTips = ShowStrengthMainCard.transform.FindChild("MainProp/Tip").gameObject;
        Skillspecification = ShowStrengthMainCard.transform.FindChild("Skillspecification").GetComponent<UILabel>();
        MaincardIcon = ShowStrengthMainCard.transform.FindChild("MainProp/propicon").GetComponent<UISprite>();
        MaincardExp_line = ShowStrengthMainCard.transform.FindChild("ExpLine").GetComponent<UISlider>();
        MaincardQuality = ShowStrengthMainCard.transform.FindChild("MainProp/quality").GetComponent<UISprite>();
        MaincardQualityBG = ShowStrengthMainCard.transform.FindChild("MainProp/Mainpropbackground").GetComponent<UISprite>();

        // These six lookups need button_Strengthen and AKeyToStrengthen, which were assigned in
        // the strengthen section above.
        StrengthBG = button_Strengthen.transform.FindChild("bg").GetComponent<UISprite>();
        StrengthPay = button_Strengthen.transform.FindChild("Paystyle").GetComponent<UISprite>();
        StrengthLabel = button_Strengthen.transform.FindChild("Label").GetComponent<UILabel>();
        AKeyToStrengthenBG = AKeyToStrengthen.transform.FindChild("bg").GetComponent<UISprite>();
        AKeyToStrengthenPay = AKeyToStrengthen.transform.FindChild("Paystyle").GetComponent<UISprite>();
        AKeyToStrengthenLabel = AKeyToStrengthen.transform.FindChild("Label").GetComponent<UILabel>();

        BackButton = _uiRoot.transform.FindChild("PropUI/Back").GetComponent<UIButton>();

        // Found from _uiRoot by a full path into the same Prop subtree that PropPanel points at;
        // Equiped1 to Equiped6 are then item1 to item6 beneath it.
        Equiped = _uiRoot.transform.FindChild("PropUI/Prop/Equippeditem/Equipments").gameObject;
        Equiped1 = Equiped.transform.FindChild("item1").gameObject;
        Equiped2 = Equiped.transform.FindChild("item2").gameObject;
        Equiped3 = Equiped.transform.FindChild("item3").gameObject;
        Equiped4 = Equiped.transform.FindChild("item4").gameObject;
        Equiped5 = Equiped.transform.FindChild("item5").gameObject;
        Equiped6 = Equiped.transform.FindChild("item6").gameObject;

        // The seven labels take their Number1 child from item1 to item7 of this object. The order
        // of assignment follows the item numbers, not the order in which the fields are declared.
        property = _uiRoot.transform.FindChild("PropUI/Prop/Equippeditem/Property").gameObject;
        _escapeProb = property.transform.FindChild("item1/Number1").GetComponent<UILabel>();
        _discountSpecialFee = property.transform.FindChild("item2/Number1").GetComponent<UILabel>();
        _goodcardsProb = property.transform.FindChild("item3/Number1").GetComponent<UILabel>();
        _buildDiscount = property.transform.FindChild("item4/Number1").GetComponent<UILabel>();
        _rollPrecision = property.transform.FindChild("item5/Number1").GetComponent<UILabel>();
        _buyDiscount = property.transform.FindChild("item6/Number1").GetComponent<UILabel>();
        _increaseHonor = property.transform.FindChild("item7/Number1").GetComponent<UILabel>();

        // Clearing first means a second call to Initialize leaves exactly six entries and does not
        // duplicate them; an entry is null if its node lacks a GetPropCardItem component.
        GetPropCardItems.Clear();
        GetPropCardItems.Add(CardTypePanel.transform.FindChild("GetPropCardItem1").GetComponent<GetPropCardItem>());
        GetPropCardItems.Add(CardTypePanel.transform.FindChild("GetPropCardItem2").GetComponent<GetPropCardItem>());
        GetPropCardItems.Add(CardTypePanel.transform.FindChild("GetPropCardItem3").GetComponent<GetPropCardItem>());
        GetPropCardItems.Add(CardTypePanel.transform.FindChild("GetPropCardItem4").GetComponent<GetPropCardItem>());
        GetPropCardItems.Add(CardTypePanel.transform.FindChild("GetPropCardItem5").GetComponent<GetPropCardItem>());
        GetPropCardItems.Add(CardTypePanel.transform.FindChild("GetPropCardItem6").GetComponent<GetPropCardItem>());
    }

    /// <summary>
    /// Releases nothing, so every reference and list entry assigned by Initialize stays set after
    /// this call.
    /// </summary>
    public override void Uninitialize()
    {

    }
}
