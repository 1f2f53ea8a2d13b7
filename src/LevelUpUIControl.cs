/*
 * Drives the level-up popup. Initialize builds the widget holder and wires a background click to
 * close the page, and SetInfos then fills it for a new level. SetInfos restarts the card
 * animation, raises the panel depth and fetches table rows for the new level and the one before.
 * It hands those rows to three setters, which write the attribute gains, the award, and the energy
 * and level text.
 */
using UnityEngine;

public class LevelUpUIControl : UIBase
{
    public LevelUpUI _ui;
    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new LevelUpUI();
        }
        _ui.Initialize();
        // Plain assignment replaces any earlier handler, so calling Initialize again does not
        // stack close callbacks.
        UIEventListener.Get(_ui.ColliderBox).onClick = CloseLevelUpPage;
    }

    public void SetInfos(int currentLV)
    {
        _ui.Cardspecially.transform.localScale = Vector3.one;
        _ui.CardspeciallySprite.color = Color.white;
        UITweener.Begin<TweenScale>(_ui.Cardspecially.gameObject,0.4f);
        UITweener.Begin<TweenColor>(_ui.CardspeciallySprite.gameObject,1.0f);
        _ui.LevelUpUIUIPanel.depth = 10;
        RoleLevelData currentLVdata = MonoSingleton<Boot>.Instance.RoleLevelData.GetRoleLevelData(currentLV);
        RoleLevelData preLVdata = MonoSingleton<Boot>.Instance.RoleLevelData.GetRoleLevelData(currentLV - 1);
        SetAttribute(currentLVdata, preLVdata);
        SetAwardMsg(currentLVdata);
        SetEnergyAndLV(currentLVdata);
    }

    public void SetAttribute(RoleLevelData currentLV,RoleLevelData preLV)
    {
        // Each label shows the player's final property left-aligned in four characters, then the
        // gain between the two level rows inside an NGUI color tag. For example, a final value of
        // 12 with rows 5 and 3 gives "12   + [4ae983]2[-]".
        _ui.EscapeProbUILabel.text = string.Format("{0,-4}{1}", Singleton<MainPlayer>.Instance.MainPlayerfinalProperties.escape_prob, " + [4ae983]" + (currentLV.escape_prob - preLV.escape_prob)+"[-]");
        _ui.DiscountSpecialFeeUILabel.text = string.Format("{0,-4}{1}", Singleton<MainPlayer>.Instance.MainPlayerfinalProperties.discount_special_fee, " + [4ae983]" + (currentLV.discount_special_fee - preLV.discount_special_fee) + "[-]");
        _ui.GoodcardsProbUILabel.text = string.Format("{0,-4}{1}", Singleton<MainPlayer>.Instance.MainPlayerfinalProperties.goodcards_prob, " + [4ae983]" + (currentLV.goodcards_prob - preLV.goodcards_prob) + "[-]");
        _ui.BuildDiscountUILabel.text = string.Format("{0,-4}{1}", Singleton<MainPlayer>.Instance.MainPlayerfinalProperties.build_discount, " + [4ae983]" + (currentLV.build_discount - preLV.build_discount) + "[-]");
        _ui.RollPrecisionUILabel.text = string.Format("{0,-4}{1}", Singleton<MainPlayer>.Instance.MainPlayerfinalProperties.roll_precision, " + [4ae983]" + (currentLV.roll_precision - preLV.roll_precision) + "[-]");
        _ui.BuyDiscountUILabel.text = string.Format("{0,-4}{1}", Singleton<MainPlayer>.Instance.MainPlayerfinalProperties.buy_discount, " + [4ae983]" + (currentLV.buy_discount - preLV.buy_discount) + "[-]");
        _ui.IncreaseHonorUILabel.text = string.Format("{0,-4}{1}", Singleton<MainPlayer>.Instance.MainPlayerfinalProperties.increase_honor, " + [4ae983]" + (currentLV.increase_honor - preLV.increase_honor) + "[-]");
    }
    public void SetAwardMsg(RoleLevelData currentLV)
    {
        // Only award types 3 and 2 are handled. Any other type leaves the icon and count from the
        // previous showing.
        if (currentLV.AwardType == 3)
        {
            _ui.AwardIconUISprite.spriteName = "signdiamond";
            _ui.AwardNumUILabel.text = "x" + currentLV.AwardNum;
        }
        else if (currentLV.AwardType == 2)
        {
            _ui.AwardIconUISprite.spriteName = "signgold";
            _ui.AwardNumUILabel.text = "x" + currentLV.AwardNum;
        }
    } 

    public void SetEnergyAndLV(RoleLevelData currentLV)
    {
        _ui.EnergyLabelUILabel.text = "体力："+"[4ae983]+"+currentLV.Hp+"[-]";
        // The old level is derived as the fetched row's Rolelevel minus one, so level 5 reads "LV4
        // → LV5" with the new level inside a color tag.
        _ui.LevelUpUILabel.text = "LV"+(currentLV.Rolelevel - 1)+" →" + "[dcd83a]" + " LV" + currentLV.Rolelevel + "[-]";
    }
  
    public void CloseLevelUpPage(GameObject go)
    {
        Singleton<UISystem>.Instance.CloseGameUI("LevelUpUI");
    }

    public override void Uninitialize()
    {

    }
}
