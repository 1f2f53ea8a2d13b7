/// <summary>
/// 排行榜排序：HallUIControl 以 0/1 轮换荣誉和魅力。
/// </summary>
public enum RankSortType
{
    SortHonour = 0,
    SortCharm = 1,
    SortIntegral = 2
}
