/*
 * One preset chat phrase button: it shows the phrase stored under index and, when clicked, copies
 * that text into the chat input.
 */
using UnityEngine;
using Assets.Script.Common;
using telnorix.proto.msg;

public class CommonLanguageItemUI : MonoBehaviour
{
    public int index;
    public UILabel Text;
    
    void Start ()
    {
        Text = gameObject.transform.FindChild("Text").GetComponent<UILabel>();
        // Subscribed so the label refreshes whenever ChatUI raises AddCommon, in addition to the
        // refresh done now.
        UISystem.Instance.ChatUI.AddCommon += UpdateItem;
        UpdateItem();
    }
    void UpdateItem()
    {
        if (Boot.Instance.CommonLanguageConfigDate.GetCommomDate(index)!=null)
        {
            Text.text = Boot.Instance.CommonLanguageConfigDate.GetCommomDate(index).CInfo;
        }

    }
    void OnClick()
    {
        UISystem.Instance.ChatUI.InputText = Text.text;
        UISystem.Instance.ChatUI.SetInputLabel();
        CommonFunction.DebugLog(Text.text);
    }
}
