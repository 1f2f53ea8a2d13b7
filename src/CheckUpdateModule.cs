/*
 * Connects UpdateVersionManager's update stages to the check-update UI. Initialize stores six of
 * this class's methods as the manager's callbacks. The manager then reports checking, version
 * update, resource progress, completion and check failure through them, each with a boxed
 * argument. Completion moves the boot state machine to ServerIsOpenState, and a failed check opens
 * a message box whose button calls StartUpdate again.
 */
using UnityEngine;

public class CheckUpdateModule : Singleton<CheckUpdateModule>
{
    public CheckUpdateNetwork CheckUpdatenetwork = null;


    /// <summary>
    /// Overwrites the manager's six stage callbacks with this instance's methods.
    /// </summary>
    public void Initialize()
    {
        CheckUpdatenetwork = new CheckUpdateNetwork();

        MonoSingleton<UpdateVersionManager>.Instance.UpdateCheckVersion = this.UpdateCheckVersion;
        MonoSingleton<UpdateVersionManager>.Instance.UpdateVersion = this.UpdateVersion;
        MonoSingleton<UpdateVersionManager>.Instance.UpdateRes = this.UapdateRes;
        MonoSingleton<UpdateVersionManager>.Instance.UpdateResValue = this.UpdateResValue;
        MonoSingleton<UpdateVersionManager>.Instance.UpdateResOver = this.UpdateResOver;
        MonoSingleton<UpdateVersionManager>.Instance.UpdateCheckVersionLose = this.UpdateCheckVersionLose;
    }

    /// <summary>
    /// 检查版本更新
    /// </summary>
    public void UpdateCheckVersion(object isupdate)
    {
        CommonFunction.DebugLog("检查更新", LogType.Log);

        Singleton<UISystem>.Instance.CheckUpdateUI.ShowCheckVersionUI();
    }
    /// <summary>
    /// 更新版本号
    /// </summary>
    public void UpdateVersion(object isupdateVersion)
    {
        CommonFunction.DebugLog("更新版本", LogType.Log);
        Singleton<UISystem>.Instance.CheckUpdateUI.ShowUpdateVersionUI();
    }
    /// <summary>
    /// 更新资源
    /// </summary>
    /// <param name="res"></param>
    public void UapdateRes(object res)
    {
        CommonFunction.DebugLog("更新资源", LogType.Log);
        Singleton<UISystem>.Instance.CheckUpdateUI.ShowUpdateResUI();
    }
    /// <summary>
    /// 更新进度
    /// </summary>
    /// <param name="resValue"></param>
    public void UpdateResValue(object resValue)
    {
        CommonFunction.DebugLog("更新进度", LogType.Log);

        // Unboxing needs exactly a boxed float; a boxed double or int throws InvalidCastException.
        // Example: 0.456 sets the bar to 0.456 and the text to 45.6%.
        float temp = (float)resValue;
        Singleton<UISystem>.Instance.CheckUpdateUI._ui.UpdateValue.value = temp;
        Singleton<UISystem>.Instance.CheckUpdateUI._ui.UpdateResValue.text = string.Format("正在更新，已经更新到{0:0.0}%",temp*100);
    }
    /// <summary>
    /// 资源更新完成
    /// </summary>
    /// <param name="isover"></param>
    public void UpdateResOver(object isover)
    {
        CommonFunction.DebugLog("更新完成", LogType.Log);
        // A false flag leaves the UI and boot state untouched.
        bool over = (bool)isover;

        if (over)
        {
            // Sets the bar to exactly full and the text to 100% instead of relying on the last
            // progress value.
            Singleton<UISystem>.Instance.CheckUpdateUI._ui.UpdateValue.value = 1f;
            Singleton<UISystem>.Instance.CheckUpdateUI._ui.UpdateResValue.text = string.Format("正在更新，已经更新到{0}%",100);
            MonoSingleton<Boot>.Instance.StateMachine.ChangeState(ServerIsOpenState.StateName);
            Singleton<PVEDataManager>.Instance.Initialize();
        }
    }
    /// <summary>
    /// 检查更新失败
    /// </summary>
    /// <param name="isover"></param>
    public void UpdateCheckVersionLose(object isover)
    {
        // Only false opens the dialog; true is ignored.
        bool over = (bool)isover;
        if (!over)
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
            // CheckVersion is passed as the box's button callback, so confirming calls StartUpdate
            // again.
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("更新检测失败，请检测网络重新连接!", "更新检测失败", string.Empty, CheckVersion, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, false);

        }
    }
    /// <summary>
    /// The GameObject parameter matches the message box callback's shape and is unused.
    /// </summary>
    public void CheckVersion(GameObject go)
    {
        MonoSingleton<UpdateVersionManager>.Instance.StartUpdate();
    }
}
