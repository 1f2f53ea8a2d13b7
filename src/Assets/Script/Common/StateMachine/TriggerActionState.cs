/*
 * State that fires the action of the cell the player is moving to. Enter returns at once outside a
 * game, or when _player is null or is not the game rule's ActivePlayer. Otherwise it calls Trigger
 * on the Action of the cell returned by GetTargetCeil, if there is one.
 */
using UnityEngine;
namespace Assets.Script.Common.StateMachine  {
    public class TriggerActionState : State
    {
        public static string StateName {
            get {
                return typeof (TriggerActionState).Name;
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
            if (!Singleton<GameModule>.Instance.isInGame)
                return;
            if (_player != null)
            {
                // Only the active player's state triggers a cell, so entering this state for any
                // other player has no effect.
                if (_player == Singleton<GameModule>.Instance.GGameRule.ActivePlayer)
                {
                    if (_player.GetTargetCeil() != null)
                        _player.GetTargetCeil().Action.Trigger();
                }
            }
        }

        public override void Update()
        {
            if (_player != null)
            {
                if (_player == Singleton<GameModule>.Instance.GGameRule.ActivePlayer)
                {
                }
            }
        }

        public override void Exit()
        {
        }
    }


}
