/// <summary>
/// 月卡信息（客户端副本）
/// </summary>
public class MonthCardInfomation
{
    // 1 = 拥有月卡
    public int possess;
    // 到期时间（1970年起的秒数）
    public long deadline;
}
