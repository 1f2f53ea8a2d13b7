/*
 * Drives the update-check screen. Initialize builds and binds the view, then the Show methods
 * switch between the checking label, a forced-update message box and the resource progress panel.
 * Choosing download in the box opens the URL held by UpdateVersionManager and then quits the game.
 */
using UnityEngine;
using Assets.Script.Common;
using telnorix.proto.msg;

public class CheckUpdateUIControl : UIBase
{
    public CheckUpdateUI _ui;

    public override void Initialize()
    {
        // The view is created on the first call and reused on later ones; every Show method needs
        // this to have run first.
        if (_ui == null) _ui = new CheckUpdateUI();
        this._ui.Initialize();
    }
    public override void Uninitialize()
    {
        this._ui.Uninitialize();
    }
    public void ShowCheckVersionUI()
    {
        _ui.CheckLable.SetActive(true);
    }
    public void ShowUpdateVersionUI()
    {
        _ui.CheckLable.SetActive(false);
        Singleton<UISystem>.Instance.ShowGameUI(MessageBoxUI.UIName);
        Singleton<UISystem>.Instance.MessageBoxUI.SetInfo
            ("为了您更好的体验游戏,请下载最新版本!", "请下载新版本", "下载", DownLoadAPK, MsgBoxDisType.TEXT);
    }
    public void DownLoadAPK(GameObject go)
    {
        Application.OpenURL(MonoSingleton<UpdateVersionManager>.Instance.VersionDownLoadUrl);
        MonoSingleton<Boot>.Instance.QuitGame(go);

    }
    public void ShowUpdateResUI()
    {
        _ui.CheckLable.SetActive(false);
        _ui.UpdateRes.gameObject.SetActive(true);
    }
}
