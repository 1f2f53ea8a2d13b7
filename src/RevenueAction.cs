/*
 * Handles the tax square of the board. Initialize fixes the price. WentInRevenue shows the tax
 * prompt only to the local player. Discount and Protect spawn one-off effects under the cell's
 * DoubleEffect child, and PayRevenue only logs. The active and selected effect overrides look up
 * DoubleEffect children on each call and do nothing if a child is missing.
 */
using Assets.Script.Common;
using telnorix.proto.msg;
using UnityEngine;

public class RevenueAction : CeilAction
{
    /// <summary>
    /// Set only by Initialize.
    /// </summary>
    public int RevenuePrice;
    public override void Uninitialize()
    {

    }

    /// <summary>
    /// Always sets the price to 100000 and ignores the LandDate argument.
    /// </summary>
    public override void Initialize(LandDate ld)
    {
        RevenuePrice = 100000;
    }

    public override void Trigger()
    {
        Singleton<GameModule>.Instance.GMap.ActiveCeil = CeilTransform.GetComponent<Ceil>();
    }

    /// <summary>
    /// WentInRevenue
    /// </summary>
    /// <param name="prompPlayerOpt"></param>
    public void WentInRevenue(PromptPlayerOpt prompPlayerOpt)
    {
        // Non-local players get no tip when another player lands here.
        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ShowRevenueTips(prompPlayerOpt);
        }
    }

    /// <summary>
    /// Discount
    /// </summary>
    public void Discount()
    {
        // Spawned 0.3 units above the DoubleEffect child and rotated 270 degrees about X. Protect
        // uses the same placement with a different effect name.
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect(
            "DC_BJ_01",
            new Vector3(0, 0.3f, 0),
            Quaternion.Euler(270, 0, 0),
            CeilTransform.FindChild("DoubleEffect"));
    }

    /// <summary>
    /// PayRevenue
    /// </summary>
    public void PayRevenue()
    {
        // Only writes a log line; no money changes here.
        CommonFunction.DebugLog("PayRevevue:", LogType.Log);
    }

    /// <summary>
    /// Protect
    /// </summary>
    public void Protect()
    {
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect(
            "DC_BH_01",
            new Vector3(0, 0.3f, 0),
            Quaternion.Euler(270, 0, 0),
            CeilTransform.FindChild("DoubleEffect"));
    }

    /// <summary>
    /// Toggles particle emission on the ActiveEffect child; CloseActiveEffect turns it off.
    /// </summary>
    public override void ShowActiveEffect()
    {
        if (CeilTransform.FindChild("DoubleEffect/ActiveEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/ActiveEffect").GetComponent<ParticleEmitter>().emit = true;
        }
    }

    public override void CloseActiveEffect()
    {
        if (CeilTransform.FindChild("DoubleEffect/ActiveEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/ActiveEffect").GetComponent<ParticleEmitter>().emit = false;
        }
    }

    /// <summary>
    /// The selected highlight is shown by activating the child object, not by emission.
    /// </summary>
    public override void ShowSelectedEffect()
    {
        if (CeilTransform.FindChild("DoubleEffect/SelectedEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/SelectedEffect").gameObject.SetActive(true);
        }
    }

    public override void CloseSelectedEffect()
    {
        if (CeilTransform.FindChild("DoubleEffect/SelectedEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/SelectedEffect").gameObject.SetActive(false);
        }
    }
}
