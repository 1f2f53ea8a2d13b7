/*
 * Runs the start-up steps. Enter initialises the loading and login modules and registers their
 * network messages, then shows LogoUI. It also creates and initialises a new CharacterControl on
 * Boot, and makes sure the FashionModel prefab exists once and is recorded in UISystem's
 * bookkeeping. Exit closes LogoUI if it is open.
 */
using System;
using UnityEngine;

namespace Assets.Script.Common.StateMachine
{
	public class LogoState : State
	{
		public LogoState()
		{
		}

		public static string StateName
		{
			get
			{
				return typeof(LogoState).Name;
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
			Singleton<LoadingModule>.Instance.Initialize();
            Singleton<LoadingModule>.Instance.Loadingnetwork.RegisterMsg();
            Singleton<LoginModule>.Instance.Initialize();
            Singleton<LoginModule>.Instance.lognetwork.RegisterMsg();
            Scheduler.Instance.AddTimer(1f, false, OnTimmer);
            //为修复弹窗编辑器报错增加
            Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
            Singleton<UISystem>.Instance.CloseGameUI("MessageTwochooseUI");

            Singleton<UISystem>.Instance.ShowGameUI("LogoUI");
            // Every Enter replaces Boot.NativeUserControl with a new CharacterControl.
            MonoSingleton<Boot>.Instance.NativeUserControl = new CharacterControl();
            MonoSingleton<Boot>.Instance.NativeUserControl.Initialize();

            // The FashionModel prefab is loaded from Resources and registered by hand in OpeningUI
            // and _UIObj under FashionModelUIControl.UIName, instead of through ShowGameUI. The
            // OpeningUI check stops a second Enter from creating another copy.
            if (!Singleton<UISystem>.Instance.OpeningUI.Contains(FashionModelUIControl.UIName))
            {
                GameObject asset = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs_UI/UIScene/FashionModel"));
                asset.name = FashionModelUIControl.UIName;
                Singleton<UISystem>.Instance.OpeningUI.Add(FashionModelUIControl.UIName);
                Singleton<UISystem>.Instance._UIObj.Add(asset.name, asset);
            }

            // openedUI is a separate list from OpeningUI. The name is added to it only once.
            if (!Singleton<UISystem>.Instance.openedUI.Contains(FashionModelUIControl.UIName))
            {
                Singleton<UISystem>.Instance.openedUI.Add(FashionModelUIControl.UIName);
            }
            // A RoleMessageUI left open by an earlier state is closed here.
            if (Singleton<UISystem>.Instance.OpeningUI.Contains("RoleMessageUI"))
            {
                Singleton<UISystem>.Instance.CloseGameUI("RoleMessageUI");
            }
        }

		public override void Update()
		{
		}

        public void OnTimmer()
        {
              
        }

		public override void Exit()
		{
            if (Singleton<UISystem>.Instance.OpeningUI.Contains("LogoUI"))
            {
                Singleton<UISystem>.Instance.CloseGameUI("LogoUI");
            }
        }
	}
}
