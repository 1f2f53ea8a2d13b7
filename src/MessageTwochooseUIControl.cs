/*
 * Drives a two-button confirmation dialog. Initialize wires Confirm to OnClickConfirm and both
 * Cancel and Close to OnClickClose; one of three SetInfo overloads then fills the body and stores
 * the callbacks. Confirm runs Function and closes unless isClose was false; cancel, close and an
 * expired countdown all run Function1 and close. The countdown overload starts a repeating
 * one-second Scheduler timer, and every exit path removes it before acting.
 */
using Assets.Script.Common;
using UnityEngine;

public class MessageTwochooseUIControl : UIBase
{
    #region 属性
    public MessageTwochooseUI _ui;
    /// <summary>
    /// Confirm callback, called with mSendObj.
    /// </summary>
    public UIEventListener.VoidDelegate Function;
    /// <summary>
    /// Cancel, close and timeout callback, called with mSendObj.
    /// </summary>
    public UIEventListener.VoidDelegate Function1;
    private GameObject mSendObj;

    /// <summary>
    /// Seconds left on the countdown; OnTimer takes one off per tick.
    /// </summary>
    public int _countDownSeconds = 0;

    /// <summary>
    /// When false, confirming runs Function but keeps the dialog open; only the first SetInfo
    /// overload can set it false, and the countdown overload sets it back to true.
    /// </summary>
    private bool confirmIsClose = true;
    #endregion

