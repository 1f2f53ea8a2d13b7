/*
 * Persists the last login's account, password, login type and a first-login flag in PlayerPrefs;
 * every setter calls PlayerPrefs.Save right away.
 */
using UnityEngine;

/// <summary>
/// 保存上次登录的账号、密码、登录方式和是否已登录过，存在 PlayerPrefs。
/// </summary>
public static class LoginIDManager
{
    public static string GetAccount()
    {
        return PlayerPrefs.GetString("Account", string.Empty);
    }

    public static void SetAccount(string account)
    {
        PlayerPrefs.SetString("Account", account);
        PlayerPrefs.Save();
    }

    public static string GetPassword()
    {
        return PlayerPrefs.GetString("Password", string.Empty);
    }

    public static void SetPassword(string password)
    {
        PlayerPrefs.SetString("Password", password);
        PlayerPrefs.Save();
    }

    //LoginType 的整数值
    public static int GetLoginType()
    {
        // Returns the integer value of LoginType.None when nothing has been stored.
        return PlayerPrefs.GetInt("LoginType", (int)LoginType.None);
    }

    public static void SetLoginType(LoginType type)
    {
        PlayerPrefs.SetInt("LoginType", (int)type);
        PlayerPrefs.Save();
    }

    //还没有登录过（未保存过状态 1）时为 true
    public static bool GetFirstLoginState()
    {
        // Only the stored value 1 counts as already logged in; 0, 2 or any other value makes this
        // return true.
        return PlayerPrefs.GetInt("FirstLoginState", 0) != 1;
    }

    public static void SetFirstLoginState(int state)
    {
        PlayerPrefs.SetInt("FirstLoginState", state);
        PlayerPrefs.Save();
    }
}
