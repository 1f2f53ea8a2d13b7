/*
 * Runs the update check. On entry it shows CheckUpdateUI and initializes the version manager, then
 * a two-frame scheduler delay runs OnFrame, which initializes the update module and starts the
 * update. On exit it closes CheckUpdateUI if it is still open, then initializes the notice-file
 * and PVE data managers.
 */
using System;

namespace Assets.Script.Common.StateMachine
{
    public class CheckUpdateState : State
    {
        public static string StateName { get { return typeof(CheckUpdateState).Name; } }
        public override void Create()
        {
        }

        public override void Destory()
        {
        }

        public override void Enter()
        {
            Singleton<UISystem>.Instance.ShowGameUI("CheckUpdateUI");
            MonoSingleton<UpdateVersionManager>.Instance.Initialize();
            // OnFrame runs two frames after Enter, so the module initialization and StartUpdate
            // come after the UI is shown and the version manager is initialized.
            Scheduler.Instance.AddFrame(2, false, OnFrame);

        }

        private void OnFrame()
        {
            Singleton<CheckUpdateModule>.Instance.Initialize();
            MonoSingleton<UpdateVersionManager>.Instance.StartUpdate();
        }

        public override void Update()
        {
        }

        public override void Exit()
        {
            // Closing is guarded by OpeningUI, so Exit does nothing to the UI when the screen has
            // already been closed.
            if (Singleton<UISystem>.Instance.OpeningUI.Contains("CheckUpdateUI"))
                Singleton<UISystem>.Instance.CloseGameUI("CheckUpdateUI");
            MonoSingleton<UpLoadNoticeFileManager>.Instance.Initialize();
            Singleton<PVEDataManager>.Instance.Initialize();
        }
    }
}
