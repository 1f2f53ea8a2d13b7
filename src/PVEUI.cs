/*
 * Caches handles to the widgets of one screen so other code can read and change them without
 * searching the hierarchy again. Initialize must run first: it finds the screen's root object by
 * an absolute scene path, then fills the widget fields through child paths relative to that root,
 * some of them nested under intermediate nodes such as the card tip. Until Initialize has run, the
 * fields are null. After it, SetVisible shows or hides the whole screen by switching the root
 * object on or off. Several fields hold different components of a single node, so a button and its
 * toggle, or a grid, panel and scroll view, always refer to the same object.
 */
using UnityEngine;
public class PVEUI
{

    /// <summary>
    /// Root of the screen, assigned in Initialize. Every child lookup there starts from it, and
    /// SetVisible acts on it, so both throw if it is still null.
    /// </summary>
    public GameObject _uiRoot;

    //***********Component***********//
    public static string UIName = "PVEUI";

    /// <summary>
    /// The button component sits on BackBtn and its background sprite on the BackBtnBG child, the
    /// same button-plus-background pattern used by the map and mode controls below.
    /// </summary>
    public UIButton BackBtnUIButton;    //BackBtnUIButton
    public UISprite BackBtnBGUISprite;    //BackBtnBGUISprite

    public UIButton ActivityModeBtnUIButton;	//ActivityModeBtnUIButton
    public UIToggle ActivityModeBtnUIToggle;	//ActivityModeBtnUIToggle
    public UISprite ActivityModeBtnBGUISprite;	//ActivityModeBtnBGUISprite
    public UIButton EasyModeBtnUIButton;	//EasyModeBtnUIButton
    public UIToggle EasyModeBtnUIToggle;	//EasyModeBtnUIToggle
    public UISprite EasyModeBtnBGUISprite;	//EasyModeBtnBGUISprite
    public UIButton EliteModeBtnUIButton;	//EliteModeBtnUIButton
    public UIToggle EliteModeBtnUIToggle;	//EliteModeBtnUIToggle
    public UIButton NewbieGuideBtnUIButton;    //NewbieGuideBtnUIButton
    public UIToggle NewbieGuideBtnUIToggle;    //NewbieGuideBtnUIToggle
    public UISprite EliteModeBtnBGUISprite;	//EliteModeBtnBGUISprite
    public UILabel MapNameUILabel;	//MapNameUILabel
    public UIButton NextMapBtnUIButton;	//NextMapBtnUIButton
    public UISprite NextMapBtnBGUISprite;	//NextMapBtnBGUISprite
    public UIButton PreMapBtnUIButton;	//PreMapBtnUIButton
    public UISprite PreMapBtnBGUISprite;	//PreMapBtnBGUISprite
    public UIGrid TollgateitemUIGrid;	//TollgateitemUIGrid
    public UIPanel TollgateitemUIPanel;	//TollgateitemUIPanel
    public UIScrollView TollgateitemUIScrollView;	//TollgateitemUIScrollView
    public UIPanel ConditionPanelUIPanel;	//ConditionPanelUIPanel
    public UIScrollView ConditionPanelUIScrollView;	//ConditionPanelUIScrollView
    public UILabel ConditionInfoUILabel;	//ConditionInfoUILabel
    public UIDragScrollView ConditionInfoUIDragScrollView;	//ConditionInfoUIDragScrollView
    public UITexture BGUITexture;	//BGUITexture
    public UIButton PumpCardBtnUIButton;	//PumpCardBtnUIButton
    public UITexture CardBtnBGUITexture;	//CardBtnBGUITexture
    public UISprite CardBtnEffUISprite;	//CardBtnEffUISprite
    public UISpriteAnimationWait CardBtnEffUISpriteAnimationWait;	//CardBtnEffUISpriteAnimationWait
    public UIButton BeginGameBtnUIButton;	//BeginGameBtnUIButton
    public UISprite BeginGameBtnBGUISprite;	//BeginGameBtnBGUISprite
    public UILabel BeginGmaeBtnLBUILabel;	//BeginGmaeBtnLBUILabel
    public UISprite HPIconUISprite;	//HPIconUISprite
    public UILabel decHPUILabel;//消耗的体力
    public UITexture ItemIcon1UITexture;	//ItemIcon1UITexture
    public UITexture ItemIcon2UITexture;	//ItemIcon2UITexture
    public UITexture ItemIcon3UITexture;	//ItemIcon3UITexture
    public UISprite ItemIcon1BGUISprite;	//ItemIcon1BGUISprite
    public UISprite ItemIcon2BGUISprite;	//ItemIcon2BGUISprite
    public UISprite ItemIcon3BGUISprite;	//ItemIcon3BGUISprite
    public UISprite ItemIcon1BG2UISprite;	//ItemIcon1BG2UISprite
    public UISprite ItemIcon2BG2UISprite;	//ItemIcon2BG2UISprite
    public UISprite ItemIcon3BG2UISprite;	//ItemIcon3BG2UISprite
    //***********Component***********//

