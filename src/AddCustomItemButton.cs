/*
 * Shows the chat window's add-custom-item page through the UISystem singleton.
 */
using UnityEngine;

/// <summary>
/// 控制器：自定义聊天Item添加按钮逻辑
/// </summary>
public class AddCustomItemButton : MonoBehaviour
{
    private void OnClick()
    {
        Singleton<UISystem>.Instance.ChatUI._ui.AddCustomPage.SetActive(true);
    }
}
