/// <summary>
/// 景点的种类，由地图表 LandColor 决定（9 红，10 蓝）。
/// </summary>
public enum ParkKind
{
    Red,
    Bule
}
