/*
 * Sets up the lobby. Enter opens the role message and hall screens, loads a character preview
 * camera under the key "CameraModel_0" that matches the player's gender, and reads chest data. It
 * also sizes the hall character texture to the screen's aspect ratio and requests the guide level
 * list. Exit destroys that camera and closes HallUI.
 */
using System;
using UnityEngine;

namespace Assets.Script.Common.StateMachine
{
    public class HallState : State
    {
        public HallState()
        {
        }

        public static string StateName
        {
            get
            {
                return typeof(HallState).Name;
            }
        }

        public override void Create()
        {
        }

        public override void Destory()
        {
        }
        //改变界面状态
        public override void Enter()
        {
            Singleton<UISystem>.Instance.ShowGameUI("RoleMessageUI");
            Singleton<UISystem>.Instance.ShowGameUI("HallUI");
            // Only gender values 0 and 1 load a preview camera. The last argument passes that
            // gender, and any other value loads none.
            if (Singleton<MainPlayer>.Instance.Gender == 0)
            {
                MonoSingleton<Boot>.Instance.NativeUserControl.ModelPlayer.LoadCamera(Vector3.zero, MonoSingleton<Boot>.Instance.NativeUserControl.ModelPlayer.ModelUI.GetHallUITexture(), "CameraModel_0", 0);
            }
            else if (Singleton<MainPlayer>.Instance.Gender == 1)
            {
                MonoSingleton<Boot>.Instance.NativeUserControl.ModelPlayer.LoadCamera(Vector3.zero, MonoSingleton<Boot>.Instance.NativeUserControl.ModelPlayer.ModelUI.GetHallUITexture(), "CameraModel_0", 1);
            }
            Singleton<UISystem>.Instance.MainPlayerMessageUI.ShowRoleMessageUI();
            Singleton<MyChestModule>.Instance.ReadMyChestData();
            UITexture _texture = Singleton<UISystem>.Instance.HallUI._ui.CharacterTexture;
            _texture.gameObject.SetActive(true);
            _texture.height = 300;
            // The height is fixed at 300 and the width follows the screen aspect. For example, a
            // 1920x1080 screen gives 300 * 1.777 = 533.
            _texture.width = (int)(300 * (Screen.width / (float)Screen.height));
            CommonFunction.DebugLog(Screen.width / (float)Screen.height, LogType.Log);
            Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideListRequest();
        }

        public override void Update()
        {
        }

        public override void Exit()
        {
            // The ContainsKey check means an Exit with no camera loaded does nothing. The entry is
            // removed so the dictionary doesn't keep a destroyed object.
            if (MonoSingleton<Boot>.Instance.NativeUserControl.ModelPlayer.CameraprefabDic.ContainsKey("CameraModel_0"))
            {
                UnityEngine.Object.Destroy(MonoSingleton<Boot>.Instance.NativeUserControl.ModelPlayer.CameraprefabDic["CameraModel_0"]);
                MonoSingleton<Boot>.Instance.NativeUserControl.ModelPlayer.CameraprefabDic.Remove("CameraModel_0");
            }
            // RoleMessageUI opened in Enter stays open after Exit.
            Singleton<UISystem>.Instance.CloseGameUI("HallUI");
        }
    }
}
