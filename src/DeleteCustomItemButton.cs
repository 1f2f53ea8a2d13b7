/*
 * Stores this row's index on ChatUI as the one to delete and opens the delete confirmation page;
 * it does not delete anything itself.
 */
using UnityEngine;
using Assets.Script.Common;
using telnorix.proto.msg;

public class DeleteCustomItemButton : MonoBehaviour {
    public ulong index;
    public string phrase;
    void OnClick()
    {
        CommonFunction.DebugLog("index:  " + index);
        CommonFunction.DebugLog("phrase: " + phrase)
;       UISystem.Instance.ChatUI.Deleteindex = index;
        UISystem.Instance.ChatUI._ui.DeleteCustomPage.SetActive(true);
    }
}
