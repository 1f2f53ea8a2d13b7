/*
 * Enter sets stand-alone game mode, replaces ChooseGameTypeUI with PVEUI and resets the
 * choose-type screen. Exit closes PVEUI.
 */
namespace Assets.Script.Common.StateMachine
{
	public class PVEChooseLevelState : State
	{
		public PVEChooseLevelState()
		{
		}

		public static string StateName
		{
			get
			{
				return typeof(PVEChooseLevelState).Name;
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
			Singleton<ChooseGameTypeModule>.Instance.MainGameModel = telnorix.proto.msg.GameModel.GM_STAND_ALONE;
			Singleton<UISystem>.Instance.CloseGameUI("ChooseGameTypeUI");
			Singleton<UISystem>.Instance.ShowGameUI("PVEUI");
			// The choose-type screen is reset after it has been closed, so it is in its default
			// state when it opens again.
			Singleton<UISystem>.Instance.ChooseGameTypeUI.RestUI();
		}

		public override void Update()
		{
		}

		public override void Exit()
		{
			Singleton<UISystem>.Instance.CloseGameUI("PVEUI");
		}
	}
}
