/*
 * Computes how much each avatar attribute would change between what the player now wears and the
 * outfit being previewed, then hands those differences to the native UI. SetWearAvatarAttribute
 * loads the worn totals from the main player's avatar properties. GetShopAvatarAttrubute rebuilds
 * the preview totals from config, one item at a time, and then calls ShowAvatarAlter, which
 * subtracts worn from preview for each of the seven attributes. Initialize must run before any of
 * them.
 */
using System.Collections.Generic;
using telnorix.proto.config;

public class AttributeAlter
{
    /// <summary>
    /// Worn totals; they stay as last copied from the player until SetWearAvatarAttribute runs
    /// again, and every difference shown is measured against them.
    /// </summary>
    public TAttribute WearAvatarAttFinal;
    public TAttribute ShopAvatarAttFinal;
    /// <summary>
    /// Scratch list of avatar ids, reused across calls and cleared in both branches, so ids from an
    /// earlier preview never carry over.
    /// </summary>
    private List<int> _proplist = new List<int>();
    public void Initialize()
    {
        WearAvatarAttFinal = new TAttribute();
        ShopAvatarAttFinal = new TAttribute();
    }
    /// <summary>
    /// 设置当前穿戴的属性
    /// </summary>
    public void SetWearAvatarAttribute()
    {
        WearAvatarAttFinal.SetAttributeAll(Singleton<MainPlayer>.Instance.MainPlayeravatarProperties);
    }
    /// <summary>
    /// 得到换装过程中得属性
    /// </summary>
    public void GetShopAvatarAttrubute()
    {
        // Reset first, because the loop below only adds onto the preview's fields.
        ShopAvatarAttFinal.SetAttributeAll(0, 0, 0, 0, 0, 0, 0);
        // With the chest's all-items page on, the preview is the try-on list; otherwise it is the
        // fashion module's equipped avatars.
        if (Singleton<MyChestModule>.Instance.MyChestAllItemsPageOn)
        {
            List<MyChestAvatar> tryonlist = Singleton<MyChestModule>.Instance.TryOnList;
            _proplist.Clear();
            for (int i = 0; i < tryonlist.Count; i++)
            {
                _proplist.Add((int)tryonlist[i].AvatarID);
            }
        }
        else
        {
            _proplist.Clear();
            List<int> equipmentlist = Singleton<FashionModule>.Instance.EquipmentAvatar;
            for (int i = 0; i < equipmentlist.Count; i++)
            {
                _proplist.Add((int)equipmentlist[i]);
            }
        }
        for (int i = 0; i < _proplist.Count; i++)
        {
            int id = _proplist[i];
            // Each += updates the public field in place and passes the new running total on, so
            // two items with escape_prob 3 and 5 raise _escapeProb by 8 in all; the attribute
            // entry is fetched once per field, seven times per id.
            ShopAvatarAttFinal.SetAttributeAll(ShopAvatarAttFinal._escapeProb += (int)MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarAttributeDate(id).Attrubutedata.escape_prob,
                                               ShopAvatarAttFinal._discountSpecialFee += (int)MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarAttributeDate(id).Attrubutedata.discount_special_fee,
                                               ShopAvatarAttFinal._increaseHonor += (int)MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarAttributeDate(id).Attrubutedata.increase_honor,
                                               ShopAvatarAttFinal._goodcardsProb += (int)MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarAttributeDate(id).Attrubutedata.goodcards_prob,
                                               ShopAvatarAttFinal._buildDiscount += (int)MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarAttributeDate(id).Attrubutedata.build_discount,
                                               ShopAvatarAttFinal._rollPrecision += (int)MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarAttributeDate(id).Attrubutedata.roll_precision,
                                               ShopAvatarAttFinal._buyDiscount += (int)MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarAttributeDate(id).Attrubutedata.buy_discount);
        }
        // Differences are pushed to the UI after every rebuild, against whatever worn totals were
        // last set.
        ShowAvatarAlter();
    }
    /// <summary>
    /// 展示属性变化
    /// </summary>
    public void ShowAvatarAlter()
    {
        MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAlter((ShopAvatarAttFinal.GetEscapeProb()-WearAvatarAttFinal.GetEscapeProb()),
                                                                   (ShopAvatarAttFinal.GetDiscountSpecialFee()-WearAvatarAttFinal.GetDiscountSpecialFee()), 
                                                                   (ShopAvatarAttFinal.GetGoodcardsProb()-WearAvatarAttFinal.GetGoodcardsProb()),
                                                                   (ShopAvatarAttFinal.GetBuildDiscount()-WearAvatarAttFinal.GetBuildDiscount()), 
                                                                   (ShopAvatarAttFinal.GetRollPrecision()-WearAvatarAttFinal.GetRollPrecision()),
                                                                   (ShopAvatarAttFinal.GetBuyDiscount()-WearAvatarAttFinal.GetBuyDiscount()), 
                                                                   (ShopAvatarAttFinal.GetIncreaseHonor()-WearAvatarAttFinal.GetIncreaseHonor()));
    }
}
