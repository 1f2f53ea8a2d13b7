/*
 * Enter closes the email and task screens if they are open, makes sure RoleMessageUI is shown, and
 * opens RoomUI. Exit closes RoomUI if it is open.
 */
using System;

namespace Assets.Script.Common.StateMachine
{
	public class RoomState : State
	{
		public RoomState()
		{
		}

		public static string StateName
		{
			get
			{
				return typeof(RoomState).Name;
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
			if (Singleton<UISystem>.Instance.OpeningUI.Contains("NewEmailUI"))
			{
				Singleton<UISystem>.Instance.CloseGameUI("NewEmailUI");
			}
			if (Singleton<UISystem>.Instance.OpeningUI.Contains("TaskUI"))
			{
				Singleton<UISystem>.Instance.CloseGameUI("TaskUI");
			}
			if (!Singleton<UISystem>.Instance.OpeningUI.Contains("RoleMessageUI"))
			{
				Singleton<UISystem>.Instance.ShowGameUI("RoleMessageUI");
			}
			Singleton<UISystem>.Instance.ShowGameUI("RoomUI");
			// ChatUI is shown and then closed straight away, so it is not visible when Enter
			// returns.
			Singleton<UISystem>.Instance.ShowGameUI("ChatUI");
			Singleton<UISystem>.Instance.CloseGameUI("ChatUI");
		}

		public override void Update()
		{
		}

		public override void Exit()
		{
			if (Singleton<UISystem>.Instance.OpeningUI.Contains("RoomUI"))
			{
				Singleton<UISystem>.Instance.CloseGameUI("RoomUI");
			}
		}
	}
}
