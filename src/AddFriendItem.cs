/*
 * Builds one row of a friend list from a BaseInfo record, and loads the charm and honour level
 * tables from XML resources. AddFriendItem finds its child widgets in Start and then fills in the
 * name, gender sprite and avatar. Depending on a flag on the friend UI, it also shows either the
 * signature and location or the charm and honour readouts. For the readouts it asks
 * Charm_HonourConfig, reached through the Boot singleton, to map a raw score to its level
 * threshold and to the next threshold. Charm_HonourConfig reads both tables in its constructor and
 * keeps, for each table, a dictionary keyed by threshold and a list of thresholds that its lookups
 * sort and search.
 */
using UnityEngine;
using telnorix.proto.msg;
using telnorix.proto.config;
public class AddFriendItem : MonoBehaviour {
	/// <summary>
	/// Supplies every value the row shows and has to be assigned before Start, because Start calls
	/// Initialize, which reads its fields.
	/// </summary>
	public BaseInfo friend;
	public UIButton addFriend, email;
	public UISprite Gender;
	public UISprite addFriendIcon; 
	
	public UILabel friendname ;
	public UITexture FriendIcon;
	
	public UILabel _charmNumber;
	public UILabel _honourNumber;
	
	public UISprite Title;
	
	public UILabel CharmTitle;
	public UILabel HonourTitle;

	public GameObject mHeadTexBG;
	/// <summary>
	/// Every widget is found by child path, so renaming a child in the prefab breaks these lookups,
	/// and whatever the inspector assigned to these fields is overwritten here. Clicks are wired
	/// before Initialize fills the row.
	/// </summary>
	void Start()
	{
		addFriend = gameObject.transform.FindChild ("Addfriend").GetComponent <UIButton>();
		email = gameObject.transform.FindChild ("Email").GetComponent <UIButton>();
		
		friendname = gameObject.transform.FindChild ("FriendName").GetComponent <UILabel>();
		Gender = gameObject.transform.FindChild ("Sex").GetComponent <UISprite>();
		FriendIcon = gameObject.transform.FindChild ("FriendIcon/FriendIcon").GetComponent <UITexture>();

		mHeadTexBG = gameObject.transform.FindChild ("FriendIcon/background").gameObject;
		
		_charmNumber = 	gameObject.transform.FindChild ("Charm/charmnumber").GetComponent <UILabel>();
		CharmTitle = gameObject.transform.FindChild ("Charm/charm").GetComponent <UILabel>();
		
		HonourTitle = gameObject.transform.FindChild ("Honour/Honour").GetComponent <UILabel>();
		_honourNumber = gameObject.transform.FindChild ("Honour/honournumber").GetComponent <UILabel>();
		
		addFriendIcon   = gameObject.transform.FindChild ("Addfriend/Background").GetComponent <UISprite>();

		
		UIEventListener.Get (addFriend.gameObject).onClick = AddFriend;
		UIEventListener.Get (email.gameObject).onClick 	   = Email;
		
		
		Initialize();
	}
	
	/// <summary>
	/// Gender 0 picks the girl icon and 1 the boy icon; any other value leaves the sprite
	/// unchanged. The avatar is applied in SetHeadTex, which UpLoadFileManager.LoadPhoto receives
	/// as its callback.
	/// </summary>
	public void Initialize()
	{
		friendname.text 		= friend.charname.ToString();
		if (friend.gender == 0)
		{
			Gender.spriteName = "iconGirl";
		}
		else if (friend.gender == 1)
		{
			Gender.spriteName = "iconBoy";
		}

		MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto( friend.accid.ToString(), SetHeadTex, friend.icon);
		
		InitCharm();
		InitHonour();
	}
	
	/// <summary>
	/// In the new layout the charm slot is reused for the friend's signature under a fixed heading.
	/// Otherwise the score is capped at MaxCharm, which writes back into friend, and the title
	/// comes from the level row for that score, chosen by gender 1 or 0.
	/// </summary>
	public void InitCharm ()
	{
		//新界面取消旧品德，魅力根据数据库中数据修改
		if(Singleton<UISystem>.Instance.FriendUI.useNewFriendUIShow)
		{
			CharmTitle.text = "交友宣言";
			_charmNumber.text = friend.signature;
		}
		else
		{
			if(friend.charm >= MonoSingleton<Boot>.Instance.CharmHonourData.MaxCharm)
			{
				friend.charm = MonoSingleton<Boot>.Instance.CharmHonourData.MaxCharm;
			}
			// If CompareByHonour sorts ascending and the thresholds are 0, 100, 300, 600, a charm
			// of 150 reads 150/300 and a charm of 600 reads 600/600, because the next-threshold
			// lookup stops at the last entry.
			_charmNumber.text = string.Format ("{0}/{1}", friend.charm, MonoSingleton<Boot>.Instance.CharmHonourData.GetNextCharmVauleIndex(friend.charm));
			
			CharmData temp = MonoSingleton<Boot>.Instance.CharmHonourData.GetCharmDataByValue(friend.charm);
			if (friend.gender == 1 )
			{
				CharmTitle.text = temp.charmtitleboy;
			}
			else if (friend.gender == 0)
			{
				CharmTitle.text = temp.charmtitlegril;
			}	
		}
	}
	
