/*
 * Picks the SDK manager from the configured platform and forwards initialization and quit handling
 * to it. Only Android_360 is mapped, so on any other platform mSDKManager stays null and both
 * methods skip the SDK step.
 */
using UnityEngine;

/// <summary>
/// 按平台设置（GlobalConst.GAMEPLATFORM）创建对应的SDK管理，登录、支付、退出都经过mSDKManager。
/// </summary>
public class ScheduleSDKManager : MonoSingleton<ScheduleSDKManager>
{
    public SDKBase mSDKManager;

    public void Initialize()
    {
        switch (GlobalConst.GAMEPLATFORM)
        {
            case PLATFORMTYPE.Android_360:
                // 360渠道没有自己的管理类，用只有SDKBase通用做法的MobileMMSDKManager
                mSDKManager = MobileMMSDKManager.Instance;
                break;
        }
        if (mSDKManager != null)
        {
            mSDKManager.Initialize();
        }
    }

    /// <summary>
    /// 返回键/菜单键：先让SDK处理退出，再提示是否退出游戏
    /// </summary>
    public void DoQuit()
    {
        if (mSDKManager != null)
        {
            // The SDK's own quit handling runs before the game's dialog is shown.
            mSDKManager.doQuite();
        }
        Singleton<UISystem>.Instance.ShowGameUI(MessageTwochooseUI.UIName);
        // The confirmation dialog shows whether or not an SDK is set, and confirming it runs
        // Boot.QuitGame.
        Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo(ConstString.QuitGameTips, MonoSingleton<Boot>.Instance.QuitGame, null, null, ConstString.TITLE_QuitGame, true);
    }
}
