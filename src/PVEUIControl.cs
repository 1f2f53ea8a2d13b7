/*
 * Drives the PVE level-selection screen. It picks a dungeon and level from the player's
 * cleared-level list, builds the scrolling list of level buttons, shows each level's rewards and
 * stamina cost, and sends the stand-alone game request when play is pressed. Initialize wires the
 * button handlers, loads the shared prefabs and textures and sorts the cleared levels by dungeon
 * type. It then either opens the newbie-guide panel (when the type is None) or shows the dungeon
 * for the current type. Switching type, paging dungeons and selecting a level all pass through
 * InitDungeonInfo, SetDungeonData, CreatTollgateItem and SetLevelData, which store the current
 * dungeon and level that StartGame later reads. A separate chance-card flow draws a card for 500
 * gold, shows it in a popup and throttles repeat draws with a scheduler timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Script.Common.StateMachine;
using telnorix.proto.msg;
using Assets.Script.Common;

public class PVEUIControl : UIBase
{
    #region PropertiesAndData
    public PVEUI _ui;
    /// <summary>
    /// Selected dungeon type. It starts at Normal, and None marks the newbie-guide view, which
    /// Initialize checks to choose which panel to build.
    /// </summary>
    private DungeonTypeEnum _currentType = DungeonTypeEnum.Normal;
    private GameObject _pveItemObj;
    /// <summary>
    /// Pool of level buttons under the level grid. CreatTollgateItem reuses, hides or adds entries
    /// so that the first N match the N levels shown.
    /// </summary>
    private List<PveItem> _itemList = new List<PveItem>();
    /// <summary>
    /// Pool of newbie-guide entries, which CreatNewbieGuideItem grows but never shrinks.
    /// </summary>
    private List<NewbieGuideLVItem> _NewbieGuidlList = new List<NewbieGuideLVItem>();
    /// <summary>
    /// Dungeon currently shown. The paging handlers and StartGame read its ids.
    /// </summary>
    DungeonData _currendDungeonData;
    /// <summary>
    /// Level last passed to SetLevelData, which is the level StartGame sends.
    /// </summary>
    LevelData _cirrentLevelData;
    private Texture PVEBG;
    private Texture PVENewbieGuideBG;
    private GameObject PVENewbieGuideItem;
    /// <summary>
    /// Cleared level ids split by dungeon type and sorted ascending by InitValue, so the last entry
    /// is the largest id cleared in that type.
    /// </summary>
    private List<int> _normalModeLV = new List<int>();
    private List<int> _activityModeLV = new List<int>();
    private List<int> _eliteModeLV = new List<int>();
    /// <summary>
    /// Three reward slots taken from the UI in InitValue. The two background lists run parallel to
    /// this one, index for index.
    /// </summary>
    private List<UITexture> _awardsIcon = new List<UITexture>();
    private List<UISprite> _awardsIconBG = new List<UISprite>();
    private List<UISprite> _awardsIconBG2 = new List<UISprite>();
    /// <summary>
    /// Countdown read by PumpCardCdTime and decremented once per timer tick. At 0 or below, the
    /// repeat draw unlocks.
    /// </summary>
    public  int againGetcardcountdowntime = 0;
    /// <summary>
    /// Gate for Cardagain, false while the repeat-draw cooldown timer runs.
    /// </summary>
    public bool isAgainGetcard = true;
    public DungeonTypeEnum CurrentType
    {
        get { return _currentType; }
    }
    public LevelData CurrentLevelData
    {
        get { return _cirrentLevelData; }
    }
    
    #endregion

    #region VoidAndFunction
    public override void Initialize()
    {
        // An existing view is reused, so a second Initialize keeps the same PVEUI and only
        // re-initializes it.
        if (_ui == null)
        {
            _ui = new PVEUI();
        }
        _ui.Initialize();
        // Order matters: the handlers need _ui, and InitValue must run before InitDungeonInfo
        // because GetCurrentLVID reads the sorted lists that InitValue fills.
        AddEventListener();
        LoadResources();
        InitValue();

        //如果是新手引导，则只显示新手引导Item
        if(_currentType == DungeonTypeEnum.None)
        {
            OpenNewbieGuidePn(_pveItemObj);
        }
        else 
        {
            //根据PVE类型初始化UI信息
            InitDungeonInfo();
        }
    }
    public override void Uninitialize()
    {
       _ui.Uninitialize();
    }
    /// <summary>
    /// Rebuilds the per-open state. It refills the three reward slots, checks the toggle matching
    /// the current type (None checks none), and regroups the player's cleared level ids by the type
    /// of the dungeon that owns each level. Sorting each group ascending lets GetCurrentLVID take
    /// the last element as the largest id; for example, cleared normal ids 1003, 1001, 1002 become
    /// 1001, 1002, 1003 and 1003 is picked.
    /// </summary>
    public void InitValue()
    {
        // Clearing first keeps repeated calls from appending a second set of slots or duplicate
        // ids.
        _awardsIcon.Clear();
        _eliteModeLV.Clear();
        _activityModeLV.Clear();
        _normalModeLV.Clear();
        _awardsIconBG.Clear();
        _awardsIconBG2.Clear();
        _awardsIcon.Add(_ui.ItemIcon1UITexture);
        _awardsIcon.Add(_ui.ItemIcon2UITexture);
        _awardsIcon.Add(_ui.ItemIcon3UITexture);
        _awardsIconBG.Add(_ui.ItemIcon1BGUISprite);
        _awardsIconBG.Add(_ui.ItemIcon2BGUISprite);
        _awardsIconBG.Add(_ui.ItemIcon3BGUISprite);
        _awardsIconBG2.Add(_ui.ItemIcon1BG2UISprite);
        _awardsIconBG2.Add(_ui.ItemIcon2BG2UISprite);
        _awardsIconBG2.Add(_ui.ItemIcon3BG2UISprite);
        switch (_currentType)
        {
            case DungeonTypeEnum.Activity:
                _ui.ActivityModeBtnUIToggle.value = true;
                break;
            case DungeonTypeEnum.Elite:
                _ui.EliteModeBtnUIToggle.value = true;
                break;
            case DungeonTypeEnum.Normal:
                _ui.EasyModeBtnUIToggle.value = true;
                break;
        }
        int count =Singleton<MainPlayer>.Instance.mClearanceList.Count;
        for (int i = 0;i<count;i++)
        {
            DungeonData data = Singleton<PVEDataManager>.Instance.GetDungeonByLevelID((int)Singleton<MainPlayer>.Instance.mClearanceList[i]);
            // Levels whose dungeon has any type other than these three cases are left out of all
            // three lists.
            switch (data.type)
            {
                case DungeonTypeEnum.Normal:
                    _normalModeLV.Add((int)Singleton<MainPlayer>.Instance.mClearanceList[i]);
                    break;
                case DungeonTypeEnum.Activity:
                    _activityModeLV.Add((int)Singleton<MainPlayer>.Instance.mClearanceList[i]);
                    break;
                case DungeonTypeEnum.Elite:
                    _eliteModeLV.Add((int)Singleton<MainPlayer>.Instance.mClearanceList[i]);
                    break;
            }
        }
        _eliteModeLV.Sort();
        _activityModeLV.Sort();
        _normalModeLV.Sort();
        //检查道具是否是使用状态
        CheckPropinroom();
    }

    /// <summary>
    /// Chooses the chance-card button look. No prop in the room, or a prop with id 0, gets the
    /// default "button" texture with its effect sprite on. Any other id gets that card's in-room
    /// texture with the effect off. PumpCard later tells the two states apart by the texture name
    /// "button".
    /// </summary>
    public void CheckPropinroom()
    {
        if (Singleton<MainPlayer>.Instance.PropInRoom == null)
        {
            _ui.CardBtnBGUITexture.mainTexture = ResourceLoadManager.Instance.GetResources("Prefabs_UI/Chancecard/button") as Texture;
            _ui.CardBtnEffUISprite.gameObject.SetActive(true);
            return;
        }
        if (Singleton<MainPlayer>.Instance.PropInRoom.id != 0)
        {
            _ui.CardBtnBGUITexture.mainTexture = ResourceLoadManager.Instance.GetResources(MonoSingleton<Boot>.Instance.RandomCardConfigData.GetDate(Singleton<MainPlayer>.Instance.PropInRoom.id).cardinroom) as Texture;
            _ui.CardBtnEffUISprite.gameObject.SetActive(false);
        }
        else
        {
            _ui.CardBtnBGUITexture.mainTexture = ResourceLoadManager.Instance.GetResources("Prefabs_UI/Chancecard/button") as Texture;
            _ui.CardBtnEffUISprite.gameObject.SetActive(true);
        }
    }
    //初始化数据
    public void InitDungeonInfo()
    {
        // Restores the normal PVE panels. It then opens the dungeon holding the player's next
        // level for the current type, or the type's default dungeon when GetCurrentLVID gives 0.
        PVEControlShow(true);

        DungeonData dungeonData;
        int curLVId = GetCurrentLVID();
        if (curLVId == 0)
        {
            dungeonData = Singleton<PVEDataManager>.Instance.
                    GetDefaultDungeon(_currentType);
        }
        else
        {
            dungeonData = Singleton<PVEDataManager>.Instance.GetDungeonByLevelID(curLVId);
        }
        SetDungeonData(dungeonData);   
    }

    /// <summary>
    /// Returns the level record for GetCurrentLVID, or null when that id is 0, so CreatTollgateItem
    /// knows which item to highlight.
    /// </summary>
    public LevelData GetPlayerCurrentLVData()
    {
        LevelData mLevelData = null;
        int id = GetCurrentLVID();
        if (id != 0)
        {
            mLevelData = Singleton<PVEDataManager>.Instance.GetLevelByID(id);
        }
        return mLevelData;
    }
    /// <summary>
    /// Returns the id of the level after the largest cleared id in the current type. It takes the
    /// last entry of the sorted list and replaces it with that level's next_id when the level is
    /// found. Example: cleared Normal ids end at 1003, whose next_id is 1004, so 1004 is returned.
    /// With nothing cleared, or with type None, the id stays 0 and is returned as 0 unless a level
    /// with id 0 is found.
    /// </summary>
    public int GetCurrentLVID()
    {
        //找最大ID
        int curLVId = 0;
        switch(_currentType)
        {
            case DungeonTypeEnum.Normal:
                if(_normalModeLV.Count >0)
                {
                    curLVId = _normalModeLV[_normalModeLV.Count -  1];
                }
                break;
            case DungeonTypeEnum.Activity:
                if (_activityModeLV.Count > 0)
                {
                    curLVId = _activityModeLV[_activityModeLV.Count - 1];
                }
                break;
            case DungeonTypeEnum.Elite:
                if (_eliteModeLV.Count > 0)
                {
                    curLVId = _eliteModeLV[_eliteModeLV.Count - 1];
                }
                break;
        }
        LevelData mLevelData = Singleton<PVEDataManager>.Instance.GetLevelByID(curLVId);
        if (mLevelData != null)
        {
            // A next_id of 0 yields 0, and InitDungeonInfo then falls back to the type's default
            // dungeon.
            curLVId = mLevelData.next_id;
        }
        return curLVId; 
    }

    /// <summary>
    /// Assigning onClick replaces any earlier handler instead of adding one, so calling this on
    /// every Initialize does not stack callbacks. The previous-map button is wired to RightBtn and
    /// the next-map button to LeftBtn; those handlers step to pre_id and next_id respectively.
    /// </summary>
    public void AddEventListener()
    {
        UIEventListener.Get(_ui.PreMapBtnUIButton.gameObject).onClick = RightBtn;
        UIEventListener.Get(_ui.NextMapBtnUIButton.gameObject).onClick = LeftBtn;
        UIEventListener.Get(_ui.EasyModeBtnUIButton.gameObject).onClick = OpenNormalLv;
        UIEventListener.Get(_ui.EliteModeBtnUIButton.gameObject).onClick = OpenEliteLv;
        UIEventListener.Get(_ui.ActivityModeBtnUIButton.gameObject).onClick = OpenActivityLv;
        UIEventListener.Get(_ui.BeginGameBtnUIButton.gameObject).onClick = StartGame;
        UIEventListener.Get(_ui.PumpCardBtnUIButton.gameObject).onClick = PumpCard;
        UIEventListener.Get(_ui.BackBtnUIButton.gameObject).onClick = BackChooseRoom;
        UIEventListener.Get(_ui.Cardagain.gameObject).onClick = Cardagain;
        UIEventListener.Get(_ui.Card_Confirm.gameObject).onClick = Card_Confirm;
        UIEventListener.Get(_ui.HelpBtnUIButton.gameObject).onClick = OpenHelp;
        UIEventListener.Get(_ui.NewbieGuideBtnUIButton.gameObject).onClick = OpenNewbieGuidePn;
    }
   
    /// <summary>
    /// Each prefab and texture is loaded only while its field is null, so it is fetched once and
    /// kept across reopenings. Destroy clears only the newbie-guide item prefab, which is therefore
    /// loaded again next time.
    /// </summary>
    public void LoadResources()
    {
        if(_pveItemObj == null)
        {
            _pveItemObj = ResourceLoadManager.Instance.LoadPrefab("Prefabs_UI/ItemPrefabs/Tollgateitem");
        }
        if (PVEBG == null)
        {
            PVEBG = ResourceLoadManager.Instance.LoadTexture("Textures/PVE/PveBG");
        }
        if (PVENewbieGuideBG == null)
        {
            PVENewbieGuideBG = ResourceLoadManager.Instance.LoadTexture("Textures/PVE/PveBG2");
        }
        if (PVENewbieGuideItem == null)
        {
          PVENewbieGuideItem = ResourceLoadManager.Instance.LoadPrefab("Prefabs_UI/ItemPrefabs/NewbieGuideLVItem");
        }
    }
    
    //设置pve副本信息
    public void SetDungeonData(DungeonData data)
    {
        // Makes data the shown dungeon and greys out each paging button whose neighbour id is 0.
        // It then rebuilds the level list from the dungeon's open levels; CreatTollgateItem
        // selects a level there, which also sets the current level.
        _currendDungeonData = data;
        SetPNTitle(data.name);
        if (data.pre_id == 0)
        {
            SetLVBtnEnabled(_ui.PreMapBtnUIButton, false);
        }
        else 
        {
            SetLVBtnEnabled(_ui.PreMapBtnUIButton, true);
        }
        if (data.next_id == 0)
        {
            SetLVBtnEnabled(_ui.NextMapBtnUIButton, false);
        }
        else
        {
            SetLVBtnEnabled(_ui.NextMapBtnUIButton, true);
        }
        //生成关卡信息按钮
        List<LevelData> datas = Singleton<PVEDataManager>.Instance.GetLevelListByDungeonID(data.id,SwitchTypeEnum.Open);
        CreatTollgateItem(datas);
    }
    //设置新手教学信息
    public void SetNewbieGuide()
    {
        // Both paging buttons are disabled because guide mode has no dungeon to page through.
        SetLVBtnEnabled(_ui.PreMapBtnUIButton, false);
        SetLVBtnEnabled(_ui.NextMapBtnUIButton, false);
        SetPNTitle("新手教学");
    }
    //设置关卡信息
    public void SetLevelData(LevelData data)
    {
        // Fills the detail panel for a level: condition text, reward icons from its drop table,
        // and the HP cost. A level is playable when its pre_id is 0 or that prerequisite is in the
        // cleared list. Otherwise the cost is hidden (shown as 0) and the start button is
        // disabled, but the level is still stored as current.
        SetConditionInfo(data.desc);
        DropData dropData =  Singleton<PVEDataManager>.Instance.GetDropByDropID(data.drop_id);
        SetAwardsIcon(dropData);
        SetExpendInfo(data.GetCostByType(CostTypeEnum.HP));
        //PreId为0或前置关卡已通关则可玩，否则设置为不可玩
        if (data.pre_id == 0 ||Singleton<MainPlayer>.Instance.mClearanceList.Contains((uint)data.pre_id))
        {
            SetExpendInfo(data.GetCostByType(CostTypeEnum.HP));
            SetStartGameBtnEnabled(true);
        }
        else
        {
            SetExpendInfo(0);
            SetStartGameBtnEnabled(false);
        }

        _cirrentLevelData = data;
    }
    public void SetPNTitle(string str)
    {
        _ui.MapNameUILabel.text = str;
    }
    public void SetConditionInfo(string str)
    {
        _ui.ConditionInfoUILabel.text = str;
    }
    /// <summary>
    /// Enables or disables a paging button and swaps its tween-target sprite between the active and
    /// grey art. Buttons with no tween target, or whose target has no UISprite, only get their
    /// enabled state changed.
    /// </summary>
    public void SetLVBtnEnabled(UIButton btn, bool enabled)
    {
        CommonFunction.SetBtnEnabled(btn, enabled);
        if (btn.tweenTarget != null)
        {
            UISprite sprite = btn.tweenTarget.GetComponent<UISprite>();
            if (sprite != null)
            {
                if (enabled)
                {
                    sprite.spriteName = "kaishixuanzhe20";
                }
                else
                {
                    sprite.spriteName = "RightAndLeftBtnGry";
                }
            }
        }
    }
    //设置关卡奖励图标信息
    public void SetAwardsIcon(DropData data)
    {
        // Lays out at most three reward icons in drop-list order. All icons are hidden first so
        // unreached slots stay hidden, and index advances only when a slot is actually filled.
        // Avatar rewards appear only if they match the player's gender, and item rewards get
        // quality frames. Example: for a female player with drops [male avatar, female avatar,
        // item], the male avatar is skipped, the female avatar fills slot 0, the item fills slot
        // 1, and slot 2 stays hidden.
        List<ItemData> dataList =  Singleton<PVEDataManager>.Instance.GetDropItemsByDropID(data.id);
        string iconPath = string.Empty;
        int index = 0;
        //之前先全部隐藏
        for (int i = 0; i < _awardsIcon.Count; i++)
        {
            _awardsIcon[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < dataList.Count; i++)
        {
            switch (dataList[i].type)
            {
                case ItemTypeEnum.Avatar_Female:
                    //显示女号
                    if (Singleton<MainPlayer>.Instance.Gender == (int)LoginModule.ChooseGener.girl && index < _awardsIcon.Count)
                    {
                        iconPath = "avatarICON/" + dataList[i].icon;

                        _awardsIcon[index].gameObject.SetActive(true);
                        _awardsIcon[index].mainTexture = ResourceLoadManager.Instance.LoadTexture(iconPath);

                        // Avatar icons are shown without the quality frames.
                        _awardsIconBG[index].gameObject.SetActive(false);
                        _awardsIconBG2[index].gameObject.SetActive(false);
                        index++;
                    }
                    break;
                case ItemTypeEnum.Avatar_Male:
                    //显示男号
                    if (Singleton<MainPlayer>.Instance.Gender == (int)LoginModule.ChooseGener.boy && index < _awardsIcon.Count)
                    {
                        iconPath = "avatarICON/" + dataList[i].icon;

                        _awardsIcon[index].gameObject.SetActive(true);
                        _awardsIcon[index].mainTexture = ResourceLoadManager.Instance.LoadTexture(iconPath);

                        _awardsIconBG[index].gameObject.SetActive(false);
                        _awardsIconBG2[index].gameObject.SetActive(false);
                        index++;
                    }
                    break;
                case ItemTypeEnum.Item:
                    //显示道具
                    if (index < _awardsIcon.Count)
                    {
                        iconPath = "PropIcon/" + dataList[i].icon;
                        _awardsIcon[index].gameObject.SetActive(true);
                        _awardsIcon[index].mainTexture = ResourceLoadManager.Instance.LoadTexture(iconPath);

                        _awardsIconBG[index].gameObject.SetActive(true);
                        _awardsIconBG2[index].gameObject.SetActive(true);
                        // Frames are named by quality; for example, quality 3 gives "quality3" and
                        // "qualityBG3". If no prop config is found, the frames keep whatever
                        // sprite they already had.
                        PropData propData = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(dataList[i].id);
                        if (propData != null)
                        {
                            _awardsIconBG[index].spriteName = string.Format("quality{0}", propData.quanlity);
                            _awardsIconBG2[index].spriteName = string.Format("qualityBG{0}", propData.quanlity);
                        }
                        index++;
                    }
                    break;
            }
        }
    }
    //设置关卡消耗体力信息
    public void SetExpendInfo(int num)
    {
        // Shows the stamina cost as a negative label (6 becomes "-6") next to the HP icon, with
        // the button label pivoted left to share space. A value of 0 or less hides both and
        // centres the label.
        if (num > 0)
        {
            _ui.HPIconUISprite.gameObject.SetActive(true);
            _ui.decHPUILabel.gameObject.SetActive(true);
            _ui.decHPUILabel.text = "-" + num.ToString();
            _ui.BeginGmaeBtnLBUILabel.pivot = UIWidget.Pivot.Left;
        }
        else
        {
            _ui.HPIconUISprite.gameObject.SetActive(false);
            _ui.decHPUILabel.gameObject.SetActive(false);
            _ui.BeginGmaeBtnLBUILabel.pivot = UIWidget.Pivot.Center;
        }
    }
    #endregion 

    #region UICall
    /// <summary>
    /// A type switch is ignored when that type is already selected; otherwise the new type's
    /// dungeon is rebuilt. After guide mode sets the type to None, any of these buttons rebuilds.
    /// </summary>
    public void OpenNormalLv(GameObject go)
    {
        if (_currentType == DungeonTypeEnum.Normal)
        {
            return;
        }
        _currentType = DungeonTypeEnum.Normal;
        InitDungeonInfo();
    }
    public void OpenActivityLv(GameObject go)
    {
        if (_currentType == DungeonTypeEnum.Activity)
        {
            return;
        }
        _currentType = DungeonTypeEnum.Activity;
        InitDungeonInfo();
    }
    public void OpenEliteLv(GameObject go)
    {
        if (_currentType == DungeonTypeEnum.Elite)
        {
            return;
        }
        _currentType = DungeonTypeEnum.Elite;
        InitDungeonInfo();
    }
    /// <summary>
    /// Wired to the previous-map button. It pages to the dungeon named by pre_id and does nothing
    /// when no dungeon is shown or pre_id is 0.
    /// </summary>
    public void RightBtn(GameObject go)
    {
        if (_currendDungeonData == null)
        {
            return;
        }
        if(_currendDungeonData.pre_id == 0)
        {
            return;
        }
        DungeonData data= Singleton<PVEDataManager>.Instance.GetDungeonByID(_currendDungeonData.pre_id);
        SetDungeonData(data);
    }

    /// <summary>
    /// Wired to the next-map button. It pages to next_id with the same guards.
    /// </summary>
    public void LeftBtn(GameObject go)
    {
        if (_currendDungeonData == null)
        {
            return;
        }
        if (_currendDungeonData.next_id == 0)
        {
            return;
        }
        DungeonData data = Singleton<PVEDataManager>.Instance.GetDungeonByID(_currendDungeonData.next_id);
        SetDungeonData(data);
    }

    /// <summary>
    /// Sends the stand-alone game request for the current level and dungeon. GameModule's current
    /// level and dungeon are set before the checks, so they keep those values even if the level or
    /// its map is not found and the method returns without sending. The map id comes from the
    /// level's map_id through the land config and is sent as a string.
    /// </summary>
    public void StartGame(GameObject go)
    {
        StandAloneGame request = new StandAloneGame();
        request.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        request.level_id = (uint)_cirrentLevelData.id;
        Singleton<GameModule>.Instance.CurrentLevel = _cirrentLevelData.id;
        Singleton<GameModule>.Instance.CurrentDungeon = _currendDungeonData.id;
        LevelData mLevelData = Singleton<PVEDataManager>.Instance.GetLevelByID(Singleton<GameModule>.Instance.CurrentLevel);
        if (mLevelData == null)
        {
            CommonFunction.DebugLog("Cant Find the data of level id = " + Singleton<GameModule>.Instance.CurrentLevel);
            return;
        }
        MapInfo mMapinfo = Singleton<PVEDataManager>.Instance.LandConfigData.GetMapInfoByID(mLevelData.map_id);
        if (mMapinfo == null)
        {
            CommonFunction.DebugLog("Cant Find the mapinfo of map  = " + mLevelData.map_id);
            return;
        }
        Singleton<GameModule>.Instance.CurrentMapID = mMapinfo.mMapdata.ID;
        
        request.map_id = mMapinfo.mMapdata.ID.ToString();
        Singleton<ChooseGameTypeModule>.Instance.StandAloneGameQuest(request);
    }

   //抽卡按钮
    public void PumpCard(GameObject go)
    {
        // The button texture's name shows the state set by CheckPropinroom and Showcard. "button"
        // means no card is held, so a 500-gold confirmation opens with GotoCardTipConfirm as its
        // confirm handler; any other texture shows the card already held.
        if (_ui == null)
        {
            return;
        }
        //播放按钮音效
        PlaySoundManager.PlaySoundOneShot("sys_click");
        if (_ui.CardBtnBGUITexture.mainTexture.name.Equals("button"))
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
            Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo("确定消耗[ff0000]500金币[-]抽卡？", GotoCardTipConfirm, null, null, "抽取机会卡");
            _ui.CardBtnEffUISprite.gameObject.SetActive(true);
        }
        else
        {
            //显示最新抽到的卡
            Showcard((uint)Singleton<MainPlayer>.Instance.PropInRoom.id);
            _ui.CardBtnEffUISprite.gameObject.SetActive(false);
        }
  }

    #region 抽卡
    public void GotoCardTipConfirm(GameObject button)
    {
        // Confirm handler for the draw dialog. With at least 500 gold it asks RoomModule for a
        // card; otherwise it opens a message box that offers the gold store.
        if (Singleton<MainPlayer>.Instance.GoldNumber >= 500)
        {
            Singleton<RoomModule>.Instance.Card();
        }
        else
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("金币不足！", "抽取机会卡", "前往商店", Singleton<UISystem>.Instance.RoomUI.GotoStoreGold, MsgBoxDisType.TELETEXTGOLD);
        }
    }

    /// <summary>
    /// Applies a drawn card: it stores the id as the room prop and fills the card popup through
    /// Showcard. It then resets the highlight to full scale and white before starting a 0.4 s scale
    /// tween and a 1 s colour tween, so each draw replays the effect from the same start.
    /// </summary>
    public void ShowCardMessage(uint cardid)
    {
        //播放音效
        PlaySoundManager.PlaySoundOneShot("sys_extractcard");

        Singleton<MainPlayer>.Instance.PropInRoom.id = (int)cardid;
        Showcard((uint)Singleton<MainPlayer>.Instance.PropInRoom.id);
        _ui.Cardspecially.transform.localScale = Vector3.one;
        _ui.CardspeciallySprite.color = Color.white;
        UITweener.Begin<TweenScale>(_ui.Cardspecially.gameObject, 0.4f);
        UITweener.Begin<TweenColor>(_ui.CardspeciallySprite.gameObject, 1f);
    }

    public void Showcard(uint cardid)
    {
        // Closes the draw confirmation UI, shows the card popup and fills it from the card's
        // config entry. The name and property texts store line breaks as a backslash followed by
        // n, which are turned into real newlines. The chance-card button switches to the card's
        // in-room texture, which is what PumpCard later checks.
        Singleton<UISystem>.Instance.CloseGameUI("MessageTwochooseUI");
        _ui.CardTip.SetActive(true);
        _ui.Cardbcakground.mainTexture = ResourceLoadManager.Instance.GetResources(MonoSingleton<Boot>.Instance.RandomCardConfigData.GetDate((int)cardid).backgroundname) as Texture;
        _ui.Card_Icon.mainTexture = ResourceLoadManager.Instance.GetResources(MonoSingleton<Boot>.Instance.RandomCardConfigData.GetDate((int)cardid).Cardename) as Texture;
        _ui.Card_name.text = MonoSingleton<Boot>.Instance.RandomCardConfigData.GetDate((int)cardid).item_name.Replace("\\n", "\n");
        _ui.Card_property.text = MonoSingleton<Boot>.Instance.RandomCardConfigData.GetDate((int)cardid).property.Replace("\\n", "\n");
        _ui.CardBtnBGUITexture.mainTexture = ResourceLoadManager.Instance.GetResources(MonoSingleton<Boot>.Instance.RandomCardConfigData.GetDate((int)cardid).cardinroom) as Texture;
        _ui.CardBtnEffUISprite.gameObject.SetActive(false);
    }

    /// <summary>
    /// Repeat draw from the card popup. While isAgainGetcard is true, a player with under 500 gold
    /// gets a hint. Otherwise a card is requested, the button locks, and PumpCardCdTime is added to
    /// the scheduler with a 1-second interval. Clicks during the lock only play the sound.
    /// </summary>
    public void Cardagain(GameObject button)
    {
        //播放按钮音效
        PlaySoundManager.PlaySoundOneShot("sys_click");
        //如果金币不足则提示
        if (isAgainGetcard)
        {
            if (Singleton<MainPlayer>.Instance.GoldNumber < 500)
            {
                MonoSingleton<HintManager>.Instance.AddHintStr("金币不足！");
            }
            else
            {
                Singleton<RoomModule>.Instance.Card();
                isAgainGetcard = false;
                Scheduler.Instance.AddTimer(1f, true, PumpCardCdTime); 
            }
        }
    }
    /// <summary>
    /// 再抽一张卡时间间隔
    /// </summary>
    public void PumpCardCdTime()
    {
        // Runs on each timer tick and decrements the countdown. Once the countdown is 0 or below,
        // it removes its own timer, clamps the value to 0 and unlocks repeat draws. Starting from
        // 0, the first tick unlocks; starting from 3, the third tick does.
        againGetcardcountdowntime--;
        if (againGetcardcountdowntime <= 0)
        {
            Scheduler.Instance.RemoveTimer(PumpCardCdTime);
            againGetcardcountdowntime = 0;
            isAgainGetcard = true;
        }
    }
    public void Card_Confirm(GameObject button)
    {
        if (_ui == null)
        {
            return;
        }
        //播放按钮音效
        PlaySoundManager.PlaySoundOneShot("sys_click");
        // Only the popup closes; the drawn card stays stored and shown on the button.
        _ui.CardTip.SetActive(false);
    }
    #endregion
    public void OpenHelp(GameObject go)
    {
        Singleton<UISystem>.Instance.ShowGameUI("PVEHelp");
    }
    public void BackChooseRoom(GameObject go)
    {
        // Leaves the PVE screen by switching the boot state machine to the hall state.
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(HallState.StateName);
    }
        #region NormalMode
    //生成关卡按钮信息
    public void CreatTollgateItem(List<LevelData> datas)
    {
        // Brings the pooled level buttons in line with datas and selects the player's next level.
        // order is the pool size minus the level count: 2 pooled for 5 levels gives -3 and three
        // new items, while 6 pooled for 4 levels gives 2 and items 4 and 5 are hidden. Each active
        // item gets its level, a cleared highlight and the SelectLevel click handler. The current
        // level's index, or 0 if that level is not in this dungeon, is selected and its fraction
        // of the list is stored for scrolling; for example, index 3 of 10 gives 0.3.
        if (_pveItemObj == null)
        {
            // A missing prefab is only logged, and the method continues.
            CommonFunction.DebugLog("_pveItemObj == null");
        }
        mCurrentValue = 0;
        LevelData current = GetPlayerCurrentLVData();
        int _num = _itemList.Count;
        int names_num = datas.Count;
        int order = _num - names_num;

        int currentindex = 0;
        if (order < 0)
        {
            for (int i = 0; i < Mathf.Abs(order); i++)
            {
                GameObject Item = CommonFunction.InstantiateObject(_pveItemObj, _ui.TollgateitemUIGrid.transform);
                PveItem pveItem = Item.GetComponent<PveItem>();
                _itemList.Add(pveItem);
                pveItem.SetSelectBG(false);
            }
        }
        else if (order > 0)
        {
            for (int i = names_num; i < _num; i++)
            {
                _itemList[i].gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < names_num; i++)
        {
            _itemList[i].gameObject.SetActive(true);
            _itemList[i].SetInfo((LevelData)datas[i]);
            _itemList[i].SetSelectBG(false);

            if (current != null)
            {
                if (current.id == datas[i].id)
                    currentindex = i;
            }
            UIEventListener.Get(_itemList[i].gameObject).onClick = SelectLevel;
        }
        // With no levels, the detail panel and preItem keep the previous level's state.
        if (datas.Count > 0)
        {
            SetLevelData(datas[currentindex]);
            _itemList[currentindex].SetSelectBG(true);
            preItem = _itemList[currentindex];
            if (datas.Count > 1)
            {
                mCurrentValue = (float)currentindex / (float)datas.Count;
            }
            else
            {
                mCurrentValue = 0;
            }
        }
        // The grid repositions on a later update after repositionNow is set, so the scroll
        // position is deferred through Scheduler.AddFrame with a count of 3 to SetCurrentLVPos,
        // once the items are laid out.
        _ui.TollgateitemUIScrollView.ResetPosition();
        _ui.TollgateitemUIGrid.repositionNow = true;

        Scheduler.Instance.AddFrame(3, false, SetCurrentLVPos);
    }
    /// <summary>
    /// Applies the stored fraction horizontally, first without and then with scrollbar updates.
    /// </summary>
    public void SetCurrentLVPos()
    {
        _ui.TollgateitemUIScrollView.SetDragAmount(mCurrentValue, 0, false);
        _ui.TollgateitemUIScrollView.SetDragAmount(mCurrentValue, 0, true);
    }
    /// <summary>
    /// Item currently highlighted, so SelectLevel can clear it. CreatTollgateItem resets it on each
    /// rebuild.
    /// </summary>
    PveItem preItem;
    /// <summary>
    /// Scroll fraction for the selected item, written by CreatTollgateItem and read by
    /// SetCurrentLVPos.
    /// </summary>
    float mCurrentValue = 0;
    /// <summary>
    /// Moves the highlight from the previous item to the clicked one and shows its level. The level
    /// becomes current even if it is not yet playable.
    /// </summary>
    public void SelectLevel(GameObject go)
    {
        if (preItem != null)
        {
            preItem.SetSelectBG(false);
        }
        PveItem itemData = go.GetComponent<PveItem>();
        itemData.SetSelectBG(true);
        preItem = itemData;
        SetLevelData(itemData.Data);
    }
    /// <summary>
    /// Works like SetLVBtnEnabled but for the start button, swapping between green and grey art.
    /// </summary>
    public void SetStartGameBtnEnabled(bool enabled)
    {
        CommonFunction.SetBtnEnabled(_ui.BeginGameBtnUIButton, enabled);
        if (_ui.BeginGameBtnUIButton.tweenTarget != null)
        {
            UISprite sprite = _ui.BeginGameBtnUIButton.tweenTarget.GetComponent<UISprite>();
            if(sprite != null)
            {
                if(enabled)
                {
                    sprite.spriteName = "buttonlowgreen";
                }
                else
                {
                    sprite.spriteName = "buttonlowgrey";
                }
            }
        }
    }
    #endregion NormalMode 
    #region NewbieGuide

    //打开新手引导界面
    public void OpenNewbieGuidePn(GameObject go)
    {
        //如果没有打开过新手引导并且不是新手领取页面，则打开引导页面
        if(!Singleton<MainPlayer>.Instance.IsLevelGuidePass(LevelGuideType.BASE_GAME_RULE)
            && Singleton<MainPlayer>.Instance.Guide_schedule[(int)GuideType.GT_PVE] < (int)telnorix.proto.msg.GuideStateType.GTS_PVE_GIFT)
        {
            // A guide request with the current PVE step is sent only while the base-rules guide is
            // unpassed and that step is below the gift step. After this, the method sets the type
            // to None, hides the PVE panels and builds the guide list. The go argument is not
            // used, including when Initialize passes the level-item prefab.
            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_PVE, (uint)Singleton<MainPlayer>.Instance.Guide_schedule[(int)GuideType.GT_PVE]);
        }
        //点击新手引导清空当前难度选项
        _currentType = DungeonTypeEnum.None;


        //控制相关UI
        PVEControlShow(false);
        //设置标题
        SetNewbieGuide();
        //生成 新手引导Item
        CreatNewbieGuideItem();
    }
    /// <summary>
    /// Toggles between the two views. True shows the PVE background and its controls and hides the
    /// guide list; false does the opposite and uses the guide background.
    /// </summary>
    public void PVEControlShow(bool isShow)
    {
        if (isShow)
        {
            _ui.BGUITexture.mainTexture = PVEBG;
        }
        else 
        {
            _ui.BGUITexture.mainTexture = PVENewbieGuideBG;
        }
        _ui.GetaeardObj.SetActive(isShow);
        _ui.HelpBtnObj.SetActive(isShow);
        _ui.PumpCardBtnObj.SetActive(isShow);
        _ui.ConditionObj.SetActive(isShow);
        _ui.ChooseDiffcultyObj.SetActive(isShow);
        _ui.BeginGameBtnObj.SetActive(isShow);
        _ui.NewbieGuideDiffcultyObj.SetActive(!isShow);
    }
    public void CreatNewbieGuideItem()
    {
        // Syncs guide entries with the level-guide config. Existing entries are refreshed in place
        // with the first configs, and only the extra configs get new items, each wired to
        // GoToNewbieGuilde at creation. Example: 2 entries and 5 configs update the 2 and create 3
        // from configs 2 to 4.
        List<LevelGuideData> guidedatas = MonoSingleton<Boot>.Instance.LevelGuideConfigData.levelGuideList;
        int names_num = _NewbieGuidlList.Count;
        int order = guidedatas.Count - names_num;

        if (_NewbieGuidlList.Count >0)
        {
            for (int i = 0 ;i<names_num;i++)
            {
                _NewbieGuidlList[i].SetInfo(guidedatas[i]);
            }
        }
        if (order > 0)
        {
            for (int i = 0; i < order; i++)
            {
                GameObject Item = CommonFunction.InstantiateObject(PVENewbieGuideItem, _ui.NewbieGuideDiffcultyUIGrid.transform);
                NewbieGuideLVItem script = Item.GetComponent<NewbieGuideLVItem>();
                script.SetInfo(guidedatas[i+names_num]);
                _NewbieGuidlList.Add(script);
                UIEventListener.Get(Item).onClick = GoToNewbieGuilde;
            }
        }
        _ui.NewbieGuideDiffcultyUIGrid.repositionNow = true;
        _ui.NewbieGuideDiffcultyScrollView.ResetPosition();
    }
    public void GoToNewbieGuilde(GameObject go)
    {
        // Starts the guide level matching the clicked entry's type through RoomModule.
        NewbieGuideLVItem data = go.GetComponent<NewbieGuideLVItem>();
        Singleton<RoomModule>.Instance.EnterLevelGuide(data._data.type);
    }
        #endregion NewbieGuide
    #endregion

    #region Base
    public override void Destroy()
    {
        // After the base teardown, this drops the pooled references and the selection. The guide
        // item prefab is nulled so LoadResources loads it again, while the other cached assets
        // stay.
        base.Destroy();
        _itemList.Clear();
        _NewbieGuidlList.Clear();
        preItem = null;
        PVENewbieGuideItem = null;
    }
        #endregion Base
}
