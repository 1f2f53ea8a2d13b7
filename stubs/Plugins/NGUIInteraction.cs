// Stand-in for NGUI 3.x input components: UIEventListener, UIButtonColor/UIButton, UIToggle, UIInput,
// UIProgressBar/UISlider, UIScrollView (with the project's onDragFinishedDown/UP), UIPlayTween, UICamera,
// and the inert UIButtonScale/UIPlaySound/UIDragScrollView. Input arrives, as in NGUI, as the messages
// OnClick()/OnPress(bool) sent to the touched object.
using System.Collections.Generic;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onPress;

    public void OnClick() { if (onClick != null) onClick(gameObject); }
    public void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }
}

public class UIButtonColor : MonoBehaviour
{
    public GameObject tweenTarget;
    bool mInit;
    Color mDefaultColor = Color.white;

    protected UIWidget TargetWidget()
    {
        if (tweenTarget == null) tweenTarget = gameObject;
        return NGUITools.FirstOn<UIWidget>(tweenTarget);
    }

    // The colour the target widget shows when the button is idle.
    public Color defaultColor
    {
        get
        {
            if (!mInit) { mInit = true; UIWidget w = TargetWidget(); if (w != null) mDefaultColor = w.color; }
            return mDefaultColor;
        }
        set { mInit = true; mDefaultColor = value; UIWidget w = TargetWidget(); if (w != null) w.color = value; }
    }
}

public class UIButton : UIButtonColor
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    string mNormalSprite;

    // Disabling turns the collider off (no more touches), or the component when there is none.
    public bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider col = collider;
            return col == null || col.enabled;
        }
        set
        {
            Collider col = collider;
            if (col != null) col.enabled = value; else enabled = value;
        }
    }

    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            UIWidget w = TargetWidget();
            if (w is UISprite) ((UISprite)w).spriteName = value;
        }
    }

    public void OnClick() { if (isEnabled) EventDelegate.Execute(onClick); }
}

public class UIButtonScale : MonoBehaviour
{
}

public class UIPlaySound : MonoBehaviour
{
}

public class UIDragScrollView : MonoBehaviour
{
}

public class UIToggle : MonoBehaviour
{
    static List<UIToggle> list = new List<UIToggle>();

    public int group;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    bool mIsActive;

    public void Awake() { list.Add(this); }
    public void OnDestroy() { list.Remove(this); }

    // In a group a toggle is switched off only by another one switching on.
    public bool value
    {
        get { return mIsActive; }
        set { if (group == 0 || value) Set(value); }
    }

    public void OnClick() { if (enabled) value = !value; }

    void Set(bool state)
    {
        if (mIsActive == state) return;
        if (group != 0 && state)
        {
            foreach (UIToggle other in list.ToArray())
                if (other != this && other != null && other.group == group) other.Set(false);
        }
        mIsActive = state;
        EventDelegate.Execute(onChange);
    }
}

public class UIInput : MonoBehaviour
{
    public delegate char OnValidate(string text, int charIndex, char addedChar);

    public UILabel label;
    public OnValidate onValidate;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    string mValue = "";
    string mDefaultText = "";

    public string defaultText { get { return mDefaultText; } set { mDefaultText = value; UpdateLabel(); } }

    // New text passes onValidate character by character, then shows on the label; a change runs onChange.
    public string value
    {
        get { return mValue; }
        set
        {
            string v = Validate(value);
            if (v == mValue) return;
            mValue = v;
            UpdateLabel();
            EventDelegate.Execute(onChange);
        }
    }

    public void Submit() { EventDelegate.Execute(onSubmit); }

    string Validate(string val)
    {
        if (string.IsNullOrEmpty(val)) return "";
        if (onValidate == null) return val;
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        foreach (char ch in val)
        {
            char c = onValidate(sb.ToString(), sb.Length, ch);
            if (c != 0) sb.Append(c);
        }
        return sb.ToString();
    }

    void UpdateLabel()
    {
        if (label != null) label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
    }
}

public class UIProgressBar : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();
    float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (v == mValue) return;
            mValue = v;
            EventDelegate.Execute(onChange);
        }
    }
}

public class UISlider : UIProgressBar
{
}

// Nothing is dragged here: positions stay; a drag that ends at the lower or upper end calls its hook.
public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();

    public OnDragNotification onDragFinishedDown;
    public OnDragNotification onDragFinishedUP;

    /// <summary>A drag let go at the list's lower end (down) or upper end: the project's NGUI calls that end's hook.</summary>
    public void DragFinished(bool down)
    {
        OnDragNotification hook = down ? onDragFinishedDown : onDragFinishedUP;
        if (hook != null) hook();
    }

    public void ResetPosition() { }
    public void Scroll(float delta) { }
    public void SetDragAmount(float x, float y, bool updateScrollbars) { }
}

// Plays the tweens on its target (itself when none is set).
public class UIPlayTween : MonoBehaviour
{
    public GameObject tweenTarget;

    public void Play(bool forward)
    {
        GameObject go = tweenTarget == null ? gameObject : tweenTarget;
        foreach (UITweener tw in NGUITools.OnObject<UITweener>(go)) tw.Play(forward);
    }
}

// Set by whoever delivers touches: the camera that took the last one and what it hit.
public class UICamera : MonoBehaviour
{
    public static Camera currentCamera;
    public static RaycastHit lastHit;
}
