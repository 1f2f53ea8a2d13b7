/// <summary>
/// Shows HealthyUI while the state is active and closes it on Exit. Its StateName key, the class
/// name, is what SchedulePlatformState passes to ChangeState.
/// </summary>
public class HealthyGameState : Assets.Script.Common.StateMachine.State
{
	public HealthyGameState()
	{
	}

	public static string StateName
	{
		get
		{
			return typeof(HealthyGameState).Name;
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
		Singleton<UISystem>.Instance.ShowGameUI("HealthyUI");
	}

	public override void Update()
	{
	}

	public override void Exit()
	{
		Singleton<UISystem>.Instance.CloseGameUI("HealthyUI");
	}
}
