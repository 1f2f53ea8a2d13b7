// Stand-in for NGUI 3.x helpers: EventDelegate, NGUITools, NGUIText (text wrapping), and the UIGrid /
// UITable layouts, which place their active children from cell sizes as NGUI does.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    Callback mCallback;

    public EventDelegate(Callback call) { mCallback = call; }

    public void Execute() { if (mCallback != null) mCallback(); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        foreach (EventDelegate del in list)
            if (del.mCallback == callback) return del;
        EventDelegate ed = new EventDelegate(callback);
        list.Add(ed);
        return ed;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray()) del.Execute();
    }
}

public static class NGUITools
{
    static bool mLoaded;
    static float mGlobalVolume = 1f;

    // Kept in PlayerPrefs under "Sound", as NGUI does.
    public static float soundVolume
    {
        get { if (!mLoaded) { mLoaded = true; mGlobalVolume = PlayerPrefs.GetFloat("Sound", 1f); } return mGlobalVolume; }
        set { if (mGlobalVolume != value) { mLoaded = true; mGlobalVolume = value; PlayerPrefs.SetFloat("Sound", value); } }
    }

    // The host has no audio output: a one-shot sound is simply not heard.
    public static void PlaySound(AudioClip clip, float volume) { }

    // The T components on go itself, found without GetComponent adding one to a placeholder object.
    internal static List<T> OnObject<T>(GameObject go) where T : Component
    {
        List<T> found = new List<T>();
        foreach (T c in go.GetComponentsInChildren<T>(true))
            if (c.gameObject == go) found.Add(c);
        return found;
    }

    internal static T FirstOn<T>(GameObject go) where T : Component
    {
        List<T> found = OnObject<T>(go);
        return found.Count > 0 ? found[0] : null;
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go == null ? null : go.transform; t != null; t = t.parent)
        {
            T comp = FirstOn<T>(t.gameObject);
            if (comp != null) return comp;
        }
        return null;
    }

    // The stand-in's cameras have no culling masks: the UI camera (the one with UICamera) serves every
    // layer, else the main camera.
    public static Camera FindCameraForLayer(int layer)
    {
        UICamera ui = (UICamera)Object.FindObjectOfType(typeof(UICamera));
        return ui != null ? ui.camera : Camera.main;
    }

    // Box collider sized to the object's widget, centred by its pivot.
    public static BoxCollider AddWidgetCollider(GameObject go)
    {
        BoxCollider box = go.GetComponent<BoxCollider>();
        if (box == null) box = go.AddComponent<BoxCollider>();
        UIWidget w = FirstOn<UIWidget>(go);
        if (w != null)
        {
            int p = (int)w.pivot;
            float px = (p % 3) * 0.5f, py = 1f - (p / 3) * 0.5f;
            box.center = new Vector3((0.5f - px) * w.width, (0.5f - py) * w.height, 0f);
            box.size = new Vector3(w.width, w.height, 0f);
        }
        return box;
    }
}

public static class NGUIText
{
    public static int fontSize = 16;
    public static int finalSize;
    public static FontStyle fontStyle = FontStyle.Normal;
    public static Font dynamicFont;
    public static int rectWidth = 1000000;
    public static int rectHeight = 1000000;
    public static float finalLineHeight;

    // No glyph tables here: a full-width character is one size wide, an ASCII one half of it.
    static int Glyph(char c, int size) { return c < 128 ? size / 2 : size; }

    // Skips NGUI colour tags such as [ff0000] and [-].
    static int Tag(string text, int i)
    {
        if (text[i] != '[') return 0;
        if (i + 2 < text.Length && text[i + 1] == '-' && text[i + 2] == ']') return 3;
        if (i + 7 < text.Length && text[i + 7] == ']' && System.Uri.IsHexDigit(text[i + 1])) return 8;
        return 0;
    }

    // Width of the widest line and height of all lines, wrapping at maxWidth.
    internal static Vector2 PrintedSize(string text, int size, int spacing, int maxWidth)
    {
        int x = 0, widest = 0, lines = 1;
        for (int i = 0; i < text.Length; i++)
        {
            int tag = Tag(text, i);
            if (tag > 0) { i += tag - 1; continue; }
            int w = Glyph(text[i], size) + spacing;
            if (text[i] == '\n' || (x > 0 && x + w > maxWidth)) { lines++; x = 0; if (text[i] == '\n') continue; }
            x += w;
            if (x > widest) widest = x;
        }
        return new Vector2(widest, lines * size);
    }

    // Fits the text into rectWidth x rectHeight; returns false when some of it did not fit.
    public static bool WrapText(string text, out string finalText)
    {
        int size = finalSize > 0 ? finalSize : fontSize;
        float lineHeight = finalLineHeight > 0f ? finalLineHeight : size;
        int maxLines = System.Math.Max(1, (int)(rectHeight / lineHeight));
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        int x = 0, lines = 1;
        for (int i = 0; i < text.Length; i++)
        {
            int tag = Tag(text, i);
            if (tag > 0) { sb.Append(text, i, tag); i += tag - 1; continue; }
            int w = Glyph(text[i], size);
            if (text[i] == '\n' || (x > 0 && x + w > rectWidth))
            {
                if (++lines > maxLines) { finalText = sb.ToString(); return false; }
                sb.Append('\n');
                x = 0;
                if (text[i] == '\n') continue;
            }
            sb.Append(text[i]);
            x += w;
        }
        finalText = sb.ToString();
        return true;
    }
}

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }
    public enum Sorting { None, Alphabetic }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool repositionNow;

    public void Start() { Reposition(); }

    public void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

    public void Reposition()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf) list.Add(t);
        }
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.Compare(a.name, b.name));
        int x = 0, y = 0;
        foreach (Transform t in list)
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
    }
}

// Lays its active children out in rows of `columns` (0: one row), each cell as large as its widget.
public class UITable : MonoBehaviour
{
    public enum Sorting { None, Alphabetic }

    public Sorting sorting = Sorting.None;
    public int columns;
    public Vector2 padding = Vector2.zero;
    public bool repositionNow;

    public void Start() { Reposition(); }

    public void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

    public void Reposition()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf) list.Add(t);
        }
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.Compare(a.name, b.name));
        float x = 0f, y = 0f, rowHeight = 0f;
        int col = 0;
        foreach (Transform t in list)
        {
            UIWidget w = NGUITools.FirstOn<UIWidget>(t.gameObject);
            float width = w != null ? w.width : 0f, height = w != null ? w.height : 0f;
            t.localPosition = new Vector3(x + padding.x, y - padding.y, t.localPosition.z);
            x += width + padding.x * 2f;
            rowHeight = System.Math.Max(rowHeight, height + padding.y * 2f);
            if (++col >= columns && columns > 0) { col = 0; x = 0f; y -= rowHeight; rowHeight = 0f; }
        }
    }
}
