/*
 * Drives the settings window. Initialize builds or reuses the SystemSettingsUI view, copies music,
 * sound and volume state into its widgets, and wires its buttons to handlers here. Handlers toggle
 * sound flags, open sub-panels, and pass account, guide, feedback and code-exchange actions to
 * singleton modules. ExchangeCDKeyResult turns the server's code-exchange reply into a hint. The
 * slider delegate is cached in SoundValue so Uninitialize can remove the same instance it added.
 */
using telnorix.proto.msg;
using UnityEngine;

public class SystemSettingsUIControl : UIBase
{
	public override void Initialize()
	{
		// The view is created once and kept, but its Initialize reruns each time to rebind scene
		// objects.
		if (this._ui == null)
		{
			this._ui = new SystemSettingsUI();
		}
		this._ui.Initialize();
		// The slider is set before the SoundValue delegate is added, so this initial value does
		// not pass through SetSoundValueChange.
		this._ui.SetSoundValueUISlider.value = PlaySoundManager.GetPlayerSoundVolume();
		if (PlaySoundManager.GetMusicIsOpen())
		{
			this._ui.OpenMusicCheckmarkUISprite.gameObject.SetActive(true);
		}
		else
		{
			this._ui.OpenMusicCheckmarkUISprite.gameObject.SetActive(false);
		}
		if (NGUITools.soundVolume > 0f)
		{
			this._ui.OpenSoundCheckmarkUISprite.gameObject.SetActive(true);
		}
		else
		{
			this._ui.OpenSoundCheckmarkUISprite.gameObject.SetActive(false);
		}
		// Reusing one cached EventDelegate lets Uninitialize remove exactly the instance added
		// here.
		if (this.SoundValue == null)
		{
			this.SoundValue = new EventDelegate(new EventDelegate.Callback(this.SetSoundValueChange));
		}
		this._ui.SetSoundValueUISlider.onChange.Add(this.SoundValue);
		// Assigning onClick replaces any earlier handler, so repeated Initialize calls do not
		// stack click callbacks.
		UIEventListener.Get(this._ui.CloseBtnUIButton.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClosePn);
		UIEventListener.Get(this._ui.ChangeAccountUIButton.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnChangeAccount);
		UIEventListener.Get(this._ui.PersonalInfoUIButton.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnOpenPersonalInfo);
		UIEventListener.Get(this._ui.NewbieGuideUIButton.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnOpenNewbieGuide);
		UIEventListener.Get(this._ui.OpenMusicUIButton.gameObject).onClick = new UIEventListener.VoidDelegate(this.OpenMusic);
		UIEventListener.Get(this._ui.OpenSoundUIButton.gameObject).onClick = new UIEventListener.VoidDelegate(this.OpenSound);
		UIEventListener.Get(this._ui.PrivilegedcodeExchange.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnPrivilegeCodeExchange);
		UIEventListener.Get(this._ui.PrivilegedcodeInputSure.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnPrivilegeCodeInputSure);
		UIEventListener.Get(this._ui.PrivilegedcodeInputClose.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnPrivilegeCodeInputClose);
		UIEventListener.Get(this._ui.OpenFeedBackButton.gameObject).onClick = new UIEventListener.VoidDelegate(this.OpenFeedBackPage);
		UIEventListener.Get(this._ui.CloseFeedBackButton.gameObject).onClick = new UIEventListener.VoidDelegate(this.CloseFeedBackPage);
		UIEventListener.Get(this._ui.SendFeedBackButton.gameObject).onClick = new UIEventListener.VoidDelegate(this.SendFeedBack);
		EventDelegate.Add(this._ui.FeedBackInput.onChange, new EventDelegate.Callback(this.OnFeedBackInputChange));
	}

	public void OpenMusic(GameObject go)
	{
		// isCloseSound is the music switch: open music sets it true and hides the checkmark, and
		// the next click reverses both.
		if (PlaySoundManager.GetMusicIsOpen())
		{
			PlaySoundManager.isCloseSound = true;
			this._ui.OpenMusicCheckmarkUISprite.gameObject.SetActive(false);
		}
		else
		{
			PlaySoundManager.isCloseSound = false;
			this._ui.OpenMusicCheckmarkUISprite.gameObject.SetActive(true);
		}
	}

	public void OpenSound(GameObject go)
	{
		// Sound effects toggle between 0 and full volume; turning them back on always sets 1, e.g.
		// 0.4 becomes 0, then 1.
		if (NGUITools.soundVolume > 0f)
		{
			NGUITools.soundVolume = 0f;
			this._ui.OpenSoundCheckmarkUISprite.gameObject.SetActive(false);
		}
		else
		{
			NGUITools.soundVolume = 1f;
			this._ui.OpenSoundCheckmarkUISprite.gameObject.SetActive(true);
		}
	}

	public void SetSoundValueChange()
	{
		// While music is switched off, the slider moves without passing its value to
		// SetMusicVolume.
		if (!PlaySoundManager.isCloseSound)
		{
			PlaySoundManager.SetMusicVolume(this._ui.SetSoundValueUISlider.value);
		}
	}

