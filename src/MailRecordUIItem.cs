/*
 * Fills one chat-record row: SetInfo stores the record, binds the date, message, sender name and
 * gift icon widgets by path, then writes the sender name, message text and date and decides
 * whether the gift icon shows.
 */
using UnityEngine;
using telnorix.proto.msg;

public class MailRecordUIItem : MonoBehaviour
{
    public UILabel date;
    public GameObject FlowerIcon;
    public UILabel MsgItem;
    public UILabel SenderName;
    public UILabel FlowerIconLabel;
    private ChatRecord _data;

    public ChatRecord eMailData
    {
        get
        {
            return this._data;
        }
    }

    public void SetInfo(ChatRecord vDta)
    {
        this._data = vDta;

        this.date = this.gameObject.transform.FindChild("Date").GetComponent<UILabel>();
        this.FlowerIcon = this.gameObject.transform.FindChild("FlowerIcon").gameObject;
        this.MsgItem = this.gameObject.transform.FindChild("Message/ReplyMsg").GetComponent<UILabel>();
        this.SenderName = this.gameObject.transform.FindChild("Message/SenderName").GetComponent<UILabel>();
        this.FlowerIconLabel = this.gameObject.transform.FindChild("FlowerIcon/Label").GetComponent<UILabel>();

        SetName(vDta);
        SetFlowerIcon(vDta);
        SetMessage(vDta.chat_info);
        Setdate(vDta.sentdate);
    }

    public void SetName(ChatRecord info)
    {
        SenderName.text = info.charname;
    }

    public void SetMessage(string msg)
    {
        MsgItem.text = msg;
    }

    public void Setdate(string info)
    {
        date.text = info;
    }

    public void SetFlowerIcon(ChatRecord info)
    {
        // A stuff count of zero or less hides the gift icon. Otherwise the icon shows, and when
        // the sender's name equals the main player's name its label gets the fixed text below; for
        // other senders the label keeps its existing text.
        if (info.stuff_count <= 0)
        {
            FlowerIcon.SetActive(false);
        }
        else
        {
            if (info.charname == Singleton<MainPlayer>.Instance.CharName)
            {
                FlowerIconLabel.text = "送出礼物";
            }
            FlowerIcon.SetActive(true);
        }
    }
}
