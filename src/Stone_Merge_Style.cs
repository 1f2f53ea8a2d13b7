/// <summary>
/// 道具强化的花费方式（统计用）。
/// </summary>
public enum Stone_Merge_Style
{
    Stone_Dianmond
}