	/// <summary>
	/// The new layout clears the number, moves the title to its parent's origin and shows the
	/// friend's location there. Otherwise the level row is looked up from the raw honour before the
	/// score is capped at MaxHonour, and the label shows score over next threshold, as in
	/// InitCharm.
	/// </summary>
	public void InitHonour ()
	{
		//新界面取消旧品德，魅力根据数据库中数据修改
		if(Singleton<UISystem>.Instance.FriendUI.useNewFriendUIShow)
		{
			_honourNumber.text = string.Empty;
			HonourTitle.transform.localPosition = Vector3.zero;
			HonourTitle.text = friend.location;
		}
		else
		{
			HonourData temp = MonoSingleton<Boot> .Instance.CharmHonourData.GetHonourDataByValue (friend.honour);
			if (friend.honour >= MonoSingleton<Boot> .Instance.CharmHonourData.MaxHonour)
			{
				friend.honour = MonoSingleton<Boot> .Instance.CharmHonourData.MaxHonour;
			}
			_honourNumber.text = string.Format ("{0}/{1}", friend.honour, MonoSingleton<Boot> .Instance.CharmHonourData.GetNextHonourVauleIndex(friend.honour));
			HonourTitle.text = temp.honourtitle;
		}
	}
	
	/// <summary>
	/// A null texture falls back to the woman picture for gender 0 and to the man picture for any
	/// other gender. The avatar background's click is hooked up only here, so the portrait viewer
	/// opens only after this callback has run.
	/// </summary>
	public void SetHeadTex(Texture2D vTex)
	{
		if (vTex == null)
		{
			if (friend.gender == 0) 
			{	
				vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic ;
			}
			else 
			{
				vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
			}
		}
		FriendIcon.mainTexture = vTex;
		// Forces the avatar to 54 by 54 whatever size the loaded texture has.
		FriendIcon.width  = 54;
		FriendIcon.height = 54;
		
		UIEventListener.Get(mHeadTexBG.gameObject).onClick = OpenHeadPortraits;
	}
	public void AddFriend(GameObject button)
	{
		// Nothing happens while the button background shows the buttonTJHY03 sprite; otherwise a
		// request goes out for the friend's account id and this row is kept as
		// FriendModule.currentaddfrienditem.
		if (addFriendIcon.spriteName != "buttonTJHY03")
		{
			Singleton<FriendModule>.Instance.AddPlattFriendQuest (friend.accid, 0);
			Singleton<FriendModule>.Instance.currentaddfrienditem = gameObject.GetComponent<AddFriendItem>();
		}
		
	}
	
	public void Email  (GameObject button)
	{
		Singleton<FriendModule>.Instance.EmailPlattFriend (friend);
	}
	
	public void OpenHeadPortraits  (GameObject go)
	{
		// The viewer is shown first and then handed this row's current texture, which includes the
		// gender fallback if no photo loaded.
		Singleton<UISystem>.Instance.ShowGameUI ("HeadPortraitsUI");
		Singleton<UISystem>.Instance.HeadPortraitsUI.SetHeadTex(FriendIcon.mainTexture);
	}
	
	
}

/// <summary>
/// One honour level row as filled by ReadHonourData; honournum is both the level's threshold score
/// and its dictionary key. The title comes from the title_boy element, so honour has a single title
/// for both genders.
/// </summary>
public class HonourData
{
	//品德等级配置.xls
	public string	honourtitle;//称号
	public int		honournum;//行为次数
	public int		escape_prob;//走过身上的钱几率
	public int		increase_honor;//树立形象改变品德
	public int		roll_precision;//骰子概率
	public int		build_discount;//建地价格减免
	public int		buy_discount;//收购价格
	public int		goodcards_prob;//拿到好牌概率
	public int		discount_special_fee;//机会卡的减免
}