	public void OnClosePn(GameObject go)
	{
		Singleton<UISystem>.Instance.CloseGameUI("SystemSettingsUI");
	}

	public void OnChangeAccount(GameObject go)
	{
		Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
		// Logout is not sent here; LoadingModule.SendLogoutReq is handed to the message box as its
		// callback.
		Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("确认注销此次登陆？", "注销登陆", string.Empty, new UIEventListener.VoidDelegate(Singleton<LoadingModule>.Instance.SendLogoutReq), MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
	}

	public void OnOpenPersonalInfo(GameObject go)
	{
		Singleton<UISystem>.Instance.ShowGameUI("PersonalInfoSettingUI");
	}

	public void OnOpenNewbieGuide(GameObject go)
	{
		// Resetting the client guide step to 0 before EnterGameGuide1 starts the guide again from
		// step 0.
		Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep = 0;
		Singleton<RoomModule>.Instance.EnterGameGuide1();
		CommonFunction.DebugLog("新手引导触发消息", LogType.Log);
	}

	public void OnPrivilegeCodeExchange(GameObject go)
	{
		this._ui.PrivilegedcodeInputBox.SetActive(true);
		// Clears any earlier code each time the box opens.
		this._ui.PrivilegedcodeInputUIInput.value = null;
	}

	public void OnPrivilegeCodeInputSure(GameObject go)
	{
		string value = this._ui.PrivilegedcodeInputUIInput.value;
		// Only codes of exactly 12 characters are sent. For example, 11 characters shows a hint
		// and clears the input, while 12 goes to SendExchangeCDKey and the box stays open, closing
		// only on a success reply in ExchangeCDKeyResult.
		if (value.Length != 12)
		{
			MonoSingleton<HintManager>.Instance.AddHintStr("长度不合法，请重新输入！");
			this._ui.PrivilegedcodeInputUIInput.value = null;
		}
		else
		{
			Singleton<LoadingModule>.Instance.Loadingnetwork.SendExchangeCDKey(value);
		}
	}

	public void OnPrivilegeCodeInputClose(GameObject go)
	{
		this._ui.PrivilegedcodeInputBox.SetActive(false);
	}

	public void ExchangeCDKeyResult(PrivilegeCodeResponse privilegeCodeResponse)
	{
		// Result 0 closes the input box; 820 to 823 each show their own hint and clear the input,
		// leaving the box open; any other code does nothing.
		switch (privilegeCodeResponse.result)
		{
		case 0:
			MonoSingleton<HintManager>.Instance.AddHintStr("兑换成功，请前往邮箱领取。");
			this._ui.PrivilegedcodeInputBox.SetActive(false);
			break;
		case 820:
			MonoSingleton<HintManager>.Instance.AddHintStr("特权码输入错误！请重新输入");
			this._ui.PrivilegedcodeInputUIInput.value = null;
			break;
		case 821:
			MonoSingleton<HintManager>.Instance.AddHintStr("您输入的特权码已过期！请重新输入");
			this._ui.PrivilegedcodeInputUIInput.value = null;
			break;
		case 822:
			MonoSingleton<HintManager>.Instance.AddHintStr("您输入的特权码已被使用过！请重新输入");
			this._ui.PrivilegedcodeInputUIInput.value = null;
			break;
		case 823:
			MonoSingleton<HintManager>.Instance.AddHintStr("此帐号已兑换过同类型奖励");
			this._ui.PrivilegedcodeInputUIInput.value = null;
			break;
		}
	}

	public void OpenFeedBackPage(GameObject btn)
	{
		this._ui.FeedBackPage.SetActive(true);
		// The daily count text is refreshed every time the page opens.
		this.SetFeedBackTimes();
	}

	public void CloseFeedBackPage(GameObject btn)
	{
		this._ui.FeedBackPage.SetActive(false);
	}

	public void SendFeedBack(GameObject btn)
	{
		// Passes the input value unchanged to SettingMoudle.
		Singleton<SettingMoudle>.Instance.SendFeedBack(this._ui.FeedBackInput.value);
	}

	public void SetFeedBackTimes()
	{
		// Shows MainPlayer.FeedBackCount against a fixed 3, e.g. a count of 1 gives 1/3; the limit
		// is only displayed here.
		this._ui.FeedBackLimitTips.text = string.Format("当日限制次数{0}/{1}", Singleton<MainPlayer>.Instance.FeedBackCount, 3);
	}

	public void OnFeedBackInputChange()
	{
		// Counts the characters of the input's label text against 150, e.g. 20 characters shows
		// 20/150.
		this._ui.FeedBackWordsCount.text = string.Format("{0}/{1}", this._ui.FeedBackInput.label.text.Length, 150);
	}

	public override void Uninitialize()
	{
		// Removes the cached slider delegate; click handlers and the feedback input listener stay
		// attached.
		this._ui.SetSoundValueUISlider.onChange.Remove(this.SoundValue);
		this._ui.Uninitialize();
	}

	public SystemSettingsUI _ui;

	public EventDelegate SoundValue;
}
