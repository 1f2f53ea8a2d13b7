/*
 * Waiting state: Enter clears the player's dice through ResetDice before the next roll, and Update
 * and Exit do nothing.
 */
using UnityEngine;
namespace Assets.Script.Common.StateMachine {
    public class WaitState : State
    {
        public static string StateName {
            get {
                return typeof (WaitState).Name;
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
            if (_player != null)
            {
                // This zeroes the stored values of both dice, so no earlier roll is carried into
                // the next one.
                _player.Dice.ResetDice();
            }
        }

        public override void Update()
        {
            if (_player != null)
            {
            }
        }

        public override void Exit()
        {
            if (_player != null)
            {
            }
        }
    }

}
