/// <summary>
/// MessageBoxUIControl.SetInfo 的确认按钮类型（花费哪种货币）。
/// </summary>
public enum MessageBoxType
{
    None,
    Gold,
    Gem,
    Rmb,
    Bean
}
