/*
 * Runs the logo screen. A per-frame updater fills the progress bar over one second, then shows the
 * tip and makes the enter box clickable. A click starts the platform SDK login once, marks the
 * screen as logging in, and cycles a dotted waiting text every quarter second. The SDK login
 * callback either resets that waiting state on error or passes the result to LoginModule.
 */
using System;
using Assets.Script.Common;
using Assets.Script.Common.StateMachine;
using UnityEngine;

public class LogoUIControl : UIBase
{
    public LogoUI _ui;

    private float _time;


    /// <summary>
    /// Set from a click until an error or teardown; EnterGame ignores clicks while it is set.
    /// </summary>
    public bool m_SDKLogining;
    private int m_factor;
    private string[] m_waitingTip;


    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new LogoUI();
        }

        _ui.Initialize();

        _time = 1.0f;
        Scheduler.Instance.AddUpdator(Update);

        m_waitingTip = new string[]{"登陆中，请稍后", 
                                    "登陆中，请稍后.", 
                                    "登陆中，请稍后..", 
                                    "登陆中，请稍后..."};
    }

    public void Update()
    {
        if (_ui == null)
        {
            return;
        }
        _time -= Time.deltaTime;

        // _time starts at 1.0, so the value runs from 0 toward 1. Example: after 0.3 s have
        // elapsed, the slider reads 0.3.
        _ui.LoadProgress.value = 1.0f - _time;

        if (_time < 0.0f)
        {
            Scheduler.Instance.RemoveUpdator(Update);
            _ui.Tips.gameObject.SetActive(true);
            // The enter click is bound only after the bar finishes, so earlier taps do nothing
            // here.
            UIEventListener.Get(_ui.Texture_enter.gameObject).onClick = EnterGame;
        }
    }



    public void EnterGame(GameObject button)
    {
        if (!m_SDKLogining)
        {
            SetThreePlatLoginState(true);
            SDKLogIn();
        }

    }

    public void DefaultEnterGame()
    {
        SceneManager.Instance.ChangeScene("HallScene", null);
        Boot.Instance.StateMachine.ChangeState(LoginState.StateName);
        Singleton<LoadingModule>.Instance.ShowTransition();
    }

    public void SetThreePlatLoginState(bool isLogining)
    {
        if (isLogining)
        {
            m_SDKLogining = true;
            _ui.Tips.text = "登陆中，请稍后";
            Scheduler.Instance.AddTimer(0.25f, true, LoopWaitingTip);
        }
        else
        {
            Scheduler.Instance.RemoveTimer(LoopWaitingTip);
            m_SDKLogining = false;
            _ui.Tips.text = "点击屏幕进入游戏";
        }
    }

    public void LoopWaitingTip()
    {
        // The counter is never reset, so each login resumes the cycle. Successive ticks give index
        // 1, 2, 3, 0: one to three dots, then none.
        m_factor++;
        int index = m_factor % 4;
        _ui.Tips.text = m_waitingTip[index];
    }

    public void SDKLogIn()
    {
        //进入登陆界面
        SceneManager.Instance.ChangeScene("HallScene", null);
        // The callbacks are registered before startLogin so that a reply finds its handlers.
        MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager.mLoginCallBack = SendAuthorize;
        MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager.AntiAddictionCallBack = AntiAddictionCallBack;
        MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager.startLogin();
    }

    public void SendAuthorize(string str)
    {
        if (str == "loginError") //登录返回错误
        {
            HintManager.Instance.AddHintStr("登陆错误");

            // The reset goes through the LogoUI instance held by UISystem, and only while that
            // screen is open and still logging in.
            if (Singleton<UISystem>.Instance.OpeningUI.Contains("LogoUI") && Singleton<UISystem>.Instance.LogoUI.m_SDKLogining)
            {
                Singleton<UISystem>.Instance.LogoUI.SetThreePlatLoginState(false);
            }
        }
        else
        {
            Singleton<LoginModule>.Instance.SendAuthorize(str);
        }
    }

    public void AntiAddictionCallBack(string str)
    {
        Singleton<LoginModule>.Instance.AntiAddictionCallBack(str);
    }

    public override void Uninitialize()
    {
        // Stops the dot timer and clears the logging flag before the view is released.
        SetThreePlatLoginState(false);
        _ui.Uninitialize();
    }

}
