/*
 * Runs one purchasable city square on the board. It loads building and effect prefabs from table
 * data, tracks which of five building slots exist, who owns the tile and a toll multiplier, and
 * keeps the 3D buildings, signs, effects and price label in step with server messages. Handlers
 * such as BuildCity, OccupyCityNet, ForciblyOccupyNet, DonateCity, AfterExchange, ForceSellCity
 * and BankruptSell change IsBuild, IsOccupy, _owner, TeamID, CityLevel and Factor, then call
 * ShowPrice, which reads GetCityToll. Initialize must run before anything else, because it creates
 * the Price, Toll and IsBuild arrays and finds the price label. Ownership is mirrored in the
 * owner's _myCitys list, and owner changes remove the city from the old list and add it to the new
 * one. Some visual teardown is deferred through Scheduler timers, and each timer callback returns
 * early once the game is no longer running.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Script.Common;

/// <summary>
/// Relies on the base CeilAction for CeilTransform, the cell's root transform under which every
/// child anchor used here is looked up by name, and for CeilID, which is sent to the server and UI.
/// </summary>
public class CityAction : CeilAction
{
    //城市等级，CityLevel 4 为地标
    public enum BuildLevel
    {
        /// <summary>
        /// The value 4 matches the landmark slot, which is index 4 in IsBuild, Price and Toll and
        /// CityLevel 4 in the code below.
        /// </summary>
        BL_5_BONUS = 4
    }
    public string CityName;
    public UILabel LandPrice;
	/// <summary>
	/// Prefabs for slots 0 to 4, with slot 4 the landmark, loaded by name in Initialize and
	/// instantiated by BuildBuilding.
	/// </summary>
	public GameObject _buildingPrefab0;
	public GameObject _buildingPrefab1;
	public GameObject _buildingPrefab2;
	public GameObject _buildingPrefab3;
	public GameObject _buildingPrefab4;
	public GameObject DoubleEffectPrefab;
	public GameObject CircleEffectPrefab;
	public GameObject OlympicEffectPrefab;
	/// <summary>
	/// Holds the ring effect made by Chained or StartDoubleArea; RemoveChained leaves it alive
	/// while the double area is active.
	/// </summary>
	public GameObject ChainEffect;
	/// <summary>
	/// At most one of these signs exists at a time: ShowDoubleSign destroys the Olympic sign and
	/// ShowOlympicSign destroys the double sign.
	/// </summary>
	public GameObject SignDouble;
	public GameObject SignOlympic;
	/// <summary>
	/// Live building instances. _building0 is the bare-land marker and is destroyed when any of
	/// levels 1 to 3 is built; _landmark replaces levels 1 to 3.
	/// </summary>
	public GameObject _building0;
	public GameObject _building1;
    public GameObject _building2;
	public GameObject _building3;
	public GameObject _landmark;
	public string Building0Name;
	public string Building1Name;
	public string Building2Name;
	public string Building3Name;
	public string LandMarkName;

	/// <summary>
	/// -1 while nobody owns the tile; otherwise the owner's team, which IsMine compares against the
	/// local player's team.
	/// </summary>
	public int TeamID;

	private int _buildAsset;

	/// <summary>
	/// Stays set while IsOccupy is true; GetOwner returns null whenever IsOccupy is false, even if
	/// this field is not null.
	/// </summary>
	private PlayerController _owner;

	/// <summary>
	/// Five entries each: index 0 is the land, 1 to 3 the buildings and 4 the landmark.
	/// GetBuildAsset and GetCityToll add up the entries whose IsBuild slot is true.
	/// </summary>
	public int[] Price;
	public int[] Toll;

	/// <summary>
	/// Toll multiplier applied in GetCityToll. It starts at 1, is replaced by server-sent values in
	/// Chained, StartDoubleArea, HostOlympic and ReconnectInit, and on a sale falls back to 2 in a
	/// double area or 1 otherwise.
	/// </summary>
	public int Factor;

	public int CountryID;
    public int AreaId;

	/// <summary>
	/// Highest building level: -1 when unowned, 1 to 3 for buildings and 4 for the landmark. It is
	/// set to 0 only in DemolitionBuilding, when level 1 is knocked down to the bare marker.
	/// </summary>
	public int CityLevel;
	/// <summary>
	/// Several slots are true at once: a level-3 city has slots 0 to 3 set, and the toll is the sum
	/// over every true slot.
	/// </summary>
	public bool[] IsBuild;
	public bool IsOccupy;
    public bool IsStartDoubleArea;
    public bool IsHostingOlympic;
    public bool IsChain;
    /// <summary>
    /// Mirror the map-wide registrations GMap.FreeTollCity and GMap.ThirtyPercentOffTollCity, which
    /// point at this city while the flag is set.
    /// </summary>
    public bool ChanceFreeToll;
    public bool ChanceThirtyOffTool;
    /// <summary>
    /// Power-outage visuals: the Eff object comes from SpecialEffectManager, the Obj is an
    /// instantiated ring and the Round is a UI turn counter. Each is created only when null, so
    /// repeated calls reuse the existing object.
    /// </summary>
    public GameObject PowerOutAgesEff;
    public GameObject PowerOutAgesObj;
    public GameObject PowerOutageRound;
    public GameObject SandStormEff;
    public GameObject SandStormObj;
    public GameObject SandStormRound;

    public GameObject SelectedEffect;
    /// <summary>
    /// Tints multiplied into the building materials; DarkColor halves each RGB channel while a
    /// power outage is active.
    /// </summary>
    public Color NormalColor;
    public Color DarkColor;

    public GameObject SellLandTips;

    public int CityColor;

	/// <summary>
	/// Fills the tile from its table row and resets it to the unowned state, so it must run before
	/// any network handler touches the arrays or LandPrice.
	/// </summary>
	public override void Initialize (LandDate ld)
	{
        CityColor = ld.LandColor;

        NormalColor = Color.white;
        // 0.5 on each of red, green and blue renders the buildings at half brightness when
        // ChangeBuildingColorState(DarkColor) is applied.
        DarkColor = new Color(0.5f, 0.5f, 0.5f, 1);
      
		CityName = ld.Name;

		Building0Name = ld.Buildinglv0;
		Building1Name = ld.Buildinglv1;
		Building2Name = ld.Buildinglv2;
		Building3Name = ld.Buildinglv3;
		LandMarkName = ld.Buildinglandmark;

        // Prefabs are looked up under Resources at "Prefabs_Building/" plus the table name. A
        // missing asset gives null through the as cast; only the landmark is logged here, and any
        // other gap shows up only when BuildBuilding instantiates it.
        _buildingPrefab0 = Resources.Load("Prefabs_Building/" + Building0Name) as GameObject;
        _buildingPrefab1 = Resources.Load("Prefabs_Building/" + Building1Name) as GameObject;
        _buildingPrefab2 = Resources.Load("Prefabs_Building/" + Building2Name) as GameObject;
        _buildingPrefab3 = Resources.Load("Prefabs_Building/" + Building3Name) as GameObject;
        _buildingPrefab4 = Resources.Load("Prefabs_Building/" + LandMarkName) as GameObject;
        if (_buildingPrefab4 == null)
        {
            Debug.Log(LandMarkName + "_buildingPrefab4");
        }
        DoubleEffectPrefab = Resources.Load("Prefabs_Effects/DC-SJTD01") as GameObject;
        CircleEffectPrefab = Resources.Load("Prefabs_Effects/DC-SJTD02") as GameObject;
        OlympicEffectPrefab = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/DC-AYH02",false) as GameObject;
        // The cell must have a child named "Price" with a UILabel; ShowPrice writes every toll or
        // multiplier text to it.
        LandPrice = CeilTransform.FindChild("Price").GetComponent<UILabel>();

		// -1 for both marks the tile as unowned, and a Factor of 1 leaves tolls unscaled until a
		// chain, double area or Olympic event changes it.
		TeamID = -1;
		CityLevel = -1;

		Factor = 1;

		// Fixed at five slots to match IsBuild; every later index 0 to 4 relies on this size.
		Price = new int[5];
		Toll = new int[5];
		
		Price [0] = ld.LandPrice;
		Price [1] = ld.Landlv1Price;
		Price [2] = ld.Landlv2Price;
		Price [3] = ld.Landlv3Price;
		Price [4] = ld.LandmarkPrice;
		
		Toll [0] = ld.LandToll;
		Toll [1] = ld.Landlv1Toll;
		Toll [2] = ld.Landlv2Toll;
		Toll [3] = ld.Landlv3Toll;
        Toll[4] = ld.LandmarkToll;
        
        AreaId = ld.AreaID;

		// A fresh array, so every slot starts false and the initial toll and asset are both 0.
		IsBuild = new bool[5];
		IsOccupy = false;
		_owner = null;
        IsChain = false;
    }

    /// <summary>
    /// Rebuilds the tile from a server snapshot after reconnecting: multiplier effects first, then
    /// the owner and buildings, then relief effects, and finally Factor and the label.
    /// </summary>
    public void ReconnectInit(telnorix.proto.msg.EnterGameResp.LandState landState)
    {
        _owner = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(landState.owner);
        CommonFunction.DebugLog("Owner ..." + _owner, LogType.Log);
        // The chain and double-area effects are applied before the owner is set, so the
        // IsStartDoubleArea check below can already show the double sign. Both receive
        // total_coeff, which is written to Factor again at the end.
        if (landState.chained_coeff != 1)
        {
            Chained(landState.total_coeff);
        }
        CommonFunction.DebugLog(landState.init_coeff, LogType.Log);
        if (landState.init_coeff != 1)
        {
            StartDoubleArea(landState.total_coeff);
        }
        // GetPlayerByID gives null for an unowned tile; only the relief and Factor steps below
        // then apply.
        if (_owner != null)
        {
            IsOccupy = true;
            _owner._myCitys.Add(this);
            TeamID = _owner.GamePlayerData.GetTeamID();
            
            if ( IsStartDoubleArea )
            {
                ShowDoubleSign();
            }

            // Without the landmark (4), each listed level is built in ascending order. For
            // example, cities {0,1,2} set slots 0 to 2, call BuildBuilding(1) and then (2), and
            // leave CityLevel at 2. The flag for level 0 is instantiated only when 0 is the sole
            // entry.
            if (!landState.cities.Contains(4) )
            {
                if (landState.cities.Contains(0))
                {
                    IsBuild[0] = true;
                    if (landState.cities.Count == 1)
                    {
                        BuildBuilding(0);
                    }
                }
                if (landState.cities.Contains(1) && !IsBuild[1])
                {
                    BuildBuilding(1);
                    IsBuild[1] = true;

                    // Keeps a higher CityLevel already recorded from being lowered back to 1.
                    if (!IsBuild[2] && !IsBuild[3])
                    {
                        CityLevel = 1;
                    }
                }
                if (landState.cities.Contains(2) && !IsBuild[2])
                {
                    BuildBuilding(2);

                    IsBuild[2] = true;
                    if ( ! IsBuild[3] )
                    {
                        CityLevel = 2;
                    }
                }
                if (landState.cities.Contains(3) && !IsBuild[3])
                {
                    BuildBuilding(3);

                    IsBuild[3] = true;

                    CityLevel = 3;
                }
            }
            else if (landState.cities.Contains(4))
            {
                // A landmark already built makes the whole method return here, skipping the
                // relief, Factor and ShowPrice steps below.
                if (IsBuild[4]) return;

                IsBuild[0] = true;
                IsBuild[1] = true;
                IsBuild[2] = true;
                IsBuild[3] = true;
                IsBuild[4] = true;

                CityLevel = 4;
                // The owner must already be set, because BuildBuilding textures the landmark
                // through GetOwner(), which returns null unless IsOccupy is true.
                BuildBuilding(4);
            }
        }

        // A positive relief_term restores the active relief: a sandstorm gives the 30%-off state
        // and a power outage gives the free-toll state. Other relief types change nothing.
        if ( landState.relief_term > 0 )
        {
            switch ( landState.relief_type )
            {
                case telnorix.proto.msg.EnterGameResp.ReliefType.SANDSTORM:    
                    ThirtyPercentOffToll();
                    break;
                case telnorix.proto.msg.EnterGameResp.ReliefType.POWER_OUTAGES:
                    FreeToll();
                    break;
            }
        }

        // Overwrites whatever Chained or StartDoubleArea set, so the label shows the server's
        // combined coefficient.
        Factor = landState.total_coeff;
        ShowPrice();
    }

    /// <summary>
    /// Applies the same level-building rules as ReconnectInit for tutorial placements, with no
    /// coefficient or relief handling, then schedules GuideNextStepTimer two seconds later.
    /// </summary>
    public void NewGuideBuild(List<int> ilist, uint ownerid)
    {
    	_owner = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(ownerid);
    	if (_owner != null)
    	{
    		IsOccupy = true;
    		_owner._myCitys.Add(this);
    		TeamID = _owner.GamePlayerData.GetTeamID();

    		if (!ilist.Contains(4))
    		{
    			if (ilist.Contains(0))
    			{
    				IsBuild[0] = true;
    				if (ilist.Count == 1)
    				{
    					BuildBuilding(0);
    				}
    			}
    			if (ilist.Contains(1) && !IsBuild[1])
    			{
    				BuildBuilding(1);
    				IsBuild[1] = true;

    				if (!IsBuild[2] && !IsBuild[3])
    				{
    					CityLevel = 1;
    				}
    			}
    			if (ilist.Contains(2) && !IsBuild[2])
    			{
    				BuildBuilding(2);

    				IsBuild[2] = true;
    				if (!IsBuild[3])
    				{
    					CityLevel = 2;
    				}
    			}
    			if (ilist.Contains(3) && !IsBuild[3])
    			{
    				BuildBuilding(3);

    				IsBuild[3] = true;

    				CityLevel = 3;
    			}
    		}
    		else
    		{
    			if (IsBuild[4]) return;

    			IsBuild[0] = true;
    			IsBuild[1] = true;
    			IsBuild[2] = true;
    			IsBuild[3] = true;
    			IsBuild[4] = true;
				
    			CityLevel = 4;
    			BuildBuilding(4);
    		}
    	}

    	ShowPrice();
    	Scheduler.Instance.AddTimer(2.0f, false, GuideNextStepTimer);
    }

    /// <summary>
    /// Advances the tutorial according to the current GameGuideStep. Steps 31 and 33, step 30 on
    /// cell 32, and steps 13 and 14 send the next guide request, while steps 4, 12, 13 and 14 also
    /// set up frames or chains on fixed cells.
    /// </summary>
    public void GuideNextStepTimer()
    {
        if (!Singleton<GameModule>.Instance.isInGame) return;

    	if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 31)
    	{
    		Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest (Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
    	}

    	if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 30 && CeilID == 32)
    	{
    		Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest (Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
    	}

    	if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 33)
    	{
    		Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest (Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
    	}

    	if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 4)
    	{
    		// Points the colour-tips frame at cell 7 through UIFollowTarget so the guide
    		// highlights that tile.
    		Singleton<UISystem>.Instance.GameUI._ui._guide1BuildingColorTips.transform.FindChild("NewGuideFrame2/Frame").GetComponent<UIFollowTarget>().target = Singleton<GameModule>.Instance.GMap.GetCeil(7).transform;
    		Singleton<UISystem>.Instance.GameUI._ui._guide1BulidingFlashingFrame1.Flashing();
    		Singleton<UISystem>.Instance.GameUI._ui._guide1BulidingFlashingFrame1.Flashing();
    		Singleton<UISystem>.Instance.GameUI._ui._guide1BuildingColorTips.SetActive(true);
    		Singleton<UISystem>.Instance.GameUI.SetColorFrameTarget();
    	}

    	// Casts cell 7's Action to CityAction, so that cell must hold a city. Step 12 acts only
    	// once cell 7 is owned, then chains cells 6 to 8 with a factor of 2.
    	if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 12 && ((CityAction)Singleton<GameModule>.Instance.GMap.GetCeil(7).Action).IsOccupy)
    	{
    		Singleton<GameModule>.Instance.GMap.ShowCityChain (2);
    		((CityAction)Singleton<GameModule>.Instance.GMap.GetCeil (6).Action).Chained(2);
    		((CityAction)Singleton<GameModule>.Instance.GMap.GetCeil (7).Action).Chained(2);
    		((CityAction)Singleton<GameModule>.Instance.GMap.GetCeil (8).Action).Chained(2);
    		Singleton<UISystem>.Instance.GameUI._ui._guide2Step12_1.SetActive (true);
    	}

    	if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 13)
    	{
    		// Steps 13 and 14 chain fixed pairs of cells (11 and 12, then 18 and 20) with a factor
    		// of 2 before requesting the next step.
    		Singleton<GameModule>.Instance.GMap.ShowCityChain (3);
    		((CityAction)Singleton<GameModule>.Instance.GMap.GetCeil (11).Action).Chained(2);
    		((CityAction)Singleton<GameModule>.Instance.GMap.GetCeil (12).Action).Chained(2);
    		Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest (Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
    	}

    	if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 14)
    	{
    		Singleton<GameModule>.Instance.GMap.ShowCityChain (5);
    		((CityAction)Singleton<GameModule>.Instance.GMap.GetCeil (18).Action).Chained(2);
    		((CityAction)Singleton<GameModule>.Instance.GMap.GetCeil (20).Action).Chained(2);
    		Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest (Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
    	}
    }
	
	public override void Uninitialize ()
	{
	}

	public override void Trigger ()
	{
        // Makes this cell the map's active cell when a piece lands on it.
        Singleton<GameModule>.Instance.GMap.ActiveCeil = CeilTransform.GetComponent<Ceil>();
		CommonFunction.DebugLog("City", LogType.Log);
    }

    /// <summary>
    /// The local player gets the purchase UI; for others a tip is shown over that player.
    /// ActiveCeil is then set from land_id in the message, not from this instance.
    /// </summary>
    public void OnCity(telnorix.proto.msg.PromptPlayerOpt prompPlayerOpt)
    {
        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            ShowBuyCityUI(prompPlayerOpt);
        }
        else
        {
            Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(prompPlayerOpt.player_id, "正在购买地区");
        }
        Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(prompPlayerOpt.land_id);
    }

    public void ShowBuildLandmarkTips(telnorix.proto.msg.PromptPlayerOpt prompPlayerOpt)
    {
        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ShowLandMarkTips(prompPlayerOpt);
        }
        else
        {
            Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(prompPlayerOpt.player_id, "正在购买地区");
        }
    }

    /// <summary>
    /// An empty land_lvs means the server offers nothing to buy, so the turn is ended at once
    /// without showing any UI.
    /// </summary>
    public void ShowBuyCityUI(telnorix.proto.msg.PromptPlayerOpt prompPlayerOpt)
    {
        Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(prompPlayerOpt.land_id);
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);
        
        if (prompPlayerOpt.land_lvs.Count > 0)
        {
            Singleton<UISystem>.Instance.GameUI.ShowCityTips(prompPlayerOpt.land_lvs, prompPlayerOpt, CeilID);
        }
        else
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
        }
    }

    /// <summary>
    /// The local player gets the forced-acquisition dialog; every other client only sees a tip over
    /// the acting player.
    /// </summary>
    public void ShowForceOccupyTips(telnorix.proto.msg.PromptPlayerOpt prompPlayerOpt)
    {
        Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(prompPlayerOpt.land_id);
        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ForceOccupy(prompPlayerOpt);
        }
        else
        {
            Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(prompPlayerOpt.player_id, "正在收购");
        }
    }

    /// <summary>
    /// Compares teams, not owners, so a teammate's city also counts as mine. The local account must
    /// resolve to a player through GetPlayerByID.
    /// </summary>
    public bool IsMine()
    {
        if (!IsOccupy) return false;
        if (TeamID == Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.GetTeamID())
        {
            return true;
        }
        
        return false;
    }

    public PlayerController GetOwner()
    {
        if (!IsOccupy) return null;
        return _owner;
    }

    /// <summary>
    /// Marks the land slot as built without instantiating the flag; BuildCity does that when level
    /// 0 arrives alone. The owner id must resolve to a player, because its _myCitys and team are
    /// read straight away.
    /// </summary>
    public void OccupyCityNet(uint ownerid)
    {
        IsOccupy = true;

        _owner = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(ownerid);

        _owner._myCitys.Add(this);
        TeamID = _owner.GamePlayerData.GetTeamID();
        IsBuild[0] = true;
        CommonFunction.DebugLog("Owner id..." + ownerid, LogType.Log);
        if ( IsStartDoubleArea )
        {
            ShowDoubleSign();
        }
        ShowPrice();
        CommonFunction.DebugLog("Ownerid..." + ownerid + "...CityId.." + CeilTransform.GetComponent<Ceil>().CeilId, LogType.Log);
    }

    /// <summary>
    /// Returns at once if the landmark already exists. It sets only slot 4, so the toll adds
    /// Toll[4] to whatever slots 0 to 3 already contribute.
    /// </summary>
    public void BuildLandMarkNet()
    {
        if (IsBuild[4])
            return;

        IsBuild[4] = true;
        CityLevel = 4;
        
        BuildBuilding(4);
        ShowPrice();
    }

    /// <summary>
    /// Applies a build result using only lands[0] of the sync message. Levels above 0 rely on the
    /// city already being occupied, either earlier or through a 0 in this same list, because
    /// BuildBuilding reads GetOwner().
    /// </summary>
    public void BuildCity(telnorix.proto.msg.SyncLandsState syncLandState)
    {
        List<int> ilist = new List<int>();
        ilist.Clear();

        for( int i=0; i < syncLandState.lands[0].level.Count; ++i )
        {
            ilist.Add(syncLandState.lands[0].level[i]);
        }

        Singleton<UISystem>.Instance.GameUI.CloseCityTips();

        // Level 0 means a fresh purchase: the owner is recorded first. The flag model is made only
        // when nothing else was bought, since any building would destroy it straight away.
        if (ilist.Contains(0))
        {
            OccupyCityNet(syncLandState.lands[0].owner);

            if (ilist.Count == 1)
            {
                CommonFunction.DebugLog("Build Flag", LogType.Log);
                BuildBuilding(0);
            }

            CommonFunction.DebugLog("Occupy City", LogType.Log);
        }
        if ( ilist.Contains(1) && ! IsBuild[1])
        {

            BuildBuilding(1);
            IsBuild[1] = true;

            if (!IsBuild[2] && !IsBuild[3])
            {
                CityLevel = 1;
            }
        }
        if ( ilist.Contains(2) && ! IsBuild[2])
        {
            BuildBuilding(2);

            IsBuild[2] = true;
            if (!IsBuild[3])
            {
                CityLevel = 2;
            }
        }
        if ( ilist.Contains(3) && !IsBuild[3] )
        {
            BuildBuilding(3);

            IsBuild[3] = true;

            CityLevel = 3;
        }
        // The landmark goes through BuildLandMarkNet, which ignores repeats, after its sound has
        // played.
        if( ilist.Contains(4) )
        {
            PlaySoundManager.PlaySoundOneShot("sys_buildlandmark");
            BuildLandMarkNet();
        }
        ShowPrice();
    }

    /// <summary>
    /// Shows the toll for an owned tile, or "X" plus Factor while a chain, double area or Olympic
    /// multiplier is active. An unowned tile is blank unless it is in a double area.
    /// </summary>
    public void ShowPrice()
    {
        if (IsOccupy)
        {
            int num = GetCityToll();

            if (!IsStartDoubleArea && !IsChain && !IsHostingOlympic)
            {
                if (num < 10000)
                {
                    LandPrice.text = num.ToString();
                }
                else
                {
                    // Integer division drops the remainder, so a toll of 25000 shows as "2万"
                    // (ten-thousands) and 9999 shows as "9999".
                    LandPrice.text = ((num / 10000) ).ToString() + "万";
                }
            }
            else
            { 
                LandPrice.text = "X" + Factor.ToString();
            }
        }
        else
        {
            if (!IsStartDoubleArea)
            {
                LandPrice.text = string.Empty;
            }
            else
            {
                LandPrice.text = "X" + Factor.ToString();
            }
        }
    }

    /// <summary>
    /// Adds Toll over the built slots and scales by Factor. For example, Toll
    /// {100,200,300,400,1000} with slots 0 to 2 built and Factor 2 gives (100+200+300)×2 = 1200.
    /// The relief flags are not applied here.
    /// </summary>
    public int GetCityToll()
    {
        int toll = 0;
        if (IsBuild[0])
            toll += Toll[0];
        if (IsBuild[1])
            toll += Toll[1];
        if (IsBuild[2])
            toll += Toll[2];
        if (IsBuild[3])
            toll += Toll[3];
        if (IsBuild[4])
            toll += Toll[4];

        toll *= Factor;

        return toll;
    }

    /// <summary>
    /// The landmark needs all four lower slots (land plus three buildings) to be built.
    /// </summary>
    public bool CanBuildLandmark()
    {
        if (IsBuild[0] && IsBuild[1] && IsBuild[2] && IsBuild[3])
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Adds Price over the built slots without any Factor, giving the value shown in
    /// ShowSellLandTips.
    /// </summary>
    public int GetBuildAsset()
    {
        int num = 0;
        if (IsBuild[0])
            num += Price[0];
        if (IsBuild[1])
            num += Price[1];
        if (IsBuild[2])
            num += Price[2];
        if (IsBuild[3])
            num += Price[3];
        if (IsBuild[4])
            num += Price[4];

        return num;
    }

    public void Payment()
    {
    }

    /// <summary>
    /// The ownership-transfer effect is created before _owner is replaced, because it reads the old
    /// owner's colour alongside the new one.
    /// </summary>
    public void ForciblyOccupyNet(uint playerid)
    {
        Singleton<UISystem>.Instance.GameUI.CloseForceOccupy();
        PlayerController newPlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid);
         
        GameObject preff = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/ForceBuyEff", true) as GameObject;
        if (preff != null)
        {
            GameObject forceBuyEffObj = CommonFunction.InstantiateObject(preff, Singleton<UISystem>.Instance.GameUI._ui._uiRoot.transform);
            forceBuyEffObj.GetComponent<ForceBuyEffect>().ShowForceBuyEff(CeilID, _owner.MybuildingColor, newPlayer.MybuildingColor);
        }

        // Moves the city between the two players' lists, then recolours the buildings with the new
        // owner's textures.
        _owner._myCitys.Remove(this);
        _owner = newPlayer;
        _owner._myCitys.Add(this);
        
        
        TeamID = _owner.GamePlayerData.GetTeamID();

        CommonFunction.DebugLog("ForceOccupy", LogType.Log);
        ChangeBuildingColor();

        ShowPrice();

        // Only the acquiring local player, and never during the guide, tells the server after
        // three seconds that the animation has finished.
        if (!Singleton<GameModule>.Instance.IsGuide && playerid == Singleton<MainPlayer>.Instance.AccountID)
        {
            Scheduler.Instance.AddTimer(3.0f, false, OnTimerPreemptEnd);
        }
    }

    public void OnTimerPreemptEnd()
    {
        if (!Singleton<GameModule>.Instance.isInGame) return;
        Singleton<GameModule>.Instance.GNetWork.SendPlayerDisplayEnd(telnorix.proto.msg.PlayerDisplayEnd.DisplayType.PREEMPT, CeilID);
    }

    /// <summary>
    /// Instantiates the model for one level under its named anchor, starting 0.3 above its rest
    /// position (0.315 for the flag) and tweening it down over 0.3 seconds, with a sound 0.3
    /// seconds later. GetOwner() must be non-null for the texture lookup.
    /// </summary>
    public void BuildBuilding(int lv)
    {
        switch (lv)
        {
            case 0:
                // The flag is textured on two child meshes. The path is BuildTextures plus the
                // owner colour, then the building name plus the colour, so colour 2 reads
                // ".../BuildTextures2/<name>2".
                _building0 = Instantiate(_buildingPrefab0) as GameObject;
                _building0.transform.parent = CeilTransform.FindChild("Pcity2");
                _building0.transform.localPosition = new Vector3(0f, 0.315f, 0f);
                _building0.transform.localScale = new Vector3(1f, 1f, 1f );
                _building0.transform.localRotation = Quaternion.Euler(0, 270, 0);
				CommonFunction.DebugLog("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + Building0Name + GetOwner().MybuildingColor, LogType.Log);

				_building0.transform.FindChild("zhanling_01_01").renderer.material.mainTexture = Resources.Load("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + Building0Name + GetOwner().MybuildingColor, typeof(Texture)) as Texture;
				_building0.transform.FindChild("Dummy001/zhanling_01_02").renderer.material.mainTexture = Resources.Load("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + Building0Name + GetOwner().MybuildingColor, typeof(Texture)) as Texture;

                ShowBuildEffect();
                TweenPosition.Begin(_building0, 0.3f, new Vector3(0f, 0.015f, 0f));
                Scheduler.Instance.AddTimer(0.3f, false, PlayBuildlandsound);
                break;
            case 1:
                // Levels 1 to 3 remove the flag but leave one another in place, because they sit
                // on separate anchors (Pcity1, Pcity2, Pcity3).
                if (_building0 != null)
                    Destroy(_building0);
                _building1 = Instantiate(_buildingPrefab1) as GameObject;
                _building1.transform.parent = CeilTransform.FindChild("Pcity1");
                _building1.transform.localPosition = new Vector3(0f, 0.3f, 0f);
                _building1.transform.localScale = new Vector3(1f, 1f, 1f);
                _building1.transform.localRotation = Quaternion.Euler(0, 0, 0);
                _building1.renderer.material.mainTexture = Resources.Load("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + Building1Name + GetOwner().MybuildingColor, typeof(Texture)) as Texture;

                ShowBuildEffect();
                TweenPosition.Begin(_building1, 0.3f, Vector3.zero);
                Scheduler.Instance.AddTimer(0.3f, false, PlayBuildbuildingsound);
                break;
            case 2:
                if (_building0 != null)
                    Destroy(_building0);
                _building2 = Instantiate(_buildingPrefab2) as GameObject;
                _building2.transform.parent = CeilTransform.FindChild("Pcity2");
                _building2.transform.localPosition = new Vector3(0f, 0.3f, 0f);
                _building2.transform.localScale = Vector3.one;
                _building2.transform.localRotation = Quaternion.Euler(0, 0, 0);
                _building2.renderer.material.mainTexture = Resources.Load("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + Building2Name + GetOwner().MybuildingColor, typeof(Texture)) as Texture;
                ShowBuildEffect();
                TweenPosition.Begin(_building2, 0.3f, Vector3.zero);
                Scheduler.Instance.AddTimer(0.3f, false, PlayBuildbuildingsound);
                break;
            case 3:
                if (_building0 != null)
                    Destroy(_building0);
                _building3 = Instantiate(_buildingPrefab3) as GameObject;
                _building3.transform.parent = CeilTransform.FindChild("Pcity3");
                _building3.transform.localPosition = new Vector3(0f, 0.3f, 0f);
                _building3.transform.localScale = new Vector3(1f, 1f, 1f);
                _building3.transform.localRotation = Quaternion.Euler(0, 0, 0);
                _building3.renderer.material.mainTexture = Resources.Load("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + Building3Name + GetOwner().MybuildingColor, typeof(Texture)) as Texture;
                ShowBuildEffect();
                TweenPosition.Begin(_building3, 0.3f, Vector3.zero);
                Scheduler.Instance.AddTimer(0.3f, false, PlayBuildbuildingsound);
                break;
            case 4:
                _landmark = Instantiate(_buildingPrefab4) as GameObject;
                _landmark.transform.parent = CeilTransform.FindChild("Pcity4");
                _landmark.transform.localPosition = new Vector3(0f, 0.3f, 0f);
                _landmark.transform.localScale = new Vector3(1f, 1f, 1f);
                _landmark.transform.localRotation = Quaternion.Euler(0, 0, 0);
                // Some landmark prefabs have no renderer on the root, so the first renderer among
                // the children is used instead.
                Renderer renderer;
                if (_landmark.renderer == null)
                {
                    renderer = _landmark.GetComponentInChildren<Renderer>();
                }
                else
                {
                    renderer = _landmark.renderer;
                }
                renderer.material.mainTexture = Resources.Load("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + LandMarkName + GetOwner().MybuildingColor, typeof(Texture)) as Texture;
                Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-DB01", Vector3.zero, Quaternion.identity, CeilTransform.FindChild("Lanmarkeffect"));
                // The landmark replaces buildings 1 to 3, so all three are destroyed here.
                Destroy(_building1);
                Destroy(_building2);
                Destroy(_building3);
                ShowBuildEffect();
                TweenPosition.Begin(_landmark, 0.3f, Vector3.zero);
                Scheduler.Instance.AddTimer(0.3f, false, PlayBuildlandmarksound);
                break;
        }

        // Resets the tint on every instance, which also lifts the dark power-outage tint from
        // older buildings.
        ChangeBuildingColorState(NormalColor);
    }

    public void PlayBuildbuildingsound()
    {
        // Called from a 0.3-second timer, so it checks that the game is still running before
        // playing the sound.
        if (!Singleton<GameModule>.Instance.isInGame) return;
        PlaySoundManager.PlaySoundOneShot("sys_buildbuildingeff");
    }

    public void PlayBuildlandmarksound()
    {
        if (!Singleton<GameModule>.Instance.isInGame) return;
        PlaySoundManager.PlaySoundOneShot("sys_buildlandmarkeff");
    }

    public void PlayBuildlandsound()
    {
        if (!Singleton<GameModule>.Instance.isInGame) return;
        PlaySoundManager.PlaySoundOneShot("sys_buylandeff");
    }

    /// <summary>
    /// Re-textures the existing models for the current owner's colour and resets their tint to
    /// white. The flag is redone only when it is the sole level, since it is destroyed once any
    /// building exists.
    /// </summary>
    public void ChangeBuildingColor()
    {
            if (IsBuild[0] && !IsBuild[1] && !IsBuild[2] && !IsBuild[3])
            {
                _building0.transform.FindChild("zhanling_01_01").renderer.material.mainTexture = Resources.Load("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + Building0Name + GetOwner().MybuildingColor, typeof(Texture)) as Texture;
                _building0.transform.FindChild("Dummy001/zhanling_01_02").renderer.material.mainTexture = Resources.Load("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + Building0Name + GetOwner().MybuildingColor, typeof(Texture)) as Texture;
                _building0.transform.FindChild("zhanling_01_01").renderer.material.color = Color.white;
                _building0.transform.FindChild("Dummy001/zhanling_01_02").renderer.material.color = Color.white;
            }
            if (IsBuild[1] && _building1 != null)
            {
                _building1.renderer.material.mainTexture = ResourceLoadManager.Instance.GetResources("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + Building1Name + GetOwner().MybuildingColor, true) as Texture;
				CommonFunction.DebugLog("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + Building1Name + GetOwner().MybuildingColor, LogType.Log);
                _building1.renderer.material.color = Color.white;
            }
            if (IsBuild[2] && _building2 != null)
            {
                _building2.renderer.material.mainTexture = ResourceLoadManager.Instance.GetResources("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + Building2Name + GetOwner().MybuildingColor, true) as Texture;
                _building2.renderer.material.color = Color.white;
            }
            if (IsBuild[3] && _building3 != null)
            {
				_building3.renderer.material.mainTexture = ResourceLoadManager.Instance.GetResources("Prefabs_Building/BuildingTexture/BuildTextures" + GetOwner().MybuildingColor + "/" + Building3Name + GetOwner().MybuildingColor, true) as Texture;
                _building3.renderer.material.color = Color.white;
            }
    }

    /// <summary>
    /// Applies a tint to every building instance that currently exists, including a landmark whose
    /// renderer sits on a child object.
    /// </summary>
    public void ChangeBuildingColorState( Color color)
    {
        if (_building0 != null)
        {
            _building0.transform.FindChild("zhanling_01_01").renderer.material.color = color;
            _building0.transform.FindChild("Dummy001/zhanling_01_02").renderer.material.color = color;
        }
        if (_building1 != null)
        {
            _building1.renderer.material.color = color;
        }
        if (_building2 != null)
        {
            _building2.renderer.material.color = color;
        }
        if (_building3 != null)
        {
            _building3.renderer.material.color = color;
        }
        if ( _landmark != null )
        {
            Renderer renderer;
            if (_landmark.renderer == null)
            {
                renderer = _landmark.GetComponentInChildren<Renderer>();
            }
            else
            {
                renderer = _landmark.renderer;
            }
            renderer.material.color = color;
        }
    }

    /// <summary>
    /// Sets the chain multiplier and swaps in a new ring effect, unless a double area already
    /// supplies one in ChainEffect. The CeilChain overlay added next is not kept in a field.
    /// </summary>
    public void Chained( int n )
    {
        Factor = n;
        IsChain = true;

        if ( ! IsStartDoubleArea )
        {
            GameObject tempChain = ChainEffect;
            ChainEffect = null;
            if (tempChain != null)
            {
                Destroy(tempChain);
            }
            ChainEffect = Instantiate(CircleEffectPrefab) as GameObject;
            ChainEffect.transform.parent = CeilTransform.FindChild("DoubleEffect");
            ChainEffect.transform.localPosition = Vector3.zero;
            ChainEffect.transform.localRotation = Quaternion.identity;
            ChainEffect.transform.localScale = Vector3.one;
        }

        GameObject eff = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/CeilChain", false) as GameObject;
        GameObject effects = Instantiate(eff) as GameObject;
        effects.transform.parent = CeilTransform.FindChild("DoubleEffect");
        effects.transform.localPosition = Vector3.zero;
        effects.transform.localScale = new Vector3(0.057f, 0.057f, 0.057f);
        effects.transform.localRotation = Quaternion.Euler(0,45,0);
        
        ShowPrice();
    }

    /// <summary>
    /// n is the multiplier that remains after the chain ends. The ring is kept while a double area
    /// is active, because it belongs to that area.
    /// </summary>
    public void RemoveChained(int n)
    {
        IsChain = false;
        Factor = n;
        ShowPrice();

        if ( ! IsStartDoubleArea )
        {
            GameObject effect = ChainEffect;
            if ((bool)effect)
            {
                Destroy(effect);
            }
            ChainEffect = null;
        }
        
        ShowPrice();
    }

    /// <summary>
    /// Sets the double-area multiplier, shows the area effect and a UI tip that follows the cell's
    /// Center, and stores a new ring in ChainEffect.
    /// </summary>
    public void StartDoubleArea( int n )
    {
        Factor = n;
        IsStartDoubleArea = true;

        ShowPrice();

        GameObject effect = Instantiate(DoubleEffectPrefab) as GameObject;
        effect.transform.parent = CeilTransform.FindChild("DoubleEffect");
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localRotation = Quaternion.identity;
        effect.transform.localScale = Vector3.one;

        GameObject pre = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/StartDoubleArea", true) as GameObject;
        GameObject doubleTips = Instantiate(pre) as GameObject;
        doubleTips.transform.parent = Singleton<UISystem>.Instance.GameUI._ui.CeilTipsRoot;
        doubleTips.transform.localScale = Vector3.one;
        doubleTips.GetComponent<UIFollowTarget>().target = CeilTransform.FindChild("Center");
        PlaySoundManager.PlaySoundOneShot("sys_doubleareaeff");

        ChainEffect = Instantiate(CircleEffectPrefab) as GameObject;
        ChainEffect.transform.parent = CeilTransform.FindChild("DoubleEffect");
        ChainEffect.transform.localPosition = Vector3.zero;
        ChainEffect.transform.localRotation = Quaternion.identity;
        ChainEffect.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Registers this city as the map's single Olympic host, swaps the double sign for the Olympic
    /// sign and turns off the effect on the Olympic cell. That cell's Action must be an
    /// OlympicAction.
    /// </summary>
    public void HostOlympic( int factor )
    {
        IsHostingOlympic = true;
        Factor = factor;

        Singleton<GameModule>.Instance.GMap.OlympicCity = this;
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-AYH02", new Vector3(0f, 0.3f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));

        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-SL01", Vector3.zero, Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));

        ShowOlympicSign();
        ShowPrice();
        Singleton<UISystem>.Instance.GameUI.CloseOlympicTips();

        PlaySoundManager.PlaySoundOneShot("sys_holdolympiceff");

        ((OlympicAction)(Singleton<GameModule>.Instance.GMap.OlympicCeil.Action)).CloseOnOlympicEffect();
        Singleton<UISystem>.Instance.GameUI.GuideShowChain(CeilTransform.GetComponent<Ceil>().transform.FindChild("Center"), 2);
    }

    /// <summary>
    /// factor is the multiplier that remains afterwards. CloseOlympicSign restores the double sign
    /// when the tile is still owned and in a double area.
    /// </summary>
    public void CloseOlympic( int factor )
    {
        Factor = factor;
        IsHostingOlympic = false;

        Singleton<GameModule>.Instance.GMap.OlympicCity = null;
        CloseOlympicSign();
        ShowPrice();
    }

    /// <summary>
    /// Plays a one-shot effect 0.3 above the cell, rotated 270 degrees about x. Protect and
    /// Discount below do the same with other effects.
    /// </summary>
    public void Defense()
    {
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-MS01", new Vector3(0f, 0.3f, 0f), Quaternion.Euler(270f, 0f, 0f), CeilTransform.FindChild("DoubleEffect"));
    }

    public void Protect()
    {
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_BH_01", new Vector3(0f, 0.3f, 0f), Quaternion.Euler(270f, 0f, 0f), CeilTransform.FindChild("DoubleEffect"));
    }

    public void Discount()
    {
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_BJ_01", new Vector3(0f, 0.3f, 0f), Quaternion.Euler(270f, 0f, 0f), CeilTransform.FindChild("DoubleEffect"));
    }

    /// <summary>
    /// Clears any relief registrations for this city and removes it from the list of the player
    /// given by ownerid. It then resets to unowned while keeping the double-area multiplier: Factor
    /// becomes 2 in a double area and 1 otherwise.
    /// </summary>
    public void ForceSellCity( uint ownerid )
    {
        if (Singleton<GameModule>.Instance.GMap.FreeTollCity == this)
        {
            Singleton<GameModule>.Instance.GMap.FreeTollCity = null;
        }
        if (Singleton<GameModule>.Instance.GMap.ThirtyPercentOffTollCity == this)
        {
            Singleton<GameModule>.Instance.GMap.ThirtyPercentOffTollCity = null;
        }
        ChanceFreeToll = false;
        ChanceThirtyOffTool = false;
        PlayerController newplayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(ownerid);
        newplayer._myCitys.Remove(this);
        CommonFunction.DebugLog("Owner id..." + newplayer.GamePlayerData.PlayerID, LogType.Log);
        TeamID = -1;
        CityLevel = -1;
        if (IsStartDoubleArea)
        {
            Factor = 2;
        }
        else
        {
            Factor = 1;
        }
        if (IsOccupy)
        {
            CloseDoubleSign();
        }
        IsOccupy = false;
        _owner = null;

        // IsBuild is left untouched here and the models are removed one second later in
        // OnTimerForcesell, so the fall-down and auction effects play over the standing buildings.
        ShowBuildingFallDownEffect();
        ShowAuctionEffect();

        // Only the client of the player whose city was sold ends the turn.
        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(ownerid))
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
        }

        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_KS01", Vector3.zero, Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));

        Scheduler.Instance.AddTimer(1.0f, false, OnTimerForcesell);
        ShowPrice();
    }

    /// <summary>
    /// Destroys the models by their IsBuild flags and only then clears the array; if the game has
    /// ended, it returns before clearing.
    /// </summary>
    public void OnTimerForcesell()
    {
        if (!Singleton<GameModule>.Instance.isInGame) return;
        if (IsBuild[3])
            Destroy(_building3);
        if (IsBuild[2])
            Destroy(_building2);
        if (IsBuild[1])
            Destroy(_building1);
        if (IsBuild[4] && _landmark != null)
            Destroy(_landmark);
        if (_building0 != null)
            Destroy(_building0);

        IsBuild = new bool[5];
    }

    /// <summary>
    /// Same reset as ForceSellCity but driven by the current _owner, which must be non-null. It is
    /// used when the owner sells during bankruptcy.
    /// </summary>
    public void BankruptSell()
    {
        if (Singleton<GameModule>.Instance.GMap.FreeTollCity == this)
        {
            Singleton<GameModule>.Instance.GMap.FreeTollCity = null;
        }
        if (Singleton<GameModule>.Instance.GMap.ThirtyPercentOffTollCity == this)
        {
            Singleton<GameModule>.Instance.GMap.ThirtyPercentOffTollCity = null;
        }

        _owner._myCitys.Remove(this);

        ChanceFreeToll = false;
        ChanceThirtyOffTool = false;

        TeamID = -1;
        CityLevel = -1;
        if (IsStartDoubleArea)
        {
            Factor = 2;
        }
        else
        {
            Factor = 1;
        }
        
        if (IsOccupy)
        {
            CloseDoubleSign();
        }
        IsOccupy = false;
        _owner = null;
        ShowPrice();

        Scheduler.Instance.AddTimer(1.0f, false, OnTimerBankruptSell);
        ShowBankruptSellEff();
    }

    /// <summary>
    /// A built landmark has already replaced buildings 1 to 3, so only the landmark needs
    /// destroying; otherwise each built level and the flag are removed.
    /// </summary>
    public void OnTimerBankruptSell()
    {
        if (!Singleton<GameModule>.Instance.isInGame) return;
        if (IsBuild[4])
        {
            Destroy(_landmark);
        }
        else
        {
            if (IsBuild[3])
            {
                Destroy(_building3);
            }
            if (IsBuild[2])
            {
                Destroy(_building2); 
            }
            if (IsBuild[1])
            {
                Destroy(_building1);
            }
            if (IsBuild[0])
            {
                if (_building0 != null)
                {
                    Destroy(_building0); 
                }
            }
        }
        IsBuild = new bool[5];
    }

    public void ShowBankruptSellEff()
    {
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_KS01", new Vector3(0f, 0.02f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
    }

    /// <summary>
    /// Knocks the city down one level and leaves landmark cities alone. For example, CityLevel 3
    /// loses _building3 and Toll[3], dropping to level 2, while level 1 rebuilds the flag and level
    /// 0 releases ownership entirely.
    /// </summary>
    public void DemolitionBuilding()
    {
        if (!IsBuild[4])
        {
            if (CityLevel == 1)
            {
                Destroy(_building1);
                BuildBuilding(0);
                IsBuild[1] = false;

                CityLevel = 0;
                ShowPrice();
            }
            else if (CityLevel == 2)
            {
                Destroy(_building2);

                IsBuild[2] = false;
                CityLevel = 1;

                ShowPrice();
            }
            else if (CityLevel == 3)
            {
                Destroy(_building3);

                IsBuild[3] = false;
                CityLevel = 2;

                ShowPrice();
            }
            else if (CityLevel == 0)
            {
                // Losing the last level unowns the tile. Unlike the sale paths, Factor goes back
                // to 1 even in a double area.
                Destroy(_building0);

                ChanceFreeToll = false;
                ChanceThirtyOffTool = false;

                TeamID = -1;
                CityLevel = -1;
                Factor = 1;

                IsBuild = new bool[5];
                _owner._myCitys.Remove(this);
                if (IsOccupy)
                {
                    CloseDoubleSign();
                }
                IsOccupy = false;
                _owner = null;

                ShowPrice();
            }

            ShowEarthquakeEff();
            ShowBuildingFallDownEffect();
        }

        ShowPrice();
    }

    /// <summary>
    /// Marks this city as the map's single free-toll city, replacing any earlier one, and darkens
    /// its buildings.
    /// </summary>
    public void FreeToll()
    {
        ChanceFreeToll = true;
        Singleton<GameModule>.Instance.GMap.FreeTollCity = this;
        CommonFunction.DebugLog("Chance Free Toll To do...>>>", LogType.Log);
        ShowPowerOutAgesEff();
        ChangeBuildingColorState(DarkColor);
    }

    /// <summary>
    /// Clears the map's free-toll slot without checking which city holds it, then restores the
    /// normal tint.
    /// </summary>
    public void CancelFreeToll()
    {
        ChanceFreeToll = false;
        Singleton<GameModule>.Instance.GMap.FreeTollCity = null;
        CommonFunction.DebugLog("City.." + CeilTransform.GetComponent<Ceil>().CeilId + "..Cancel Free Toll", LogType.Log);
        ClosePowerOutAgesEff();
        ChangeBuildingColorState(NormalColor);
    }
    /// <summary>
    /// Unlike FreeToll, the sandstorm leaves the building tint unchanged.
    /// </summary>
    public void ThirtyPercentOffToll()
    {
        ChanceThirtyOffTool = true;
        Singleton<GameModule>.Instance.GMap.ThirtyPercentOffTollCity = this;
        CommonFunction.DebugLog("Chance 70% Toll To Do...>>>", LogType.Log);
        ShowSandStormEff();
    }

    public void CancelThirtyOffToll()
    {
        ChanceThirtyOffTool = false;
        Singleton<GameModule>.Instance.GMap.ThirtyPercentOffTollCity = null;
        CommonFunction.DebugLog("City.." + CeilTransform.GetComponent<Ceil>().CeilId + "..Cancel %70 Toll", LogType.Log);
        CloseSandStormEff();
    }

    public void DonateCity( uint enemyid, uint donator )
    {
        _owner._myCitys.Remove(this);

        PlayerController newPlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(enemyid);

        GameObject pre = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/DonateEff", true) as GameObject;
        GameObject donateEffObj = null;
        switch (newPlayer.GamePlayerData.GameUIPosition)
        {
            case 1:
                donateEffObj = CommonFunction.InstantiateObject(pre, Singleton<UISystem>.Instance.GameUI._ui._p1Eff);
                break;
            case 2:
                donateEffObj = CommonFunction.InstantiateObject(pre, Singleton<UISystem>.Instance.GameUI._ui._p2Eff);
                break;
            case 3:
                donateEffObj = CommonFunction.InstantiateObject(pre, Singleton<UISystem>.Instance.GameUI._ui._p3Eff);
                break;
            case 4:
                donateEffObj = CommonFunction.InstantiateObject(pre, Singleton<UISystem>.Instance.GameUI._ui._p4Eff);
                break;
        }

        if (donateEffObj != null)
        {
            donateEffObj.GetComponent<DonateEffect>().ShowDonateEff(CeilID, _owner.MybuildingColor, newPlayer.MybuildingColor);
        }
        _owner = newPlayer;
        ChangeBuildingColor();

        _owner._myCitys.Add( this );

        TeamID = _owner.GamePlayerData.GetTeamID();

        ShowPrice();

        if (donator == Singleton<MainPlayer>.Instance.AccountID)
        {
            Scheduler.Instance.AddTimer(3.0f, false, OnTimerAfterDonate);
        }
    }

    public void OnTimerAfterDonate()
    {
        if (!Singleton<GameModule>.Instance.isInGame) return;
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }

    public void AfterExchange( uint newowner )
    {
        _owner._myCitys.Remove(this);
        _owner = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(newowner);

        ChangeBuildingColor();

        _owner._myCitys.Add(this);

        TeamID = _owner.GamePlayerData.GetTeamID();

        GameObject effect = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/DC_ZH_01",true) as GameObject;
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect(effect, new Vector3(0f, 0.35f, 0f), Quaternion.Euler(-90, 0, 0), CeilTransform.FindChild("Center"));

        ShowPrice();
    }

    /// <summary>
    /// Creates the ring and the sandstorm effect only when they are missing. The world rotation is
    /// reset after parenting so the effect ignores the cell's own rotation.
    /// </summary>
    public void ShowSandStormEff()
    {
        if ( SandStormObj == null )
        {
            GameObject effobj = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/CeilSandstorm", false) as GameObject;
            SandStormObj = Instantiate(effobj) as GameObject;
            SandStormObj.transform.parent = CeilTransform.FindChild("DoubleEffect");
            SandStormObj.transform.localPosition = Vector3.zero;
            SandStormObj.transform.localScale = new Vector3(0.057f, 0.057f, 0.057f);
            SandStormObj.transform.localRotation = Quaternion.Euler(0, 45, 0);
        }
        if (SandStormEff == null)
        {
            SandStormEff = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-PM01_shachenbao", new Vector3(0f, 0.075f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
            SandStormEff.transform.rotation = Quaternion.identity;
        }
    }

    public void CloseSandStormEff()
    {
        GameObject effect = SandStormEff;
        if (effect != null)
        {
            Destroy(effect);
            SandStormEff = null;
        }

        GameObject obj = SandStormObj;
        if (obj != null)
        {
            Destroy(obj);
            SandStormObj = null;
        }
    }

    /// <summary>
    /// Creates the counter once under the tips root and then only updates its target and its "Num"
    /// label to n.
    /// </summary>
    public void ShowSandStormRound(int n)
    {
        if (SandStormRound == null)
        {
            GameObject pobj = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/SandStorm", true) as GameObject;
            SandStormRound = Instantiate(pobj) as GameObject;
            SandStormRound.transform.parent = Singleton<UISystem>.Instance.GameUI._ui.CeilTipsRoot;
            SandStormRound.transform.localScale = Vector3.one;
        }
        SandStormRound.GetComponent<UIFollowTarget>().target = CeilTransform.FindChild("Center");
        SandStormRound.transform.FindChild("Num").GetComponent<UILabel>().text = n.ToString();
    }

    public void CloseSandStormRound()
    {
        GameObject RoundObj = SandStormRound;
        if (RoundObj != null)
        {
            Destroy(RoundObj);
            SandStormRound = null;
        }
    }

    /// <summary>
    /// The power-outage counterpart of ShowSandStormEff, with the same lazy creation and rotation
    /// reset.
    /// </summary>
    public void ShowPowerOutAgesEff()
    {
        if (PowerOutAgesObj == null)
        {
            GameObject effobj = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/CeilPoweroutage", false) as GameObject;
            PowerOutAgesObj = Instantiate(effobj) as GameObject;
            PowerOutAgesObj.transform.parent = CeilTransform.FindChild("DoubleEffect");
            PowerOutAgesObj.transform.localPosition = Vector3.zero;
            PowerOutAgesObj.transform.localScale = new Vector3(0.057f, 0.057f, 0.057f);
            PowerOutAgesObj.transform.localRotation = Quaternion.Euler(0, 45, 0);
        }
        if (PowerOutAgesEff == null)
        {
            PowerOutAgesEff = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-PM01_dian", new Vector3(0f, 0.075f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
            PowerOutAgesEff.transform.rotation = Quaternion.identity;
        }
    }

    public void ClosePowerOutAgesEff()
    {
        GameObject effect = PowerOutAgesEff;
        if (effect != null)
        {
            Destroy(effect);
            PowerOutAgesEff = null;
        }

        GameObject obj = PowerOutAgesObj;
        if (obj != null)
        {
            Destroy(obj);
            PowerOutAgesObj = null;
        }
    }

    public void ShowPowerOutageRound(int n)
    {
        if (PowerOutageRound == null)
        {
            GameObject pobj = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/PowerOutage", true) as GameObject;
            PowerOutageRound = Instantiate(pobj) as GameObject;
            PowerOutageRound.transform.parent = Singleton<UISystem>.Instance.GameUI._ui.CeilTipsRoot;
            PowerOutageRound.transform.localScale = Vector3.one;
        }
        PowerOutageRound.GetComponent<UIFollowTarget>().target = CeilTransform.FindChild("Center");
        PowerOutageRound.transform.FindChild("Num").GetComponent<UILabel>().text = n.ToString();
    }

    public void ClosePowerOutageRound()
    {
        GameObject roundObj = PowerOutageRound;
        if (roundObj != null)
        {
            Destroy(roundObj);
            PowerOutageRound = null;
        }
    }

    /// <summary>
    /// Shows this city's sale value above the cell. A value over 10000 is split into ten-thousands
    /// and the remainder: 25300 shows "2万5300", 30000 shows "3万", and 10000 itself stays "10000".
    /// The remainder is not zero-padded, so 20050 shows "2万50".
    /// </summary>
    public void ShowSellLandTips()
    {
        if (SellLandTips == null)
        {
            GameObject preff = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/SellLandCeilTips", true) as GameObject;
            SellLandTips = Instantiate(preff) as GameObject;
            SellLandTips.transform.parent = Singleton<UISystem>.Instance.GameUI._ui.CeilTipsRoot;
            SellLandTips.transform.localScale = Vector3.one;
        }
        SellLandTips.GetComponent<UIFollowTarget>().target = CeilTransform.FindChild("Center");
        int price = GetBuildAsset();
        if (price > 10000)
        {
            if (price % 10000 != 0)
            {
                SellLandTips.transform.FindChild("Price").GetComponent<UILabel>().text = (price / 10000).ToString() + "万" + (price % 10000).ToString();
            }
            else
            {
                SellLandTips.transform.FindChild("Price").GetComponent<UILabel>().text = (price / 10000).ToString() + "万";
            }
        }
        else
        {
            SellLandTips.transform.FindChild("Price").GetComponent<UILabel>().text = price.ToString();
        }
        // The selection mark starts hidden; ShowSellLandChoosed toggles it.
        SellLandTips.transform.FindChild("CheckMark").gameObject.SetActive(false);
    }

    public void CloseSellLandTips()
    {
        GameObject Tips = SellLandTips;
        if (Tips != null)
        {
            Destroy(Tips);
            SellLandTips = null;
        }
    }

    public void ShowSellLandChoosed(bool ischecked)
    {
        // Does nothing until ShowSellLandTips has created the tips.
        if (SellLandTips == null) return;
        SellLandTips.transform.FindChild("CheckMark").gameObject.SetActive(ischecked);
    }

    /// <summary>
    /// The world rotation is reset after spawning so the effect is not tilted with the cell.
    /// </summary>
    public void ShowEarthquakeEff()
    {
        GameObject eff = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-PM01_dizheng", new Vector3(0f, 0.075f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
        eff.transform.rotation = Quaternion.identity;
        PlaySoundManager.PlaySoundOneShot("sys_earthquakeeff");
    }

    public void ShowDoubleSign()
    {
		if ( SignOlympic != null )
		{
			GameObject temp = SignOlympic;
			Destroy(temp);
			SignOlympic = null;
		}
		
		if ( SignDouble == null )
		{
			GameObject eff;
			// Areas 1 and 3 use mirrored sign prefabs so the sign faces correctly on those sides
			// of the board.
			if (AreaId == 1 || AreaId == 3)
			{
				eff = CommonFunction.LoadPrefab("Prefabs_Building/Sign/sign_double_mir") as GameObject;
			}
			else
			{
				eff = CommonFunction.LoadPrefab("Prefabs_Building/Sign/sign_double") as GameObject;
			}
			SignDouble = CommonFunction.InstantiateObject(eff, CeilTransform.FindChild("Sign1"));
			SignDouble.transform.localScale = new Vector3(2.1F, 2.1F, 2.1F);
			SignDouble.transform.localRotation = Quaternion.identity;
		}
    }

    public void CloseDoubleSign()
    {
        if (SignDouble != null)
        {
            GameObject temp = SignDouble;
            Destroy(temp);
            SignDouble = null;
        }
    }

    public void ShowOlympicSign()
    {
		if ( SignDouble != null )
		{
			GameObject temp = SignDouble;
			Destroy(temp);
			SignDouble = null;
		}
		
		if ( SignOlympic == null )
		{
			GameObject eff;
			if (AreaId == 1 || AreaId == 3)
			{
				eff = CommonFunction.LoadPrefab("Prefabs_Building/Sign/sign_olym_mir") as GameObject;
			}
			else
			{
				eff = CommonFunction.LoadPrefab("Prefabs_Building/Sign/sign_olym") as GameObject;
			}
			SignOlympic = CommonFunction.InstantiateObject(eff, CeilTransform.FindChild("Sign1"));
			SignOlympic.transform.localScale = new Vector3(2.1F, 2.1F, 2.1F);
			SignOlympic.transform.localRotation = Quaternion.identity;
		}
    }

    public void CloseOlympicSign()
    {
        GameObject Sign = SignOlympic;
        if (Sign != null)
        {
            Destroy(Sign);
            SignOlympic = null;
        }
        if (IsStartDoubleArea && IsOccupy)
        {
            ShowDoubleSign();
        }
    }

    /// <summary>
    /// The fall-down effect is offset along x by area; an AreaId outside 1 to 4 shows no effect.
    /// </summary>
    public void ShowBuildingFallDownEffect()
    {
        if (AreaId == 1)
        {
            Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-DT01", new Vector3(0.08f, 0f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
        }
        else if (AreaId == 2)
        {
            Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-DT01", new Vector3(-0.11f, 0f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
        }
        else if (AreaId == 3)
        {
            Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-DT01", new Vector3(0.08f, 0f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
        }
        else if (AreaId == 4)
        {
            Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-DT01", new Vector3(0.07f, 0f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
        }
    }

    public void ShowAuctionEffect()
    {
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-PM01_pai", new Vector3(0f, 0.3f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
    }

    public void ShowBuildEffect()
    {
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-JF01", new Vector3(0f, 0.2f, 0f), Quaternion.identity, CeilTransform.FindChild("Lanmarkeffect"));
    }

    public override void ShowActiveEffect()
    {
        // Uses the legacy ParticleEmitter on the ActiveEffect child, and does nothing when that
        // child is missing.
        if ((bool)CeilTransform.FindChild("DoubleEffect/ActiveEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/ActiveEffect").GetComponent<ParticleEmitter>().emit = true;
        }
    }

    public override void CloseActiveEffect()
    {
        if ((bool)CeilTransform.FindChild("DoubleEffect/ActiveEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/ActiveEffect").GetComponent<ParticleEmitter>().emit = false;
        }
    }

    public override void ShowSelectedEffect()
    {
        // Shows the SelectedEffect child by activating its GameObject rather than by emitting
        // particles.
        if ((bool)CeilTransform.FindChild("DoubleEffect/SelectedEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/SelectedEffect").gameObject.SetActive(true);
        }
    }

    public override void CloseSelectedEffect()
    {
        if ((bool)CeilTransform.FindChild("DoubleEffect/SelectedEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/SelectedEffect").gameObject.SetActive(false);
        }
    }
}
