/*
 * Looks up the update-check screen under a fixed scene path and caches its checking label, the
 * resource-update panel, that panel's value label and its progress slider, for the control class
 * to toggle and fill.
 */
using UnityEngine;
using Assets.Script.Common;
using telnorix.proto.msg;


public class CheckUpdateUI
{
    public GameObject _uiRoot;
    public GameObject CheckLable;
    public GameObject UpdateRes;
    public UILabel UpdateResValue;
    public UISlider UpdateValue;
    public static string UIName { get { return typeof(CheckUpdateUI).Name; ; } }

    public void Initialize()
    {
        // Every lookup uses its result at once, so a renamed or missing child makes Initialize
        // throw instead of leaving a field null.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/CheckUpdateUI");
        CheckLable = _uiRoot.transform.FindChild("CheckLabel").gameObject;
        UpdateRes = _uiRoot.transform.FindChild("UpdateRes").gameObject;
        UpdateResValue = UpdateRes.transform.FindChild("ResValue").GetComponent<UILabel>();
        UpdateValue = UpdateRes.transform.FindChild("UpdateValue").GetComponent<UISlider>();
    }
    public void Uninitialize()
    {
    }

}
