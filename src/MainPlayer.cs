/*
 * Holds the local player's profile, currencies, wardrobe, friends, props, month card, recharge
 * table and guide progress in one shared singleton that the rest of the client reads. Initialize
 * must run first: it creates MainPlayerNetwork, whose handlers deserialize server pushes and call
 * the Update methods here, and it hooks the head-image and location callbacks. InitMainPlayMessage
 * then fills the state from the platform login response. Most Update methods overwrite one field
 * and refresh the main player UI. A few also rebuild lookup tables, push attributes onward or
 * raise the level-up screen.
 */
using telnorix.proto.msg;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MainPlayer : Singleton<MainPlayer>
{
    #region 私有变量
    /// <summary>
    /// A wardrobe entry counts as worn when its is_equipon equals this value; InitMainPlayMessage
    /// compares against it.
    /// </summary>
    public int IsEquipOn = 1;
    /// <summary>
    /// GetPlayerLocation fills this instance in place, and the MyLocation property returns the same
    /// object, so holders of it see later updates.
    /// </summary>
    MyLocation _myLocation = new MyLocation();
    /// <summary>
    /// MySelfInfo reuses this one object and overwrites its fields on every read.
    /// </summary>
    private BaseInfo _baseInfo = new BaseInfo();
    #endregion
    #region 公共变量
    public int Charid;
    public int Gender;
    public string CharName;
    public int GoldNumber;
    public int DiamondNumber;
    public int ChipsNumber;
    public int Honour;
    public int RoleLevel;
    /// <summary>
    /// The level seen at the last exp update; UpdateExpLev compares it with RoleLevel to detect a
    /// level change.
    /// </summary>
    public int PreLV;
    public int Exp;
    public int Charm;
    public int Hp;
    public uint EquipPropMaxNumber;
    public int TeamID;
    public uint SurplusFlower;

    public int is_guide_finish;
    public uint AccountID;
    public uint LoginIndex;
    public string Icon;
    public string signature;
    public string AccountName;//玩家账号名称
    public Texture2D PlayerIcon;
    public int RoomPosition;
    public bool IsRoomMaster;
    public bool is_ready;
    /// <summary>
    /// After InitMainPlayMessage, this holds every wardrobe item, with the default items appended
    /// after all the others.
    /// </summary>
    public List<Item> MyAvtar = new List<Item>();
    public List<Item> DefaultAvatarlist= new List<Item>();//默认角色装备列表
    /// <summary>
    /// Holds the raw wardrobe entries that are worn, not the Item copies built for MyAvtar.
    /// </summary>
    public List<Item> MyEquipedAvatar = new List<Item>();
    public List<Phrase> MyChatPrase = new List<Phrase>();
    public List<BaseInfo> MyFriends = new List<BaseInfo>();
    /// <summary>
    /// Holds the same ids as the MySpecialProp keys, in arrival order.
    /// </summary>
    public List<uint> MySpecialPropID = new List<uint>();
    /// <summary>
    /// Keyed by special item id; when ids repeat, the first entry is kept.
    /// </summary>
    public Dictionary<uint, SpecialItem> MySpecialProp = new Dictionary<uint, SpecialItem>();
    public List<Prop> propsEquiped = new List<Prop>();
    public List<ulong> propsEquipedID = new List<ulong>();
    public List<Prop> propsInBag = new List<Prop>();
    public List<ulong> propsInBagID = new List<ulong>();
    public List<int> Roleavatarlist = new List<int>();//角色当前装备列表
    public List<int> RoomPosMessage = new List<int>();//玩家房间位置
    public List<uint> RoleEquipmentAvatarList = new List<uint>();
    public List<uint> Guide_schedule = new List<uint>();//新手引导进度列表
    public List<uint> mClearanceList = new List<uint>();
	
	/// <summary>
	/// Holds the last exp update that changed the level, and null after one that did not.
	/// </summary>
	public UpdateExpLevel LevelUpData;

    public int FeedBackCount = 1;//玩家线下体验
    /// <summary>
    /// Set to true at login when the top-up count is zero.
    /// </summary>
    public bool isNeverPay = false;
    public bool IsShowIntegra = false;
    public MyLocation MyLocation
    {
        get
        {
            return _myLocation;
        }
    }
    public Properties MainPlayernativeProperties;
    public Properties MainPlayeravatarProperties;
    public Properties MainPlayeritemProperties;
    public Properties MainPlayerfinalProperties;
    public List<ExtractItemInfo> mExtractItemInfos = new List<ExtractItemInfo>();
    public MonthCardInfomation myMonthCard = new MonthCardInfomation();
    public ItemInRoom PropInRoom;
    public List<LevelGuideInfo> levelGuideInfoList = new List<LevelGuideInfo>();
    public Dictionary<uint, RechargeInfo> RechargeInfos = new Dictionary<uint, RechargeInfo>();
    /// <summary>
    /// Stays MAX_LEVEL_GUIDE until UpdateLevelGuideList stores a newly opened type;
    /// IsLevelGuideNewPass compares against it.
    /// </summary>
    public LevelGuideType newOpenGuide = LevelGuideType.MAX_LEVEL_GUIDE;//新开启的类型      
    public MainPlayerNetwork MainPlayernetwork;
    #endregion


    #region auto property
    public BaseInfo MySelfInfo
    {
        // Each read refreshes the shared _baseInfo from the current fields and returns that same
        // instance, so a result held from an earlier read changes on the next read.
        get
        {
            SetMyBaseInfo();
            return _baseInfo;
        }
    }
    #endregion

    #region public method -- reutrn void
    /// <summary>
    /// This must run before server pushes arrive, because the handlers are registered here. It also
    /// resets guide progress and replaces PropInRoom with an empty ItemInRoom.
    /// </summary>
    public void Initialize()
    {
        MainPlayernetwork = new MainPlayerNetwork();
        MainPlayernetwork.RegisterMsg();
        // Removing the handler before adding it stops a second Initialize call from leaving
        // SetHeadTex subscribed twice; the same holds for the location callback below.
        MonoSingleton<UpLoadFileManager>.Instance.mCallBack -= SetHeadTex;
        MonoSingleton<UpLoadFileManager>.Instance.mCallBack += SetHeadTex;
        MonoSingleton<LocationManager>.Instance._onFinished -= GetPlayerLocation;
        MonoSingleton<LocationManager>.Instance._onFinished += GetPlayerLocation;
        InitLevelGuideList();
        PropInRoom = new ItemInRoom();
    }

    /// <summary>
    /// Copies only profile fields and marks the entry online with 1; gold, exp and chips are not
    /// copied into BaseInfo.
    /// </summary>
    private void SetMyBaseInfo()
    {
        _baseInfo.accid = AccountID;
        _baseInfo.charm = Charm;
        _baseInfo.charname = CharName;
        _baseInfo.diamond = DiamondNumber;
        _baseInfo.gender = Gender;
        _baseInfo.honour = Honour;
        _baseInfo.hp = Hp;
        _baseInfo.icon = this.Icon;
        _baseInfo.level = RoleLevel;
        _baseInfo.online = 1;
        _baseInfo.signature = signature;
    }

    public void InitMainPlayMessage(EnterPlatResp NewenterPlatResp)
    {
        // The lists are cleared first so that a second login response replaces the earlier data
        // instead of adding to it.
        MyAvtar.Clear();
        mClearanceList.Clear();
        MyChatPrase.Clear();
        MyFriends.Clear();
        Roleavatarlist.Clear();
        RoleEquipmentAvatarList.Clear();
        RoomPosMessage.Clear();
        MyEquipedAvatar.Clear();
        DefaultAvatarlist.Clear();

        AccountID = NewenterPlatResp.acc_id;//玩家账号ID
        CharName = NewenterPlatResp.char_info.charname;//玩家名称
        mClearanceList.AddRange(NewenterPlatResp.char_info.b_info.clearance_list);
        // Each wardrobe entry becomes a new Item, and its gender and part come from the avatar
        // config table, looked up by item id.
        for (int i = 0; i < NewenterPlatResp.char_info.b_info.b_wardrobe.item.Count; i++)
        {
            Item mItem = new Item();
            mItem.uuid = NewenterPlatResp.char_info.b_info.b_wardrobe.item[i].uuid;
            mItem.id = NewenterPlatResp.char_info.b_info.b_wardrobe.item[i].id;
            mItem.remain_time = NewenterPlatResp.char_info.b_info.b_wardrobe.item[i].remain_time;
            mItem.dur_time = NewenterPlatResp.char_info.b_info.b_wardrobe.item[i].dur_time;
            mItem.is_equipon = NewenterPlatResp.char_info.b_info.b_wardrobe.item[i].is_equipon;
            mItem.gender = (uint)MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate((int)NewenterPlatResp.char_info.b_info.b_wardrobe.item[i].id).Gender;
            mItem.part = (uint)MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate((int)NewenterPlatResp.char_info.b_info.b_wardrobe.item[i].id).Part;
            // Items with any of these four ids are held back and appended after the loop. For
            // example, a wardrobe of [A, 111111, B] ends up as MyAvtar [A, B, 111111].
            if (mItem.id == 111111 || mItem.id == 222222 || mItem.id == 333333||mItem.id== 444444)
            {
                DefaultAvatarlist.Add(mItem);
            }
            else
            {
                MyAvtar.Add(mItem);
            }
            // The worn test reads the raw entry, and MyEquipedAvatar stores that entry itself
            // rather than mItem.
            if (NewenterPlatResp.char_info.b_info.b_wardrobe.item[i].is_equipon == IsEquipOn)
            {
                RoleEquipmentAvatarList.Add(NewenterPlatResp.char_info.b_info.b_wardrobe.item[i].id);
                MyEquipedAvatar.Add(NewenterPlatResp.char_info.b_info.b_wardrobe.item[i]);
            }
        }
        for (int i = 0; i < DefaultAvatarlist.Count; i++)
        {
            MyAvtar.Add(DefaultAvatarlist[i]);//默认角色装扮放在最后
        }
        // The count comes from phrase_num, not from the length of phrase_list.
        for (int i = 0; i < NewenterPlatResp.char_info.b_info.b_phraseset.phrase_num; i++)
        {
            MyChatPrase.Add(NewenterPlatResp.char_info.b_info.b_phraseset.phrase_list[i]);
        }
        for (int i = 0; i < NewenterPlatResp.char_info.b_friends.friends.infos.Count; i++)
        {
            // Friend entries whose accid is 0 are skipped.
            if (NewenterPlatResp.char_info.b_friends.friends.infos[i].b_info.accid!=0)
            {
                MyFriends.Add(NewenterPlatResp.char_info.b_friends.friends.infos[i].b_info);
            }
        }
        // When the response carries no in-room item, PropInRoom keeps the instance created in
        // Initialize.
        if (NewenterPlatResp.char_info.b_info.item_inroom != null)
        {
            PropInRoom = NewenterPlatResp.char_info.b_info.item_inroom;
        }
        SurplusFlower = NewenterPlatResp.char_info.b_info.viable_flower_count;
        signature = NewenterPlatResp.char_info.b_info.signature;
        myMonthCard.possess = NewenterPlatResp.char_info.b_info.month_card.possess;
        myMonthCard.deadline = NewenterPlatResp.char_info.b_info.month_card.deadline;
        // Only a zero top-up count changes the flag; any other count leaves it as it was.
        if (NewenterPlatResp.char_info.b_info.top_up_info.top_up_count == 0)
        {
            isNeverPay = true;
        }
        Charm = NewenterPlatResp.char_info.charm;
        Hp = NewenterPlatResp.char_info.hp;
        Charid = (int)NewenterPlatResp.char_info.charid;
        AccountName = NewenterPlatResp.char_info.accname;
        this.Gender = (int)NewenterPlatResp.char_info.gender;
        GoldNumber = NewenterPlatResp.char_info.gold;
        DiamondNumber = NewenterPlatResp.char_info.diamond;
        Honour = NewenterPlatResp.char_info.honour;
        RoleLevel = NewenterPlatResp.char_info.level;
        // PreLV starts equal to the login level, so the next exp update reports a level-up only if
        // the level differs from it.
        PreLV = RoleLevel;
        Exp = NewenterPlatResp.char_info.exp;
	  	// A score_switch of 1 turns IsShowIntegra on, and any other value turns it off.
	  	if(NewenterPlatResp.char_info.b_info.score_switch==1)
         {
             IsShowIntegra = true;     
        }else
        {
             IsShowIntegra = false;     
        }
        Icon = NewenterPlatResp.char_info.icon;
        // These four references come straight from the response; UpDataProperties later adds
        // deltas into the final set in place.
        MainPlayerfinalProperties = NewenterPlatResp.props_final;
        MainPlayernativeProperties = NewenterPlatResp.props_native;
        MainPlayeravatarProperties = NewenterPlatResp.props_avatar;
        MainPlayeritemProperties = NewenterPlatResp.props_item;
        is_guide_finish = (int)NewenterPlatResp.char_info.b_info.is_guide_finish;
		
        for (int i = 0; i < NewenterPlatResp.char_info.b_info.guide_schedule.Count; i++)
        {
            uint type = NewenterPlatResp.char_info.b_info.guide_schedule[i];
            Guide_schedule.Add(type);
        }
        // The head picture is requested only when no texture is held yet; the result arrives
        // through SetHeadTex.
        if (PlayerIcon == null)
        {
            MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(AccountID.ToString(), SetHeadTex, Icon);
        }
        ChipsNumber = (int)NewenterPlatResp.char_info.b_info.chips;
        // The recharge table goes through the same rebuild as the UpdateRechargeInfo pushes.
        SetRechargeInfo(NewenterPlatResp.char_info.b_info.top_up_info.recharge_list);
    }

    /// <summary>
    /// Returns the result of the first entry with a matching type, where any nonzero pass counts as
    /// passed. An empty list or a type that is not found gives false.
    /// </summary>
    public bool IsLevelGuidePass(LevelGuideType type)
    {
        if (levelGuideInfoList == null || levelGuideInfoList.Count < 1)
        {
            return false;
        }
        for (int i = 0; i < levelGuideInfoList.Count; i++)
        {
            LevelGuideInfo info = levelGuideInfoList[i];
            if (info.type == type)
            {
                if (info.pass == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true only for the type that the last UpdateLevelGuideList call marked as newly
    /// opened.
    /// </summary>
    public bool IsLevelGuideNewPass(LevelGuideType type)
    {
        if (type == newOpenGuide)
        {
            return true;
        }
        return false;
    }

    public void SetHeadTex(Texture2D tex)
    {
        PlayerIcon = tex;
    }

    /// <summary>
    /// Copies the three fields into the kept instance instead of replacing it, so references taken
    /// from MyLocation stay current.
    /// </summary>
    public void GetPlayerLocation(MyLocation _location)
    {
        _myLocation.latitude = _location.latitude;
        _myLocation.longitude = _location.longitude;
        _myLocation.location = _location.location;
    }

    /// <summary>
    /// On reconnect only the account id and name are restored; all other fields keep their earlier
    /// values.
    /// </summary>
    public void ReconnectInitMainPlayMessage(GameMemberInfo gameMemberInfo)
    {
        AccountID = gameMemberInfo.accid;
        CharName = gameMemberInfo.charname;
    }
 
    public void UpdatecharmName(UpdateCharname current)
    {
        CharName = current.charname;
        CommonFunction.DebugLog("修改名字" + current.charname, LogType.Log);
        // The settings module is told the new name so that its display matches.
        Singleton<SettingMoudle>.Instance.SettingName(CharName);
    }

    public void UpdateSignature(UpdateSignature current)
    {
        signature = current.signature;
        CommonFunction.DebugLog("修改签名" + signature, LogType.Log);
        Singleton<SettingMoudle>.Instance.SettingState(signature);
    }

    public void Updategold(UpdateGold current)
    {
        GoldNumber = current.gold;
        Singleton<UISystem>.Instance.MainPlayerMessageUI.ShowRoleMessageUI();
    }

    public void Updatediamond(UpdateDiamond current)
    {
        DiamondNumber = current.diamond;
        Singleton<UISystem>.Instance.MainPlayerMessageUI.ShowRoleMessageUI();
    }

    /// <summary>
    /// Detects a level-up by comparing against PreLV. For example, with PreLV 5, an update at level
    /// 6 keeps LevelUpData and, outside a game, shows LevelUpUI with 6; PreLV becomes 6, so a later
    /// update still at level 6 clears LevelUpData. Inside a game the UI is skipped, but LevelUpData
    /// stays set.
    /// </summary>
    public void UpdateExpLev(UpdateExpLevel current)
    {
        Exp = current.exp;
        RoleLevel = current.level;
        
        CommonFunction.DebugLog("修改exp" + current.exp, LogType.Log);
        CommonFunction.DebugLog("修改level" + current.level, LogType.Log);
        Singleton<UISystem>.Instance.MainPlayerMessageUI.ShowRoleMessageUI();
	    if (PreLV != RoleLevel)
		{
			LevelUpData = current;
			if(!Singleton<GameModule>.Instance.isInGame)
			{
				Singleton<UISystem>.Instance.ShowGameUI("LevelUpUI");
		        Singleton<UISystem>.Instance.LevelUpUI.SetInfos(RoleLevel);
			}
		}else
		{
			LevelUpData = null;
		}
        // PreLV is recorded last so that the next update compares against this level.
        PreLV = RoleLevel;
    }

    public void Updatehonour(UpdateHonour current)
    {
        Honour = current.honour;
        Singleton<UISystem>.Instance.MainPlayerMessageUI.ShowRoleMessageUI();
    }

    public void Updatecharm(UpdateCharm current)
    {
        Charm = current.charm;
        Singleton<UISystem>.Instance.MainPlayerMessageUI.ShowRoleMessageUI();
    }

    public void Updatehp(UpdateHp current)
    {
        Hp = current.hp;
        Singleton<UISystem>.Instance.MainPlayerMessageUI.ShowRoleMessageUI();
    }

    public void UpdateMonthCardInfo(UpdateMonthCardInfo current)
    {
        myMonthCard.possess = current.monthcard_info.possess;
        myMonthCard.deadline = current.monthcard_info.deadline;
    }

    public void UpdateSpecialItem(UpdateSpecialItem current)
    {
        // Both collections are rebuilt from scratch, and duplicate ids keep their first entry.
        MySpecialProp.Clear();
        MySpecialPropID.Clear();
        for (int i = 0; i < current.special_list.Count; i++)
        {
            if (!MySpecialProp.ContainsKey(current.special_list[i].id))
            {
                MySpecialProp.Add(current.special_list[i].id, current.special_list[i]);//技能道具列表
            }
            if (!MySpecialPropID.Contains(current.special_list[i].id))
            {
                MySpecialPropID.Add(current.special_list[i].id);
            }
        }
        // The PropUI refresh delegate is called only when that UI is open and has a delegate
        // assigned.
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("PropUI"))
        {
            if (Singleton<UISystem>.Instance.PropUI.delegateUpdateShow != null)
            {
                Singleton<UISystem>.Instance.PropUI.delegateUpdateShow();
            }
        }
    }

    /// <summary>
    /// This overload takes a plain MonthCardInfomation instead of the network message.
    /// </summary>
    public void UpdateMonthCardInfo(MonthCardInfomation current)
    {
        myMonthCard.possess = current.possess;
        myMonthCard.deadline = current.deadline;
    }

    public void UpdateChips(UpdateChips updateChips)
    {
        // The difference is taken before the overwrite. For example, holding 100 and receiving 150
        // gives 50, which goes to the tips for SYSTEM_OFFER; a BUY reason only updates the count
        // and the UI.
        int changed_count = updateChips.chips - ChipsNumber;
        ChipsNumber = updateChips.chips;
        Singleton<UISystem>.Instance.MainPlayerMessageUI.ShowRoleMessageUI();
        if (updateChips.reason == telnorix.proto.msg.UpdateChips.UpdateChipsReason.SYSTEM_OFFER)
        {
            Singleton<ChooseGameTypeModule>.Instance.ShowChipsTips(updateChips, changed_count);
        }
        else if (updateChips.reason == telnorix.proto.msg.UpdateChips.UpdateChipsReason.BUY)
        {
            
        }
    }

    public void UpdatePlayerData(UpdatePlayerData current)
    {
        // Each entry's name selects which field receives value_str or value_int; the contribution
        // value and unknown names change nothing. The UI refresh runs once per entry, so three
        // entries refresh it three times.
        for (int i = 0; i < current.data_list.Count; i++)
        {
            if (current.data_list[i].name == (uint)AttList.ATTLIST_CHARNAME)
            {
                CharName = current.data_list[i].value_str;
            }
            else if (current.data_list[i].name == (uint)AttList.ATTLIST_GENDER)
            {
                Gender = current.data_list[i].value_int;
            }
            else if (current.data_list[i].name == (uint)AttList.ATTLIST_GOLD)
            {
                GoldNumber = current.data_list[i].value_int;
            }
            else if (current.data_list[i].name == (uint)AttList.ATTLIST_DIAMOND)
            {
                DiamondNumber = current.data_list[i].value_int;
            }
            else if (current.data_list[i].name == (uint)AttList.ATTLIST_LEVEL)
            {
                RoleLevel = current.data_list[i].value_int;
            }
            else if (current.data_list[i].name == (uint)AttList.ATTLIST_EXP)
            {
                Exp = current.data_list[i].value_int;
            }
            else if (current.data_list[i].name == (uint)AttList.ATTLIST_CONTRIBUTIONVALUE)
            {

            }
            else if (current.data_list[i].name == (uint)AttList.ATTLIST_CHARM)
            {
                Charm = current.data_list[i].value_int;
            }
            else if (current.data_list[i].name == (uint)AttList.ATTLIST_HONOUR)
            {
                Honour = current.data_list[i].value_int;
            }
            else if (current.data_list[i].name == (uint)AttList.ATTLIST_HP)
            {
                Hp = current.data_list[i].value_int;
            }
            Singleton<UISystem>.Instance.MainPlayerMessageUI.ShowRoleMessageUI();
        }
    }

    public void UpdatePlayerCharm()
    {
        // Looks up the charm config row for the current Charm value and copies its seven bonus
        // values, each cast to uint, into a new local Properties.
        CharmData mcharm = MonoSingleton<Boot>.Instance.CharmHonourData.GetCharmDataByValue(Charm);
        Properties charmProp = new Properties();
        charmProp.increase_honor = (uint)mcharm.increase_honor;
        charmProp.build_discount = (uint)mcharm.build_discount;
        charmProp.buy_discount = (uint)mcharm.buy_discount;
        charmProp.discount_special_fee = (uint)mcharm.discount_special_fee;
        charmProp.escape_prob = (uint)mcharm.escape_prob;
        charmProp.roll_precision = (uint)mcharm.roll_precision;
        charmProp.goodcards_prob = (uint)mcharm.goodcards_prob;
    }

    public void UpdatePlayerHonour()
    {
        // Looks up the honour config row for the current Honour value and copies its seven bonus
        // values, each cast to uint, into a new local Properties.
        HonourData mHonourdata = MonoSingleton<Boot>.Instance.CharmHonourData.GetHonourDataByValue(Honour);
        Properties hnProp = new Properties();
        hnProp.increase_honor = (uint)mHonourdata.increase_honor;
        hnProp.build_discount = (uint)mHonourdata.build_discount;
        hnProp.buy_discount = (uint)mHonourdata.buy_discount;
        hnProp.discount_special_fee = (uint)mHonourdata.discount_special_fee;
        hnProp.escape_prob = (uint)mHonourdata.escape_prob;
        hnProp.roll_precision = (uint)mHonourdata.roll_precision;
        hnProp.goodcards_prob = (uint)mHonourdata.goodcards_prob;
    }

    public void UpDataProperties(Properties currentProperties)
    {
        // Each value is added as a delta, not assigned; for example, a build_discount of 10 plus 5
        // becomes 15. MainPlayerfinalProperties must already be set by InitMainPlayMessage.
        MainPlayerfinalProperties.build_discount += currentProperties.build_discount;
        MainPlayerfinalProperties.increase_honor += currentProperties.increase_honor;
        MainPlayerfinalProperties.buy_discount += currentProperties.buy_discount;
        MainPlayerfinalProperties.discount_special_fee += currentProperties.discount_special_fee;
        MainPlayerfinalProperties.escape_prob += currentProperties.escape_prob;
        MainPlayerfinalProperties.roll_precision += currentProperties.roll_precision;
        MainPlayerfinalProperties.goodcards_prob += currentProperties.goodcards_prob;
        // The whole final set is then pushed to the user attribute manager, and UpdateAtt is
        // invoked only if something is subscribed to it.
        MonoSingleton<Boot>.Instance.NativeUserControl.AttrbtManager.UserAtt.SetAttributeAll(MainPlayerfinalProperties);
        if (MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAtt != null)
            MonoSingleton<Boot>.Instance.NativeUserControl.UpdateAtt.Invoke();
    }

    public void UpdateExtractItemInfo(List<ExtractItemInfo> infos)
    {
        // The old list is emptied and then replaced by the caller's own list object, which is
        // stored without a copy.
        mExtractItemInfos.Clear();
        mExtractItemInfos = infos;
    }

    /// <summary>
    /// 初始化新手引导进度
    /// </summary>
    void InitLevelGuideList()
    {
        // Creates five entries of types 1 to 5 in order, none of them passed. UpdateLevelGuideList
        // writes array[i] into entry i, so it relies on this count and order.
        levelGuideInfoList = new List<LevelGuideInfo>();
        for (int i = 0; i < 5; i++)
        {
            LevelGuideInfo mInfo = new LevelGuideInfo();
            mInfo.type = (LevelGuideType)i + 1;
            mInfo.pass = 0;
            levelGuideInfoList.Add(mInfo);
        }
    }

    /// <summary>
    /// 服务器返回的是每个类型是否完成，因为服务器并没有随开随关
    /// </summary>
    public void UpdateLevelGuideList(int[] array, LevelGuideType newlyOpenType)
    {
        // Any of these guards makes the whole update do nothing, newOpenGuide included. For
        // example, a 4-element array against the 5 entries changes nothing.
        if (array == null || array.Length < 1)
        {
            return;
        }

        if (levelGuideInfoList == null || levelGuideInfoList.Count < 1)
        {
            return;
        }
        if (array.Length != levelGuideInfoList.Count)
        {
            return;
        }

        newOpenGuide = newlyOpenType;
        for (int i = 0; i < levelGuideInfoList.Count; i++)
        {
            LevelGuideInfo info = levelGuideInfoList[i];
            // Array index i maps to the entry of type i + 1; a nonzero value means passed.
            info.pass = array[i];
        }

        // The hall UI rechecks the guides only when the state machine is currently in the hall
        // state.
        if (MonoSingleton<Boot>.Instance.GetFSM().CurrentState() == MonoSingleton<Boot>.Instance.GetFSM().FindState(Assets.Script.Common.StateMachine.HallState.StateName))
        {
            Singleton<UISystem>.Instance.HallUI.CheckNewguid();
        }
    }

    public void UpdateRechargeInfo(UpdateRechargeInfo data)
    {
        SetRechargeInfo(data.recharge_list);
    }

    /// <summary>
    /// Clears the table and fills it keyed by commodity_id, keeping the first entry for a repeated
    /// id. A null list throws at data.Count.
    /// </summary>
    public void SetRechargeInfo(List<RechargeInfo> data)
    {
        RechargeInfos.Clear();
        for (int i = 0; i < data.Count; i++)
        {
            if (!RechargeInfos.ContainsKey(data[i].commodity_id))
            {
                RechargeInfos.Add(data[i].commodity_id, data[i]);
            }
        }
    }
    #endregion
}
