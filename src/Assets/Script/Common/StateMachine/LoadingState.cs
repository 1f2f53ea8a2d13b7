/*
 * Shows the load hint through HintManager on Enter. Exit closes LoadingUI, but only while UISystem
 * lists it as open.
 */
using System;

namespace Assets.Script.Common.StateMachine
{
    public class LoadingState : State
    {
        public LoadingState()
        {
        }

        public static string StateName
        {
            get
            {
                return typeof(LoadingState).Name;
            }
        }

        public override void Create()
        {
        }

        public override void Destory()
        {
        }

        public override void Enter()
        {
            MonoSingleton<HintManager>.Instance.OpenLoad();
        }

        public override void Update()
        {
            
        }

        public override void Exit()
        {
            // Checking OpeningUI first means CloseGameUI is only called for a LoadingUI that is
            // actually open.
            if (Singleton<UISystem>.Instance.OpeningUI.Contains("LoadingUI"))
            {
                Singleton<UISystem>.Instance.CloseGameUI("LoadingUI");
            }
        }
    }
}