/// <summary>
/// One charm level row as filled by ReadCharmData; charmnum is its threshold and key, and it
/// carries separate titles read from title_boy and title_girl.
/// </summary>
public class CharmData
{
	//魅力等级配置.xls
	public string	charmtitleboy;//称号
	public string	charmtitlegril;
	public int		charmnum;//行为次数
	public int		escape_prob;//走过身上的钱几率
	public int		increase_honor;//树立形象改变品德
	public int		roll_precision;//骰子概率
	public int		build_discount;//建地价格减免
	public int		buy_discount;//收购价格
	public int		goodcards_prob;//拿到好牌概率
	public int		discount_special_fee;//机会卡的减免
}
/// <summary>
/// Reading happens in the constructor, so a missing resource, a missing Data root, a non-element
/// child or a non-numeric field throws while the object is being built.
/// </summary>
public class Charm_HonourConfig 
{
	/// <summary>
	/// Set once a table has been read; GetHonourData and GetCharmData read the table on demand
	/// while these are still false.
	/// </summary>
	private bool IsReadHonour = false;
	private bool IsReadCharm = false;
	
	private System.Collections.Generic.Dictionary<int, HonourData> HonourConfig	=	new System.Collections.Generic.Dictionary<int, HonourData>();
	
	private System.Collections.Generic.Dictionary<int, CharmData> CharmConfig	=	new System.Collections.Generic.Dictionary<int, CharmData>();

	#region 属性数值计算
	
	/// <summary>
	/// Holds every threshold, in file order until the first lookup sorts it in place. Duplicates
	/// stay here even though the dictionary keeps only the first row for each threshold. The
	/// lookups index Count-2 and so need at least two thresholds.
	/// </summary>
	private System.Collections.Generic.List<int> _honourvaules = new System.Collections.Generic.List<int>();
	
	private System.Collections.Generic.List<int> _charmvaules = new System.Collections.Generic.List<int>();

	/// <summary>
	/// Each is the last threshold in its file, which is the largest only if the file is in
	/// ascending order.
	/// </summary>
	public int MaxHonour = 0;
	public int MaxCharm = 0;
	#endregion

	public Charm_HonourConfig ()
	{
		Initialize();
	}
	
	public void Initialize ()
	{
		ReadHonourData();
		ReadCharmData();
		// An empty table makes this index -1 and throws.
		MaxHonour = _honourvaules[_honourvaules.Count - 1];
		MaxCharm = _charmvaules[_charmvaules.Count - 1];
	}
	
	public void ReadHonourData()
	{
		HonourConfig.Clear ();
		
		System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
		
		TextAsset textAsset = Resources.Load(@"XML/Honour") as TextAsset ;
		
		xmlDoc.LoadXml(textAsset.text);
		
		System.Xml.XmlNodeList Data = xmlDoc.SelectSingleNode("Data").ChildNodes;	
		
		// Each child of Data is one level row; its child elements set the field matching their
		// name, and unrecognised names are ignored.
		foreach (System.Xml.XmlElement node in Data)
		{
			HonourData _info = new HonourData ();
			
			foreach (System.Xml.XmlElement element in node)
			{
				if (element.Name == "title_boy")
				{
					_info.honourtitle = element.InnerText.ToString();
				}
				else if (element.Name == "num")
				{
					_info.honournum = int.Parse (element.InnerText);
				}
				else if (element.Name == "escape_prob")
				{
					_info.escape_prob = int.Parse (element.InnerText);
				}
				else if (element.Name == "increase_honor")
				{
					_info.increase_honor = int.Parse (element.InnerText);
				}
				
				else if (element.Name == "roll_precision")
				{
					_info.roll_precision = int.Parse (element.InnerText);
				}
				
				else if (element.Name == "build_discount")
				{
					_info.build_discount = int.Parse (element.InnerText);
				}	
				
				else if (element.Name == "buy_discount")
				{
					_info.buy_discount = int.Parse (element.InnerText);
				}	
				
				else if (element.Name == "goodcards_prob")
				{
					_info.goodcards_prob = int.Parse (element.InnerText);
				}
				
				else if (element.Name == "discount_special_fee")
				{
					_info.discount_special_fee = int.Parse (element.InnerText);
				}
			}
			
			// A repeated num keeps the first row in the dictionary, but every occurrence is added
			// to the list.
			if (!HonourConfig.ContainsKey(_info.honournum))
			{
				HonourConfig.Add (_info.honournum, _info);	
			}
			_honourvaules.Add (_info.honournum);
		}
		
		IsReadHonour = true;
		
	}
	
