/// <summary>
/// 滑动选择列表里一项所在的位置。
/// </summary>
public enum ItemPosition
{
    Left,
    Center,
    Right
}
