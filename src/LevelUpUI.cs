/*
 * Holds references to the level-up panel's widgets so the control class can fill them in.
 * Initialize finds them all once, under one root path in the UI hierarchy. Every field stays null
 * until Initialize runs, and each lookup below uses a fixed child path relative to that root.
 */
using UnityEngine;

public class LevelUpUI
{
    /// <summary>
    /// This is the same value the control passes to UISystem when it closes the panel. It is a
    /// non-readonly static, so any code can change it.
    /// </summary>
    public static string UIName = "LevelUpUI";
    public GameObject _uiRoot;
    public UIPanel LevelUpUIUIPanel;
    public UILabel EscapeProbUILabel;
    public UILabel DiscountSpecialFeeUILabel;
    public UILabel GoodcardsProbUILabel;
    public UILabel BuildDiscountUILabel;
    public UILabel RollPrecisionUILabel;
    public UILabel BuyDiscountUILabel;
    public UILabel IncreaseHonorUILabel;
    public UISprite AwardIconUISprite;
    public UILabel AwardNumUILabel;
    public UILabel EnergyLabelUILabel;
    public UILabel LevelUpUILabel;
    public GameObject ColliderBox;
    public GameObject Cardspecially;
    public UISprite CardspeciallySprite;

    public void Initialize()
    {
        // This root lookup and each FindChild below return null when the path is absent. A renamed
        // node therefore shows up as a NullReferenceException on the next member access, not as a
        // null field.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/LevelUpUI");
        LevelUpUIUIPanel = _uiRoot.GetComponent<UIPanel>();
        EscapeProbUILabel =  _uiRoot.transform.FindChild("AttributeLabels/1EscapeProb").gameObject.GetComponent<UILabel>();
        DiscountSpecialFeeUILabel = _uiRoot.transform.FindChild("AttributeLabels/2DiscountSpecialFee").gameObject.GetComponent<UILabel>();
        GoodcardsProbUILabel = _uiRoot.transform.FindChild("AttributeLabels/3GoodcardsProb").gameObject.GetComponent<UILabel>();
        BuildDiscountUILabel = _uiRoot.transform.FindChild("AttributeLabels/4BuildDiscount").gameObject.GetComponent<UILabel>();
        RollPrecisionUILabel = _uiRoot.transform.FindChild("AttributeLabels/5RollPrecision").gameObject.GetComponent<UILabel>();
        BuyDiscountUILabel = _uiRoot.transform.FindChild("AttributeLabels/6BuyDiscount").gameObject.GetComponent<UILabel>();
        IncreaseHonorUILabel = _uiRoot.transform.FindChild("AttributeLabels/7IncreaseHonor").gameObject.GetComponent<UILabel>();
        AwardIconUISprite = _uiRoot.transform.FindChild("Award/AwardIcon").gameObject.GetComponent<UISprite>();
        AwardNumUILabel = _uiRoot.transform.FindChild("Award/AwardNum").gameObject.GetComponent<UILabel>();
        EnergyLabelUILabel = _uiRoot.transform.FindChild("EnergyLabel").gameObject.GetComponent<UILabel>();
        LevelUpUILabel = _uiRoot.transform.FindChild("LevelUp").gameObject.GetComponent<UILabel>();
        ColliderBox = _uiRoot.transform.FindChild("Background/ColliderBox").gameObject;
        Cardspecially = _uiRoot.transform.FindChild("Cardspecially").gameObject;
        // This is looked up under Cardspecially rather than the root, so Cardspecially must be
        // assigned on the line before.
        CardspeciallySprite = Cardspecially.transform.FindChild("Sprite").GetComponent<UISprite>();
    }
}
