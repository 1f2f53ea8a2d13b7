/*
 * Enter only turns on the UISystem background. LoginNone opens LoginUI if it isn't open already,
 * and Exit closes LoginUI.
 */
using System;
using UnityEngine;

namespace Assets.Script.Common.StateMachine
{
	public class LoginState : State
	{
		public LoginState()
		{
		}

		public static string StateName
		{
			get
			{
				return typeof(LoginState).Name;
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
			LoginInit();
		}

		public void LoginInit()
		{
			Singleton<UISystem>.Instance.UISystemBG.SetActive(true);
		}

		public void LoginNone()
		{
			if (!Singleton<UISystem>.Instance.OpeningUI.Contains("LoginUI"))
			{
				Singleton<UISystem>.Instance.ShowGameUI("LoginUI");
			}
		}

		public override void Update()
		{
		}

		public override void Exit()
		{
			// Exit tests for a scene object named "LoginUI" rather than the OpeningUI list.
			// GameObject.Find returns only active objects, so an inactive LoginUI is left as is.
			GameObject gameObject = GameObject.Find("LoginUI");
			if (gameObject != null)
			{
				Singleton<UISystem>.Instance.CloseGameUI("LoginUI");
			}
		}
	}
}
