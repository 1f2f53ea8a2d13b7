/// <summary>
/// PVE 副本/关卡表 limit 的键，按表里的数字直接转换。
/// </summary>
public enum LimitTypeEnum
{
}
