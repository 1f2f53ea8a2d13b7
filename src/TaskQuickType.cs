/// <summary>
/// 大厅任务快捷按钮的展开状态。
/// </summary>
public enum TaskQuickType
{
    IsOpen,
    IsClosed
}
