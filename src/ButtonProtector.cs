/*
 * Locks registered buttons for a while after each click and unlocks each one once its own delay
 * has passed. Add records a button and hooks Click onto its UIEventListener. Click stamps the end
 * time, moves the entry into ButtonProtecting, and disables the collider and the UIButton. Update
 * polls Time.time and re-enables entries whose end time has been reached. Remove undoes both steps
 * for one button, while Initialize only empties the lists, so the handlers stay hooked and Click
 * then ignores the buttons that are no longer listed.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 功能List：临时保护按钮在timer时间内不能触发点击响应
///
/// 使用方法：找到这个新创建物体上的ButtonProtector脚本，在Initialize、Add、Remove方法中任选用
///
/// </summary>
public class ButtonProtector : MonoSingleton<ButtonProtector>
{
    public class ButtonProtect
    {

        public GameObject btn;
        public float timer;
        public float timeBegin;
        public float timeEnd;

    }

    /// <summary>
    /// ButtonProtecting holds the same entry objects as ButtonProtects, and an entry is present
    /// there only while its lock runs.
    /// </summary>
    private List<ButtonProtect> ButtonProtects = new List<ButtonProtect>();
    private List<ButtonProtect> ButtonProtecting = new List<ButtonProtect>();
    /// <summary>
    /// //初始化先移除掉上次等级遗留下来的按钮
    /// </summary>
    public void Initialize()
    {

        ButtonProtects.Clear();
        ButtonProtecting.Clear();

    }
    /// <summary>
    /// 添加要保护的按钮
    /// </summary>
    /// <param name="button"></param>
    /// <param name="timer"></param>
    public void Add(GameObject button, float timer)
    {
        // A button is registered at most once, which keeps its click handler from being hooked
        // twice.
        if (HasContain(button, ButtonProtects))
        {
            return;
        }

        ButtonProtect button_protect = new ButtonProtect();
        button_protect.btn = button;
        button_protect.timer = timer;
        button_protect.timeBegin = 0;
        button_protect.timeEnd = 0;
        UIEventListener.Get(button).onClick += Click;
        ButtonProtects.Add(button_protect);

    }

    /// <summary>
    /// 移除
    /// </summary>
    /// <param name="button"></param>
    public void Remove(GameObject button)
    {
        // A button removed while it is locked is re-enabled first, so it is not left disabled.
        ButtonProtect item = GetButtonProtectItem(button, ButtonProtecting);
        if (item != null)
        {
            SetButtonEnabled(item.btn, true);
            ButtonProtecting.Remove(item);
        }


        item = GetButtonProtectItem(button, ButtonProtects);
        if (item != null)
        {
            UIEventListener.Get(button).onClick -= Click;
            ButtonProtects.Remove(item);
        }
    }


    private void Update()
    {
        if (ButtonProtecting.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < ButtonProtecting.Count; i++)
        {
            if (Time.time >= ButtonProtecting[i].timeEnd)
            {
                SetButtonEnabled(ButtonProtecting[i].btn, true);
                ButtonProtecting.Remove(ButtonProtecting[i]);
            }
        }
    }

    private void Click(GameObject btn)
    {
        ButtonProtect item = GetButtonProtectItem(btn, ButtonProtects);
        if (item != null)
        {
            item.timeBegin = Time.time;
            // With timer 2 and a click at Time.time 10, timeEnd is 12, and Update re-enables the
            // button on the first frame where Time.time is at least 12.
            item.timeEnd = Time.time + item.timer;
            ButtonProtecting.Add(item);


            SetButtonEnabled(item.btn, false);
        }
    }

    private ButtonProtect GetButtonProtectItem(GameObject btn, List<ButtonProtect> buttonProtects)
    {
        for (int i = 0; i < buttonProtects.Count; i++)
        {
            if (buttonProtects[i].btn == btn)
            {
                return buttonProtects[i];
            }
        }

        return null;
    }

    private bool HasContain(GameObject btn, List<ButtonProtect> buttonProtects)
    {
        return GetButtonProtectItem(btn, buttonProtects) != null;
    }


    private void SetButtonEnabled(GameObject btn, bool isEnabled)
    {
        // Unity's == treats a destroyed object as null, so destroyed buttons are skipped.
        if (btn == null)
        {
            return;
        }
        BoxCollider c_collider = btn.gameObject.GetComponent<BoxCollider>();
        c_collider.enabled = isEnabled;
        //这个是为了描述用按钮
        UIButton uiButton = btn.GetComponent<UIButton>();
        if (uiButton != null)
        {
            uiButton.enabled = isEnabled;

        }
    }

}
