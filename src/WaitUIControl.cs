/*
 * WaitUI binds the label of the shown WaitUI screen. WaitUIControl then rotates texts on it with a
 * repeating Scheduler timer from SetLBInfo until Uninitialize removes the timer.
 */
using Assets.Script.Common;
using UnityEngine;

/// <summary>
/// 等待界面（购买中）
/// </summary>
public class WaitUI
{
    public GameObject _uiRoot;

    public UILabel LBInfo;

    public static string UIName
    {
        get
        {
            return typeof(WaitUI).Name;
        }
    }

    public void Initialize()
    {
        // The path works only because UISystem parents the screen under Panel and names it WaitUI.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/WaitUI");
        LBInfo = _uiRoot.transform.FindChild("Label").GetComponent<UILabel>();
    }

    public void Uninitialize()
    {
    }
}

public class WaitUIControl : UIBase
{
    public WaitUI _ui;

    private string[] _info;

    private int _index;

    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new WaitUI();
        }
        _ui.Initialize();
    }

    public override void Uninitialize()
    {
        Scheduler.Instance.RemoveTimer(LoopInfo);
        _ui.Uninitialize();
    }

    /// <summary>
    /// The label cycles through the given texts every 0.25 s until the screen is closed.
    /// </summary>
    public void SetLBInfo(string[] info)
    {
        // info must hold at least one text, because index 0 is shown at once, and Initialize must
        // have run so _ui exists.
        _info = info;
        _index = 0;
        _ui.LBInfo.text = _info[_index];
        // The old timer is removed first, so calling SetLBInfo again does not stack a second
        // timer.
        Scheduler.Instance.RemoveTimer(LoopInfo);
        Scheduler.Instance.AddTimer(0.25f, true, LoopInfo);
    }

    public void LoopInfo()
    {
        // With three texts the label shows index 0, then 1, 2, 0, 1… one step per tick.
        _index = (_index + 1) % _info.Length;
        _ui.LBInfo.text = _info[_index];
    }
}
