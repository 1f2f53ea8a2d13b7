/*
 * Shows a timed splash that hands over to update checking. HealthyUI caches the label and
 * background under a fixed scene path. HealthyUIControl builds that view, then schedules
 * ChangeState 2 seconds later with the repeat flag off. ChangeState switches the Boot state
 * machine to CheckUpdateState, so the splash lasts only as long as that timer.
 */
using UnityEngine;
using telnorix.proto.msg;
using Assets.Script.Common;

public class HealthyUI
{
    public GameObject _uiRoot;
    public UILabel LabelUILabel;
    public UITexture UIBackGroundUITexture;
    public static string UIName = "HealthyUI";

    public void Initialize()
    {
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/HealthyUI");
        LabelUILabel = _uiRoot.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
        UIBackGroundUITexture = _uiRoot.transform.FindChild("UIBackGround").gameObject.GetComponent<UITexture>();
    }

    public void Uninitialize()
    {
    }

    public void SetVisible(bool isVisible)
    {
        _uiRoot.SetActive(isVisible);
    }
}

public class HealthyUIControl : UIBase
{
    public HealthyUI _ui = null;

    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new HealthyUI();
        }
        _ui.Initialize();
        base.Initialize();
        Scheduler.Instance.AddTimer(2.0f, false, ChangeState);
    }

    public override void Uninitialize()
    {
        base.Uninitialize();
    }

    void ChangeState()
    {
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(Assets.Script.Common.StateMachine.CheckUpdateState.StateName);
    }
}