	//返回当前品德对应计算值
	public int GetHonourVauleIndex (int vVaule)
	{
		// Finds the threshold of the level a score falls in. It inserts the score into the list,
		// sorts with CommonFunction.CompareByHonour, reads the neighbour at the score's first
		// position and removes the inserted copy. Scores above the second-to-last threshold are
		// first lowered to it. Under an ascending comparer with thresholds 0, 100, 300, 600: 150
		// gives 100; 300 gives 300, since the next entry equals it; 900 is lowered to 300 and
		// gives 300; -5 lands at position 0 and gives 0.
		int vResult = 0;
		if (vVaule > _honourvaules[_honourvaules.Count - 2])
		{
			vVaule = _honourvaules[_honourvaules.Count - 2];
		}
		
		
		_honourvaules.Add (vVaule);
		_honourvaules.Sort (CommonFunction.CompareByHonour);
		
		int _indexOf = _honourvaules.IndexOf (vVaule);
		
		if (_indexOf == 0)
		{
			vResult = _honourvaules[1];
			_honourvaules.Remove (vVaule);
			return vResult;
		}
		
		if (vVaule == _honourvaules[_indexOf + 1] && _indexOf < _honourvaules.Count)
		{
			vResult = vVaule;
			_honourvaules.Remove (vVaule);
			return vResult;
		}
		
		if (vVaule >_honourvaules[_indexOf + 1] && _indexOf > _honourvaules.Count)
		{
			vResult = _charmvaules[_indexOf + 1];
			_honourvaules.Remove (vVaule);
			return vResult;
		}
		
		
		// Reached when the score lies strictly between two thresholds; the entry before it is the
		// lower threshold.
		vResult = _honourvaules[_indexOf - 1];
		_honourvaules.Remove (vVaule);
		return vResult;
	}
	
	//返回当前品德的下一级对应计算值
	public int GetNextHonourVauleIndex (int vVaule)
	{
		// Returns the threshold above a score's level, using the same insert, sort, read and
		// remove steps. Lowering the score to the second-to-last threshold keeps position+2 inside
		// the list. Under an ascending comparer with thresholds 0, 100, 300, 600: 150 gives 300;
		// 300 gives 600, because an exact match skips its own copy; 900 is lowered to 300 and also
		// gives 600.
		int vResult = 0;
		
		if (vVaule > _honourvaules[_honourvaules.Count - 2])
		{
			vVaule = _honourvaules[_honourvaules.Count - 2];
		}

		_honourvaules.Add (vVaule);
		_honourvaules.Sort (CommonFunction.CompareByHonour);
		
		
		int _indexOf = _honourvaules.IndexOf (vVaule);

		if (_indexOf == 0)
		{
			// Position 0 means the score equals the lowest threshold, whose copy then sits at 1,
			// or is below every threshold; both cases read index 2.
			vResult = _honourvaules[2];
			_honourvaules.Remove (vVaule);
			return vResult;
		}		
		
		if (vVaule >= _honourvaules[_indexOf + 1])
		{
			vResult = _honourvaules[_indexOf + 2];
			_honourvaules.Remove (vVaule);
			return vResult;
		}

		vResult = _honourvaules[_indexOf + 1];
		_honourvaules.Remove (vVaule);
		return vResult;
	}
	
	//返回当前魅力对应的计算值
	public int GetCharmVauleIndex (int vVaule)
	{
		// Same mapping as GetHonourVauleIndex, applied to the charm thresholds, and it also uses
		// the honour comparer.
		int vResult = 0;
		if (vVaule > _charmvaules[_charmvaules.Count - 2])
		{
			vVaule = _charmvaules[_charmvaules.Count - 2];
		}
		
		_charmvaules.Add (vVaule);
		_charmvaules.Sort (CommonFunction.CompareByHonour);
		
		int _indexOf = _charmvaules.IndexOf (vVaule);
		
		if (_indexOf == 0)
		{
			vResult = _charmvaules[1];
			_charmvaules.Remove (vVaule);
			return vResult;
		}
		
		if (vVaule == _charmvaules[_indexOf +1] && _indexOf < _charmvaules.Count)
		{
			vResult = vVaule;
			_charmvaules.Remove (vVaule);
			return vResult;
		}
		
		if (vVaule >_charmvaules[_indexOf + 1] && _indexOf >= _charmvaules.Count)
		{
			vResult = _charmvaules[_indexOf + 1];
			_charmvaules.Remove (vVaule);
			return vResult;
		}
		
		vResult = _charmvaules[_indexOf - 1];
		_charmvaules.Remove (vVaule);
		return vResult;
	}
	
