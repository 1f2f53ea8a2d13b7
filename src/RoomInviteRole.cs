/*
 * One row of the room's invite list. Clicking Invite sends an invite request, starts a 30-second
 * countdown driven by a Scheduler timer that calls OnTimer, and mirrors the remaining seconds into
 * RoomModule.InvitedFriendID keyed by account id. When the count reaches zero the button comes
 * back. When the friend appears in RoomAllRoleMessage, the row destroys itself and asks RoomUI to
 * reposition its grid. If _isinvited is already true when Start runs, Initialize resumes the
 * countdown from _countdowntime.
 */
using UnityEngine;
using telnorix.proto.msg;
using Assets.Script.Common;

public class RoomInviteRole : MonoBehaviour
{
	public BaseInfo  friend;
	public UIButton Invite;
	public UILabel Name;
	public UISprite Gender;
	public UITexture FriendIcon;
	public UILabel  InviteCountdowm;
    public GameObject Butname;    

    /// <summary>
    /// Remaining seconds of the current invite. ClickInvite sets it to 30, and each Showcuunttime
    /// call lowers it by one.
    /// </summary>
    public int _countdowntime = 0;
    /// <summary>
    /// While true, the button is locked and the countdown label is shown; it is cleared when the
    /// count reaches zero.
    /// </summary>
    public  bool _isinvited = false;

    private void Start()
	{
		Invite =gameObject.transform.FindChild("Invite").GetComponent<UIButton>();
		Name =gameObject.transform.FindChild("Friendname").GetComponent<UILabel>();
		Gender =gameObject.transform.FindChild("gender").GetComponent<UISprite>();
		FriendIcon =gameObject.transform.FindChild("FriendIcon/FriendIcon").GetComponent<UITexture>();
		InviteCountdowm = gameObject.transform.FindChild("Invite/countdown").GetComponent<UILabel>();
        Butname = gameObject.transform.FindChild("Invite/btnname").gameObject;
		UIEventListener.Get(Invite.gameObject).onClick =ClickInvite;
		this.Initialize();
	}

	public void Initialize()
	{
		Name.text = friend.charname.ToString();
        ShowGender();
        // Order matters: the countdown label is drawn from the preset _countdowntime before
        // CheckInvite registers the timer, so a resumed row shows its time right away.
        Showcuunttime();
        CheckInvite();
        MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(friend.accid.ToString(), new UpLoadFileManager.GetPic(SetHeadTex), friend.icon);               
	}

    public void SetHeadTex(Texture2D vTex)
    {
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
        FriendIcon.width = 55;
        FriendIcon.height = 55;
    }

    /// <summary>
    /// Resumes an invite already under way by hiding the button name and registering OnTimer; it
    /// does nothing when _isinvited is false.
    /// </summary>
    public void CheckInvite()
    {
        if (_isinvited)
        {
            Butname.SetActive(false);
            InviteCountdowm.transform.gameObject.SetActive(true);
            Scheduler.Instance.AddTimer(1.0f, true, OnTimer);
        }
    }
    

    private void ShowGender()
    { 
        if(friend.gender==0)
        { 
           Gender.spriteName="iconGirl" ;
        }
        else if(friend.gender==1)
        {
           Gender.spriteName="iconBoy";
        }
    }

    /// <summary>
    /// Decrements first, then pads to two digits. Pre-decrement 30 gives 29 and "00:29"; 10 gives 9
    /// and "00:09"; 1 gives 0 and "00:00". The threshold 11 works because the shown value is one
    /// less.
    /// </summary>
    private void Showcuunttime()
    {
        if (_isinvited)
        {
            if (_countdowntime >= 11)
            {
                InviteCountdowm.text = "00:" + (--_countdowntime).ToString();

            }
            else
            {
                InviteCountdowm.text = "00:0" + (--_countdowntime).ToString();
            }
        }        
    }

