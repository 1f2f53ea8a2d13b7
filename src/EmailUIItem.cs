/*
 * Fills one mail row from a MailInfo message. SetInfo stores the message, binds the row's child
 * widgets by hierarchy path, and requests the sender's photo with SetHeadTex as the callback. It
 * then fills the type-specific button, name, gender icon and title. For flower and reply mail,
 * isFriend checks the main player's friend list to choose the add-friend button's look and whether
 * it can be clicked, and SetFlowerAddFriendBtn switches that button between the same two looks
 * later.
 */
using UnityEngine;
using telnorix.proto.msg;


public class EmailUIItem : MonoBehaviour
{
    /// <summary>
    /// Expected values of MailInfo.status that SetButton compares against; a status matching
    /// neither leaves the flower button's sprite as it was.
    /// </summary>
    public uint MailIsRead = 0;
    public uint MailIsUnRead = 1;
    public UIButton DeleteButton;
    public UILabel Title;
    public UILabel Name;
    public UISprite Sex;
    public UITexture mHeadTex;

    public GameObject AvatarMsg;
    public GameObject DiamondMsg;
    public GameObject FlowerMsg;
    public GameObject FlowerAddFriend;
    public GameObject FriendMsg;
    public GameObject GoldMsg;
    public GameObject HPMsg;
    public GameObject ChipsMsg;
    public GameObject PropMsg;

    public UISprite FlowerMsgIcon;
    public UISprite FlowerAddFriendIcon;

    private MailInfo _data;
    public MailInfo mEmailData
    {
        get
        {
            return this._data;
        }
    }

    public void SetInfo(MailInfo vDta)
    {
        // Stored first because SetButton reads the status from this field and SetHeadTex reads the
        // sender's gender from it.
        this._data = vDta;

        // Each lookup replaces any reference set in the Inspector. The row prefab must contain
        // every one of these paths, because FindChild returns null for a missing child and the
        // chained GetComponent or .gameObject would then throw.
        this.DeleteButton = this.gameObject.transform.FindChild("DeleteButton").GetComponent<UIButton>();
        this.Name = this.gameObject.transform.FindChild("Name").GetComponent<UILabel>();
        this.Title = this.gameObject.transform.FindChild("Title").GetComponent<UILabel>();
        this.mHeadTex = this.gameObject.transform.FindChild("Icon").GetComponent<UITexture>();
        this.Sex = this.gameObject.transform.FindChild("Sex").GetComponent<UISprite>();

        this.DiamondMsg = this.gameObject.transform.FindChild("ReadButton/DiamondMsg").gameObject;
        this.FlowerMsg = this.gameObject.transform.FindChild("ReadButton/FlowerMsg").gameObject;
        this.FlowerMsgIcon = this.gameObject.transform.FindChild("ReadButton/FlowerMsg/Background").gameObject.GetComponent<UISprite>();
        this.FlowerAddFriend = this.gameObject.transform.FindChild("ReadButton/FlowerAddFriend").gameObject;
        this.FlowerAddFriendIcon = this.gameObject.transform.FindChild("ReadButton/FlowerAddFriend/Background").gameObject.GetComponent<UISprite>();
        this.FriendMsg = this.gameObject.transform.FindChild("ReadButton/FriendMsg").gameObject;
        this.GoldMsg = this.gameObject.transform.FindChild("ReadButton/GoldMsg").gameObject;
        this.HPMsg = this.gameObject.transform.FindChild("ReadButton/HPMsg").gameObject;
        this.ChipsMsg = this.gameObject.transform.FindChild("ReadButton/ChipsMsg").gameObject;
        this.PropMsg = this.gameObject.transform.FindChild("ReadButton/PropMsg").gameObject;
        this.AvatarMsg = this.gameObject.transform.FindChild("ReadButton/AvatarMsg").gameObject;

        // The sender id, as a string, and the icon value go to the upload manager together with
        // SetHeadTex, which falls back to a default picture when it receives a null texture.
        MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(vDta.sender_info.sender_id.ToString(), new UpLoadFileManager.GetPic(this.SetHeadTex), vDta.sender_info.icon);
        SetButton(vDta);
        SetName(vDta);
        SetSex((int)vDta.sender_info.gender);
        SetTitle(vDta.title);
    }

    public void SetTitle(string title)
    {
        Title.text = title;
    }

    public void SetName(MailInfo mail)
    {
        Name.text = mail.sender_info.charname;
    }