	//返回下一级魅力对应的计算值
	public int GetNextCharmVauleIndex (int vVaule)
	{
		// Same next-threshold lookup as GetNextHonourVauleIndex over the charm list; AddFriendItem
		// shows its result after the slash in the charm label.
		int vResult = 0;
		if (vVaule > _charmvaules[_charmvaules.Count - 2])
		{
			vVaule = _charmvaules[_charmvaules.Count - 2];
		}
		_charmvaules.Add (vVaule);
		_charmvaules.Sort (CommonFunction.CompareByHonour);
		
		
		int _indexOf = _charmvaules.IndexOf (vVaule);
		
		if (_indexOf == 0)
		{
			vResult = _charmvaules[2];
			_charmvaules.Remove (vVaule);
			return vResult;
		}
		
		if (vVaule >= _charmvaules[_indexOf + 1])
		{
			vResult = _charmvaules[_indexOf + 2];
			_charmvaules.Remove (vVaule);
			return vResult;
		}
		
		vResult = _charmvaules[_indexOf + 1];
		_charmvaules.Remove (vVaule);
		return vResult;
	}

	/// <summary>
	/// Reads XML/Charm the same way ReadHonourData reads its file, and also takes title_girl. A row
	/// that lacks an element keeps that field's default: null for titles and 0 for numbers.
	/// </summary>
	public void ReadCharmData()
	{
		CharmConfig.Clear ();
		
		System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
		
		TextAsset textAsset = Resources.Load(@"XML/Charm") as TextAsset ;
		
		xmlDoc.LoadXml(textAsset.text);
		
		System.Xml.XmlNodeList Data = xmlDoc.SelectSingleNode("Data").ChildNodes;	
		
		foreach (System.Xml.XmlElement node in Data)
		{
			CharmData _info = new CharmData ();
			
			foreach (System.Xml.XmlElement element in node)
			{
				if (element.Name == "title_boy")
				{
					_info.charmtitleboy = element.InnerText.ToString();
				}
				else if (element.Name == "title_girl")
				{
					_info.charmtitlegril = element.InnerText.ToString();
				}

				else if (element.Name == "num")
				{
					_info.charmnum = int.Parse (element.InnerText);
				}
				else if (element.Name == "escape_prob")
				{
					_info.escape_prob = int.Parse (element.InnerText);
				}
				else if (element.Name == "increase_honor")
				{
					_info.increase_honor = int.Parse (element.InnerText);
				}
				
				else if (element.Name == "roll_precision")
				{
					_info.roll_precision = int.Parse (element.InnerText);
				}
				
				else if (element.Name == "build_discount")
				{
					_info.build_discount = int.Parse (element.InnerText);
				}	
				
				else if (element.Name == "buy_discount")
				{
					_info.buy_discount = int.Parse (element.InnerText);
				}	
				
				else if (element.Name == "goodcards_prob")
				{
					_info.goodcards_prob = int.Parse (element.InnerText);
				}
				
				else if (element.Name == "discount_special_fee")
				{
					_info.discount_special_fee = int.Parse (element.InnerText);
				}
			}
			
			if (!CharmConfig.ContainsKey(_info.charmnum))
			{
				CharmConfig.Add (_info.charmnum, _info);	
			}
			_charmvaules.Add (_info.charmnum);

		}
		
		IsReadCharm = true;
		
	}

	public HonourData GetHonourData (int n)
	{
		// Looks up a level by its exact threshold, not by a raw score. A key that is not present
		// logs a message and returns null.
		if (!IsReadHonour)
		{
			ReadHonourData();
		}
		
		if (!HonourConfig.ContainsKey(n))
		{
			CommonFunction.DebugLog("Dose not exist data with the key", LogType.Log);
			return null;
		}
		
		HonourData _honourdata = null;
	
		HonourConfig.TryGetValue(n, out _honourdata);
			
		return _honourdata;
	}
	
	public CharmData GetCharmData (int n)
	{
		if (!IsReadCharm)
		{
			ReadCharmData();
		}
		
		if (!CharmConfig.ContainsKey(n))
		{
			CommonFunction.DebugLog("Dose not exist data with the key", LogType.Log);
			return null;
		}
		
		CharmData _data = null;
	
		CharmConfig.TryGetValue(n, out _data);
			
		return _data;
	}
	
	public CharmData GetCharmDataByValue (int vValue)
	{
		// The mapped value is always an entry of the threshold list, and every list entry was also
		// added as a dictionary key, so this fetches that level's row.
		int re = GetCharmVauleIndex (vValue);
		
		return GetCharmData (re);
	}
	
	public HonourData GetHonourDataByValue (int vValue)
	{
		// Honour counterpart of GetCharmDataByValue, mapping the raw score through
		// GetHonourVauleIndex before the keyed lookup.
		int re = GetHonourVauleIndex (vValue);
		
		return GetHonourData (re);
	}
}
