/*
 * Enter shows and resets ChooseGameTypeUI, and Exit closes it.
 */
using System;

namespace Assets.Script.Common.StateMachine
{
    public class ChooseGameTypeState : State
    {
        public static string StateName { get { return typeof(ChooseGameTypeState).Name; } }
        public override void Create()
        {
        }

        public override void Destory()
        {
        }

        public override void Enter()
        {
            // If PropUI is open, Enter returns without showing the screen, but Exit still closes
            // ChooseGameTypeUI without checking.
            if (Singleton<UISystem>.Instance.OpeningUI.Contains("PropUI"))
            {
                return;
            }
            Singleton<UISystem>.Instance.ShowGameUI("ChooseGameTypeUI");
            Singleton<UISystem>.Instance.ChooseGameTypeUI.RestUI();
        }

        public override void Update()
        {
        }

        public override void Exit()
        {
            Singleton<UISystem>.Instance.CloseGameUI("ChooseGameTypeUI");
        }
    }
}