    public GameObject CardTip;
    public UITexture BtnCard;
    public UIButton Cardagain;
    public UIButton Card_Confirm;
    public UITexture Cardbcakground;
    public UITexture Card_Icon;
    public UILabel Card_name;
    public UILabel Card_property;
    public GameObject Cardspecially;
    public UISprite CardspeciallySprite;
    public GameObject BtnCardEff;

    public UIButton HelpBtnUIButton;
    public GameObject GetaeardObj;
    public GameObject HelpBtnObj;
    public GameObject PumpCardBtnObj;
    public GameObject ConditionObj;
    public GameObject ChooseDiffcultyObj;
    public GameObject BeginGameBtnObj;
    public GameObject NewbieGuideDiffcultyObj;
    public UIGrid NewbieGuideDiffcultyUIGrid;
    public UIPanel NewbieGuideDiffcultyUIPanel;
    public UIScrollView NewbieGuideDiffcultyScrollView;

    public void Initialize()
    {

        // GameObject.Find returns only active objects, so the screen must be active in the scene
        // when this runs. If it is missing or inactive, the result is null and the first FindChild
        // below throws. The last path segment is a literal equal to UIName rather than a reference
        // to it, so renaming one does not update the other.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/" + "PVEUI");

        //***********Component***********//
        BackBtnUIButton = _uiRoot.transform.FindChild("BackBtn").gameObject.GetComponent<UIButton>();
        // Paths use '/' to step down several levels. A missing node makes FindChild return null
        // and the chained .gameObject call throw, while a node that exists but lacks the component
        // only leaves the field null.
        BackBtnBGUISprite = _uiRoot.transform.FindChild("BackBtn/BackBtnBG").gameObject.GetComponent<UISprite>();


        // Button and toggle are read from the same node, so they describe one control. The easy,
        // elite and newbie guide buttons follow the same pairing.
        ActivityModeBtnUIButton = _uiRoot.transform.FindChild("ChooseMap/MapMode/ActivityModeBtn").gameObject.GetComponent<UIButton>();
        ActivityModeBtnUIToggle = _uiRoot.transform.FindChild("ChooseMap/MapMode/ActivityModeBtn").gameObject.GetComponent<UIToggle>();
        ActivityModeBtnBGUISprite = _uiRoot.transform.FindChild("ChooseMap/MapMode/ActivityModeBtn/ActivityModeBtnBG").gameObject.GetComponent<UISprite>();
        EasyModeBtnUIButton = _uiRoot.transform.FindChild("ChooseMap/MapMode/EasyModeBtn").gameObject.GetComponent<UIButton>();
        EasyModeBtnUIToggle = _uiRoot.transform.FindChild("ChooseMap/MapMode/EasyModeBtn").gameObject.GetComponent<UIToggle>();
        EasyModeBtnBGUISprite = _uiRoot.transform.FindChild("ChooseMap/MapMode/EasyModeBtn/EasyModeBtnBG").gameObject.GetComponent<UISprite>();
        EliteModeBtnUIButton = _uiRoot.transform.FindChild("ChooseMap/MapMode/EliteModeBtn").gameObject.GetComponent<UIButton>();
        EliteModeBtnUIToggle = _uiRoot.transform.FindChild("ChooseMap/MapMode/EliteModeBtn").gameObject.GetComponent<UIToggle>();
        EliteModeBtnBGUISprite = _uiRoot.transform.FindChild("ChooseMap/MapMode/EliteModeBtn/EliteModeBtnBG").gameObject.GetComponent<UISprite>();
        // MapName and the next and previous map buttons all live under ChooseMap/MapTite, so
        // moving that node in the scene breaks all five lookups together.
        MapNameUILabel = _uiRoot.transform.FindChild("ChooseMap/MapTite/MapName").gameObject.GetComponent<UILabel>();
        NewbieGuideBtnUIButton = _uiRoot.transform.FindChild("ChooseMap/MapMode/NewbieGuideBtn").gameObject.GetComponent<UIButton>();
        NewbieGuideBtnUIToggle = _uiRoot.transform.FindChild("ChooseMap/MapMode/NewbieGuideBtn").gameObject.GetComponent<UIToggle>();

        NextMapBtnUIButton = _uiRoot.transform.FindChild("ChooseMap/MapTite/NextMapBtn").gameObject.GetComponent<UIButton>();
        NextMapBtnBGUISprite = _uiRoot.transform.FindChild("ChooseMap/MapTite/NextMapBtn/NextMapBtnBG").gameObject.GetComponent<UISprite>();
        PreMapBtnUIButton = _uiRoot.transform.FindChild("ChooseMap/MapTite/PreMapBtn").gameObject.GetComponent<UIButton>();
        PreMapBtnBGUISprite = _uiRoot.transform.FindChild("ChooseMap/MapTite/PreMapBtn/PreMapBtnBG").gameObject.GetComponent<UISprite>();
        // Grid, panel and scroll view all come from the one Tollgateitem node, unlike the newbie
        // guide list further down, where the grid sits on a child.
        TollgateitemUIGrid = _uiRoot.transform.FindChild("ChooseDiffculty/Tollgateitem").gameObject.GetComponent<UIGrid>();
        TollgateitemUIPanel = _uiRoot.transform.FindChild("ChooseDiffculty/Tollgateitem").gameObject.GetComponent<UIPanel>();
        TollgateitemUIScrollView = _uiRoot.transform.FindChild("ChooseDiffculty/Tollgateitem").gameObject.GetComponent<UIScrollView>();
        ConditionPanelUIPanel = _uiRoot.transform.FindChild("Condition/ConditionPanel").gameObject.GetComponent<UIPanel>();
        ConditionPanelUIScrollView = _uiRoot.transform.FindChild("Condition/ConditionPanel").gameObject.GetComponent<UIScrollView>();
        ConditionInfoUILabel = _uiRoot.transform.FindChild("Condition/ConditionPanel/ConditionInfo").gameObject.GetComponent<UILabel>();
        ConditionInfoUIDragScrollView = _uiRoot.transform.FindChild("Condition/ConditionPanel/ConditionInfo").gameObject.GetComponent<UIDragScrollView>();
        BGUITexture = _uiRoot.transform.FindChild("BG").gameObject.GetComponent<UITexture>();
        PumpCardBtnUIButton = _uiRoot.transform.FindChild("PumpCardBtn").gameObject.GetComponent<UIButton>();
        CardBtnBGUITexture = _uiRoot.transform.FindChild("PumpCardBtn/CardBtnBG").gameObject.GetComponent<UITexture>();
        CardBtnEffUISprite = _uiRoot.transform.FindChild("PumpCardBtn/CardBtnEff").gameObject.GetComponent<UISprite>();
        // Read from the same CardBtnEff node as the sprite above, so both fields control one
        // effect object.
        CardBtnEffUISpriteAnimationWait = _uiRoot.transform.FindChild("PumpCardBtn/CardBtnEff").gameObject.GetComponent<UISpriteAnimationWait>();
        BeginGameBtnUIButton = _uiRoot.transform.FindChild("BeginGameBtn").gameObject.GetComponent<UIButton>();
        BeginGameBtnBGUISprite = _uiRoot.transform.FindChild("BeginGameBtn/BeginGameBtnBG").gameObject.GetComponent<UISprite>();
        // The path keeps the node's spelling exactly. FindChild compares names literally, so
        // correcting the spelling in this string alone would break the lookup. The field name can
        // change freely.
        BeginGmaeBtnLBUILabel = _uiRoot.transform.FindChild("BeginGameBtn/BeginGmaeBtnLB").gameObject.GetComponent<UILabel>();
        HPIconUISprite = _uiRoot.transform.FindChild("BeginGameBtn/HPIcon").gameObject.GetComponent<UISprite>();
        // The cost label and HPIcon are both children of BeginGameBtn, so hiding that button
        // through BeginGameBtnObj also hides them.
        decHPUILabel = _uiRoot.transform.FindChild("BeginGameBtn/decHP").gameObject.GetComponent<UILabel>();
        // Three reward slots under Getaeard, each made of a texture and two background sprites.
        // The digit in each path pairs a slot with its two backgrounds, for example ItemIcon2 with
        // ItemIcon2BG and ItemIcon2BG2.
        ItemIcon1UITexture = _uiRoot.transform.FindChild("Getaeard/ItemIcon1").gameObject.GetComponent<UITexture>();
        ItemIcon2UITexture = _uiRoot.transform.FindChild("Getaeard/ItemIcon2").gameObject.GetComponent<UITexture>();
        ItemIcon3UITexture = _uiRoot.transform.FindChild("Getaeard/ItemIcon3").gameObject.GetComponent<UITexture>();
        ItemIcon1BGUISprite = _uiRoot.transform.FindChild("Getaeard/ItemIcon1/ItemIcon1BG").gameObject.GetComponent<UISprite>();
        ItemIcon2BGUISprite = _uiRoot.transform.FindChild("Getaeard/ItemIcon2/ItemIcon2BG").gameObject.GetComponent<UISprite>();
        ItemIcon3BGUISprite = _uiRoot.transform.FindChild("Getaeard/ItemIcon3/ItemIcon3BG").gameObject.GetComponent<UISprite>();
        ItemIcon1BG2UISprite = _uiRoot.transform.FindChild("Getaeard/ItemIcon1/ItemIcon1BG2").gameObject.GetComponent<UISprite>();
        ItemIcon2BG2UISprite = _uiRoot.transform.FindChild("Getaeard/ItemIcon2/ItemIcon2BG2").gameObject.GetComponent<UISprite>();
        ItemIcon3BG2UISprite = _uiRoot.transform.FindChild("Getaeard/ItemIcon3/ItemIcon3BG2").gameObject.GetComponent<UISprite>();


        // CardTip has to be resolved first because the next lookups search from it rather than
        // from the root. Component.GetComponent reads from the component's own object, so those
        // lines can skip the .gameObject step.
        CardTip = _uiRoot.transform.FindChild("CardTip").gameObject;
        Cardagain = CardTip.transform.FindChild("Cardagain").GetComponent<UIButton>();
        Card_Confirm = CardTip.transform.FindChild("Confirm").GetComponent<UIButton>();
        Cardbcakground = CardTip.transform.FindChild("RandomCardback").GetComponent<UITexture>();
        // Card_Icon comes from the RandomCard node and Cardbcakground from RandomCardback, so the
        // field names differ from the scene names they depend on.
        Card_Icon = CardTip.transform.FindChild("RandomCard").GetComponent<UITexture>();
        Card_name = CardTip.transform.FindChild("Cardname").GetComponent<UILabel>();
        Card_property = CardTip.transform.FindChild("Cardproperty").GetComponent<UILabel>();
        Cardspecially = CardTip.transform.FindChild("Cardspecially").gameObject;
        // Searches under Cardspecially, so it depends on the line above having found that node.
        CardspeciallySprite = Cardspecially.transform.FindChild("Sprite").GetComponent<UISprite>();

        HelpBtnUIButton = _uiRoot.transform.FindChild("HelpBtn").gameObject.GetComponent<UIButton>();
        GetaeardObj = _uiRoot.transform.FindChild("Getaeard").gameObject;
        // Same node as HelpBtnUIButton. Keeping the GameObject lets callers toggle the whole
        // button with SetActive instead of going through the component.
        HelpBtnObj= _uiRoot.transform.FindChild("HelpBtn").gameObject;
        // Same node as PumpCardBtnUIButton, and BeginGameBtnObj below matches BeginGameBtnUIButton
        // in the same way.
        PumpCardBtnObj = _uiRoot.transform.FindChild("PumpCardBtn").gameObject;
        ConditionObj = _uiRoot.transform.FindChild("Condition").gameObject;
        ChooseDiffcultyObj = _uiRoot.transform.FindChild("ChooseDiffculty").gameObject;
        BeginGameBtnObj = _uiRoot.transform.FindChild("BeginGameBtn").gameObject;
        NewbieGuideDiffcultyObj= _uiRoot.transform.FindChild("NewbieGuideDiffculty").gameObject;
        // Here the grid is on a child named UIGrid, while the panel and scroll view come from
        // NewbieGuideitem itself. Items positioned by the grid therefore sit one level below the
        // scrolling panel.
        NewbieGuideDiffcultyUIGrid = _uiRoot.transform.FindChild("NewbieGuideDiffculty/NewbieGuideitem/UIGrid").gameObject.GetComponent<UIGrid>();
        NewbieGuideDiffcultyUIPanel = _uiRoot.transform.FindChild("NewbieGuideDiffculty/NewbieGuideitem").gameObject.GetComponent<UIPanel>();
        NewbieGuideDiffcultyScrollView = _uiRoot.transform.FindChild("NewbieGuideDiffculty/NewbieGuideitem").gameObject.GetComponent<UIScrollView>();
        //***********Component***********//
    }


    public void Uninitialize()
    {

    }

    /// <summary>
    /// Switches the root, which also shows or hides every child widget. The root counts as visible
    /// only if its parents are active too. Once hidden, GameObject.Find can no longer locate it, so
    /// Initialize has to run while the screen is still active.
    /// </summary>
    public void SetVisible(bool isVisible)
    {
        _uiRoot.SetActive(isVisible);
    }
}
