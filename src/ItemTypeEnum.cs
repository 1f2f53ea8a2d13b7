/// <summary>
/// 奖励物品类型，数值即服务器 DropItemInfo.type 和商城表 item_items 的类型码。
/// </summary>
public enum ItemTypeEnum
{
    Gold = 1,
    Daimond = 2,
    Item = 3,
    Avatar_Male = 4,
    Avatar_Female = 5
}
