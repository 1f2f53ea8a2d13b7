/*
 * Stores the latest string passed to UpdateResult in a static field.
 */
using UnityEngine;
using Prime31;

public class MyStoreKitGUIManager : MonoBehaviourGUI
{
    static string _result = string.Empty;

    public static void UpdateResult(string str)
    {
        _result = str;
    }
}
