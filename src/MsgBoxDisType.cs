/// <summary>
/// MessageBoxUIControl.SetInfo 的内容显示方式：纯文字，或文字加钻石/金币/人民币/彩豆价格。
/// </summary>
public enum MsgBoxDisType
{
    None,
    TEXT,
    TELETEXTDIAMOND,
    TELETEXTGOLD,
    TELETEXTRMB,
    COLORBEAN
}
