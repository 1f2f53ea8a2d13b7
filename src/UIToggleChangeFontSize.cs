/*
 * Adds OnChange to the UIToggle's onChange list at Start and sets the label's font size from the
 * toggle value each time it changes.
 */
using UnityEngine;

/// <summary>
/// 页签文字字号随 UIToggle 切换：选中时 checkedSize，未选中时 normalSize。
/// </summary>
public class UIToggleChangeFontSize : MonoBehaviour
{
    public UILabel label;
    public int normalSize = 20;
    public int checkedSize = 24;

    private UIToggle mToggle;

    void Start()
    {
        mToggle = GetComponent<UIToggle>();
        EventDelegate.Add(mToggle.onChange, OnChange);
        // Called once so the starting size matches the initial toggle state.
        OnChange();
    }

    void OnChange()
    {
        label.fontSize = mToggle.value ? checkedSize : normalSize;
    }
}
