/*
 * Sends tutorial-guide requests to the server and shows the returned guide step in the UI.
 * Initialize must run first, because it registers the three reply handlers with NetWorkModule and
 * resets the guide type. The two static guide types are shared by every instance. Replies set
 * them, and the next request reads them, so SendLevelGuideRequest sends whatever level guide type
 * the last reply left. Each send goes through PlatNetWork with a numeric message id and the main
 * player's account id.
 */
using UnityEngine;
using ProtoBuf;
using telnorix.proto.msg;

public class NewGuideNetWork {
	public int GameGuideStep;
	public int ClientGuideStep;
	public static GuideType GameGuideType;
	public static LevelGuideType levelGuideType;

	public NewGuideNetWork() {
	}

	public void Initialize() {
		RegisterMsg();

		GameGuideType = GuideType.GT_GAMEPLAY_REPEAT;

		CommonFunction.DebugLog("GuideNetWork Init", LogType.Log);
	}

	public void Uninitialize() {
	}

	/// <summary>
	/// Sent as message 1089. The reply arrives as 1096 and is handled by OnDoGuideResponse. The
	/// logged step is read from the LoadingModule's instance, not from this object.
	/// </summary>
	public void SendBeginGameNewGuide(uint isrestart, int currentstep) {
		DoNormalGuideRequest info = new DoNormalGuideRequest();
		info.type = GameGuideType;
		info.restart = isrestart;
		info.scene_schedule = (uint)currentstep;
		Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, info, 1089u, Singleton<MainPlayer>.Instance.AccountID);
		Debug.Log("send begin guide.." + Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep
			+ "....CurrentStep..." + info.scene_schedule);
	}
	/// <summary>
	/// Only the five listed guide types act; any other type is ignored. For the four shade-based
	/// types, the step is shown first, and then the full-screen shade flag is cleared and its
	/// object hidden.
	/// </summary>
	public void OnDoGuideResponse(uint type, System.IO.MemoryStream msg, uint accountid, uint length) {
		DoGuideResponse response = Serializer.Deserialize<DoGuideResponse>(msg);
		switch (response.type) {
		case GuideType.GT_GAMEPLAY_REPEAT:{
				Singleton<UISystem>.Instance.GameUI.ShowGuideUIByStep(response.next_schedule);
				GameGuideType = GuideType.GT_GAMEPLAY_REPEAT;
				// The next SendLevelGuideRequest will send this base-game-rule type.
				levelGuideType = LevelGuideType.BASE_GAME_RULE;
				break;
			}
		case GuideType.GT_ITEM:{
				Singleton<UISystem>.Instance.ShadeUI.PropNewguid(response.next_schedule);
				Singleton<UISystem>.Instance.ShadeUI.isAllShade = false;
				Singleton<UISystem>.Instance.ShadeUI._ui.AllShade.SetActive(false);
				break;
			}
		case GuideType.GT_SKILL_INTENSIVE:{
				Singleton<UISystem>.Instance.ShadeUI.PropSkillNewguid(response.next_schedule);
				Singleton<UISystem>.Instance.ShadeUI.isAllShade = false;
				Singleton<UISystem>.Instance.ShadeUI._ui.AllShade.SetActive(false);
				break;
			}
		case GuideType.GT_WELCOME:{
				Singleton<UISystem>.Instance.ShadeUI.WelcomeNewguid(response.next_schedule);
				Singleton<UISystem>.Instance.ShadeUI.isAllShade = false;
				Singleton<UISystem>.Instance.ShadeUI._ui.AllShade.SetActive(false);
				break;
			}
		case GuideType.GT_PVE:{
				Singleton<UISystem>.Instance.ShadeUI.PveNewguid(response.next_schedule);
				Singleton<UISystem>.Instance.ShadeUI.isAllShade = false;
				Singleton<UISystem>.Instance.ShadeUI._ui.AllShade.SetActive(false);
				break;
			}
		default:
			break;
		}
	}

	/// <summary>
	/// 关卡引导请求
	/// </summary>
	public void SendLevelGuideRequest(int currentstep) {
		// The reply arrives as message 1364 and is handled by OnLevelGuideResponse.
		DoLevelGuideRequest info = new DoLevelGuideRequest();
		info.type = levelGuideType;
		info.scene_schedule = (uint)currentstep;
		Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, info, 1363u, Singleton<MainPlayer>.Instance.AccountID);
	}
	public void OnLevelGuideResponse(uint type, System.IO.MemoryStream msg, uint accountid, uint length) {
		DoLevelGuideResponse response = Serializer.Deserialize<DoLevelGuideResponse>(msg);
		Singleton<UISystem>.Instance.GameUI.ShowGuideUIByStep(response.next_schedule);
		GameGuideType = GuideType.GT_GAMEPLAY_REPEAT;
		// Stores the server's type so the next level guide request continues from it.
		levelGuideType = response.type;
	}
	/// <summary>
	/// 关卡引导列表请求
	/// </summary>
	public void SendLevelGuideListRequest() {
		LevelGuideListRequest info = new LevelGuideListRequest();
		// The reply arrives as message 1362, and its guide list and new_pass go to MainPlayer.
		Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg(0, info, 1361u, Singleton<MainPlayer>.Instance.AccountID);
	}
	public void OnLevelGuideListResponse(uint type, System.IO.MemoryStream msg, uint accountid, uint length) {
		LevelGuideListResp tempresponse = Serializer.Deserialize<LevelGuideListResp>(msg);
		Singleton<MainPlayer>.Instance.UpdateLevelGuideList(tempresponse.info.ToArray(), tempresponse.new_pass);
	}

	/// <summary>
	/// Maps reply ids 1096, 1364 and 1362 to their handlers; the matching request ids are 1089,
	/// 1363 and 1361.
	/// </summary>
	public void RegisterMsg() {
		Singleton<NetWorkModule>.Instance.Register(1096u, OnDoGuideResponse);
		Singleton<NetWorkModule>.Instance.Register(1364u, OnLevelGuideResponse);
		Singleton<NetWorkModule>.Instance.Register(1362u, OnLevelGuideListResponse);
	}
}
