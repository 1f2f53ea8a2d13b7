/// <summary>
/// 排行榜按性别筛选：HallUIControl 以 0/1/2 轮换。
/// </summary>
public enum RankBySex
{
    ALL = 0,
    Man = 1,
    Woman = 2
}
