/// <summary>
/// 格子的风格：数值与地图表的 land_type（1-9）一致，Ceil.Initialize 按它选 CeilAction。
/// </summary>
public enum CeilStyle
{
    Null = 0,
    Start = 1,
    City = 2,
    Park = 3,
    Revenue = 4,
    Airport = 5,
    Prison = 6,
    Olympic = 7,
    Game = 8,
    Chance = 9
}
