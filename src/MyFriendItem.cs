/*
 * One row of the friend list. Start finds child widgets by path, wires the delete, email and later
 * the head-click handlers, then calls Initialize to fill the row from the BaseInfo in friend,
 * which must be assigned before Start runs. When FriendUI.useNewFriendUIShow is set, the two stat
 * lines show intimacy and location; otherwise they show charm and honour progress from the config.
 * The avatar arrives asynchronously through SetHeadTex.
 */
using UnityEngine;
using telnorix.proto.msg;

public class MyFriendItem : MonoBehaviour
{    
	/// <summary>
	/// Must be set before Start. InitCharm and InitHonour clamp its charm and honour in place, so
	/// the object itself is changed.
	/// </summary>
	public BaseInfo  friend;
	public UIButton DeleteFriend;
    public UIButton Email;
	public UILabel Name;
	public UISprite Gender;
	public UITexture FriendIcon;
	public UILabel _charmNumber;
	public UILabel _honourNumber;
	public UISprite  IsOnline;
	public UILabel CharmTitle;
    public UILabel HonourTitle;
    public GameObject mHeadTexBG;

    private void Start()
	{
		// Transform.FindChild returns null for a missing path, and GetComponent would then throw,
		// so these paths must match the row prefab.
		DeleteFriend = gameObject.transform.FindChild("Delete").GetComponent<UIButton>();		
        Email = gameObject.transform.FindChild("Email").GetComponent<UIButton>();
		Name =gameObject.transform.FindChild("FriendName").GetComponent<UILabel>();
		Gender = gameObject.transform.FindChild("Sex").GetComponent<UISprite>();
		FriendIcon = gameObject.transform.FindChild("FriendIcon/FriendIcon").GetComponent<UITexture>();
        mHeadTexBG = gameObject.transform.FindChild("FriendIcon/background").gameObject;
		_charmNumber = gameObject.transform.FindChild("Charm/charmnumber").GetComponent<UILabel>();
		CharmTitle = gameObject.transform.FindChild("Charm/charm").GetComponent<UILabel>();
		HonourTitle = gameObject.transform.FindChild("Honour/Honour").GetComponent<UILabel>();
		_honourNumber = gameObject.transform.FindChild("Honour/honournumber").GetComponent<UILabel>();
		IsOnline = gameObject.transform.FindChild("Online").GetComponent<UISprite>();
		// Assigning onClick replaces any handler already on the listener, so calling Start again
		// does not stack handlers.
		UIEventListener.Get(DeleteFriend.gameObject).onClick = ClickDelete;
        UIEventListener.Get(Email.gameObject).onClick = EmailToFriend;
        this.Initialize();
	}

	public void Initialize()
	{		
		Name.text = friend.charname.ToString();
		// Gender 0 shows the girl icon and 1 the boy icon; any other value leaves the sprite
		// unchanged.
		if (friend.gender == 0)
		{
			Gender.spriteName = "iconGirl";
		}
		else if (friend.gender == 1)
		{
			Gender.spriteName = "iconBoy";
		}		
		// Only online == 1 counts as online; any other value shows the offline sprite and a gray
		// name.
		if (friend.online == 1)
		{
			IsOnline.spriteName ="Online";
			Name.color =Color.white;
		}
		else
		{
			IsOnline.spriteName ="notonline";
			Name.color =Color.gray;
		}		
		// Loading is asynchronous. SetHeadTex receives the result and replaces a null texture with
		// a default picture for the friend's gender.
		MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(friend.accid.ToString(), new UpLoadFileManager.GetPic(SetHeadTex), friend.icon);

        InitCharm();
        InitHonour();
		
	}

	public void InitCharm()
	{
        if (Singleton<UISystem>.Instance.FriendUI.useNewFriendUIShow)
		{
			CharmTitle.text = "亲密度";
            _charmNumber.text = friend.intimacy.ToString();

		}
        else
        {
            // The title data is looked up from the raw charm value before clamping.
            CharmData charmdata = MonoSingleton<Boot>.Instance.CharmHonourData.GetCharmDataByValue(friend.charm);
            // Caps the stored charm. For example, with MaxCharm 500 and charm 620, friend.charm
            // becomes 500 and the label starts with 500/.
            if (friend.charm >= MonoSingleton<Boot>.Instance.CharmHonourData.MaxCharm)
            {
                friend.charm = MonoSingleton<Boot>.Instance.CharmHonourData.MaxCharm;
            }
            _charmNumber.text = string.Format("{0}/{1}", friend.charm, MonoSingleton<Boot>.Instance.CharmHonourData.GetNextCharmVauleIndex(friend.charm));
            // Gender 1 uses the boy title and 0 the girl title; any other value keeps the current
            // title text.
            if (friend.gender == 1)
            {
                CharmTitle.text = charmdata.charmtitleboy;
            }
            else if (friend.gender == 0)
            {
                CharmTitle.text = charmdata.charmtitlegril;
            }
        }
	}

	public void InitHonour()
	{
        if (Singleton<UISystem>.Instance.FriendUI.useNewFriendUIShow)
        {
           // In the new layout the honour number is blanked and the title is moved to its parent's
           // origin, so the location text takes that place.
           _honourNumber.text=string.Empty;
           HonourTitle.transform.localPosition = Vector3.zero;
           HonourTitle.text = friend.location;
        }
        else
        {
            HonourData honourdata = MonoSingleton<Boot>.Instance.CharmHonourData.GetHonourDataByValue(friend.honour);
            // Same clamp as charm: the stored honour is capped at MaxHonour before the
            // numerator/next-value label is built.
            if (friend.honour >= MonoSingleton<Boot>.Instance.CharmHonourData.MaxHonour)
            {
                friend.honour = MonoSingleton<Boot>.Instance.CharmHonourData.MaxHonour;
            }
            _honourNumber.text = string.Format("{0}/{1}", friend.honour, MonoSingleton<Boot>.Instance.CharmHonourData.GetNextHonourVauleIndex(friend.honour));
            HonourTitle.text = honourdata.honourtitle;      
        }
	}

    public void SetHeadTex(Texture2D vTex)
    {
        // Runs when no picture was loaded; any gender other than 0 gets the male default.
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
        FriendIcon.width = 54;
        FriendIcon.height = 54;
        // The enlarge-on-click handler is wired only here, so the head cannot be opened before a
        // texture has been set.
        UIEventListener.Get(mHeadTexBG.gameObject).onClick = OpenHeadPortraits;
    }

	private void ClickDelete(GameObject button)
	{
		// Deletion goes through FriendUI's confirmation tip rather than straight to the module.
		Singleton<UISystem>.Instance.FriendUI.ShowDeleTips(friend);
    }
   
    private void EmailToFriend(GameObject button)
    {
        Singleton<FriendModule>.Instance.EmailPlattFriend(friend);
    }

    public void OpenHeadPortraits(GameObject go)
    {
        Singleton<UISystem>.Instance.ShowGameUI("HeadPortraitsUI");
        // Passes the already-loaded texture, so the portrait view shows the same image, including
        // the gender default.
        Singleton<UISystem>.Instance.HeadPortraitsUI.SetHeadTex(FriendIcon.mainTexture);
    }
}
