/*
 * Keeps only the loading panel's root object, found by path on Initialize; Uninitialize does
 * nothing.
 */
using UnityEngine;

public class LoadingUI
{
    public GameObject _uiRoot;

    public static string UIName { get { return typeof(LoadingUI).Name; } }
    public void Initialize()
    {
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/LoadingUI");
    }

    public void Uninitialize() { }
}
