/// <summary>
/// 只在 Y 方向排列的 UITable：固定一列，子物体自上而下排开。
/// </summary>
public class UITableOnlyY : UITable
{
    void Awake()
    {
        columns = 1;
    }
}
