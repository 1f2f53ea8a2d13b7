// Stand-in for iTween: MoveTo/ScaleTo/RotateTo/ValueTo/ShakePosition add an iTween component that runs the
// tween linearly in Update ("time", "delay", "looptype"), sends "onupdate" with the value (ValueTo) and, at
// the end, "oncomplete" to "oncompletetarget" (default: the tweened object). Stop removes them.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// Only four of iTween's ease types exist in this stub, and "easetype" is never read, unlike
    /// iTween, which shapes a tween's progress by the ease it is given.
    /// </summary>
    public enum EaseType { linear, spring, easeInQuart, easeOutQuart }
    public enum LoopType { none, loop, pingPong }

    string type;
    Hashtable args;
    bool isLocal;
    LoopType loop = LoopType.none;
    float time = 1f, delay, percent, direction = 1f;
    bool started;
    Vector3 from, to;

    /// <summary>
    /// An odd number of arguments drops the last one in this stub, while iTween's Hash logs an
    /// error and returns null.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(args.Length / 2);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move"); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale"); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate"); }
    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, "value"); }
    public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, "shake"); }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in NGUITools.OnObject<iTween>(target)) { tween.enabled = false; Destroy(tween); }
    }

    public static void Stop(GameObject target, bool includechildren)
    {
        Stop(target);
        if (!includechildren) return;
        for (int i = 0; i < target.transform.childCount; i++) Stop(target.transform.GetChild(i).gameObject, true);
    }

    // A new tween replaces a running one of the same kind on the object.
    static void Launch(GameObject target, Hashtable args, string type)
    {
        foreach (iTween old in NGUITools.OnObject<iTween>(target))
            if (old.type == type) { old.enabled = false; Destroy(old); }
        iTween tween = target.AddComponent<iTween>();
        tween.type = type;
        tween.args = args;
        if (args.Contains("time")) tween.time = System.Convert.ToSingle(args["time"]);
        if (args.Contains("delay")) tween.delay = System.Convert.ToSingle(args["delay"]);
        if (args.Contains("islocal")) tween.isLocal = (bool)args["islocal"];
        if (args.Contains("looptype")) tween.loop = (LoopType)args["looptype"];
    }

    Vector3 Current
    {
        get
        {
            if (type == "scale") return transform.localScale;
            if (type == "rotate") return isLocal ? transform.localRotation.eulerAngles : transform.eulerAngles;
            return isLocal || type == "shake" ? transform.localPosition : transform.position;
        }
        set
        {
            if (type == "scale") transform.localScale = value;
            else if (type == "rotate") { if (isLocal) transform.localRotation = Quaternion.Euler(value); else transform.eulerAngles = value; }
            else if (isLocal || type == "shake") transform.localPosition = value;
            else transform.position = value;
        }
    }

    float Arg(string key, float fallback) { return args.Contains(key) ? System.Convert.ToSingle(args[key]) : fallback; }

    // Target from "position"/"scale" or "x"/"y"/"z"; ValueTo runs from "from" to "to" in x.
    void Begin()
    {
        if (type == "value") { from = new Vector3(Arg("from", 0f), 0f, 0f); to = new Vector3(Arg("to", 0f), 0f, 0f); return; }
        from = Current;
        if (type == "shake") { to = new Vector3(Arg("x", 0f), Arg("y", 0f), Arg("z", 0f)); return; }
        string key = type == "move" ? "position" : type == "scale" ? "scale" : "rotation";
        to = args.Contains(key) ? (Vector3)args[key] : new Vector3(Arg("x", from.x), Arg("y", from.y), Arg("z", from.z));
    }

    public void Update()
    {
        if (!enabled || args == null) return;
        if (delay > 0f) { delay -= Time.deltaTime; return; }
        if (!started) { started = true; Begin(); }
        percent += direction * (time > 0f ? Time.deltaTime / time : 1f);
        bool end = direction > 0f ? percent >= 1f : percent <= 0f;
        Apply(Mathf.Clamp01(percent));
        if (!end) return;
        if (loop == LoopType.loop) { percent = 0f; return; }
        if (loop == LoopType.pingPong) { direction = -direction; return; }
        enabled = false;
        Destroy(this);
        if (args.Contains("oncomplete"))
        {
            GameObject target = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
            target.SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
        }
    }

    void Apply(float t)
    {
        if (type == "value")
        {
            GameObject target = args.Contains("onupdatetarget") ? (GameObject)args["onupdatetarget"] : gameObject;
            if (args.Contains("onupdate"))
                target.SendMessage((string)args["onupdate"], from.x + (to.x - from.x) * t);
        }
        else if (type == "shake")
            Current = t >= 1f ? from : from + new Vector3(to.x * Random.Range(-1f, 1f), to.y * Random.Range(-1f, 1f), to.z * Random.Range(-1f, 1f)) * (1f - t);
        else
            Current = from + (to - from) * t;
    }
}
