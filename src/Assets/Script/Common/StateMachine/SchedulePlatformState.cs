/*
 * Acts only as a pass-through: Enter immediately asks the state machine to switch to
 * HealthyGameState.
 */
namespace Assets.Script.Common.StateMachine
{
	public class SchedulePlatformState : State
	{
		public SchedulePlatformState()
		{
		}

		public static string StateName
		{
			get
			{
				return typeof(SchedulePlatformState).Name;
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
			// The switch happens inside Enter, so this state does nothing of its own before
			// HealthyGameState takes over.
			MonoSingleton<Boot>.Instance.StateMachine.ChangeState(HealthyGameState.StateName);
		}

		public override void Update()
		{
		}

		public override void Exit()
		{
		}
	}
}
