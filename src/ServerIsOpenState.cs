/*
 * Checks an online notice before start-up. Enter shows ServerIsOpenUI and starts a coroutine on
 * Boot that downloads notice text over HTTP. If the request fails or the text is empty, it moves
 * on to LogoState. Non-empty text is shown in a message box whose only action quits the game. Exit
 * closes ServerIsOpenUI.
 */
using System.Collections;
using UnityEngine;

public class ServerIsOpenState : Assets.Script.Common.StateMachine.State
{
	public ServerIsOpenState()
	{
	}

	public static string StateName
	{
		get
		{
			return typeof(ServerIsOpenState).Name;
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
		Singleton<UISystem>.Instance.ShowGameUI("ServerIsOpenUI");
		// The coroutine is run on the Boot MonoSingleton, which executes it.
		MonoSingleton<Boot>.Instance.StartCoroutine(this.GetServerIsOpen());
	}

	public override void Update()
	{
	}

	public override void Exit()
	{
		Singleton<UISystem>.Instance.CloseGameUI("ServerIsOpenUI");
	}

	private IEnumerator GetServerIsOpen()
	{
		WWW www = new WWW("http://notice.example/proclamation.php");
		yield return www;
		// A network error skips the notice and goes straight to LogoState.
		if (www.error != null)
		{
			MonoSingleton<Boot>.Instance.StateMachine.ChangeState(Assets.Script.Common.StateMachine.LogoState.StateName);
		}
		else
		{
			// An empty response also goes to LogoState, and PictureNoticeUI is opened after the
			// state change.
			if (string.IsNullOrEmpty(www.text))
			{
				MonoSingleton<Boot>.Instance.StateMachine.ChangeState(Assets.Script.Common.StateMachine.LogoState.StateName);
				Singleton<UISystem>.Instance.ShowGameUI("PictureNoticeUI");
			}
			else
			{
				// With non-empty text, no state change happens. The game stays in this state,
				// showing the text, until the box's callback quits.
				Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
				Singleton<UISystem>.Instance.MessageBoxUI.SetInfo(www.text, string.Empty, string.Empty, new UIEventListener.VoidDelegate(this.Quit), MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, false);
			}
		}
		yield break;
	}

	public void Quit(GameObject go)
	{
		MonoSingleton<Boot>.Instance.QuitGame(go);
	}
}