	public void ClickInvite(GameObject button)
	{
        // The guard stops a second request while a countdown runs.
        if (!_isinvited)
        {
            Singleton<RoomModule>.Instance.Roomnetwork.InviteFriendsQuest(friend.accid);
            Butname.SetActive(false);
            _countdowntime = 30;
            InviteCountdowm.transform.gameObject.SetActive(true);
            Scheduler.Instance.AddTimer(1.0f, true, OnTimer);
            
            // Any old entry is removed first, because Dictionary.Add throws on a duplicate key.
            if (Singleton<RoomModule>.Instance.InvitedFriendID.ContainsKey(friend.accid))
            {
                Singleton<RoomModule>.Instance.InvitedFriendID.Remove(friend.accid);
            }
            Singleton<RoomModule>.Instance.InvitedFriendID.Add(friend.accid, _countdowntime);            
            _isinvited = true;
        }                          
	}

    /// <summary>
    /// Called once per timer tick. First it ends an expired invite, then it checks whether the
    /// friend has joined the room, then it ticks the label and updates the shared dictionary.
    /// </summary>
    public void OnTimer()
    {
        // At zero the row resets to its idle state; the label text returns to "00:30" for the next
        // invite, and the timer is removed.
        if (_countdowntime <= 0)
        {
            // Unity's bool conversion on a UnityEngine.Object is false once that object is
            // destroyed, so this check and the InviteCountdowm one guard against the row being
            // torn down.
            if(Invite)
            {
               Butname.SetActive(true);
            }
            if (InviteCountdowm)
            {
                InviteCountdowm.transform.gameObject.SetActive(false);
                InviteCountdowm.text = "00:30";
            }
            if (Singleton<RoomModule>.Instance.InvitedFriendID.ContainsKey(friend.accid))
            {
                Singleton<RoomModule>.Instance.InvitedFriendID.Remove(friend.accid);
            }
            _isinvited = false;
            Scheduler.Instance.RemoveTimer(OnTimer);
        }

        for (int i = 0; i < Singleton<RoomModule>.Instance.RoomAllRoleMessage.Count; i++)
        {
            // The invited friend has joined, so both the invite entry and the friend's place in
            // GetInviteFriends are removed.
            if (Singleton<RoomModule>.Instance.RoomAllRoleMessage[i].acc_id == friend.accid)
            {
                Scheduler.Instance.RemoveTimer(OnTimer);
                if (Singleton<RoomModule>.Instance.InvitedFriendID.ContainsKey(friend.accid))
                {
                    Singleton<RoomModule>.Instance.InvitedFriendID.Remove(friend.accid);
                    Singleton<RoomModule>.Instance.GetInviteFriends.Remove(friend);
                }
                if(InviteCountdowm!=null)
                {
                  // Destroy takes effect at the end of the frame, so the rest of this method still
                  // runs on the live object.
                  Destroy(this.gameObject);
                }
                // The grid and drag panel are refreshed so the gap left by this row closes;
                // CheckInviteitemNo is deferred through Scheduler.AddFrame so it runs after the
                // destroy has taken effect.
                Singleton<UISystem>.Instance.RoomUI._ui.InviteFriendGril.repositionNow=true;
                Singleton<UISystem>.Instance.RoomUI._ui.InviteFriendDrag.ResetPosition();
                Scheduler.Instance.AddFrame(2, false, Singleton<UISystem>.Instance.RoomUI.CheckInviteitemNo);   
            }
        }

        // Does nothing once _isinvited is false, so the count never drops below zero after the
        // reset above.
        Showcuunttime();

        // Keeps RoomModule's copy in step with the label, so other code reading InvitedFriendID
        // sees the remaining seconds.
        if (Singleton<RoomModule>.Instance.InvitedFriendID.ContainsKey(friend.accid))
        {
            Singleton<RoomModule>.Instance.InvitedFriendID[friend.accid] = _countdowntime;
        }
    }

}
