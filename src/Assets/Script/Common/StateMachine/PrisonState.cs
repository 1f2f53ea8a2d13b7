/*
 * Prison state: Enter logs and makes the map's PrisonCeil its ActiveCeil, while the other
 * lifecycle methods do nothing.
 */
using UnityEngine;
namespace Assets.Script.Common.StateMachine {
    public class PrisonState : State {
        public static string StateName {
            get {
                return typeof (PrisonState).Name;
            }
        }
        public PlayerController _player;
        public override void Create()
        {
        }

        public override void Destory()
        {
        }

        public override void Enter()
        {
            CommonFunction.DebugLog("Prison");
            // Any code that reads ActiveCeil after this point sees the prison cell.
            Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.PrisonCeil;
        }

        public override void Update()
        {
        }

        public override void Exit()
        {
        }
    }

}
