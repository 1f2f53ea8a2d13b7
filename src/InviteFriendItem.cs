/*
 * Fills one invite-list row with a friend's name and photo, and uses a default picture chosen by
 * gender when no photo loads. friend must be set before Start runs, because Start finds the child
 * widgets and then reads it.
 */
using UnityEngine;
using telnorix.proto.msg;



public class InviteFriendItem : MonoBehaviour {
    public BaseInfo friend;
    public UIButton addFriend;
    public UILabel friendName;
    public UITexture FriendIcon;

    private void Start()
    {

        addFriend = transform.FindChild("Addfriend").GetComponent<UIButton>();
        friendName = transform.FindChild("FriendName").GetComponent<UILabel>();
        FriendIcon = transform.FindChild("FriendIcon/FriendIcon").GetComponent<UITexture>();
        UIEventListener.Get(addFriend.gameObject).onClick = AddFriend;
        Initialize();
    }
    public void Initialize()
    {
        friendName.text = friend.charname;
        MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(friend.accid.ToString(), SetOneHeadTex, friend.icon);      
    }
    public void AddFriend(GameObject button)
    {
       
    }
    public void SetOneHeadTex(Texture2D vTex)
    {
            // A null texture means no photo loaded; gender 0 takes mWomanPic and any other value
            // takes mManPic.
            if (vTex == null)
            {

                if (friend.gender == 0)
                {
                    vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
                }
                else
                {
                    vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
                }
            }

            FriendIcon.mainTexture = vTex;
            // Sets the size on the widget, not on the texture itself, as
            // InviteedGame does with the UITexture.
            FriendIcon.width = 48;
            FriendIcon.height = 48;
    }
}
