/// <summary>
/// 商城页签，数值即商城表 item_type（与 StoreItem.ItemType 的 1 金钱、2 钻石、3 体力一致）。
/// </summary>
public enum STOREITEMTYPE
{
    Gold = 1,
    Diamond = 2,
    HP = 3,
    Bean = 4,
    SkillBook = 5
}
