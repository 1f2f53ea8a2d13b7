/*
 * Keeps the per-seat player HUD in sync with game state. It writes cash, total assets and rank
 * sprites into the seat slots, swaps a seat's message panel for a money-change display, and fills
 * the large portraits and the floating head icons with a loaded photo or a gender-based default
 * picture. It also turns portrait clicks into donate, root or rob targeting or an info view. The
 * shared state is `_ui`, the player list in `Singleton<GameModule>.Instance.GGameRule.AllPlayers`
 * and the static `ChanceAction` flags. `ShowActiveIcon` makes chosen portraits clickable, a click
 * calls one of the `Choose*` methods, and that method sends the network request, clears its flag
 * and calls `CloseActiveIcon`.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class GameUIControl : UIBase
{
	/// <summary>
	/// Slots are picked from the player count and each player's list index, not from
	/// `GameUIPosition`. With 2 players, index 0 goes to p1 and index 1 to p3. With 3 players they
	/// go to p1, p3 and p4. With 4 players they go to p1, p2, p3 and p4. Any other count leaves
	/// every label as it was.
	/// </summary>
	public void ShowPlayerAsset()
	{
		// Without a bound UI there are no labels to write, so the whole refresh is skipped.
		if (_ui == null)
		{
			return;
		}
		// Two-player layout: the p2 and p4 slots are not written here, so any earlier text in them
		// stays.
		if (Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count == 2)
		{
			int cash = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.GetCash();
			// Cash of 10000 or more is shortened by `CommonFunction.CutNumber`. Smaller amounts
			// print in full, so 9999 shows as "9999" while 10000 goes through `CutNumber`.
			if (cash >= 10000)
			{
				_ui._p1Cash.text = CommonFunction.CutNumber(cash);
			}
			else
			{
				_ui._p1Cash.text = cash.ToString();
			}
			// Total assets use the same 10000 threshold as cash, so the two labels in one slot can
			// be formatted differently, for example 8000 cash in full next to 12000 assets
			// shortened.
			int totalAssets = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.GetTotalAssets();
			if (totalAssets >= 10000)
			{
				_ui._p1TotleAsset.text = CommonFunction.CutNumber(totalAssets);
			}
			else
			{
				_ui._p1TotleAsset.text = totalAssets.ToString();
			}
			// Only ranks 1 to 4 have sprites; any other `AssetRank` value leaves the previous
			// sprite in place.
			switch (Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.AssetRank)
			{
			case 1:
				_ui._p1AssetRank.spriteName = "1st";
				break;
			case 2:
				_ui._p1AssetRank.spriteName = "2nd";
				break;
			case 3:
				_ui._p1AssetRank.spriteName = "3rd";
				break;
			case 4:
				_ui._p1AssetRank.spriteName = "4th";
				break;
			}
			// In the two-player layout the second player is drawn in the p3 slot, opposite the
			// first player.
			int cash2 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.GetCash();
			if (cash2 >= 10000)
			{
				_ui._p3Cash.text = CommonFunction.CutNumber(cash2);
			}
			else
			{
				_ui._p3Cash.text = cash2.ToString();
			}
			int totalAssets2 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.GetTotalAssets();
			if (totalAssets2 >= 10000)
			{
				_ui._p3TotleAsset.text = CommonFunction.CutNumber(totalAssets2);
			}
			else
			{
				_ui._p3TotleAsset.text = totalAssets2.ToString();
			}
			switch (Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.AssetRank)
			{
			case 1:
				_ui._p3AssetRank.spriteName = "1st";
				break;
			case 2:
				_ui._p3AssetRank.spriteName = "2nd";
				break;
			case 3:
				_ui._p3AssetRank.spriteName = "3rd";
				break;
			case 4:
				_ui._p3AssetRank.spriteName = "4th";
				break;
			}
		}
		// Three-player layout: the p2 slot is skipped, and the players fill p1, p3 and p4 in list
		// order.
		if (Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count == 3)
		{
			int cash3 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.GetCash();
			if (cash3 >= 10000)
			{
				_ui._p1Cash.text = CommonFunction.CutNumber(cash3);
			}
			else
			{
				_ui._p1Cash.text = cash3.ToString();
			}
			int totalAssets3 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.GetTotalAssets();
			if (totalAssets3 >= 10000)
			{
				_ui._p1TotleAsset.text = CommonFunction.CutNumber(totalAssets3);
			}
			else
			{
				_ui._p1TotleAsset.text = totalAssets3.ToString();
			}
			switch (Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.AssetRank)
			{
			case 1:
				_ui._p1AssetRank.spriteName = "1st";
				break;
			case 2:
				_ui._p1AssetRank.spriteName = "2nd";
				break;
			case 3:
				_ui._p1AssetRank.spriteName = "3rd";
				break;
			case 4:
				_ui._p1AssetRank.spriteName = "4th";
				break;
			}
			int cash4 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.GetCash();
			if (cash4 >= 10000)
			{
				_ui._p3Cash.text = CommonFunction.CutNumber(cash4);
			}
			else
			{
				_ui._p3Cash.text = cash4.ToString();
			}
			int totalAssets4 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.GetTotalAssets();
			if (totalAssets4 >= 10000)
			{
				_ui._p3TotleAsset.text = CommonFunction.CutNumber(totalAssets4);
			}
			else
			{
				_ui._p3TotleAsset.text = totalAssets4.ToString();
			}
			switch (Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.AssetRank)
			{
			case 1:
				_ui._p3AssetRank.spriteName = "1st";
				break;
			case 2:
				_ui._p3AssetRank.spriteName = "2nd";
				break;
			case 3:
				_ui._p3AssetRank.spriteName = "3rd";
				break;
			case 4:
				_ui._p3AssetRank.spriteName = "4th";
				break;
			}
			// The third player in the list lands in the p4 slot in this layout.
			int cash5 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].GamePlayerData.GetCash();
			if (cash5 >= 10000)
			{
				_ui._p4Cash.text = CommonFunction.CutNumber(cash5);
			}
			else
			{
				_ui._p4Cash.text = cash5.ToString();
			}
			int totalAssets5 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].GamePlayerData.GetTotalAssets();
			if (totalAssets5 >= 10000)
			{
				_ui._p4TotleAsset.text = CommonFunction.CutNumber(totalAssets5);
			}
			else
			{
				_ui._p4TotleAsset.text = totalAssets5.ToString();
			}
			switch (Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].GamePlayerData.AssetRank)
			{
			case 1:
				_ui._p4AssetRank.spriteName = "1st";
				break;
			case 2:
				_ui._p4AssetRank.spriteName = "2nd";
				break;
			case 3:
				_ui._p4AssetRank.spriteName = "3rd";
				break;
			case 4:
				_ui._p4AssetRank.spriteName = "4th";
				break;
			}
		}
		// Four-player layout: every slot is used, in the same order as the player list.
		if (Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count == 4)
		{
			int cash6 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.GetCash();
			if (cash6 >= 10000)
			{
				_ui._p1Cash.text = CommonFunction.CutNumber(cash6);
			}
			else
			{
				_ui._p1Cash.text = cash6.ToString();
			}
			int totalAssets6 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.GetTotalAssets();
			if (totalAssets6 >= 10000)
			{
				_ui._p1TotleAsset.text = CommonFunction.CutNumber(totalAssets6);
			}
			else
			{
				_ui._p1TotleAsset.text = totalAssets6.ToString();
			}
			switch (Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.AssetRank)
			{
			case 1:
				_ui._p1AssetRank.spriteName = "1st";
				break;
			case 2:
				_ui._p1AssetRank.spriteName = "2nd";
				break;
			case 3:
				_ui._p1AssetRank.spriteName = "3rd";
				break;
			case 4:
				_ui._p1AssetRank.spriteName = "4th";
				break;
			}
			int cash7 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.GetCash();
			if (cash7 >= 10000)
			{
				_ui._p2Cash.text = CommonFunction.CutNumber(cash7);
			}
			else
			{
				_ui._p2Cash.text = cash7.ToString();
			}
			int totalAssets7 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.GetTotalAssets();
			if (totalAssets7 >= 10000)
			{
				_ui._p2TotleAsset.text = CommonFunction.CutNumber(totalAssets7);
			}
			else
			{
				_ui._p2TotleAsset.text = totalAssets7.ToString();
			}
			switch (Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.AssetRank)
			{
			case 1:
				_ui._p2AssetRank.spriteName = "1st";
				break;
			case 2:
				_ui._p2AssetRank.spriteName = "2nd";
				break;
			case 3:
				_ui._p2AssetRank.spriteName = "3rd";
				break;
			case 4:
				_ui._p2AssetRank.spriteName = "4th";
				break;
			}
			int cash8 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].GamePlayerData.GetCash();
			if (cash8 >= 10000)
			{
				_ui._p3Cash.text = CommonFunction.CutNumber(cash8);
			}
			else
			{
				_ui._p3Cash.text = cash8.ToString();
			}
			int totalAssets8 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].GamePlayerData.GetTotalAssets();
			if (totalAssets8 >= 10000)
			{
				_ui._p3TotleAsset.text = CommonFunction.CutNumber(totalAssets8);
			}
			else
			{
				_ui._p3TotleAsset.text = totalAssets8.ToString();
			}
			switch (Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].GamePlayerData.AssetRank)
			{
			case 1:
				_ui._p3AssetRank.spriteName = "1st";
				break;
			case 2:
				_ui._p3AssetRank.spriteName = "2nd";
				break;
			case 3:
				_ui._p3AssetRank.spriteName = "3rd";
				break;
			case 4:
				_ui._p3AssetRank.spriteName = "4th";
				break;
			}
			int cash9 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[3].GamePlayerData.GetCash();
			if (cash9 >= 10000)
			{
				_ui._p4Cash.text = CommonFunction.CutNumber(cash9);
			}
			else
			{
				_ui._p4Cash.text = cash9.ToString();
			}
			int totalAssets9 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[3].GamePlayerData.GetTotalAssets();
			if (totalAssets9 >= 10000)
			{
				_ui._p4TotleAsset.text = CommonFunction.CutNumber(totalAssets9);
			}
			else
			{
				_ui._p4TotleAsset.text = totalAssets9.ToString();
			}
			switch (Singleton<GameModule>.Instance.GGameRule.AllPlayers[3].GamePlayerData.AssetRank)
			{
			case 1:
				_ui._p4AssetRank.spriteName = "1st";
				break;
			case 2:
				_ui._p4AssetRank.spriteName = "2nd";
				break;
			case 3:
				_ui._p4AssetRank.spriteName = "3rd";
				break;
			case 4:
				_ui._p4AssetRank.spriteName = "4th";
				break;
			}
		}
	}

	/// <summary>
	/// The slot comes from the player's `GameUIPosition`, not from the list index used by
	/// `ShowPlayerAsset`. An unchanged amount returns before any panel is touched, so the normal
	/// message stays visible. A position outside 1 to 4 changes nothing.
	/// </summary>
	public void ShowMoneyChangeEff(PlayerController pc, int StartCash, int EndCash)
	{
		int gameUIPosition = pc.GamePlayerData.GameUIPosition;
		if (StartCash == EndCash)
		{
			return;
		}
		switch (gameUIPosition)
		{
		case 1:
			// The money panel is switched on and the normal message panel in the same slot is
			// switched off. Both start and end amounts go to `MoneyChangeEffect`, which receives
			// the change as a pair rather than as a difference.
			_ui._p1MsgMoney.SetActive(true);
			_ui._p1MsgNormal.SetActive(false);
			_ui._p1MsgMoney.GetComponent<MoneyChangeEffect>().SetMoneyNum(StartCash, EndCash);
			_ui._p1MsgMoney.GetComponent<MoneyChangeEffect>().SetMoneyNum(StartCash, EndCash);
			break;
		case 2:
			_ui._p2MsgMoney.SetActive(true);
			_ui._p2MsgNormal.SetActive(false);
			_ui._p2MsgMoney.GetComponent<MoneyChangeEffect>().SetMoneyNum(StartCash, EndCash);
			break;
		case 3:
			_ui._p3MsgMoney.SetActive(true);
			_ui._p3MsgNormal.SetActive(false);
			_ui._p3MsgMoney.GetComponent<MoneyChangeEffect>().SetMoneyNum(StartCash, EndCash);
			break;
		case 4:
			_ui._p4MsgMoney.SetActive(true);
			_ui._p4MsgNormal.SetActive(false);
			_ui._p4MsgMoney.GetComponent<MoneyChangeEffect>().SetMoneyNum(StartCash, EndCash);
			break;
		}
	}

	/// <summary>
	/// Fills the slot-1 portrait. A null texture is replaced by a default chosen from the gender of
	/// the player at `GameUIPosition` 1: `Gender` 0 gives `mWomanPic` and any other value gives
	/// `mManPic`. If no player holds that position, the texture stays null and is assigned as null.
	/// </summary>
	public void SetHeadTex1(Texture2D vTex)
	{
		if (_ui == null)
		{
			return;
		}
		if (vTex == null)
		{
			PlayerController playerController = null;
			// The loop does not break, so if several players report the same position, the last
			// one in the list decides the default picture.
			for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; i++)
			{
				if (Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.GameUIPosition == 1)
				{
					playerController = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i];
				}
			}
			if (playerController != null)
			{
				if (playerController.GamePlayerData.Gender == 0)
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
				}
				else
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
				}
			}
		}
		_ui._p1Icon.mainTexture = vTex;
		// The widget is forced to 80×80 whatever the texture's own size, so photos of any
		// resolution fill the same frame.
		_ui._p1Icon.width = 80;
		_ui._p1Icon.height = 80;
	}

	/// <summary>
	/// Same fallback as `SetHeadTex1`, applied to the slot-2 portrait and the player at
	/// `GameUIPosition` 2.
	/// </summary>
	public void SetHeadTex2(Texture2D vTex)
	{
		if (_ui == null)
		{
			return;
		}
		if (vTex == null)
		{
			PlayerController playerController = null;
			for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; i++)
			{
				if (Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.GameUIPosition == 2)
				{
					playerController = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i];
				}
			}
			if (playerController != null)
			{
				if (playerController.GamePlayerData.Gender == 0)
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
				}
				else
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
				}
			}
		}
		_ui._p2Icon.mainTexture = vTex;
		_ui._p2Icon.width = 80;
		_ui._p2Icon.height = 80;
	}

	/// <summary>
	/// Slot-3 version of the portrait setter, with an extra rule for guide mode.
	/// </summary>
	public void SetHeadTex3(Texture2D vTex)
	{
		if (_ui == null)
		{
			return;
		}
		if (vTex == null)
		{
			PlayerController playerController = null;
			for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; i++)
			{
				if (Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.GameUIPosition == 3)
				{
					playerController = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i];
				}
			}
			if (playerController != null)
			{
				if (playerController.GamePlayerData.Gender == 0)
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
				}
				else
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
				}
			}
		}
		// In guide mode the slot-3 portrait always gets the gender default, even when a real
		// texture was passed in. The null fallback above only matters when the guide is off.
		if (Singleton<GameModule>.Instance.IsGuide)
		{
			PlayerController playerController2 = null;
			for (int j = 0; j < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; j++)
			{
				if (Singleton<GameModule>.Instance.GGameRule.AllPlayers[j].GamePlayerData.GameUIPosition == 3)
				{
					playerController2 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[j];
				}
			}
			if (playerController2 != null)
			{
				if (playerController2.GamePlayerData.Gender == 0)
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
				}
				else
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
				}
			}
		}
		_ui._p3Icon.mainTexture = vTex;
		_ui._p3Icon.width = 80;
		_ui._p3Icon.height = 80;
	}

	/// <summary>
	/// Slot-4 version of the portrait setter, with the same null fallback and 80×80 sizing as slots
	/// 1 and 2.
	/// </summary>
	public void SetHeadTex4(Texture2D vTex)
	{
		if (_ui == null)
		{
			return;
		}
		if (vTex == null)
		{
			PlayerController playerController = null;
			for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; i++)
			{
				if (Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.GameUIPosition == 4)
				{
					playerController = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i];
				}
			}
			if (playerController != null)
			{
				if (playerController.GamePlayerData.Gender == 0)
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
				}
				else
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
				}
			}
		}
		_ui._p4Icon.mainTexture = vTex;
		_ui._p4Icon.width = 80;
		_ui._p4Icon.height = 80;
	}

	/// <summary>
	/// Checks the flags in priority order: donate, then root, then rob. When `isDonate` or `isRoot`
	/// is set, slot 1 becomes the target. When only `isRob` is set, this handler takes no action.
	/// With no flag set, it opens the player info for position 1.
	/// </summary>
	public void OnClickPlayer1Icon(GameObject go)
	{
		if (_ui != null)
		{
			if (ChanceAction.isDonate)
			{
				ChooseDonatePlayer(1);
			}
			else if (ChanceAction.isRoot)
			{
				ChooseRootPlayer(1);
			}
			else if (!ChanceAction.isRob)
			{
				ShowPlayerInfo(1);
			}
		}
	}

	/// <summary>
	/// Checks the full chain in priority order: donate, root, rob, then info. If more than one flag
	/// is set, only the first match in that order runs.
	/// </summary>
	public void OnClickPlayer2Icon(GameObject go)
	{
		if (_ui != null)
		{
			if (ChanceAction.isDonate)
			{
				ChooseDonatePlayer(2);
			}
			else if (ChanceAction.isRoot)
			{
				ChooseRootPlayer(2);
			}
			else if (ChanceAction.isRob)
			{
				ChooseRobPlayer(2);
			}
			else
			{
				ShowPlayerInfo(2);
			}
		}
	}

	/// <summary>
	/// Same dispatch as slot 2, passing UI position 3 to the chosen handler.
	/// </summary>
	public void OnClickPlayer3Icon(GameObject go)
	{
		if (_ui != null)
		{
			if (ChanceAction.isDonate)
			{
				ChooseDonatePlayer(3);
			}
			else if (ChanceAction.isRoot)
			{
				ChooseRootPlayer(3);
			}
			else if (ChanceAction.isRob)
			{
				ChooseRobPlayer(3);
			}
			else
			{
				ShowPlayerInfo(3);
			}
		}
	}

	/// <summary>
	/// Same dispatch as slot 2, passing UI position 4 to the chosen handler.
	/// </summary>
	public void OnClickPlayer4Icon(GameObject go)
	{
		if (_ui != null)
		{
			if (ChanceAction.isDonate)
			{
				ChooseDonatePlayer(4);
			}
			else if (ChanceAction.isRoot)
			{
				ChooseRootPlayer(4);
			}
			else if (ChanceAction.isRob)
			{
				ChooseRobPlayer(4);
			}
			else
			{
				ShowPlayerInfo(4);
			}
		}
	}

	/// <summary>
	/// `n` is a UI position, and `GetPlayerByUIpos` turns it into that player's `PlayerID`.
	/// `DonatePlayer` must be set before `SendDonateCity` reads it. After the send, the city ID,
	/// the player and `isDonate` are reset, so the next portrait click falls through to the other
	/// branches.
	/// </summary>
	public void ChooseDonatePlayer(int n)
	{
		if (_ui != null)
		{
			CloseDonateCityTips();
			// The target player ID is stored in the shared `ChanceAction` state first, and the
			// network call reads it back from there.
			ChanceAction.DonatePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByUIpos(n).GamePlayerData.PlayerID;
			Singleton<GameModule>.Instance.GNetWork.SendDonateCity(ChanceAction.DonateCityID, ChanceAction.DonatePlayer);
			ChanceAction.DonateCityID = 0;
			ChanceAction.DonatePlayer = 0u;
			ChanceAction.isDonate = false;
			CloseActiveIcon();
			CommonFunction.DebugLog("Send Donate Msg");
		}
	}

	/// <summary>
	/// Sends the `PlayerID` at UI position `n` as the root target. It then clears `isRoot` so later
	/// clicks go back to normal handling, and restores all portraits with `CloseActiveIcon`.
	/// </summary>
	public void ChooseRootPlayer(int n)
	{
		if (_ui != null)
		{
			CloseRootTips();
			Singleton<GameModule>.Instance.GNetWork.SendPlayerRootOther(Singleton<GameModule>.Instance.GGameRule.GetPlayerByUIpos(n).GamePlayerData.PlayerID);
			ChanceAction.isRoot = false;
			CloseActiveIcon();
		}
	}

	/// <summary>
	/// Works the same way as `ChooseRootPlayer`, but sends a rob request and clears `isRob`.
	/// </summary>
	public void ChooseRobPlayer(int n)
	{
		if (_ui != null)
		{
			CloseRobTips();
			Singleton<GameModule>.Instance.GNetWork.SendPlayerRobOther(Singleton<GameModule>.Instance.GGameRule.GetPlayerByUIpos(n).GamePlayerData.PlayerID);
			ChanceAction.isRob = false;
			CloseActiveIcon();
		}
	}

	/// <summary>
	/// Every portrait collider is switched off first, so only the positions in `list` can be
	/// clicked afterwards. An empty list leaves all four portraits unclickable. Values outside 1 to
	/// 4 are ignored, and duplicates just repeat the same enable.
	/// </summary>
	public void ShowActiveIcon(List<int> list)
	{
		if (_ui != null)
		{
			CommonFunction.DebugLog(list.Count);
			_ui._p1Icon.GetComponent<BoxCollider>().enabled = false;
			_ui._p2Icon.GetComponent<BoxCollider>().enabled = false;
			_ui._p3Icon.GetComponent<BoxCollider>().enabled = false;
			_ui._p4Icon.GetComponent<BoxCollider>().enabled = false;
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i] == 1)
				{
					// A listed slot is enabled, and its arrow shown, only if that slot's message
					// panel is active. This way empty seats cannot be chosen even if listed.
					if (_ui._p1Msg.activeSelf)
					{
						_ui._p1Icon.GetComponent<BoxCollider>().enabled = true;
						_ui._p1Arrow.SetActive(true);
					}
				}
				else if (list[i] == 2)
				{
					if (_ui._p2Msg.activeSelf)
					{
						_ui._p2Icon.GetComponent<BoxCollider>().enabled = true;
						_ui._p2Arrow.SetActive(true);
					}
				}
				else if (list[i] == 3)
				{
					if (_ui._p3Msg.activeSelf)
					{
						_ui._p3Icon.GetComponent<BoxCollider>().enabled = true;
						_ui._p3Arrow.SetActive(true);
					}
				}
				else if (list[i] == 4 && _ui._p4Msg.activeSelf)
				{
					_ui._p4Icon.GetComponent<BoxCollider>().enabled = true;
					_ui._p4Arrow.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Undoes `ShowActiveIcon` whatever it enabled: all four colliders are switched back on and all
	/// four arrows are hidden.
	/// </summary>
	public void CloseActiveIcon()
	{
		if (_ui != null)
		{
			_ui._p1Icon.GetComponent<BoxCollider>().enabled = true;
			_ui._p2Icon.GetComponent<BoxCollider>().enabled = true;
			_ui._p3Icon.GetComponent<BoxCollider>().enabled = true;
			_ui._p4Icon.GetComponent<BoxCollider>().enabled = true;
			_ui._p4Arrow.SetActive(false);
			_ui._p3Arrow.SetActive(false);
			_ui._p2Arrow.SetActive(false);
			_ui._p1Arrow.SetActive(false);
		}
	}

	/// <summary>
	/// Creates a floating head icon over each player's model. The prefab is loaded once; if it
	/// cannot be loaded, the method returns before any icon is created. Calling it again creates
	/// new icons and overwrites each player's `UpIcon` reference.
	/// </summary>
	public void ShowPlayerUpIcon()
	{
		if (_ui != null)
		{
			GameObject gameObject = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/PlayerIcon") as GameObject;
			if (gameObject == null)
			{
				return;
			}
			for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; i++)
			{
				PlayerController playerController = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i];
				if (playerController.GamePlayerData.IsBankrupt)
				{
					// Bankrupt players get no icon, and their `UpIcon` keeps whatever value it had
					// before.
					continue;
				}
				// The icon is stored on the player controller so that the `SetUpHeadTex` callbacks
				// can find it later by position.
				playerController.UpIcon = CommonFunction.InstantiateObject(gameObject, _ui.PlayerIconRoot);
				playerController.UpIcon.GetComponent<UIFollowTarget>().target = playerController.ModelTexture.transform;
				// The icon tracks the model texture's transform with a vertical offset of 0.8, so
				// it sits above the model.
				playerController.UpIcon.GetComponent<UIFollowTarget>().offY = 0.8f;
				// The background sprite name is "head" followed by the player's building color; a
				// color value of 2, for example, gives "head2".
				playerController.UpIcon.transform.FindChild("back").GetComponent<UISprite>().spriteName = "head" + playerController.MybuildingColor;
				// The photo is requested by `PlayerID`, and the callback is chosen by UI position.
				// A position outside 1 to 4 leaves the icon without any photo request.
				switch (playerController.GamePlayerData.GameUIPosition)
				{
				case 1:
					MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(playerController.GamePlayerData.PlayerID.ToString(), SetUpHeadTex1);
					break;
				case 2:
					MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(playerController.GamePlayerData.PlayerID.ToString(), SetUpHeadTex2);
					break;
				case 3:
					MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(playerController.GamePlayerData.PlayerID.ToString(), SetUpHeadTex3);
					break;
				case 4:
					MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(playerController.GamePlayerData.PlayerID.ToString(), SetUpHeadTex4);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Callback for slot-1 photo loads. A null result falls back to the same gender default as
	/// `SetHeadTex1`. The texture is then written, at 40×40, to every player at position 1 that has
	/// an icon. `_ui` gates the update even though the icons hang off the players.
	/// </summary>
	public void SetUpHeadTex1(Texture2D vTex)
	{
		if (_ui == null)
		{
			return;
		}
		if (vTex == null)
		{
			PlayerController playerController = null;
			for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; i++)
			{
				if (Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.GameUIPosition == 1)
				{
					playerController = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i];
				}
			}
			if (playerController != null)
			{
				if (playerController.GamePlayerData.Gender == 0)
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
				}
				else
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
				}
			}
		}
		for (int j = 0; j < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; j++)
		{
			PlayerController playerController2 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[j];
			// The `UpIcon` null check covers players who got no icon, such as bankrupt ones, and
			// photos that arrive before `ShowPlayerUpIcon` has created icons.
			if (playerController2.GamePlayerData.GameUIPosition == 1 && playerController2.UpIcon != null)
			{
				playerController2.UpIcon.transform.FindChild("Texture").GetComponent<UITexture>().mainTexture = vTex;
				playerController2.UpIcon.transform.FindChild("Texture").GetComponent<UITexture>().width = 40;
				playerController2.UpIcon.transform.FindChild("Texture").GetComponent<UITexture>().height = 40;
			}
		}
	}

	/// <summary>
	/// Callback for slot-2 photo loads, with the same fallback and 40×40 sizing as `SetUpHeadTex1`.
	/// </summary>
	public void SetUpHeadTex2(Texture2D vTex)
	{
		if (_ui == null)
		{
			return;
		}
		if (vTex == null)
		{
			PlayerController playerController = null;
			for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; i++)
			{
				if (Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.GameUIPosition == 2)
				{
					playerController = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i];
				}
			}
			if (playerController != null)
			{
				if (playerController.GamePlayerData.Gender == 0)
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
				}
				else
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
				}
			}
		}
		for (int j = 0; j < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; j++)
		{
			PlayerController playerController2 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[j];
			if (playerController2.GamePlayerData.GameUIPosition == 2 && playerController2.UpIcon != null)
			{
				playerController2.UpIcon.transform.FindChild("Texture").GetComponent<UITexture>().mainTexture = vTex;
				playerController2.UpIcon.transform.FindChild("Texture").GetComponent<UITexture>().width = 40;
				playerController2.UpIcon.transform.FindChild("Texture").GetComponent<UITexture>().height = 40;
			}
		}
	}

	/// <summary>
	/// Callback for slot-3 photo loads. It keeps the same guide-mode rule as `SetHeadTex3`, so the
	/// large portrait and the floating icon show the same picture.
	/// </summary>
	public void SetUpHeadTex3(Texture2D vTex)
	{
		if (_ui == null)
		{
			return;
		}
		if (vTex == null)
		{
			PlayerController playerController = null;
			for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; i++)
			{
				if (Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.GameUIPosition == 3)
				{
					playerController = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i];
				}
			}
			if (playerController != null)
			{
				if (playerController.GamePlayerData.Gender == 0)
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
				}
				else
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
				}
			}
		}
		// In guide mode any loaded photo is replaced by the gender default of the player at
		// position 3.
		if (Singleton<GameModule>.Instance.IsGuide)
		{
			PlayerController playerController2 = null;
			for (int j = 0; j < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; j++)
			{
				if (Singleton<GameModule>.Instance.GGameRule.AllPlayers[j].GamePlayerData.GameUIPosition == 3)
				{
					playerController2 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[j];
				}
			}
			if (playerController2 != null)
			{
				if (playerController2.GamePlayerData.Gender == 0)
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
				}
				else
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
				}
			}
		}
		for (int k = 0; k < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; k++)
		{
			PlayerController playerController3 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[k];
			if (playerController3.GamePlayerData.GameUIPosition == 3 && playerController3.UpIcon != null)
			{
				playerController3.UpIcon.transform.FindChild("Texture").GetComponent<UITexture>().mainTexture = vTex;
				playerController3.UpIcon.transform.FindChild("Texture").GetComponent<UITexture>().width = 40;
				playerController3.UpIcon.transform.FindChild("Texture").GetComponent<UITexture>().height = 40;
			}
		}
	}

	/// <summary>
	/// Callback for slot-4 photo loads, with the same null fallback and 40×40 sizing as
	/// `SetUpHeadTex1`.
	/// </summary>
	public void SetUpHeadTex4(Texture2D vTex)
	{
		if (_ui == null)
		{
			return;
		}
		if (vTex == null)
		{
			PlayerController playerController = null;
			for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; i++)
			{
				if (Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.GameUIPosition == 4)
				{
					playerController = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i];
				}
			}
			if (playerController != null)
			{
				if (playerController.GamePlayerData.Gender == 0)
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
				}
				else
				{
					vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
				}
			}
		}
		for (int j = 0; j < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; j++)
		{
			PlayerController playerController2 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[j];
			if (playerController2.GamePlayerData.GameUIPosition == 4 && playerController2.UpIcon != null)
			{
				playerController2.UpIcon.transform.FindChild("Texture").GetComponent<UITexture>().mainTexture = vTex;
				playerController2.UpIcon.transform.FindChild("Texture").GetComponent<UITexture>().width = 40;
				playerController2.UpIcon.transform.FindChild("Texture").GetComponent<UITexture>().height = 40;
			}
		}
	}
}
