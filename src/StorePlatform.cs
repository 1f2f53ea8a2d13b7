/// <summary>
/// 商店平台。
/// </summary>
public enum StorePlatform
{
    None
}