    #region 继承方法
    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new MessageTwochooseUI();
        }

        _ui.Initialize();
        
        UIEventListener.Get(_ui.ConfirmBtn.gameObject).onClick = OnClickConfirm;
        UIEventListener.Get(_ui.CloseBtn.gameObject).onClick = OnClickClose;
        UIEventListener.Get(_ui.CancelBtn.gameObject).onClick = OnClickClose;
    }

    public override void Uninitialize()
    {
        _ui.Uninitialize();
      
        UIEventListener.Get(_ui.ConfirmBtn.gameObject).onClick = null;
        UIEventListener.Get(_ui.CloseBtn.gameObject).onClick = null;
        UIEventListener.Get(_ui.CancelBtn.gameObject).onClick = null;
    }

    #endregion

    public void SetInfo(string vContent, UIEventListener.VoidDelegate vFunction = null, UIEventListener.VoidDelegate vFunction1 = null, GameObject vSendObj = null, string title = "", bool isClose = true)
    {
        if (_ui == null)
        {
            return;
        }

        _ui.InfoUILabel.gameObject.SetActive(true);
        _ui.NoInfoobj.SetActive(false);
        confirmIsClose = isClose;
        // Undo the countdown overload's caption shift and hide its number, returning the caption
        // to the centre.
        _ui.ComfirmUILabel.transform.localPosition = new Vector3(0, _ui.ComfirmUILabel.transform.localPosition.y, 0);
        _ui.CountDownUILabel.gameObject.SetActive(false);

        Function = null;
        Function1 = null;
        _ui.InfoUILabel.text = vContent;

        if (title != string.Empty)
        {
            _ui.TitleUILabel.text = title;
        }
        else
        {
            _ui.TitleUILabel.text = "温馨提示";
        }
       
        Function = vFunction;
        Function1 = vFunction1;
        mSendObj = vSendObj;
    }

    /// <summary>
    /// Icon layout: hides the Info label and fills the two NoInfoobj labels; mSendObj and
    /// confirmIsClose keep whatever the last call set.
    /// </summary>
    public void SetInfo(int style, string vContent, string vContent1, UIEventListener.VoidDelegate vFunction = null, UIEventListener.VoidDelegate vFunction1 = null)
    {
        if (_ui == null)
        {
            return;
        }

        _ui.InfoUILabel.gameObject.SetActive(false);
        _ui.NoInfoobj.SetActive(true);

        _ui.ComfirmUILabel.transform.localPosition = new Vector3(0, _ui.ComfirmUILabel.transform.localPosition.y, 0);
        _ui.CountDownUILabel.gameObject.SetActive(false);

        Function = null;
        Function1 = null;

        _ui.NoInfoUILabel1.text = vContent;
        _ui.NoInfoUILabel2.text = vContent1;
        Function = vFunction;
        Function1 = vFunction1;
        // Style 0 and 1 pick two currency sprites, 10083 to 10088 pick prop_ followed by the code,
        // and any other value keeps the sprite already set.
        switch (style)
        {
            case 0:
                _ui.style.spriteName = "signdiamond";
                break;
            case 1:
                _ui.style.spriteName = "signgold";
                break;
            case 10083:
                _ui.style.spriteName = "prop_10083";
                break;
            case 10084:
                _ui.style.spriteName = "prop_10084";
                break;
            case 10085:
                _ui.style.spriteName = "prop_10085";
                break;
            case 10086:
                _ui.style.spriteName = "prop_10086";
                break;
            case 10087:
                _ui.style.spriteName = "prop_10087";
                break;
            case 10088:
                _ui.style.spriteName = "prop_10088";
                break;  
        }
    }

    public void SetInfo(string vContent, string title = "", int countDownTime = 0, UIEventListener.VoidDelegate vFunction = null, UIEventListener.VoidDelegate vFunction1 = null, GameObject vSendObj = null)
    {
        if (_ui == null)
        {
            return;
        }

        _ui.InfoUILabel.gameObject.SetActive(true);
        _ui.NoInfoobj.SetActive(false);
        confirmIsClose = true;

        Function = null;
        Function1 = null;
        _ui.InfoUILabel.text = vContent;

        if (title != string.Empty)
        {
            _ui.TitleUILabel.text = title;
        }
        else
        {
            _ui.TitleUILabel.text = "温馨提示";
        }

        Function = vFunction;
        Function1 = vFunction1;
        mSendObj = vSendObj;

        // Example: countDownTime 3 shows 3, the next ticks show 2 and 1, and the third tick
        // reaches 0 and cancels the dialog. Zero or less starts no timer.
        if (countDownTime > 0)
        {
            // Shift the caption left to make room for the countdown number.
            _ui.ComfirmUILabel.transform.localPosition = new Vector3(-15, _ui.ComfirmUILabel.transform.localPosition.y, 0);
            _ui.CountDownUILabel.gameObject.SetActive(true);
            _ui.CountDownUILabel.text = countDownTime.ToString();
            _countDownSeconds = countDownTime;
            Scheduler.Instance.AddTimer(1f, true, OnTimer);   
        }
    }

    public void OnClickConfirm(GameObject go)
    {
        // Stop the countdown first so a tick cannot fire OnClickClose after the user has chosen.
        Scheduler.Instance.RemoveTimer(OnTimer);
        if (Function != null)
        {
            Function(mSendObj);
        }

        PlaySoundManager.PlaySoundOneShot("sys_click");

        if (confirmIsClose)
        {
            UISystem.Instance.CloseGameUI(MessageTwochooseUI.UIName);
        }
    }

    public void OnClickClose(GameObject go)
    {
        Scheduler.Instance.RemoveTimer(OnTimer);

        if (Function1 != null)
        {
            Function1(mSendObj);
        }
        PlaySoundManager.PlaySoundOneShot("sys_click");
        UISystem.Instance.CloseGameUI(MessageTwochooseUI.UIName);
    }

    public void OnTimer()
    {
        _countDownSeconds--;
        if (_countDownSeconds > 0)
        {
            _ui.CountDownUILabel.text = _countDownSeconds.ToString();   
        }
        else
        {
            Scheduler.Instance.RemoveTimer(OnTimer);
            // Timeout counts as cancel: Function1 runs and the dialog closes; passing null works
            // because the handler never reads its argument.
            OnClickClose(null);
        }
    }
}
