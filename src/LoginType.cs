/// <summary>
/// 上次登录的方式，由 LoginIDManager 以整数保存，断线重连时按它重新登录。
/// </summary>
public enum LoginType
{
    None = 0,
    PlatformLogin = 1,
    QuickGame = 2,
    AccountLogin = 3
}
