/// <summary>
/// PVE 副本/关卡表的 switch：0 关闭，1 开启。
/// </summary>
public enum SwitchTypeEnum
{
    Close = 0,
    Open = 1
}
