// Stand-in for the host's part (what the Unity player does on the phone): makes the scene object "Boot"
// with the Boot component, runs frames, delivers typed input in place of touches and prints the screen in
// place of rendering. The Player program and the tests drive the game through this class.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using UnityEngine;

public sealed class GamePlayer
{
    public const float FrameTime = 1f / 30;

    /// <summary>Starts the game as the Boot scene does: the platform SDK's Java side, then "Boot".</summary>
    public void Start()
    {
        AndroidSDK.Install();
        new GameObject("Boot").AddComponent<Boot>();
        GameScene.Install();
        Host.Step(FrameTime);
    }

    /// <summary>Runs frames for this many seconds of game time; realTime paces them as a phone would.</summary>
    public void Run(float seconds, bool realTime = false)
    {
        for (float t = 0; t < seconds; t += FrameTime)
        {
            Host.Step(FrameTime);
            Thread.Sleep(realTime ? (int)(FrameTime * 1000) : 1);
        }
    }

    /// <summary>What the last click or press answered: ok, no such object, or why the tap was refused.</summary>
    public string Answer { get; private set; }

    /// <summary>The active object at this path when a tap reaches it: NGUI's camera raycast misses an object whose colliders are all disabled.</summary>
    GameObject Tapped(string path)
    {
        GameObject go = Find(path);
        Collider[] colliders = go == null ? null : go.GetComponents<Collider>();
        Answer = go == null ? "no such object" : colliders.Length > 0 && Array.TrueForAll(colliders, c => !c.enabled) ? "refused: its collider is disabled" : "ok";
        return Answer == "ok" ? go : null;
    }

    /// <summary>A tap on the object at this path: NGUI's camera sends it OnPress(true), OnPress(false), then OnClick.</summary>
    public bool Click(string path)
    {
        GameObject go = Tapped(path);
        if (go == null) return false;
        go.SendMessage("OnPress", true);
        go.SendMessage("OnPress", false);
        go.SendMessage("OnClick");
        return true;
    }

    /// <summary>The object at this path pressed, held for this many seconds of game time, and released.</summary>
    public bool Press(string path, float seconds, bool realTime = false)
    {
        GameObject go = Tapped(path);
        if (go == null) return false;
        go.SendMessage("OnPress", true);
        Run(seconds, realTime);
        go.SendMessage("OnPress", false);
        return true;
    }

    /// <summary>A touch on the scene object at this path: for the next frame the mouse button is down and raycasts hit its collider.</summary>
    public bool Touch(string path)
    {
        GameObject go = Find(path), ui = Host.Find("UIsystem/Camera");
        if (go == null) return false;
        if (ui != null) UICamera.currentCamera = ui.GetComponent<Camera>() ?? ui.AddComponent<Camera>();
        Host.Touch(go);
        return true;
    }

    /// <summary>The active object at this path; a segment "name#N" is the Nth active child of that name.</summary>
    static GameObject Find(string path)
    {
        string[] parts = path.Split('/');
        int i = Array.FindIndex(parts, p => p.Contains("#"));
        GameObject go = Host.Find(i < 0 ? path : string.Join("/", parts, 0, i));
        for (; i >= 0 && i < parts.Length && go != null; i++)
        {
            string[] name = parts[i].Split('#');
            int n = name.Length > 1 ? int.Parse(name[1]) : 1;
            Transform found = null;
            for (int c = 0; c < go.transform.childCount && found == null; c++)
            {
                Transform child = go.transform.GetChild(c);
                if (child.name == name[0] && child.gameObject.activeSelf && --n == 0) found = child;
            }
            go = found == null ? null : found.gameObject;
        }
        return go;
    }

    /// <summary>The UISlider at this path moved to this value (0..1).</summary>
    public bool Slide(string path, float value)
    {
        GameObject go = Find(path);
        UISlider slider = go == null ? null : go.GetComponent<UISlider>();
        if (slider == null) return false;
        slider.value = value;
        return true;
    }

    /// <summary>The UIScrollView at this path dragged to its lower end (down) or upper end and let go.</summary>
    public bool Drag(string path, bool down)
    {
        GameObject go = Find(path);
        UIScrollView view = go == null ? null : go.GetComponent<UIScrollView>();
        if (view == null) return false;
        view.DragFinished(down);
        return true;
    }

    /// <summary>Text typed into the UIInput at this path.</summary>
    public bool Type(string path, string text)
    {
        GameObject go = Find(path);
        if (go == null) return false;
        go.GetComponent<UIInput>().value = text;
        return true;
    }

    public void Key(string name)
    {
        Host.SetKeyDown((KeyCode)Enum.Parse(typeof(KeyCode), name, true));
    }

    /// <summary>The state machine's state and every active label under UIsystem, as "path: text" lines.</summary>
    public string Screen()
    {
        StringBuilder sb = new StringBuilder();
        Assets.Script.Common.StateMachine.State state = MonoSingleton<Boot>.Instance.StateMachine.CurrentState();
        sb.AppendLine("state: " + (state == null ? "" : state.GetType().Name));
        sb.AppendLine("screens: " + string.Join(" ", Singleton<UISystem>.Instance.OpeningUI));
        foreach (KeyValuePair<string, string> label in Labels())
            sb.AppendLine(label.Key + ": " + label.Value);
        return sb.ToString();
    }

    public List<KeyValuePair<string, string>> Labels()
    {
        List<KeyValuePair<string, string>> labels = new List<KeyValuePair<string, string>>();
        GameObject root = Host.Find("UIsystem");
        if (root != null) Collect(root.transform, "UIsystem", labels);
        return labels;
    }

    static void Collect(Transform t, string path, List<KeyValuePair<string, string>> labels)
    {
        foreach (UILabel label in t.gameObject.GetComponents<UILabel>())
            if (!string.IsNullOrEmpty(label.text)) labels.Add(new KeyValuePair<string, string>(path, label.text));
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            if (child.gameObject.activeSelf) Collect(child, path + "/" + child.name, labels);
        }
    }

    /// <summary>One typed command; false on quit.</summary>
    public bool Command(string line)
    {
        string[] parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return true;
        switch (parts[0])
        {
            case "click": Console.WriteLine(parts.Length > 1 && Click(parts[1]) ? "ok" : parts.Length > 1 ? Answer : "no such object"); break;
            case "press": Console.WriteLine(parts.Length > 2 && Press(parts[1], float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture), true) ? "ok" : parts.Length > 2 ? Answer : "no such object"); break;
            case "slide": Console.WriteLine(parts.Length > 2 && Slide(parts[1], float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture)) ? "ok" : "no such object"); break;
            case "drag": Console.WriteLine(parts.Length < 3 || (parts[2] != "down" && parts[2] != "up") ? "drag <path> down|up" : Drag(parts[1], parts[2] == "down") ? "ok" : "no such object"); break;
            case "touch": Console.WriteLine(parts.Length > 1 && Touch(parts[1]) ? "ok" : "no such object"); break;
            case "type": Console.WriteLine(parts.Length > 1 && Type(parts[1], parts.Length > 2 ? parts[2] : "") ? "ok" : "no such object"); break;
            case "key": Key(parts[1]); break;
            case "wait": Run(float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture), true); break;
            case "screen": Console.Write(Screen()); break;
            case "quit": Host.Quit(); return false;
            default: Console.WriteLine("commands: click <path>, press <path> <seconds>, touch <path>, slide <path> <value>, drag <path> down|up, type <path> <text>, key <KeyCode>, wait <seconds>, screen, quit"); break;
        }
        return true;
    }
}
