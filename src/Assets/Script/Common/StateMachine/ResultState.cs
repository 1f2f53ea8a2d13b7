/*
 * Enter asks SceneManager to load "ResultUIScene" with a null second argument. The other hooks do
 * nothing.
 */
namespace Assets.Script.Common.StateMachine
{
	public class ResultState : State
	{
		public ResultState()
		{
		}

		public static string StateName
		{
			get
			{
				return typeof(ResultState).Name;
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
			MonoSingleton<SceneManager>.Instance.ChangeScene("ResultUIScene", null);
		}

		public override void Update()
		{
		}

		public override void Exit()
		{
		}
	}
}
