/*
 * Drives the login screen: account login, quick entry with the device identifier, new-account
 * registration, and the character panel where the player picks gender, head and clothing.
 * Initialize builds the LoginUI view, binds its buttons to handlers here, then sets which panels
 * show and arms the lockout counters. The four submit actions share one pattern: a bool gate is
 * cleared on click, and a one-second scheduler timer decrements a counter and reopens the gate at
 * zero, so repeat clicks inside that second are ignored. Avatar choices are written into the
 * LoginModule singleton, which also holds the current gender and the per-gender avatar id lists
 * that the icon and selection code read.
 */
using System;
using System.Collections.Generic;
using Assets.Script.Common;
using Assets.Script.Common.StateMachine;
using UnityEngine;

public class LoginUIControl : UIBase
{
    /// <summary>
    /// View holding the widget references; created on the first Initialize if none was assigned.
    /// </summary>
    public LoginUI _ui;

    /// <summary>
    /// Account last submitted from the start button; only OnStartGameClick writes it.
    /// </summary>
    public string _account;

    /// <summary>
    /// Password counterpart of _account, written in the same step.
    /// </summary>
    public string _password;

    /// <summary>
    /// Cleared by OnStartGameClick and reopened by OnTimer.
    /// </summary>
    public bool _islogin = true;//等待登录验证

    /// <summary>
    /// Ticks left before _islogin reopens. InitValue sets 1 and OnTimer leaves it at 0. On a later
    /// lockout the first tick takes it to -1, which still passes the &lt;= 0 test, so each lockout
    /// lasts one tick.
    /// </summary>
    public int logincountdowntime;

    /// <summary>
    /// Cleared by OnQuickEnterClick and reopened by OnQuickEnter.
    /// </summary>
    public bool _iQuickEnter = true;//等待快速进入游戏

    public int QuickEntercountdowntime;

    /// <summary>
    /// Cleared by RegisterAccountEntergame and reopened by OnChooseAvatar.
    /// </summary>
    public bool _isChooseAvatar = true;//等待选择角色

    public int Chooseavatarcountdowntime;

    /// <summary>
    /// Cleared by RegisterAccountConfirm and reopened by OnRegisterAccount.
    /// </summary>
    public bool _isRegisterAccount = true; //等待注册账号验证

    public int RegisterAccountcountdowntime;

    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new LoginUI();
        }

        // The view must be initialized before the bindings below, which read its widgets.
        _ui.Initialize();

        UIEventListener.Get(_ui.StartGame.gameObject).onClick = OnStartGameClick;
        UIEventListener.Get(_ui.QuickEnter.gameObject).onClick = OnQuickEnterClick;
        UIEventListener.Get(_ui.CreatAccount.gameObject).onClick = OnRegisterAccountClick;

        // Registration and character panel buttons. EnterGame submits the chosen character;
        // Confirm and Cancel act on the new-account form.
        UIEventListener.Get(_ui.EnterGame.gameObject).onClick = RegisterAccountEntergame;
        UIEventListener.Get(_ui.Confirm.gameObject).onClick = RegisterAccountConfirm;
        UIEventListener.Get(_ui.Cancel.gameObject).onClick = RegisterAccountCancel;

        UIEventListener.Get(_ui.ChooseBoy.gameObject).onClick = ChooseBoy;
        UIEventListener.Get(_ui.ChooseGril.gameObject).onClick = ChooseGril;

