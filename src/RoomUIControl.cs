/*
 * Runs the room lobby screen, where the four seat items show each occupant, lock state, ready or
 * host tip, chat bubble and chance card. Button clicks on the RoomUI view are wired to handlers
 * that check local state on Singleton<MainPlayer> (host flag, ready flag, gold, seat list) and
 * then pass the request to Singleton<RoomModule> or another module. Public methods such as
 * ShowRoomPos, ShowRoleMessage, ShowCardMessage and CreatInviteFriendItem redraw the screen from
 * module data. Initialize must run first, because it builds _ui and caches roleItemsCount, which
 * the other methods rely on. Seats are numbered 1 to 4 and map to m_roleItems index seat minus
 * one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Script.Common;
using Assets.Script.Common.StateMachine;
using telnorix.proto.config;
using telnorix.proto.msg;
using UnityEngine;

public class RoomUIControl : UIBase
{
	/// <summary>
	/// The view that holds every widget this controller touches. It is created here if none was
	/// assigned, and most public methods return early while it is null.
	/// </summary>
	public RoomUI _ui;

	/// <summary>
	/// Prefab for the latest-message line in the chat box button. It is loaded in LoadInitRes and
	/// instantiated by UpdateRoomChatBox under the name "Text".
	/// </summary>
	public GameObject RoomChatText;

	/// <summary>
	/// Prefab for the text inside a seat's chat bubble, instantiated by BubbleChatInRoom.
	/// </summary>
	public GameObject BubbleInfoText;

	/// <summary>
	/// Holds the chat box's current "Text" child from the latest FindChild lookup. Every user looks
	/// it up again before use, so it is a scratch reference rather than lasting state.
	/// </summary>
	public Transform ChatBoxText;

	/// <summary>
	/// Cached length of _ui.m_roleItems, set in Initialize after _ui.Initialize. Loops bounded by
	/// it run zero times until Initialize has run.
	/// </summary>
	public int roleItemsCount;

	/// <summary>
	/// The player whose details are open in the info panel. ShowSeePlayerMs sets it, and
	/// SetSeeRoleHeadTex, AddFriendSeePlayer and AddConfirm read it.
	/// </summary>
	public CharInfoForOthers currentPlayer;

	/// <summary>
	/// Local position given to each new bubble text object, relative to its bubble.
	/// </summary>
	public Vector3 BubbleChartTextPos = new Vector3(-100f, 20f, 0f);

	public int ChatBoxMaxLength = 15;

	/// <summary>
	/// Remaining ticks before quick change room can be sent again. OnTimer decrements it.
	/// </summary>
	public int changeroomcountdowntime;

	/// <summary>
	/// True while a quick change room request may be sent. A click clears it, and OnTimer or
	/// RestAll sets it again.
	/// </summary>
	public bool isChangeroom = true;

	/// <summary>
	/// Guard for RoomEnter. A click clears it, and OnTimerAcion sets it again.
	/// </summary>
	public bool isAction = true;

	/// <summary>
	/// Remaining ticks before a card redraw can be sent again. OnTimer1 decrements it.
	/// </summary>
	public int againGetcardcountdowntime;

	/// <summary>
	/// True while Cardagain may draw. A successful draw clears it, and OnTimer1 or RestAll sets it
	/// again.
	/// </summary>
	public bool isAgainGetcard = true;

	public int actioncountdowntime = 3;

	/// <summary>
	/// The order matters. _ui.Initialize must fill m_roleItems before its length is cached.
	/// AddEventListener then indexes items 0 to 3 directly, so the view needs at least four seat
	/// items.
	/// </summary>
	public override void Initialize()
	{
		if (_ui == null)
		{
			_ui = new RoomUI();
		}
		_ui.Initialize();
		roleItemsCount = _ui.m_roleItems.Length;
		AddEventListener();
		LoadInitRes();
		InitValue();
		InitRolesBG();
	}

	/// <summary>
	/// Hides every seat's chat bubble and resets the three throttle counters.
	/// </summary>
	public void InitValue()
	{
		for (int i = 0; i < roleItemsCount; i++)
		{
			_ui.m_roleItems[i].BubbleChatItem.SetActive(false);
		}
		// The hint placeholder is shown only when the chat box has no "Text" child, that is, when
		// no message line has been drawn there yet.
		ChatBoxText = _ui.ChatBoxButton.transform.FindChild("Text");
		if (ChatBoxText != null)
		{
			_ui.ChatBoxHint.SetActive(false);
		}
		else
		{
			_ui.ChatBoxHint.SetActive(true);
		}
		// With the counters at 0, the first timer tick after a click takes a counter to -1. That
		// meets the <= 0 test, so each throttled button unlocks after a single tick. For example,
		// actioncountdowntime goes from 0 to -1, the timer is removed, the counter is reset to 0
		// and isAction becomes true.
		changeroomcountdowntime = 0;
		againGetcardcountdowntime = 0;
		actioncountdowntime = 0;
	}

	public void LoadInitRes()
	{
		// The as casts leave these fields null when the loaded asset is not a GameObject.
		RoomChatText = (ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/RoomChatText", true) as GameObject);
		BubbleInfoText = (ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/BubbleInfoText", true) as GameObject);
	}

	public void AddEventListener()
	{
		// Each handler receives the clicked button's GameObject.
		UIEventListener.Get(_ui.BtnEnter.gameObject).onClick = RoomEnter;
		UIEventListener.Get(_ui.BtnreturnHall.gameObject).onClick = Returnhall;
		UIEventListener.Get(_ui.BtnCard.gameObject).onClick = Card;
		UIEventListener.Get(_ui.BtnQuickChangeRoom.gameObject).onClick = BtnQuickChangeRoom;
		UIEventListener.Get(_ui.ChatBoxButton.gameObject).onClick = ChatBox;
		UIEventListener.Get(_ui.Cardagain.gameObject).onClick = Cardagain;
		UIEventListener.Get(_ui.Card_Confirm.gameObject).onClick = Card_Confirm;
		// All four seats share the RoleClose and RoleChangePlace handlers. Each handler works out
		// the seat from the name of the button's parent through GetRoleID.
		UIEventListener.Get(_ui.m_roleItems[0].RoleClose.gameObject).onClick = RoleClose;
		UIEventListener.Get(_ui.m_roleItems[1].RoleClose.gameObject).onClick = RoleClose;
		UIEventListener.Get(_ui.m_roleItems[2].RoleClose.gameObject).onClick = RoleClose;
		UIEventListener.Get(_ui.m_roleItems[3].RoleClose.gameObject).onClick = RoleClose;
		UIEventListener.Get(_ui.m_roleItems[0].RoleChangePlace.gameObject).onClick = RoleChangePlace;
		UIEventListener.Get(_ui.m_roleItems[1].RoleChangePlace.gameObject).onClick = RoleChangePlace;
		UIEventListener.Get(_ui.m_roleItems[2].RoleChangePlace.gameObject).onClick = RoleChangePlace;
		UIEventListener.Get(_ui.m_roleItems[3].RoleChangePlace.gameObject).onClick = RoleChangePlace;
		UIEventListener.Get(_ui.Returnroom.gameObject).onClick = Returnroom;
		UIEventListener.Get(_ui.SeeInformationTipsBG.gameObject).onClick = CloseSeeInformationTips;
		UIEventListener.Get(_ui.AddFriendSeePlayer.gameObject).onClick = AddFriendSeePlayer;
	}

	/// <summary>
	/// Restores the chat length limit and re-enables quick change and card redraw. isAction and the
	/// countdown counters are left as they are.
	/// </summary>
	public void RestAll()
	{
		ChatBoxMaxLength = 15;
		isChangeroom = true;
		isAgainGetcard = true;
	}

	/// <summary>
	/// Applies per-mode seat styling, then invite buttons, then the chance card button, as three
	/// separate steps. A game type outside the four checked here leaves the seat sprites unchanged.
	/// </summary>
	public void InitRolesBG()
	{
		if (_ui == null)
		{
			return;
		}
		_ui.CardTip.SetActive(false);
		// Closing the info panel here also destroys any leftover avatar camera "CameraModel_5" and
		// its render texture.
		CloseSeeInformationTips(RoomChatText);
		_ui.InviteFriendTip.SetActive(false);
		if (Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_INSTANT_SINGLE)
		{
			_ui.m_roleItems[0].RoleBG.spriteName = "headlan";
			_ui.m_roleItems[1].RoleBG.spriteName = "headlv";
			_ui.m_roleItems[2].RoleBG.spriteName = "headhong";
			_ui.m_roleItems[3].RoleBG.spriteName = "headhuang";
			_ui.m_roleItems[0].RoleCLoseSprite.spriteName = "chatclear";
			_ui.m_roleItems[1].RoleCLoseSprite.spriteName = "chatclear";
			_ui.m_roleItems[2].RoleCLoseSprite.spriteName = "chatclear";
			_ui.m_roleItems[3].RoleCLoseSprite.spriteName = "chatclear";
			_ui.m_roleItems[0].RoleLevelBG.spriteName = "Lv03";
			_ui.m_roleItems[1].RoleLevelBG.spriteName = "Lv02";
			_ui.m_roleItems[2].RoleLevelBG.spriteName = "Lv01";
			_ui.m_roleItems[3].RoleLevelBG.spriteName = "Lv04";
			// Items 1 and 2 are placed per mode. Single modes put them at x 483 and 241, team
			// modes at x 498 and 226, with y -4 in both.
			_ui.m_roleItems[1].Role.transform.localPosition = new Vector3(483f, -4f, 0f);
			_ui.m_roleItems[2].Role.transform.localPosition = new Vector3(241f, -4f, 0f);
			_ui.m_roleItems[1].RoleChangePalceBG.spriteName = "frameC";
			_ui.m_roleItems[3].RoleChangePalceBG.spriteName = "frameC";
			// Only seats 2 and 4 are unlocked here. Seats 1 and 3 keep whatever lock state
			// ShowRoomPos last gave them.
			_ui.m_roleItems[1].Locked.SetActive(false);
			_ui.m_roleItems[3].Locked.SetActive(false);
			// The team hint is shown only in team modes.
			_ui.TeamTips.SetActive(false);
		}
		else if (Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_INSTANT_TEAM)
		{
			_ui.m_roleItems[0].RoleBG.spriteName = "headlan";
			_ui.m_roleItems[1].RoleBG.spriteName = "headhong";
			_ui.m_roleItems[2].RoleBG.spriteName = "headqianlan";
			_ui.m_roleItems[3].RoleBG.spriteName = "headfenhong";
			_ui.m_roleItems[0].RoleCLoseSprite.spriteName = "chatclear";
			_ui.m_roleItems[1].RoleCLoseSprite.spriteName = "chatclear";
			_ui.m_roleItems[2].RoleCLoseSprite.spriteName = "chatclear";
			_ui.m_roleItems[3].RoleCLoseSprite.spriteName = "chatclear";
			_ui.m_roleItems[0].RoleLevelBG.spriteName = "Lv03";
			_ui.m_roleItems[1].RoleLevelBG.spriteName = "Lv01";
			_ui.m_roleItems[2].RoleLevelBG.spriteName = "Lv05";
			_ui.m_roleItems[3].RoleLevelBG.spriteName = "Lv06";
			_ui.m_roleItems[1].Role.transform.localPosition = new Vector3(498f, -4f, 0f);
			_ui.m_roleItems[2].Role.transform.localPosition = new Vector3(226f, -4f, 0f);
			_ui.m_roleItems[1].RoleChangePalceBG.spriteName = "FrameR";
			_ui.m_roleItems[3].RoleChangePalceBG.spriteName = "FrameR";
			_ui.m_roleItems[1].Locked.SetActive(false);
			_ui.m_roleItems[3].Locked.SetActive(false);
			_ui.TeamTips.SetActive(true);
		}
		// Invite buttons appear only in friend rooms. The host gets them enabled with
		// RoleOneInvite attached, and other players see them greyed out and disabled. Instant
		// modes hide them on all four seats.
		if ((Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE) && Singleton<MainPlayer>.Instance.IsRoomMaster)
		{
			for (int i = 0; i < _ui.m_roleItems.Length; i++)
			{
				_ui.m_roleItems[i].RoleInvite.gameObject.SetActive(true);
				_ui.m_roleItems[i].RoleInvite.GetComponentInChildren<UISprite>().spriteName = "buttonlow";
				CommonFunction.SetBtnEnabled(_ui.m_roleItems[i].RoleInvite, true);
				UIEventListener.Get(_ui.m_roleItems[i].RoleInvite.gameObject).onClick = RoleOneInvite;
			}
		}
		else if ((Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE) && !Singleton<MainPlayer>.Instance.IsRoomMaster)
		{
			for (int j = 0; j < _ui.m_roleItems.Length; j++)
			{
				_ui.m_roleItems[j].RoleInvite.gameObject.SetActive(true);
				_ui.m_roleItems[j].RoleInvite.GetComponentInChildren<UISprite>().spriteName = "buttongray";
				CommonFunction.SetBtnEnabled(_ui.m_roleItems[j].RoleInvite, false);
			}
		}
		else if (Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_INSTANT_SINGLE || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_INSTANT_TEAM || !Singleton<MainPlayer>.Instance.IsRoomMaster)
		{
			_ui.m_roleItems[0].RoleInvite.gameObject.SetActive(false);
			_ui.m_roleItems[1].RoleInvite.gameObject.SetActive(false);
			_ui.m_roleItems[2].RoleInvite.gameObject.SetActive(false);
			_ui.m_roleItems[3].RoleInvite.gameObject.SetActive(false);
		}
		// A null PropInRoom, or one with id 0, means no card is held. In that case the default
		// card texture and its highlight effect are shown; otherwise the button shows the held
		// card's in-room image from RandomCardConfigData.
		if (Singleton<MainPlayer>.Instance.PropInRoom == null)
		{
			// Card relies on this texture keeping the name "button" to tell that no card is held.
			_ui.BtnCard.mainTexture = (ResourceLoadManager.Instance.GetResources("Prefabs_UI/Chancecard/button", true) as Texture);
			_ui.BtnCardEff.SetActive(true);
		}
		else if (Singleton<MainPlayer>.Instance.PropInRoom.id != 0)
		{
			_ui.BtnCard.mainTexture = (ResourceLoadManager.Instance.GetResources(Boot.Instance.RandomCardConfigData.GetDate((int)Singleton<MainPlayer>.Instance.PropInRoom.id).cardinroom, true) as Texture);
			_ui.BtnCardEff.SetActive(false);
		}
		else
		{
			_ui.BtnCard.mainTexture = (ResourceLoadManager.Instance.GetResources("Prefabs_UI/Chancecard/button", true) as Texture);
			_ui.BtnCardEff.SetActive(true);
		}
	}

	/// <summary>
	/// Redraws the enter button and the buttons that must stay locked while ready. The host gets a
	/// start button that is green and clickable only when RoomModule.Canstar is true, plus seat
	/// close buttons. Other players get a ready / cancel ready toggle and no close buttons.
	/// </summary>
	public void ChangeEnterBtn()
	{
		if (_ui == null)
		{
			return;
		}
		if (Singleton<MainPlayer>.Instance.IsRoomMaster)
		{
			_ui.BtnEnterName.text = "开   始";
			_ui.BtnEnterBGName.spriteName = "buttonlowgrey";
			if (Singleton<RoomModule>.Instance.Canstar)
			{
				_ui.BtnEnterName.color = Color.white;
				_ui.BtnEnterBGName.spriteName = "buttonlowgreen";
				CommonFunction.SetBtnEnabled(_ui.BtnEnter, true);
			}
			else
			{
				_ui.BtnEnterName.color = Color.gray;
				_ui.BtnEnterBGName.spriteName = "buttonlowgrey";
				CommonFunction.SetBtnEnabled(_ui.BtnEnter, false);
			}
			// The host is never in the ready state, so the flag is forced to false whenever the
			// button is redrawn for the host.
			Singleton<MainPlayer>.Instance.is_ready = false;
			// Close buttons are shown on every seat for the host. The non-host branch below hides
			// them.
			for (int i = 0; i < roleItemsCount; i++)
			{
				_ui.m_roleItems[i].RoleClose.gameObject.SetActive(true);
			}
			CommonFunction.SetBtnEnabled(_ui.BtnCardBox, true);
			CommonFunction.SetBtnEnabled(_ui.BtnreturnHall, true);
			CommonFunction.SetBtnEnabled(_ui.BtnQuickChangeRoom, true);
			CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.Gold_add, true);
			CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.Diamond_add, true);
			CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.PhysicalStrength_add, true);
			if (_ui.BtnQuickChangeRoom.GetComponentInChildren<UISprite>() != null)
			{
				_ui.BtnQuickChangeRoom.GetComponentInChildren<UISprite>().spriteName = "buttonlong";
			}
		}
		else
		{
			_ui.BtnEnterName.color = Color.white;
			// A player who is not ready can still leave, change room, draw a card and top up
			// currencies.
			if (!Singleton<MainPlayer>.Instance.is_ready)
			{
				_ui.BtnEnterName.text = "准   备";
				_ui.BtnEnterBGName.spriteName = "buttonlowgreen";
				CommonFunction.SetBtnEnabled(_ui.BtnCardBox, true);
				CommonFunction.SetBtnEnabled(_ui.BtnreturnHall, true);
				if (_ui.BtnreturnHall.GetComponentInChildren<UIWidget>() != null)
				{
					_ui.BtnreturnHall.GetComponentInChildren<UIWidget>().color = Color.white;
				}
				CommonFunction.SetBtnEnabled(_ui.BtnQuickChangeRoom, true);
				CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.Gold_add, true);
				CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.Diamond_add, true);
				CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.PhysicalStrength_add, true);
				if (_ui.BtnQuickChangeRoom.GetComponentInChildren<UISprite>() != null)
				{
					_ui.BtnQuickChangeRoom.GetComponentInChildren<UISprite>().spriteName = "buttonlong";
				}
			}
			else
			{
				// Once ready, those actions are disabled and the return button is greyed out. This
				// matches Returnhall, Card and BtnQuickChangeRoom, which also do nothing while
				// is_ready is true.
				_ui.BtnEnterName.text = "取消准备";
				_ui.BtnEnterBGName.spriteName = "buttonlowgreen";
				CommonFunction.SetBtnEnabled(_ui.BtnCardBox, false);
				CommonFunction.SetBtnEnabled(_ui.BtnreturnHall, false);
				if (_ui.BtnreturnHall.GetComponentInChildren<UIWidget>() != null)
				{
					_ui.BtnreturnHall.GetComponentInChildren<UIWidget>().color = Color.gray;
				}
				CommonFunction.SetBtnEnabled(_ui.BtnQuickChangeRoom, false);
				CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.Gold_add, false);
				CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.Diamond_add, false);
				CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.PhysicalStrength_add, false);
				if (_ui.BtnQuickChangeRoom.GetComponentInChildren<UISprite>() != null)
				{
					_ui.BtnQuickChangeRoom.GetComponentInChildren<UISprite>().spriteName = "buttongray";
				}
			}
			// Non-hosts keep the enter button enabled in both states, so a ready player can
			// cancel.
			CommonFunction.SetBtnEnabled(_ui.BtnEnter, true);
			for (int j = 0; j < roleItemsCount; j++)
			{
				_ui.m_roleItems[j].RoleClose.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// After the view is torn down, the drawn chat line is destroyed, so InitValue finds no "Text"
	/// child next time and shows the hint. Every seat's close button is also re-enabled, since
	/// RoleClose disables it when a seat is closed.
	/// </summary>
	public override void Uninitialize()
	{
		if (_ui == null)
		{
			return;
		}
		_ui.Uninitialize();
		ChatBoxText = _ui.ChatBoxButton.transform.FindChild("Text");
		if (ChatBoxText != null)
		{
			UnityEngine.Object.Destroy(ChatBoxText.gameObject);
		}
		for (int i = 0; i < _ui.m_roleItems.Length; i++)
		{
			CommonFunction.SetBtnEnabled(_ui.m_roleItems[i].RoleClose, true);
		}
	}

	/// <summary>
	/// Each RoomPosMessage entry is one seat's state, in seat order. A 0 draws the seat locked, a 1
	/// draws it open, and any other value leaves it unchanged. For [1, 0, 1, 1], seat 2 is shown
	/// locked and seats 1, 3 and 4 open. ShowRoomPos ignores entries beyond the number of seat
	/// items.
	/// </summary>
	public void InitRoomPos()
	{
		List<int> roomPosMessage = Singleton<MainPlayer>.Instance.RoomPosMessage;
		for (int i = 0; i < roomPosMessage.Count; i++)
		{
			if (roomPosMessage[i] == 0)
			{
				ShowRoomPos(i + 1, 0);
			}
			else if (roomPosMessage[i] == 1)
			{
				ShowRoomPos(i + 1, 1);
			}
		}
	}

	/// <summary>
	/// Applies only to a host in a friend room, and rewires the invite button on every seat. Empty
	/// seats end with a visible, enabled button. Occupied seats get the same setup and listener but
	/// are then hidden. Other players and instant modes see no change.
	/// </summary>
	public void SetnewmasterIntite()
	{
		if (_ui == null)
		{
			return;
		}
		if ((Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE) && Singleton<MainPlayer>.Instance.IsRoomMaster)
		{
			for (int i = 0; i < roleItemsCount; i++)
			{
				if (!JudgePoshasRole(i + 1))
				{
					_ui.m_roleItems[i].RoleInvite.gameObject.SetActive(true);
					_ui.m_roleItems[i].RoleInvite.GetComponentInChildren<UISprite>().spriteName = "buttonlow";
					CommonFunction.SetBtnEnabled(_ui.m_roleItems[i].RoleInvite, true);
					UIEventListener.Get(_ui.m_roleItems[i].RoleInvite.gameObject).onClick = RoleOneInvite;
				}
				else
				{
					_ui.m_roleItems[i].RoleInvite.gameObject.SetActive(true);
					_ui.m_roleItems[i].RoleInvite.GetComponentInChildren<UISprite>().spriteName = "buttonlow";
					CommonFunction.SetBtnEnabled(_ui.m_roleItems[i].RoleInvite, true);
					UIEventListener.Get(_ui.m_roleItems[i].RoleInvite.gameObject).onClick = RoleOneInvite;
					_ui.m_roleItems[i].RoleInvite.gameObject.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// number is the 1-based seat, and values above the item count are ignored. Type 0 locks the
	/// seat (FrameR frame, lock icon shown, props hidden), and type 1 opens it (frameC frame, props
	/// shown). In friend rooms, an empty seat's invite button is hidden or shown to match. Any
	/// other type changes nothing.
	/// </summary>
	public void ShowRoomPos(int number, int type)
	{
		if (_ui == null)
		{
			return;
		}
		if (number > _ui.m_roleItems.Length)
		{
			return;
		}
		if (type == 0)
		{
			_ui.m_roleItems[number - 1].RoleChangePalceBG.spriteName = "FrameR";
			_ui.m_roleItems[number - 1].Locked.SetActive(true);
			_ui.m_roleItems[number - 1].RoleProps.SetActive(false);
			if ((Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE) && !JudgePoshasRole(number))
			{
				_ui.m_roleItems[number - 1].RoleInvite.gameObject.SetActive(false);
			}
		}
		else if (type == 1)
		{
			_ui.m_roleItems[number - 1].RoleChangePalceBG.spriteName = "frameC";
			_ui.m_roleItems[number - 1].Locked.SetActive(false);
			_ui.m_roleItems[number - 1].RoleProps.SetActive(true);
			if ((Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE) && !JudgePoshasRole(number))
			{
				_ui.m_roleItems[number - 1].RoleInvite.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Walks seats 1 to 4 and draws each player whose RoomPosition matches. Players with other
	/// positions are skipped. Because ShowRoleMessage redraws the enter button, that redraw happens
	/// once per player drawn.
	/// </summary>
	public void InitRoleMessage(List<RoomPlayer> Roomplayer)
	{
		for (int i = 1; i < 5; i++)
		{
			for (int j = 0; j < Roomplayer.Count; j++)
			{
				if (i == Roomplayer[j].RoomPosition)
				{
					ShowRoleMessage(i, Roomplayer[j]);
				}
			}
		}
	}

	/// <summary>
	/// Callback passed to UpLoadFileManager.LoadPhoto by ShowSeePlayerMs. A null texture falls back
	/// to a default picture chosen by currentPlayer.gender: 0 picks mWomanPic and anything else
	/// picks mManPic. The icon is then fixed at 54 by 53, whatever the source size.
	/// </summary>
	public void SetSeeRoleHeadTex(Texture2D vTex)
	{
		if (_ui == null)
		{
			return;
		}
		if (vTex == null)
		{
			if (currentPlayer.gender == 0u)
			{
				vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
			}
			else
			{
				vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
			}
		}
		_ui.SeePlayerIcon.mainTexture = vTex;
		_ui.SeePlayerIcon.width = 54;
		_ui.SeePlayerIcon.height = 53;
	}

	/// <summary>
	/// i is the 1-based seat. The seat item draws the player, and then the enter button is
	/// refreshed from the current host and ready flags.
	/// </summary>
	public void ShowRoleMessage(int i, RoomPlayer player)
	{
		if (_ui == null)
		{
			return;
		}
		_ui.m_roleItems[i - 1].ShowRoleMessage(player);
		ChangeEnterBtn();
	}

	/// <summary>
	/// Coroutine that updates a seat's ready tip. At_number 1 shows the tip, 2 hides it, and any
	/// other value only refreshes the enter button. Unity treats a yielded null or a yielded int as
	/// a wait of one frame, so the update lands at least a frame later. The later _ui checks cover
	/// the view being gone by then.
	/// </summary>
	public IEnumerator ChangeRoleState(int Posnumber, int At_number)
	{
		if (_ui == null)
		{
			yield return null;
		}
		yield return 2;
		if (At_number == 1)
		{
			if (_ui != null && _ui.m_roleItems[Posnumber - 1] != null)
			{
				_ui.m_roleItems[Posnumber - 1].RoleTip.SetActive(true);
				_ui.m_roleItems[Posnumber - 1].RoleTipName.text = "准   备";
			}
		}
		else if (At_number == 2 && _ui != null && _ui.m_roleItems[Posnumber - 1] != null)
		{
			_ui.m_roleItems[Posnumber - 1].RoleTip.SetActive(false);
			_ui.m_roleItems[Posnumber - 1].RoleTipName.text = "准   备";
		}
		ChangeEnterBtn();
	}

	/// <summary>
	/// Empties seat pos after its occupant leaves. It destroys the seat's avatar camera object
	/// named CameraModel_{pos}, clears the labels, combat number and prop slots, hides the bubble,
	/// and destroys the seat's model texture. For a friend-room host it also shows the invite
	/// button again. For example, pos 3 destroys CameraModel_3 and clears m_roleItems[2].
	/// </summary>
	public void CleanPosMessage(int pos)
	{
		if (_ui == null)
		{
			return;
		}
		string name = string.Format("CameraModel_{0}", pos);
		GameObject gameObject = GameObject.Find(name);
		if (gameObject != null)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		int num = pos - 1;
		if (_ui.m_roleItems[num] == null)
		{
			return;
		}
		_ui.m_roleItems[num].Roletexture.gameObject.SetActive(false);
		_ui.m_roleItems[num].RoleIcon.gameObject.SetActive(false);
		_ui.m_roleItems[num].RoleLevel.text = string.Empty;
		_ui.m_roleItems[num].RoleName.text = string.Empty;
		_ui.m_roleItems[num].RoleTip.SetActive(false);
		_ui.m_roleItems[num].fightingnum.gameObject.SetActive(false);
		_ui.m_roleItems[num].fightingBG.SetActive(false);
		_ui.m_roleItems[num].fightingnum.text = string.Empty;
		for (int i = 0; i < roleItemsCount; i++)
		{
			_ui.m_roleItems[num].RolePropIcon[i].gameObject.SetActive(false);
			_ui.m_roleItems[num].RolePropQuality[i].gameObject.SetActive(false);
			_ui.m_roleItems[num].RolePropQualityBG[i].gameObject.SetActive(false);
		}
		if ((Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE) && Singleton<MainPlayer>.Instance.IsRoomMaster)
		{
			_ui.m_roleItems[num].RoleInvite.gameObject.SetActive(true);
		}
		_ui.m_roleItems[num].BubbleChatItem.SetActive(false);
		if (_ui.m_roleItems[num].modelTexture_1 != null)
		{
			UnityEngine.Object.Destroy(_ui.m_roleItems[num].modelTexture_1);
		}
		_ui.m_roleItems[num].Roletexture.gameObject.SetActive(false);
		_ui.m_roleItems[num].RoleIcon.gameObject.SetActive(false);
		_ui.m_roleItems[num].RoleLevel.text = string.Empty;
		_ui.m_roleItems[num].RoleName.text = string.Empty;
		_ui.m_roleItems[num].RoleTip.SetActive(false);
		// Clears the first six prop slots, so RolePropIcon, RolePropQuality and RolePropQualityBG
		// must each hold at least six entries.
		for (int j = 0; j < 6; j++)
		{
			_ui.m_roleItems[num].RolePropIcon[j].gameObject.SetActive(false);
			_ui.m_roleItems[num].RolePropQuality[j].gameObject.SetActive(false);
			_ui.m_roleItems[num].RolePropQualityBG[j].gameObject.SetActive(false);
		}
		if ((Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE) && Singleton<MainPlayer>.Instance.IsRoomMaster)
		{
			_ui.m_roleItems[num].RoleInvite.gameObject.SetActive(true);
		}
		_ui.m_roleItems[num].BubbleChatItem.SetActive(false);
	}

	/// <summary>
	/// Used when a player moves seats. It hides the seat's model image and stops its animations,
	/// but leaves the labels and the avatar camera as they are.
	/// </summary>
	public void ChangePosCleanTexture(int pos)
	{
		if (_ui == null)
		{
			return;
		}
		_ui.m_roleItems[pos - 1].Roletexture.gameObject.SetActive(false);
		_ui.m_roleItems[pos - 1].RemoveAllani();
	}

	/// <summary>
	/// Sends the ready or start action only if ChooseGameTypeModule.CheckLimit passes and isAction
	/// is set. The flag then blocks repeat clicks until OnTimerAcion clears it. ChangeEnterBtn runs
	/// straight after the request, so it draws from is_ready as it stands at that moment.
	/// </summary>
	public void RoomEnter(GameObject button)
	{
		if (!CheckHpEnough())
		{
			return;
		}
		if (isAction)
		{
			PlaySoundManager.PlaySoundOneShot("sys_click");
			Singleton<RoomModule>.Instance.Roomaction();
			ChangeEnterBtn();
			isAction = false;
			Scheduler.Instance.AddTimer(1f, true, OnTimerAcion);
		}
	}

	/// <summary>
	/// Repeating timer tick. When the counter reaches zero or below, it removes its own timer and
	/// re-enables RoomEnter.
	/// </summary>
	public void OnTimerAcion()
	{
		actioncountdowntime--;
		if (actioncountdowntime <= 0)
		{
			Scheduler.Instance.RemoveTimer(OnTimerAcion);
			actioncountdowntime = 0;
			isAction = true;
		}
	}

	/// <summary>
	/// Returns the game type module's limit check as is. A false result stops RoomEnter before any
	/// sound or request.
	/// </summary>
	public bool CheckHpEnough()
	{
		return Singleton<ChooseGameTypeModule>.Instance.CheckLimit();
	}

	/// <summary>
	/// Hides the countdown, closes room-level UI through UISystem.CloseAllUIBUTONE and hides the
	/// shared background. Each step is null-checked, so it can run after parts of the view are
	/// gone.
	/// </summary>
	public void EnterGame()
	{
		if (_ui != null && _ui.Countdown != null && _ui.Countdown.gameObject != null)
		{
			_ui.Countdown.gameObject.SetActive(false);
		}
		Singleton<UISystem>.Instance.CloseAllUIBUTONE();
		if (Singleton<UISystem>.Instance.UISystemBG != null)
		{
			Singleton<UISystem>.Instance.UISystemBG.SetActive(false);
		}
	}

	/// <summary>
	/// Does nothing while the player is ready. Otherwise it asks RoomModule to leave the player's
	/// seat, removes the drawn chat line, closes the chat window and clears the stored chat
	/// messages. Closing the room screen itself is left to QuitRoom.
	/// </summary>
	public void Returnhall(GameObject button)
	{
		PlaySoundManager.PlaySoundOneShot("sys_click");
		if (!Singleton<MainPlayer>.Instance.is_ready)
		{
			Singleton<RoomModule>.Instance.QuitRoom(Singleton<MainPlayer>.Instance.RoomPosition);
			ChatBoxText = _ui.ChatBoxButton.transform.FindChild("Text");
			if (ChatBoxText != null)
			{
				UnityEngine.Object.Destroy(ChatBoxText.gameObject);
			}
			Singleton<UISystem>.Instance.CloseGameUI("ChatUI");
			Singleton<ChatMoudle>.Instance.ClearAllMsgList();
			CommonFunction.DebugLog("退出房间", LogType.Log);
		}
	}

	/// <summary>
	/// Clears seat models, reopens every seat's visuals and closes RoomUI. It then switches the
	/// Boot state machine to ChooseGameTypeState and resets that screen's UI.
	/// </summary>
	public void QuitRoom()
	{
		if (_ui == null)
		{
			return;
		}
		Singleton<RoomModule>.Instance.CleanRoleModle();
		for (int i = 0; i < roleItemsCount; i++)
		{
			_ui.m_roleItems[i].RoleChangePalceBG.spriteName = "frameC";
			_ui.m_roleItems[i].Locked.SetActive(false);
			_ui.m_roleItems[i].RoleProps.SetActive(true);
		}
		Singleton<UISystem>.Instance.CloseGameUI("RoomUI");
		MonoSingleton<Boot>.Instance.StateMachine.ChangeState(ChooseGameTypeState.StateName);
		Singleton<UISystem>.Instance.ChooseGameTypeUI.RestUI();
	}

	public void UpdateMasterTips(List<CharInfoForOthers> Roles)
	{
	}

	/// <summary>
	/// Marks seat pos with the host tip and redraws the enter button.
	/// </summary>
	public void ShowMasterTips(int pos)
	{
		if (_ui == null)
		{
			return;
		}
		_ui.m_roleItems[pos - 1].RoleTip.SetActive(true);
		_ui.m_roleItems[pos - 1].RoleTipName.text = "房  主";
		ChangeEnterBtn();
	}

	/// <summary>
	/// Works only while not ready. If the button texture is still named "button", the default image
	/// is showing and no card is held, so a confirmation to spend 500 gold on a draw is offered.
	/// Any other texture means a card is held, and its details are shown from PropInRoom.id.
	/// </summary>
	public void Card(GameObject button)
	{
		if (_ui == null)
		{
			return;
		}
		if (!Singleton<MainPlayer>.Instance.is_ready)
		{
			PlaySoundManager.PlaySoundOneShot("sys_click");
			if (_ui.BtnCard.mainTexture.name.Equals("button"))
			{
				Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
				Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo("确定消耗[ff0000]500金币[-]抽卡？", GotoCardTipConfirm, null, null, "抽取机会卡", true);
				_ui.BtnCardEff.SetActive(true);
			}
			else
			{
				ShowCardMessage((uint)Singleton<MainPlayer>.Instance.PropInRoom.id);
				_ui.BtnCardEff.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Opens the card panel for cardid using its RandomCardConfigData entry, which supplies the
	/// background, icon, name, property text and the in-room button image. Each two-character
	/// backslash-n pair in the config text becomes a real line break, so the stored characters A,
	/// \, n, B display as A and B on two lines.
	/// </summary>
	public void ShowCardMessage(uint cardid)
	{
		if (_ui == null)
		{
			return;
		}
		Singleton<UISystem>.Instance.CloseGameUI("MessageTwochooseUI");
		_ui.CardTip.SetActive(true);
		_ui.Cardbcakground.mainTexture = (ResourceLoadManager.Instance.GetResources(Boot.Instance.RandomCardConfigData.GetDate((int)cardid).backgroundname, true) as Texture);
		_ui.Card_Icon.mainTexture = (ResourceLoadManager.Instance.GetResources(Boot.Instance.RandomCardConfigData.GetDate((int)cardid).Cardename, true) as Texture);
		_ui.Card_name.text = Boot.Instance.RandomCardConfigData.GetDate((int)cardid).item_name.Replace("\\n", "\n");
		_ui.Card_property.text = Boot.Instance.RandomCardConfigData.GetDate((int)cardid).property.Replace("\\n", "\n");
		_ui.BtnCard.mainTexture = (ResourceLoadManager.Instance.GetResources(Boot.Instance.RandomCardConfigData.GetDate((int)cardid).cardinroom, true) as Texture);
		_ui.BtnCardEff.SetActive(false);
	}

	/// <summary>
	/// Gold is checked again at confirm time. With 500 or more, the draw is sent to RoomModule.
	/// With less, for example 499, a message box opens whose button leads to the gold store.
	/// </summary>
	public void GotoCardTipConfirm(GameObject button)
	{
		if (Singleton<MainPlayer>.Instance.GoldNumber >= 500u)
		{
			Singleton<RoomModule>.Instance.Card();
		}
		else
		{
			Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
			Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("金币不足！", "抽取机会卡", "前往商店", GotoStoreGold, MsgBoxDisType.TELETEXTGOLD, MessageBoxType.None, string.Empty, null, true);
		}
	}

	/// <summary>
	/// Opens the store on its gold tab. The tab is set before the window is shown.
	/// </summary>
	public void GotoStoreGold(GameObject go)
	{
		Singleton<UISystem>.Instance.StoreUI.OpenStoreUIOfType(STOREITEMTYPE.Gold);
		Singleton<UISystem>.Instance.ShowGameUI("StoreUI");
	}

	/// <summary>
	/// Only swaps the card button's image for cardid. No panel opens and PropInRoom is not touched
	/// here.
	/// </summary>
	public void GMCard(uint cardid)
	{
		if (_ui == null)
		{
			return;
		}
		_ui.BtnCard.mainTexture = (ResourceLoadManager.Instance.GetResources(Boot.Instance.RandomCardConfigData.GetDate((int)cardid).cardinroom, true) as Texture);
	}

	/// <summary>
	/// Finds the sender by acc_id in RoomAllRoleMessage and shows the message in the bubble of
	/// their seat (room_pos minus one). If no player matches, no bubble is shown.
	/// </summary>
	public void BubbleChatInRoom(uint playerId, ChatMoudle.ChatMessage msg)
	{
		if (_ui == null)
		{
			return;
		}
		List<CharInfoForOthers> roomAllRoleMessage = Singleton<RoomModule>.Instance.RoomAllRoleMessage;
		for (int i = 0; i < roomAllRoleMessage.Count; i++)
		{
			if (playerId == roomAllRoleMessage[i].acc_id)
			{
				GameObject bubbleChatItem = _ui.m_roleItems[roomAllRoleMessage[i].room_pos - 1u].BubbleChatItem;
				bubbleChatItem.SetActive(true);
				Transform transform = bubbleChatItem.transform.FindChild("Text");
				if (transform != null)
				{
					// The old bubble text is destroyed and a fresh copy of BubbleInfoText is made
					// and parsed by ChatUI at a width of 200.
					UnityEngine.Object.Destroy(transform.gameObject);
				}
				GameObject gameObject = CommonFunction.InstantiateObject(BubbleInfoText, bubbleChatItem.transform);
				gameObject.name = "Text";
				gameObject.transform.localPosition = BubbleChartTextPos;
				gameObject.transform.localScale = Vector3.one;
				Singleton<UISystem>.Instance.ChatUI.ParseStr(string.Empty, msg.info, gameObject.transform, 0u, 200f);
				// The bubble grows with the line count that ParseStr just left in ChatUI.mLine: 70
				// plus 30 per line, so two lines give a height of 130. This read must stay right
				// after that ParseStr call.
				bubbleChatItem.transform.FindChild("BG").GetComponent<UISprite>().height = 70 + Singleton<UISystem>.Instance.ChatUI.mLine * 30;
			}
		}
	}

	/// <summary>
	/// Replaces the chat box preview with lastmsg. It hides the hint, destroys the old "Text"
	/// child, instantiates RoomChatText at (-150, 17), and lets ChatUI.ParseStrRoom fill in the
	/// sender and text at a width of 300.
	/// </summary>
	public void UpdateRoomChatBox(ChatMoudle.ChatMessage lastmsg)
	{
		if (_ui == null)
		{
			return;
		}
		_ui.ChatBoxHint.SetActive(false);
		ChatBoxText = _ui.ChatBoxButton.transform.FindChild("Text");
		if (ChatBoxText != null)
		{
			UnityEngine.Object.Destroy(ChatBoxText.gameObject);
		}
		GameObject gameObject = CommonFunction.InstantiateObject(RoomChatText, _ui.ChatBoxButton.transform);
		gameObject.name = "Text";
		gameObject.transform.localPosition = new Vector3(-150f, 17f, 0f);
		gameObject.transform.localScale = Vector3.one;
		CommonFunction.DebugLog("lastmsg.info  " + lastmsg.info, LogType.Log);
		Singleton<UISystem>.Instance.ChatUI.ParseStrRoom(lastmsg.name, lastmsg.info, gameObject.transform, 2u, 300f, 2);
	}

	/// <summary>
	/// Opens the full chat window, refreshes its records and switches its toggle to the message
	/// records tab.
	/// </summary>
	public void ChatBox(GameObject button)
	{
		Singleton<UISystem>.Instance.ShowGameUI("ChatUI");
		Singleton<UISystem>.Instance.ChatUI.UpdateMsgRecordsItems();
		Singleton<UISystem>.Instance.ChatUI._ui.MsgRecordsButton.gameObject.GetComponent<UIToggle>().value = true;
	}

	/// <summary>
	/// Works for the host only. On an occupied seat it kicks the player. On an empty seat it asks
	/// to close the seat and disables that seat's close button, which RoleChangePlace re-enables
	/// when the seat is reopened.
	/// </summary>
	public void RoleClose(GameObject button)
	{
		int roleID = GetRoleID(button.transform.parent.name);
		if (Singleton<MainPlayer>.Instance.IsRoomMaster)
		{
			if (JudgePoshasRole(roleID))
			{
				Singleton<RoomModule>.Instance.KickRole(roleID);
			}
			else
			{
				Singleton<RoomModule>.Instance.CloseRoompos(roleID);
				CommonFunction.SetBtnEnabled(_ui.m_roleItems[roleID - 1].RoleClose, false);
			}
		}
	}

	/// <summary>
	/// True when any player in RoomAllRoleMessage has room_pos equal to pos. The loop does not stop
	/// at the first match. room_pos is widened to long before comparing with the int.
	/// </summary>
	public bool JudgePoshasRole(int pos)
	{
		bool result = false;
		for (int i = 0; i < Singleton<RoomModule>.Instance.RoomAllRoleMessage.Count; i++)
		{
			if ((long)Singleton<RoomModule>.Instance.RoomAllRoleMessage[i].room_pos == pos)
			{
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Closes the card panel. The held card stays shown on the button.
	/// </summary>
	public void Card_Confirm(GameObject button)
	{
		if (_ui == null)
		{
			return;
		}
		PlaySoundManager.PlaySoundOneShot("sys_click");
		_ui.CardTip.SetActive(false);
	}

	/// <summary>
	/// Blocked while ready, and between a request and the next OnTimer tick, in the same way
	/// RoomEnter uses isAction.
	/// </summary>
	public void BtnQuickChangeRoom(GameObject button)
	{
		if (!Singleton<MainPlayer>.Instance.is_ready && isChangeroom)
		{
			PlaySoundManager.PlaySoundOneShot("sys_click");
			Singleton<RoomModule>.Instance.QuickChangeRoom();
			isChangeroom = false;
			Scheduler.Instance.AddTimer(1f, true, OnTimer);
		}
	}

	/// <summary>
	/// Repeating timer tick that re-enables quick change room once the counter is zero or below,
	/// then removes itself.
	/// </summary>
	public void OnTimer()
	{
		changeroomcountdowntime--;
		if (changeroomcountdowntime <= 0)
		{
			Scheduler.Instance.RemoveTimer(OnTimer);
			changeroomcountdowntime = 0;
			isChangeroom = true;
		}
	}

	/// <summary>
	/// Redraw from inside the card panel. The click sound plays even while throttled. Under 500
	/// gold only a hint is shown and the button stays available; otherwise the draw is sent and
	/// further redraws are locked until OnTimer1 runs.
	/// </summary>
	public void Cardagain(GameObject button)
	{
		PlaySoundManager.PlaySoundOneShot("sys_click");
		if (isAgainGetcard)
		{
			if (Singleton<MainPlayer>.Instance.GoldNumber < 500u)
			{
				MonoSingleton<HintManager>.Instance.AddHintStr("金币不足！");
			}
			else
			{
				Singleton<RoomModule>.Instance.Card();
				isAgainGetcard = false;
				Scheduler.Instance.AddTimer(1f, true, OnTimer1);
			}
		}
	}

	/// <summary>
	/// Repeating timer tick that re-enables card redraw once the counter is zero or below, then
	/// removes itself.
	/// </summary>
	public void OnTimer1()
	{
		againGetcardcountdowntime--;
		if (againGetcardcountdowntime <= 0)
		{
			Scheduler.Instance.RemoveTimer(OnTimer1);
			againGetcardcountdowntime = 0;
			isAgainGetcard = true;
		}
	}

	/// <summary>
	/// The action depends on the seat's state. A RoomPosMessage entry of 0 (closed) reopens the
	/// seat and re-enables its close button. An open, empty seat sends a move request. An occupied
	/// seat opens the player info panel. RoomPosMessage needs an entry for every seat.
	/// </summary>
	public void RoleChangePlace(GameObject button)
	{
		int roleID = GetRoleID(button.transform.parent.name);
		if (Singleton<MainPlayer>.Instance.RoomPosMessage[roleID - 1] == 0)
		{
			Singleton<RoomModule>.Instance.OpenRoomoos(roleID);
			CommonFunction.SetBtnEnabled(_ui.m_roleItems[roleID - 1].RoleClose, true);
		}
		else if (!JudgePoshasRole(roleID))
		{
			Singleton<RoomModule>.Instance.ChangePosRequest(roleID);
		}
		else
		{
			CommonFunction.DebugLog("查看" + roleID + "号位置玩家信息", LogType.Log);
			ShowSeePlayermessage(roleID);
		}
	}

	/// <summary>
	/// Loads the seat's player into SeeInfocurrent and has RoomModule build that player's avatar,
	/// rendered by a camera named CameraModel_5 at scale 11. The camera's target texture is then
	/// shown in the panel, so GameObject.Find must locate the camera right after InitSeeRoleAvatar.
	/// </summary>
	public void ShowSeePlayermessage(int pos)
	{
		Singleton<RoomModule>.Instance.SeeInfocurrent = Singleton<RoomModule>.Instance.GetMessage(pos);
		Singleton<RoomModule>.Instance.InitSeeRoleAvatar(new Vector3(11f, 11f, 11f), _ui.SeePlayerUItexture, "CameraModel_5", (int)Singleton<RoomModule>.Instance.SeeInfocurrent.gender);
		_ui.SeeInformationTips.SetActive(true);
		_ui.SeePlayerUItexture.gameObject.SetActive(true);
		_ui.SeePlayerUItexture.height = 300;
		// The width keeps the screen's aspect ratio at a height of 300. On a 1920 by 1080 screen
		// it is 300 times 1.777…, truncated to 533.
		_ui.SeePlayerUItexture.width = (int)(300f * ((float)Screen.width / (float)Screen.height));
		_ui.SeePlayerUItexture.mainTexture = GameObject.Find("CameraModel_5").GetComponent<Camera>().targetTexture;
		ShowSeePlayerMs();
	}

	/// <summary>
	/// Fills the info panel from RoomModule.SeeInfocurrent. The charm title depends on gender (1
	/// uses the boy text, 0 the girl text, any other value leaves the label). It also sets the
	/// honour title, starts the async head photo load, and writes seven stats into PropertyNumber 0
	/// to 6 in a fixed order.
	/// </summary>
	public void ShowSeePlayerMs()
	{
		if (_ui == null)
		{
			return;
		}
		currentPlayer = Singleton<RoomModule>.Instance.SeeInfocurrent;
		CharmData charmDataByValue = Boot.Instance.CharmHonourData.GetCharmDataByValue((int)currentPlayer.charm);
		HonourData honourDataByValue = Boot.Instance.CharmHonourData.GetHonourDataByValue(currentPlayer.honour);
		if (currentPlayer.gender == 1u)
		{
			_ui.SeePlayerCharm.text = charmDataByValue.charmtitleboy;
		}
		else if (currentPlayer.gender == 0u)
		{
			_ui.SeePlayerCharm.text = charmDataByValue.charmtitlegril;
		}
		_ui.SeePlayerHonour.text = honourDataByValue.honourtitle;
		MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Convert.ToString(currentPlayer.acc_id), SetSeeRoleHeadTex, currentPlayer.icon);
		_ui.PropertyNumber[0].text = currentPlayer.b_info.props_final.escape_prob.ToString();
		_ui.PropertyNumber[1].text = currentPlayer.b_info.props_final.discount_special_fee.ToString();
		_ui.PropertyNumber[2].text = currentPlayer.b_info.props_final.goodcards_prob.ToString();
		_ui.PropertyNumber[3].text = currentPlayer.b_info.props_final.build_discount.ToString();
		_ui.PropertyNumber[4].text = currentPlayer.b_info.props_final.roll_precision.ToString();
		_ui.PropertyNumber[5].text = currentPlayer.b_info.props_final.buy_discount.ToString();
		_ui.PropertyNumber[6].text = currentPlayer.b_info.props_final.increase_honor.ToString();
		// The add-friend button starts in its addable look. It switches to buttonTJHY03 with its
		// listener disabled when the player is already a friend or is the local account.
		_ui.AddFriendSeePlayerIcon.spriteName = "buttonTJHY01";
		for (int i = 0; i < Singleton<MainPlayer>.Instance.MyFriends.Count; i++)
		{
			if (Singleton<MainPlayer>.Instance.MyFriends[i].accid == currentPlayer.acc_id)
			{
				_ui.AddFriendSeePlayerIcon.spriteName = "buttonTJHY03";
				UIEventListener.Get(_ui.AddFriendSeePlayer.gameObject).enabled = false;
			}
		}
		if (currentPlayer.acc_id == Singleton<MainPlayer>.Instance.AccountID)
		{
			_ui.AddFriendSeePlayerIcon.spriteName = "buttonTJHY03";
			UIEventListener.Get(_ui.AddFriendSeePlayer.gameObject).enabled = false;
		}
	}

	/// <summary>
	/// The sprite name doubles as the button's state. buttonTJHY03 means the player is already a
	/// friend or is oneself, and the click then does nothing.
	/// </summary>
	public void AddFriendSeePlayer(GameObject button)
	{
		if (_ui.AddFriendSeePlayerIcon.spriteName != "buttonTJHY03")
		{
			PlaySoundManager.PlaySoundOneShot("sys_click");
			Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
			Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo(string.Format("确定要加{0}为好友 ?", currentPlayer.char_name), AddConfirm, null, null, "添加好友", true);
		}
	}

	/// <summary>
	/// Sends a friend request for currentPlayer unless it is the local account, and closes the
	/// dialog either way.
	/// </summary>
	public void AddConfirm(GameObject button)
	{
		if (_ui == null)
		{
			return;
		}
		if (currentPlayer.acc_id != Singleton<MainPlayer>.Instance.AccountID)
		{
			Singleton<FriendModule>.Instance.AddPlattFriendQuest(currentPlayer.acc_id, 0uL);
		}
		Singleton<UISystem>.Instance.CloseGameUI("MessageTwochooseUI");
	}

	/// <summary>
	/// Tears down what ShowSeePlayermessage built: the stat texts, the CameraModel_5 object and
	/// RoomModule.SeeRoleTexture. It then hides the panel. InitRolesBG also calls it to reset the
	/// panel.
	/// </summary>
	public void CloseSeeInformationTips(GameObject button)
	{
		if (_ui == null)
		{
			return;
		}
		CleanSeeInfoMs();
		GameObject gameObject = GameObject.Find("CameraModel_5");
		if (gameObject != null)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (Singleton<RoomModule>.Instance.SeeRoleTexture != null)
		{
			UnityEngine.Object.Destroy(Singleton<RoomModule>.Instance.SeeRoleTexture);
		}
		_ui.SeeInformationTips.SetActive(false);
	}

	/// <summary>
	/// Blanks the seven stat labels, so PropertyNumber needs at least seven entries.
	/// </summary>
	public void CleanSeeInfoMs()
	{
		if (_ui != null)
		{
			_ui.PropertyNumber[0].text = string.Empty;
			_ui.PropertyNumber[1].text = string.Empty;
			_ui.PropertyNumber[2].text = string.Empty;
			_ui.PropertyNumber[3].text = string.Empty;
			_ui.PropertyNumber[4].text = string.Empty;
			_ui.PropertyNumber[5].text = string.Empty;
			_ui.PropertyNumber[6].text = string.Empty;
		}
	}

	/// <summary>
	/// For the host, requests page InvitePage of the friend list. Every call adds OnUpdateMyFriend
	/// to both drag-finished events again, and Returnroom removes one subscription of each.
	/// </summary>
	public void RoleOneInvite(GameObject button)
	{
		if (_ui != null)
		{
			if (Singleton<MainPlayer>.Instance.IsRoomMaster)
			{
				Singleton<FriendModule>.Instance.friendNetwork.GetFriendListRequest(Singleton<RoomModule>.Instance.InvitePage, 1);
			}
			if (_ui.InviteFriendDrag)
			{
				_ui.InviteFriendDrag.onDragFinishedDown += Singleton<RoomModule>.Instance.OnUpdateMyFriend;
				_ui.InviteFriendDrag.onDragFinishedUP += Singleton<RoomModule>.Instance.OnUpdateMyFriend;
			}
		}
	}

	/// <summary>
	/// Unity defers Destroy to the end of the frame, so children keep their places while the index
	/// loop runs and every child gets queued.
	/// </summary>
	public void ClearInviteFriendItems()
	{
		if (_ui != null && _ui.InviteFriendGril)
		{
			for (int i = 0; i < _ui.InviteFriendGril.transform.childCount; i++)
			{
				UnityEngine.Object.Destroy(_ui.InviteFriendGril.transform.GetChild(i).gameObject);
			}
		}
	}

	/// <summary>
	/// Opens the invite panel and queues the old items for destruction. CreatInviteFriendItem is
	/// deferred through Scheduler.AddFrame instead of being called here.
	/// </summary>
	public void ShowInviteFriendUI()
	{
		if (_ui != null)
		{
			_ui.InviteFriendTip.SetActive(true);
			ClearInviteFriendItems();
			Scheduler.Instance.AddFrame(2u, false, CreatInviteFriendItem);
		}
	}

	/// <summary>
	/// Shows the invite panel with its no-friend tip and removes any old items.
	/// </summary>
	public void ShowNoFriend()
	{
		_ui.InviteFriendTip.SetActive(true);
		ClearInviteFriendItems();
		_ui.NoFriendtips.SetActive(true);
	}

	/// <summary>
	/// Lists friends with online equal to 1 who are not already in the room. A friend not yet
	/// invited starts a fresh 30 countdown, while an invited friend resumes the remaining value
	/// stored in InvitedFriendID under their accid. The no-friend tip appears only when the friend
	/// list itself is empty.
	/// </summary>
	public void CreatInviteFriendItem()
	{
		if (_ui == null)
		{
			return;
		}
		List<BaseInfo> getInviteFriends = Singleton<RoomModule>.Instance.GetInviteFriends;
		if (getInviteFriends.Count > 0)
		{
			for (int i = 0; i < getInviteFriends.Count; i++)
			{
				if (getInviteFriends[i].online == 1)
				{
					// The set of account ids already in the room is rebuilt for each online
					// friend, without duplicates.
					List<uint> list = new List<uint>();
					list.Clear();
					for (int j = 0; j < Singleton<RoomModule>.Instance.RoomAllRoleMessage.Count; j++)
					{
						if (!list.Contains(Singleton<RoomModule>.Instance.RoomAllRoleMessage[j].acc_id))
						{
							list.Add(Singleton<RoomModule>.Instance.RoomAllRoleMessage[j].acc_id);
						}
					}
					if (!list.Contains(getInviteFriends[i].accid))
					{
						GameObject gameObject = CommonFunction.InstantiateObject(Resources.Load("Prefabs_UI/ItemPrefabs/RoomInviteFriendItem") as GameObject, _ui.InviteFriendGril.transform);
						if (gameObject)
						{
							// Items are named after the friend's index in the full list, so
							// filtered-out friends leave gaps: item1, item3 and so on.
							gameObject.name = "item" + (i + 1).ToString();
							gameObject.transform.localScale = Vector3.one;
							gameObject.GetComponent<RoomInviteRole>().friend = getInviteFriends[i];
							if (!Singleton<RoomModule>.Instance.InvitedFriendID.ContainsKey(getInviteFriends[i].accid))
							{
								gameObject.GetComponent<RoomInviteRole>()._isinvited = false;
								gameObject.GetComponent<RoomInviteRole>()._countdowntime = 30;
							}
							else
							{
								gameObject.GetComponent<RoomInviteRole>()._isinvited = true;
								gameObject.GetComponent<RoomInviteRole>()._countdowntime = Singleton<RoomModule>.Instance.InvitedFriendID[getInviteFriends[i].accid];
							}
						}
					}
				}
			}
			// After items are added, the grid repositions and the drag view scrolls back to its
			// start.
			_ui.InviteFriendGril.repositionNow = true;
			_ui.InviteFriendDrag.ResetPosition();
		}
		else
		{
			_ui.NoFriendtips.SetActive(true);
		}
	}

	/// <summary>
	/// Hides the invite panel once the grid holds no RoomInviteRole items.
	/// </summary>
	public void CheckInviteitemNo()
	{
		RoomInviteRole[] componentsInChildren = _ui.InviteFriendGril.transform.GetComponentsInChildren<RoomInviteRole>();
		if (componentsInChildren.Length == 0)
		{
			_ui.InviteFriendTip.SetActive(false);
		}
	}

	/// <summary>
	/// Scale and colour are reset before the tweens start, so a repeat call replays from full size
	/// and white. The scale tween lasts 0.2 and the colour tween 0.5.
	/// </summary>
	public void ShowFiveSecondTips()
	{
		_ui.CountdownFiveSecondTips.SetActive(true);
		_ui.CountdownFiveSecondTips.transform.localScale = Vector3.one;
		_ui.CountdownFiveSecondTipssprite.color = Color.white;
		UITweener.Begin<TweenScale>(_ui.CountdownFiveSecondTips.gameObject, 0.2f);
		UITweener.Begin<TweenColor>(_ui.CountdownFiveSecondTipssprite.gameObject, 0.5f);
	}

	/// <summary>
	/// Closes the invite panel. It destroys the items, hides both tips, and resets InvitePage to 1
	/// so the next request starts from the first page. It then detaches the drag handlers added by
	/// RoleOneInvite and removes the playAni5 animation.
	/// </summary>
	public void Returnroom(GameObject button)
	{
		if (_ui == null)
		{
			return;
		}
		RoomInviteRole[] componentsInChildren = _ui.InviteFriendGril.gameObject.GetComponentsInChildren<RoomInviteRole>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			UnityEngine.Object.Destroy(componentsInChildren[i].gameObject);
		}
		_ui.NoFriendtips.SetActive(false);
		_ui.InviteFriendTip.SetActive(false);
		Singleton<RoomModule>.Instance.InvitePage = 1;
		if (_ui.InviteFriendDrag)
		{
			_ui.InviteFriendDrag.onDragFinishedDown -= Singleton<RoomModule>.Instance.OnUpdateMyFriend;
			_ui.InviteFriendDrag.onDragFinishedUP -= Singleton<RoomModule>.Instance.OnUpdateMyFriend;
		}
		Singleton<RoomModule>.Instance.playAni5.RemoveAni();
	}

	/// <summary>
	/// Maps the seat object names Role1 to Role4 to seats 1 to 4. Any other name gives -1.
	/// </summary>
	private int GetRoleID(string name)
	{
		int result = -1;
		switch (name)
		{
		case "Role1":
			result = 1;
			break;
		case "Role2":
			result = 2;
			break;
		case "Role3":
			result = 3;
			break;
		case "Role4":
			result = 4;
			break;
		}
		return result;
	}
}
