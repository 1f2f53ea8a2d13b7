// Stand-in for NGUI 3.x tweens (UITweener, TweenPosition, TweenScale, TweenColor): linear, run in Update
// over their duration (at once when it is 0); on reaching the end they run onFinished and send
// callWhenFinished to eventReceiver.
using System.Collections.Generic;
using UnityEngine;

public class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public GameObject eventReceiver;
    public string callWhenFinished;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    float mFactor;
    float mDirection = 1f;

    public void Update()
    {
        if (!enabled) return;
        mFactor += duration > 0f ? mDirection * Time.deltaTime / duration : mDirection;
        if (duration == 0f || mFactor > 1f || mFactor < 0f)
        {
            mFactor = Mathf.Clamp01(mFactor);
            OnUpdate(mFactor);
            enabled = false;
            EventDelegate.Execute(onFinished);
            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
                eventReceiver.SendMessage(callWhenFinished, this);
        }
        else OnUpdate(mFactor);
    }

    protected virtual void OnUpdate(float factor) { }

    public void Play(bool forward) { mDirection = forward ? 1f : -1f; enabled = true; }
    public void PlayForward() { Play(true); }

    // Gets or adds T on go and starts it from the beginning.
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mDirection = 1f;
        comp.eventReceiver = null;
        comp.callWhenFinished = null;
        comp.enabled = true;
        return comp;
    }

    // Begin with the end value; a zero duration lands there at once, without the finished calls.
    protected static void Finish(UITweener comp)
    {
        if (comp.duration > 0f) return;
        comp.OnUpdate(1f);
        comp.enabled = false;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool worldSpace;

    Vector3 value
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor) { value = from * (1f - factor) + to * factor; }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        Finish(comp);
        return comp;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(float factor) { transform.localScale = from * (1f - factor) + to * factor; }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = go.transform.localScale;
        comp.to = scale;
        Finish(comp);
        return comp;
    }
}

// Tweens the colour of the widget on the same object.
public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    protected override void OnUpdate(float factor)
    {
        UIWidget w = NGUITools.FirstOn<UIWidget>(gameObject);
        if (w != null) w.color = Color.Lerp(from, to, factor);
    }
}