#region 选择角色
        //选择角色
        UIEventListener.Get(_ui.ChooseHead1.gameObject).onClick = ChooseHead;
        UIEventListener.Get(_ui.ChooseHead2.gameObject).onClick = ChooseHead;
        UIEventListener.Get(_ui.ChooseHead3.gameObject).onClick = ChooseHead;
        UIEventListener.Get(_ui.ChooseHead4.gameObject).onClick = ChooseHead;
        UIEventListener.Get(_ui.ChooseClothing1.gameObject).onClick = ChooseClothing;
        UIEventListener.Get(_ui.ChooseClothing2.gameObject).onClick = ChooseClothing;
        UIEventListener.Get(_ui.ChooseClothing3.gameObject).onClick = ChooseClothing;
        UIEventListener.Get(_ui.ChooseClothing4.gameObject).onClick = ChooseClothing;

        //随机
        UIEventListener.Get(_ui.RandomName.gameObject).onClick = RandomName;
        // Clicking either character picture selects that gender, the same as the gender buttons.
        UIEventListener.Get(_ui.BoyTextureBox.gameObject).onClick = ChooseBoy;
        UIEventListener.Get(_ui.GirlTextureBox.gameObject).onClick = ChooseGril;
#endregion

        InitLoginUI();
        // Arms each lockout counter at one tick.
        InitValue();
    }

    public void InitValue()
    {
        logincountdowntime = 1;
        QuickEntercountdowntime = 1;
        Chooseavatarcountdowntime = 1;
        RegisterAccountcountdowntime = 1;
    }

    /// <summary>
    /// 界面初始化
    /// </summary>
    public void InitLoginUI()
    {
        if (_ui == null)
        {
            return;
        }

        // Both branches show the first login panel and hide the registration and character panels.
        // A first login also reveals the quick-entry and create-account buttons; otherwise the
        // saved account and password are prefilled.
        if (LoginIDManager.GetFirstLoginState())
        {
            _ui.Login1.SetActive(true);
            _ui.Login2.SetActive(false);
            _ui.ChooseModelUI.SetActive(false);
            _ui.UIBackground1.SetActive(true);

            _ui.QuickEnter.gameObject.SetActive(true);//快速进入游戏按钮可等级打开
            _ui.CreatAccount.gameObject.SetActive(true);//创建账号按钮可等级打开

            CommonFunction.DebugLog("第一次登录" + LoginIDManager.GetAccount(), LogType.Log);
        }
        else
        {
            _ui.Login1.SetActive(true);
            _ui.Login2.SetActive(false);
            _ui.ChooseModelUI.SetActive(false);
            _ui.UIBackground1.SetActive(true);

            _ui.LabAccount.value = LoginIDManager.GetAccount();
            _ui.LabPassword.value = LoginIDManager.GetPassword();


        }
    }

    //掉线回调
    public void RestLoginUI(GameObject go)
    {
        // Disconnect handling is left entirely to GameModule, which gets the clicked object.
        Singleton<GameModule>.Instance.DoWhenOffNet(go);
    }

    public void RestInputvalue()
    {
        if (_ui == null)
        {
            return;
        }
        // Clears all three fields of the registration form; the login fields LabAccount and
        // LabPassword are untouched.
        _ui.AccountInput.value = string.Empty;
        _ui.AgainPasswordInput.value = string.Empty;
        _ui.PasswordInput.value = string.Empty;
    }

    public void RestInputvaluePassword()
    {
        if (_ui == null)
        {
            return;
        }
        // Clears only the two password fields and keeps the typed account, so after a mismatch the
        // user retypes just the passwords.
        _ui.AgainPasswordInput.value = string.Empty;
        _ui.PasswordInput.value = string.Empty;
    }

    /// <summary>
    /// 确认注册账户
    /// </summary>
    /// <param name="button"></param>
    public void RegisterAccountConfirm(GameObject button)
    {
        // Ignored while an earlier confirm is still inside its one-second lockout.
        if (_isRegisterAccount)
        {
            // All three fields must be non-empty. Whitespace-only input passes, since the test
            // only compares with string.Empty.
            if (_ui.AccountInput.value != string.Empty && _ui.PasswordInput.value != string.Empty && _ui.AgainPasswordInput.value != string.Empty)
            {
                if (_ui.PasswordInput.value == _ui.AgainPasswordInput.value)
                {
                    // The account and password are saved through LoginIDManager before the request
                    // goes out, so they are stored whatever the server answers.
                    LoginIDManager.SetAccount(_ui.AccountInput.value);
                    LoginIDManager.SetPassword(_ui.PasswordInput.value);
                    // The flag arguments 0, 1 differ from the 0, 0 of OnStartGameClick and the 1,
                    // 0 of quick entry; their meaning is defined by LoginModule.Login.
                    Singleton<LoginModule>.Instance.Login(0, 1, _ui.AccountInput.value, _ui.PasswordInput.value);
                }
                else
                {
                    Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
                    // The passwords are cleared before the message text is set; the account field
                    // stays.
                    RestInputvaluePassword();
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("两次输入的密码不相同，请重新输入！",
                           string.Empty,
                           string.Empty,
                           null,
                           MsgBoxDisType.TEXT,
                           MessageBoxType.None,
                           string.Empty, null, true);
                }

            }
            else
            {
                Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
                Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("用户名或密码不能为空",
                      string.Empty,
                      string.Empty,
                      null,
                      MsgBoxDisType.TEXT,
                      MessageBoxType.None,
                      string.Empty, null, true);
            }

            // The lockout starts on every path, including failed validation, so an error message
            // also blocks a resubmit for one second.
            _isRegisterAccount = false;
            Scheduler.Instance.AddTimer(1f, true, OnRegisterAccount);
        }

    }

    /// <summary>
    /// Timer callback for the registration lockout. It removes its own timer once the counter
    /// reaches zero, then reopens the gate. Example: the counter starts at 1, the first tick gives
    /// 0, and the timer is removed.
    /// </summary>
    public void OnRegisterAccount()
    {
        RegisterAccountcountdowntime--;
        if (RegisterAccountcountdowntime <= 0)
        {
            Scheduler.Instance.RemoveTimer(OnRegisterAccount);
            RegisterAccountcountdowntime = 0;
            _isRegisterAccount = true;

        }
    }

    public void RegisterAccountCancel(GameObject button)
    {
        // InitLoginUI switches back to the first panel and hides the registration panel opened by
        // OnRegisterAccountClick; then the form fields are emptied.
        InitLoginUI();
        RestInputvalue();
    }

    public void RegisterAccountEntergame(GameObject button)
    {
        // Same lockout pattern, gated by _isChooseAvatar and released by OnChooseAvatar.
        if (_isChooseAvatar)
        {
            // Only the name field is checked here; the gender, head and clothing were already
            // stored on LoginModule by the selection handlers.
            if (_ui.InputName.value != string.Empty)
            {
                Singleton<LoginModule>.Instance.RegisterAccountEnterGame();
            }
            else
            {
                Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
                Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("用户名不能为空",
                      string.Empty,
                      string.Empty,
                      null,
                      MsgBoxDisType.TEXT,
                      MessageBoxType.None,
                      string.Empty, null, true);
            }

            _isChooseAvatar = false;
            Scheduler.Instance.AddTimer(1f, true, OnChooseAvatar);
        }
    }

    /// <summary>
    /// Same countdown as OnRegisterAccount, for the character entry lockout.
    /// </summary>
    public void OnChooseAvatar()
    {
        Chooseavatarcountdowntime--;
        if (Chooseavatarcountdowntime <= 0)
        {
            Scheduler.Instance.RemoveTimer(OnChooseAvatar);
            Chooseavatarcountdowntime = 0;
            _isChooseAvatar = true;

        }
    }

    public void ChangeAvatarIcon()
    {
        // Picks the boy or girl id list by the current gender; any other gender value leaves the
        // icons unchanged.
        if (Singleton<LoginModule>.Instance.MyGener == LoginModule.ChooseGener.boy)
        {
            ChangeAvatarIcon1(Singleton<LoginModule>.Instance.BoyAvatarId);
        }
        else if (Singleton<LoginModule>.Instance.MyGener == LoginModule.ChooseGener.girl)
        {
            ChangeAvatarIcon1(Singleton<LoginModule>.Instance.GirlAvatarId);
        }
    }

    /// <summary>
    /// Expects at least eight ids. Indices 0 to 3 feed the head icons and 4 to 7 the clothing
    /// icons; a shorter list throws ArgumentOutOfRangeException. Each icon path is "avatarICON/"
    /// plus the Icon of that id's avatar config entry.
    /// </summary>
    public void ChangeAvatarIcon1(List<int> current)
    {
        _ui.Head1.mainTexture = (ResourceLoadManager.Instance.GetResources("avatarICON/" + Boot.Instance.AvatarConfigDate.GetAvatarDate(current[0]).Icon, true)) as Texture2D;
        _ui.Head2.mainTexture = (ResourceLoadManager.Instance.GetResources("avatarICON/" + Boot.Instance.AvatarConfigDate.GetAvatarDate(current[1]).Icon, true)) as Texture2D;
        _ui.Head3.mainTexture = (ResourceLoadManager.Instance.GetResources("avatarICON/" + Boot.Instance.AvatarConfigDate.GetAvatarDate(current[2]).Icon, true)) as Texture2D;
        _ui.Head4.mainTexture = (ResourceLoadManager.Instance.GetResources("avatarICON/" + Boot.Instance.AvatarConfigDate.GetAvatarDate(current[3]).Icon, true)) as Texture2D;
        _ui.Clothing1.mainTexture = (ResourceLoadManager.Instance.GetResources("avatarICON/" + Boot.Instance.AvatarConfigDate.GetAvatarDate(current[4]).Icon, true)) as Texture2D;
        _ui.Clothing2.mainTexture = (ResourceLoadManager.Instance.GetResources("avatarICON/" + Boot.Instance.AvatarConfigDate.GetAvatarDate(current[5]).Icon, true)) as Texture2D;
        _ui.Clothing3.mainTexture = (ResourceLoadManager.Instance.GetResources("avatarICON/" + Boot.Instance.AvatarConfigDate.GetAvatarDate(current[6]).Icon, true)) as Texture2D;
        _ui.Clothing4.mainTexture = (ResourceLoadManager.Instance.GetResources("avatarICON/" + Boot.Instance.AvatarConfigDate.GetAvatarDate(current[7]).Icon, true)) as Texture2D;
    }
    /// <summary>
    /// 选择角色头部
    /// </summary>
    /// <param name="go"></param>
    private void ChooseHead(GameObject go)
    {
        // Maps the clicked object's name to an index into the avatar id list: Head1 gives 0 and
        // Head4 gives 3. A name outside the four cases keeps 0, the first head.
        int choosehead = 0;
        switch (go.name)
        {
            case "Head1":
                choosehead = 0;
                break;
            case "Head2":
                choosehead = 1;
                break;
            case "Head3":
                choosehead = 2;
                break;
            case "Head4":
                choosehead = 3;
                break;
        }
        // Any gender other than boy uses the girl list. The chosen id is both worn on the model
        // and stored as the selected head.
        if (Singleton<LoginModule>.Instance.MyGener == LoginModule.ChooseGener.boy)
        {
            Singleton<LoginModule>.Instance.WearAvatar(Singleton<LoginModule>.Instance.BoyAvatarId[choosehead]);
            Singleton<LoginModule>.Instance.ChooseAvatarHead = Singleton<LoginModule>.Instance.BoyAvatarId[choosehead];
        }
        else
        {
            Singleton<LoginModule>.Instance.WearAvatar(Singleton<LoginModule>.Instance.GirlAvatarId[choosehead]);
            Singleton<LoginModule>.Instance.ChooseAvatarHead = Singleton<LoginModule>.Instance.GirlAvatarId[choosehead];
        }
    }

    /// <summary>
    /// 选择服饰
    /// </summary>
    /// <param name="go"></param>
    private void ChooseClothing(GameObject go)
    {
        // Clothing slots follow the four heads in the id list, so Clothing1 maps to 4 and
        // Clothing4 to 7. An unmatched name keeps the initial 0.
        int choosehead = 0;
        switch (go.name)
        {
            case "Clothing1":
                choosehead = 4;
                break;
            case "Clothing2":
                choosehead = 5;
                break;
            case "Clothing3":
                choosehead = 6;
                break;
            case "Clothing4":
                choosehead = 7;
                break;
        }
        // Same boy-or-else-girl split as ChooseHead; the id is worn and stored as the selected
        // clothing.
        if (Singleton<LoginModule>.Instance.MyGener == LoginModule.ChooseGener.boy)
        {
            Singleton<LoginModule>.Instance.WearAvatar(Singleton<LoginModule>.Instance.BoyAvatarId[choosehead]);
            Singleton<LoginModule>.Instance.ChooseAvatarClothing = Singleton<LoginModule>.Instance.BoyAvatarId[choosehead];
        }
        else
        {
            Singleton<LoginModule>.Instance.WearAvatar(Singleton<LoginModule>.Instance.GirlAvatarId[choosehead]);
            Singleton<LoginModule>.Instance.ChooseAvatarClothing = Singleton<LoginModule>.Instance.GirlAvatarId[choosehead];
        }
    }

    public void ChooseBoy(GameObject go)
    {
        // Repeat boy clicks are ignored, except on the first selection while IsFirstChooseGender
        // is still set, when the boy defaults must still be applied once.
        if (Singleton<LoginModule>.Instance.MyGener == LoginModule.ChooseGener.boy && !Singleton<LoginModule>.Instance.IsFirstChooseGender) return;
        // On the first selection the girl reset and swap animations are skipped.
        if (!Singleton<LoginModule>.Instance.IsFirstChooseGender)
        {
            Singleton<LoginModule>.Instance.RestGrilAvatar();
            _ui.BoyTexture.GetComponent<Animation>().Play("changeboymodelaniGo");
            _ui.GirlTexture.GetComponent<Animation>().Play("changegirlmodelaniGo");
        }
        // Cleared so that later clicks take the normal swap path.
        Singleton<LoginModule>.Instance.IsFirstChooseGender = false;
        _ui.BoyTexture.color = Color.white;
        _ui.GirlTexture.color = Color.black;
        Singleton<LoginModule>.Instance.MyGener = LoginModule.ChooseGener.boy;
        // The defaults are the first clothing slot (index 4) and the first head slot (index 0) of
        // the boy list, matching the toggles RestChoose turns on.
        Singleton<LoginModule>.Instance.ChooseAvatarClothing = Singleton<LoginModule>.Instance.BoyAvatarId[4];
        Singleton<LoginModule>.Instance.ChooseAvatarHead = Singleton<LoginModule>.Instance.BoyAvatarId[0];
        RestChoose();
        // Icons reload after MyGener changes, so ChangeAvatarIcon reads the boy list.
        ChangeAvatarIcon();

        // The selected figure sits near the centre at full scale, and the other is shifted aside
        // at 0.8 scale; here the girl sits 160 units left of the boy.
        _ui.BoyTexture.transform.localPosition = new Vector3(-14, 60, 0);
        _ui.GirlTexture.transform.localPosition = new Vector3(-174, 60, 0);
        _ui.BoyTexture.transform.localScale = Vector3.one;
        _ui.GirlTexture.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
    }

    public void ChooseGril(GameObject go)
    {
        // Only a click while girl is already chosen is ignored. Otherwise the boy avatar is reset
        // and the swap-back animations play.
        if (Singleton<LoginModule>.Instance.MyGener == LoginModule.ChooseGener.girl) return;
        Singleton<LoginModule>.Instance.RestBoyAvatar();
        _ui.BoyTexture.GetComponent<Animation>().Play("changeboymodelaniBack");
        _ui.GirlTexture.GetComponent<Animation>().Play("changegirlmodelaniBack");
        _ui.BoyTexture.color = Color.black;
        _ui.GirlTexture.color = Color.white;
        Singleton<LoginModule>.Instance.MyGener = LoginModule.ChooseGener.girl;
        Singleton<LoginModule>.Instance.ChooseAvatarClothing = Singleton<LoginModule>.Instance.GirlAvatarId[4];
        Singleton<LoginModule>.Instance.ChooseAvatarHead = Singleton<LoginModule>.Instance.GirlAvatarId[0];
        RestChoose();
        ChangeAvatarIcon();

        // Mirrors the ChooseBoy layout: the girl moves near the centre and the boy sits 195 units
        // to her right at 0.8 scale.
        _ui.GirlTexture.transform.localPosition = new Vector3(-21, 60, 0);
        _ui.BoyTexture.transform.localPosition = new Vector3(174, 60, 0);
        _ui.GirlTexture.transform.localScale = Vector3.one;
        _ui.BoyTexture.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
    }

    public void RestChoose()
    {
        // Turns on the first head and first clothing toggles, so the highlighted buttons match the
        // default ids set by the gender handlers.
        _ui.Head1tog.value = true;
        _ui.Clothing1tog.value = true;
    }

    /// <summary>
    /// 快速进入游戏
    /// </summary>
    public void OnQuickEnterClick(GameObject go)
    {
        if (_iQuickEnter)
        {
            // The account is the full device identifier and the password its first six characters.
            // Substring throws if the identifier is shorter than six.
            string password = SystemInfo.deviceUniqueIdentifier.Substring(0, 6);
            Singleton<LoginModule>.Instance.Login(1, 0, SystemInfo.deviceUniqueIdentifier, password);
            // The login type is recorded after the request is sent. Quick entry records QuickGame;
            // OnStartGameClick records AccountLogin.
            LoginIDManager.SetLoginType(LoginType.QuickGame);

            _iQuickEnter = false;
            Scheduler.Instance.AddTimer(1f, true, OnQuickEnter);
        }
    }

    /// <summary>
    /// Countdown that releases _iQuickEnter, on the same scheme as OnTimer.
    /// </summary>
    public void OnQuickEnter()
    {
        QuickEntercountdowntime--;
        if (QuickEntercountdowntime <= 0)
        {
            Scheduler.Instance.RemoveTimer(OnQuickEnter);
            QuickEntercountdowntime = 0;
            _iQuickEnter = true;

        }
    }
    /// <summary>
    /// 创建角色进入游戏
    /// </summary>
    public void GotoChoosemodel(string name)
    {
        if (_ui == null)
        {
            return;
        }

        // Hides the loading indicator, prefills the name field with the given name, and swaps the
        // first panel and its background for the character panel.
        HintManager.Instance.CloseLoad();
        _ui.InputName.value = name;
        _ui.Login1.SetActive(false);
        _ui.UIBackground1.SetActive(false);
        _ui.ChooseModelUI.SetActive(true);
        InitChoosemodel();
    }
    public void InitChoosemodel()
    {
        // LoginModule creates the model first. ChooseBoy, given the panel object only as a sender,
        // then applies the boy defaults and reloads the icons for the boy list.
        Singleton<LoginModule>.Instance.CreatModel();
        ChangeAvatarIcon();
        ChooseBoy(_ui.ChooseModelUI);
    }

    #region 特殊账号注册账户和登录相関

    /// <summary>
    /// 打开注册账号界面
    /// </summary>
    /// <param name="go"></param>
    private void OnRegisterAccountClick(GameObject go)
    {
        if (_ui == null)
        {
            return;

        }
        // Swaps to the registration panel; RegisterAccountCancel swaps back.
        _ui.Login1.SetActive(false);
        _ui.Login2.SetActive(true);
    }

    private void OnStartGameClick(GameObject go)
    {
        if (_islogin)
        {
            if (_ui == null)
            {
                return;
            }

            // Both login fields must be non-empty. Then the credentials are saved, the first-login
            // state is set to 1, and the request is sent with the copies kept in _account and
            // _password.
            if (_ui.LabAccount.value != string.Empty && _ui.LabPassword.value != string.Empty)
            {
                LoginIDManager.SetAccount(_ui.LabAccount.value);
                LoginIDManager.SetPassword(_ui.LabPassword.value);
                LoginIDManager.SetFirstLoginState(1);
                _account = _ui.LabAccount.value;
                _password = _ui.LabPassword.value;

                Singleton<LoginModule>.Instance.Login(0, 0, _account, _password);
                LoginIDManager.SetLoginType(LoginType.AccountLogin);
            }
            else
            {
                Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
                Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("请输入账号和密码", "登录验证",
                    string.Empty,
                    null,
                    MsgBoxDisType.TEXT,
                    MessageBoxType.None,
                    string.Empty, null, true);



            }
            // As in registration, the lockout starts whether or not the fields were filled.
            _islogin = false;
            Scheduler.Instance.AddTimer(1f, true, OnTimer);
        }
    }


    /// <summary>
    /// Lockout countdown for the start button; logincountdowntime shows the tick arithmetic.
    /// </summary>
    public void OnTimer()
    {
        logincountdowntime--;
        if (logincountdowntime <= 0)
        {
            Scheduler.Instance.RemoveTimer(OnTimer);
            logincountdowntime = 0;
            _islogin = true;

        }
    }



    #endregion

    /// <summary>
    /// 登录服名字不合法，显示提示并清空名字
    /// </summary>
    public void InCorrectName()
    {
        HintManager.Instance.AddHintStr("名字不合法！");
        // Clears the name field after the hint so the player types a new one.
        _ui.InputName.value = null;

    }

    /// <summary>
    /// 重新连接登录服
    /// </summary>
    /// <param name="button"></param>
    public void LoginAgain(GameObject button)
    {
        //重新发送登录指令
        if (Singleton<LoadingModule>.Instance.SaveQuestCDKeyResp != null)
        {
            // Reconnects to the saved response's address and port, converting the port with
            // Convert.ToInt32 (a non-numeric value throws FormatException). It then resends the
            // enter request with that response.
            Singleton<NetWorkModule>.Instance.PlatNetWork.ConnectToServer(Singleton<LoadingModule>.Instance.SaveQuestCDKeyResp.plat_ip, Convert.ToInt32(Singleton<LoadingModule>.Instance.SaveQuestCDKeyResp.plat_port));
            Singleton<LoadingModule>.Instance.Loadingnetwork.EnterServerQuest(Singleton<LoadingModule>.Instance.SaveQuestCDKeyResp, 0, 1);
            // The saved response is dropped so a second press does not resend it; the loading
            // indicator opens in either case.
            Singleton<LoadingModule>.Instance.SaveQuestCDKeyResp = null;
        }

        HintManager.Instance.OpenLoad();
    }

    /// <summary>
    /// 返回选择游戏页面
    /// </summary>
    /// <param name="button"></param>
    public void LoginCancel(GameObject button)
    {
        HintManager.Instance.CloseLoad();
        // Cancels the pending login, then returns the state machine to the logo state.
        Singleton<LoadingModule>.Instance.Loadingnetwork.CnacelLogin();
        Boot.Instance.StateMachine.ChangeState(LogoState.StateName);
    }

    //随机名字
    public void RandomName(GameObject button)
    {
        // Only sends the name request; this handler does not fill InputName itself.
        Singleton<LoadingModule>.Instance.Loadingnetwork.CharnameQuest(); ;
    }

    public override void Uninitialize()
    {
        // Teardown is delegated to the view.
        _ui.Uninitialize();
    }
}
