namespace Protocol
{
    /// <summary>
    /// 签到格子的状态：TaskAndMailUIControl 传 1 表示已签到，0 表示还未签到。
    /// </summary>
    public enum DailyTaskStateEx
    {
        TASK_STATE_GENERATED = 0,
        TASK_STATE_UNKNOWN = 1
    }
}
