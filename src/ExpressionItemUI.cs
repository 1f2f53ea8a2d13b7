/*
 * One emoticon button: it takes its sprite name from the smilies config by sID and, when clicked,
 * puts an image token for that sprite into the chat input.
 */
using UnityEngine;
using Assets.Script.Common;
using telnorix.proto.msg;

public class ExpressionItemUI : MonoBehaviour
{
    public int sID;
    public string sName;
    public UISprite IconName;
    void Start()
    {
        IconName = gameObject.transform.FindChild("PropIcon").GetComponent<UISprite>();
        UpdateItem();
    }
    void UpdateItem()
    {
        if (Boot.Instance.SmiliesConfigDate.GetSmiliesDate(sID)!=null)
        {
            IconName.spriteName = Boot.Instance.SmiliesConfigDate.GetSmiliesDate(sID).IconName;
            sName = IconName.spriteName;

        }
            
    }
    void OnClick()
    {
 		// The name is wrapped as *#img=name#*. If the config had no entry for sID, sName is left
 		// as it was.
 		string text="*#img="+sName+"#*";
        UISystem.Instance.ChatUI.InputText =text;
        UISystem.Instance.ChatUI.SetInputLabel();
		CommonFunction.DebugLog(text);
	}
}
