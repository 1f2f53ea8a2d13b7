/*
 * One chat message row: it passes the sender name and text to ChatUI.ParseStr, with 1 for the
 * system-announcement label and 2 for any other sender.
 */
using UnityEngine;

public class MsgItemInfo : MonoBehaviour {

    public string  playerName;
    public string      info;
    public void UpdateItem()
    {
        if (playerName=="系统公告：")
        {
            UISystem.Instance.ChatUI.ParseStr(playerName, info, this.transform, 1, 910);
        }else
        UISystem.Instance.ChatUI.ParseStr(playerName, info, this.transform, 2, 910);
    }
  
}
