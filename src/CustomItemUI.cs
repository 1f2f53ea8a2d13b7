/*
 * One slot of the custom chat phrases. It shows the phrase stored in ChatMoudle under index
 * together with a delete button, or, when index is 0, an empty slot with an add button. It
 * refreshes whenever ChatUI raises UpdateCustomsContents, and clicking it copies the shown text
 * into the chat input.
 */
using UnityEngine;
using Assets.Script.Common;
using telnorix.proto.msg;

public class CustomItemUI : MonoBehaviour
{
    public ulong index;
    public UILabel Text;
    public DeleteCustomItemButton DelCustomButtonIndex;
    public DeleteCustomItemButton DelCustomButtonPhrase;
    public GameObject AddButton;
    public GameObject DeleteButton;

    void Start()
    {
        Text = gameObject.transform.FindChild("Text").GetComponent<UILabel>();
        // Both fields get the same component on the DeleteButton child, so index and phrase are
        // written to one object.
        DelCustomButtonIndex = gameObject.transform.FindChild("DeleteButton").GetComponent<DeleteCustomItemButton>();
        DelCustomButtonPhrase = gameObject.transform.FindChild("DeleteButton").GetComponent<DeleteCustomItemButton>();
        AddButton = gameObject.transform.FindChild("AddButton").gameObject;
        DeleteButton = gameObject.transform.FindChild("DeleteButton").gameObject;
        UISystem.Instance.ChatUI.UpdateCustomsContents += UpdateItem;
        UpdateItem();
    }
    public void UpdateItem()
    {
        // A non-zero index that is not in CustomItems matches neither branch and leaves the slot
        // unchanged.
        if (ChatMoudle.Instance.CustomItems.ContainsKey(index))
        {
            Text.text = ChatMoudle.Instance.CustomItems[index].CInfo;
            DelCustomButtonIndex.index = index;
            DelCustomButtonPhrase.phrase = Text.text;
            AddButton.SetActive(false);
            DeleteButton.SetActive(true);
        }else if(index==0)
        {
            Text.text = string.Empty;
            AddButton.SetActive(true);
            DeleteButton.SetActive(false);
        }
    }
    void OnClick()
    {
        UISystem.Instance.ChatUI.InputText = Text.text;
        UISystem.Instance.ChatUI.SetInputLabel();
        CommonFunction.DebugLog(Text.text);
    }
}
