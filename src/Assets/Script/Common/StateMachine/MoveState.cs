/*
 * Move-phase state for a player. Enter subscribes WentInAction to the static
 * PlayerController.RHandle event, clears the player's TriggerEvent flag and closes the other
 * mini-game tips. Exit removes the handler, so every Enter must be matched by an Exit or the
 * handler runs twice. WentInAction passes the received state name to the player's state machine.
 */
using UnityEngine;

namespace Assets.Script.Common.StateMachine {
    public class MoveState : State
    {
        public static string StateName {
            get {
                return typeof (MoveState).Name;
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
            PlayerController.RHandle += WentInAction;
            if (_player != null)
            {
                _player.TriggerEvent = false;
            }

            Singleton<UISystem>.Instance.GameUI.CloseOthersMiniGameTips();
        }

        public override void Update()
        {
            if (_player != null)
            {
            }
        }

        public override void Exit()
        {
            // This must stay paired with the subscription in Enter so the static event does not
            // keep calling a state that has been left.
            PlayerController.RHandle -= WentInAction;
            if (_player != null)
            {
            }
        }

        public void WentInAction(string s)
        {
            _player.StateMachine.ChangeState(s);
        }
    }
}
