/*
 * Creates the loading widget holder on first use, reruns its lookup on each Initialize, and
 * forwards Uninitialize to it.
 */
using UnityEngine;

public class LoadingUIControl : UIBase
{
    public LoadingUI _ui;

    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new LoadingUI();
        }
        _ui.Initialize();
    }

    public override void Uninitialize()
    {
        _ui.Uninitialize();
    }
}