    public void SetButton(MailInfo btn)
    {
        // Only the object for the matched type is activated; nothing here deactivates the others,
        // so each message object keeps whatever active state it already had. SYSTEM_NOTICE_MAIL
        // and any unlisted type activate nothing.
        switch (btn.type)
        {
            case MailType.Type.FLOWER_MAIL:
                this.FlowerMsg.SetActive(true);

                if (_data.status == MailIsRead)
                {
                    FlowerMsgIcon.spriteName = "buttonYX03";
                }
                else if(_data.status == MailIsUnRead)
                {
                    FlowerMsgIcon.spriteName = "buttonD_XJ";
                }

                this.FlowerAddFriend.SetActive(true);

                // A friend gets the alternate add-friend sprite and a disabled collider so the
                // button cannot be clicked; a non-friend only has the sprite set, and the collider
                // keeps its current enabled state.
                if (isFriend(btn.sender_info.sender_id))
                {
                    this.FlowerAddFriendIcon.spriteName = "buttonTJHY03";
                    this.FlowerAddFriend.GetComponent<BoxCollider>().enabled = false;
                }
                else
                {
                    this.FlowerAddFriendIcon.spriteName = "buttonTJHY01";
                }

                break;
            case MailType.Type.HP_MAIL:
                this.HPMsg.SetActive(true);
                break;
            case MailType.Type.SYSTEM_CHIP_MAIL:
                this.ChipsMsg.SetActive(true);
                break;
            case MailType.Type.FRIEND_MAIL:
                this.FriendMsg.SetActive(true);
                break;
            // Handled exactly like FLOWER_MAIL: same status sprite and same add-friend logic.
            case MailType.Type.REPLY_MAIL:
                this.FlowerMsg.SetActive(true);
                if (_data.status == MailIsRead)
                {
                    FlowerMsgIcon.spriteName = "buttonYX03";
                }
                else if (_data.status == MailIsUnRead)
                {
                    FlowerMsgIcon.spriteName = "buttonD_XJ";
                }

                this.FlowerAddFriend.SetActive(true);

                if (isFriend(btn.sender_info.sender_id))
                {
                    this.FlowerAddFriendIcon.spriteName = "buttonTJHY03";
                    this.FlowerAddFriend.GetComponent<BoxCollider>().enabled = false;
                }
                else
                {
                    this.FlowerAddFriendIcon.spriteName = "buttonTJHY01";
                }

                break;
            case MailType.Type.SYSTEM_GOLD_MAIL:
                this.GoldMsg.SetActive(true);
                break;
            case MailType.Type.SYSTEM_DIAMOND_MAIL:
                this.DiamondMsg.SetActive(true);
                break;
            case MailType.Type.SYSTEM_AVATAR_MAIL:
                this.AvatarMsg.SetActive(true);
                break;
            case MailType.Type.SYSTEM_CARD_MAIL:
                this.PropMsg.SetActive(true);
                break;
            case MailType.Type.SYSTEM_NOTICE_MAIL:
                break;
        }
    }

    //设置性别
    public void SetSex(int sexType)
    {
        // 0 gives the girl icon and 1 the boy icon; any other value leaves the sprite unchanged.
        // SetHeadTex uses the same 0 test for its default picture.
        switch (sexType)
        {
            case 0:
                this.Sex.spriteName = "iconGirl";
                break;
            case 1:
                this.Sex.spriteName = "iconBoy";
                break;
        }
    }

    //设置头像
    public void SetHeadTex(Texture2D vTex)
    {
        // Unity's == reports a destroyed component as null, so this also stops a late photo
        // callback from touching a destroyed texture.
        if (this.mHeadTex == null)
        {
            return;
        }

        // Without a photo the default picture follows the sender's gender: 0 picks the woman
        // picture, every other value the man picture.
        if (vTex == null)
        {
            if (_data.sender_info.gender == 0)
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
            }
            else
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
            }
        }
        this.mHeadTex.mainTexture = vTex;
        this.mHeadTex.width = 58;
        this.mHeadTex.height = 58;
    }

    public void UpdateItem()
    {

    }

    /// <summary>
    /// Linear scan of the main player's friend list comparing each accid with the given id; returns
    /// true on the first match and false for an empty list or no match.
    /// </summary>
    public bool isFriend(ulong accid)
    {
        bool result = false;
        
        for (int i = 0; i < Singleton<MainPlayer>.Instance.MyFriends.Count; i++)
        {
            if (accid == Singleton<MainPlayer>.Instance.MyFriends[i].accid)
            {
                return result = true;
            }
        }

        return result;

    }

    /// <summary>
    /// true restores the clickable non-friend look used by SetButton; false applies the friend look
    /// and disables the collider. FlowerAddFriend must carry a BoxCollider, since GetComponent
    /// yields null otherwise.
    /// </summary>
    public void SetFlowerAddFriendBtn(bool state)
    {
        if (state)
        {
            this.FlowerAddFriendIcon.spriteName = "buttonTJHY01";
            this.FlowerAddFriend.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            this.FlowerAddFriendIcon.spriteName = "buttonTJHY03";
            this.FlowerAddFriend.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
