/*
 * Drives one purchasable park cell on the board. It loads the cell's data, tracks the owner,
 * level, toll multiplier and disaster status, and keeps the 3D building, signs, effects and price
 * label in step with that state. Server and guide events come in through Initialize,
 * ReconnectInit, OccupyParkNet, LevelUp_net, the exchange, donate and sell methods; each one
 * updates the fields and then redraws through ShowPrice and the building or sign helpers. The land
 * adds itself to and removes itself from its PlayerController owner's _myParks list, and the map
 * singleton holds single references to the current free-toll, discount and Olympic cities.
 * Initialize must run before any other method, because it loads the prefabs and finds the label
 * that the other methods use.
 */
using System;
using UnityEngine;
using Assets.Script.Common;
using telnorix.proto.msg;

public class ParkAction : CeilAction
{
    public string ParkName;

    /// <summary>
    /// Found under the cell's "Price" child in Initialize; ShowPrice writes either the toll or the
    /// multiplier text into it.
    /// </summary>
    public UILabel LandPrice;//土地价格标签

    /// <summary>
    /// Building prefabs for levels 1 to 3, loaded from Resources in Initialize and instantiated by
    /// BuildBuilding.
    /// </summary>
    public GameObject _parkPrefab1;
    public GameObject _parkPrefab2;
    public GameObject _parkPrefab3;  //模型预制

    public GameObject DoubleEffectPrefab;//双倍特效

    /// <summary>
    /// At most one of SignDouble and SignOlympic exists at a time, because ShowDoubleSign and
    /// ShowOlympicSign each destroy the other before creating their own.
    /// </summary>
    public GameObject SignDouble;//双倍标识
    public GameObject SignOlympic;//奥运标识

    /// <summary>
    /// Current building instance under the cell's "Ppark" child; null while no level has been built
    /// or after a sale has removed it.
    /// </summary>
    public GameObject _building;//建筑物

    /// <summary>
    /// Per-level building names; BuildBuilding and ChangeBuildingColor join them with the owner's
    /// building color to form the texture path.
    /// </summary>
    public string Park1Name;
    public string Park2Name;
    public string Park3Name;

    private int _buildAsset;

    //土地队伍
    public int TeamID;

    //土地是否被占领
    public bool IsOccupy;
    //土地主人
    private PlayerController _owner;
    //土地的过路费
    public int Price;
    //土地的租金
    public int[] Toll;
    //土地的倍数
    public int Factor;
    //土地的类型
    public ParkKind Kind;
    //城市等级
    public int ParkLevel = 0;
    //城市的区域
    public int AreaId;
    //城市的双倍状态
    public bool IsStartDoubleArea = false;
    //城市的奥运状态
    public bool IsHostingOlympic = false;
    //城市的可设置免费状态
    public bool ChanceFreeToll = false;
    //城市的可设置30%折扣状态
    public bool ChanceThirtyOffTool = false;

    //城市停电标识
    public GameObject PowerOutAgesEff;
    /// <summary>
    /// Each Obj/Eff pair is created lazily by ShowPowerOutAgesEff or ShowSandStormEff, which skip
    /// creation while the field is set. The matching Close method nulls them so the next Show call
    /// recreates them.
    /// </summary>
    public GameObject PowerOutAgesObj;

    //城市沙尘暴标识
    public GameObject SandStormEff;
    public GameObject SandStormObj;

    //城市停电提示圈
    public GameObject PowerOutageRound;
    //城市沙尘暴提示圈
    public GameObject SandStormRound;
    //城市选择特效
    public GameObject SelectedEffect;

    /// <summary>
    /// Tints passed to ChangeBuildingColorState; Initialize overwrites any inspector values with
    /// white and a half-brightness grey.
    /// </summary>
    public Color NormalColor;
    public Color DarkColor;

    /// <summary>
    /// 显示售出土地提示
    /// </summary>
    public GameObject SellLandTips;

    /// <summary>
    /// Resets the cell to unowned, level 0, team -1 and multiplier 1. It loads everything later
    /// methods rely on: the three level prefabs, the double-area effect, the price label and the
    /// tolls. Kind is set only for LandColor 9 (Red) or 10 (Bule); any other color leaves Kind
    /// unchanged.
    /// </summary>
    public override void Initialize(LandDate ld)
    {
        NormalColor = Color.white;
        DarkColor = new Color(0.5f, 0.5f, 0.5f, 1.0f);

        ParkName = ld.Name;
        //加载土地预制
        _parkPrefab1 = Resources.Load("Prefabs_Building/" + ld.Buildinglv1) as GameObject;
        _parkPrefab2 = Resources.Load("Prefabs_Building/" + ld.Buildinglv2) as GameObject;
        _parkPrefab3 = Resources.Load("Prefabs_Building/" + ld.Buildinglv3) as GameObject;

        DoubleEffectPrefab = Resources.Load("Prefabs_Effects/DC-SJTD01") as GameObject;
        
        SelectedEffect = CeilTransform.FindChild("Center/NetCard").gameObject;
        

        Park1Name = ld.Buildinglv1;
        Park2Name = ld.Buildinglv2;
        Park3Name = ld.Buildinglv3;

        if (ld.LandColor == 9)
        {
            Kind = ParkKind.Red;
        }
        else if (ld.LandColor == 10)
        {
            Kind = ParkKind.Bule;
        }

        //获取需要显示过路费或价格的label
        LandPrice = CeilTransform.FindChild("Price").GetComponent<UILabel>();

        // Toll is indexed by level minus one, so GetPrice reads Toll[0] for level 1 up to Toll[2]
        // for level 3.
        Toll = new int[3];
        TeamID = -1;
        ParkLevel = 0;
        Factor = 1;  //倍数 默认为1

         Price = ld.LandPrice;
         Toll[0] = ld.Landlv1Toll;
         Toll[1] = ld.Landlv2Toll;
         Toll[2] = ld.Landlv3Toll;

         AreaId = ld.AreaID;

        IsOccupy = false;
        _owner = null;
    }

    public override void Uninitialize()
    {
    }

    /// <summary>
    /// 土地信息断线重连数据加载
    /// </summary>
    /// <param name="landState"></param>
    public void ReconnectInit(EnterGameResp.LandState landState)
    {
        // Rebuilds the cell from a reconnect snapshot. The owner lookup can give null for unowned
        // land, and in that case the occupancy block below is skipped.
        _owner = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(landState.owner);

        //双倍区域的处理
        if (landState.init_coeff != 1)
        {
            // Runs before the owner block so that IsStartDoubleArea is already true when that
            // block decides whether to show the double sign.
            StartDoubleArea(landState.total_coeff);
        }

        if (_owner != null)
        {
            IsOccupy = true;
            _owner._myParks.Add(this);
            TeamID = _owner.GamePlayerData.GetTeamID();

            if (IsStartDoubleArea)
            {
                ShowDoubleSign();
            }
        }

        // Levels are applied after the owner is set, because BuildBuilding returns without
        // building while GetOwner is null. A park_lv of 0 or above 3 builds nothing.
        if (landState.park_lv == 1)
        {
            LevelUp_net(1);
        }
        else if (landState.park_lv == 2)
        {
            LevelUp_net(2);
        }
        else if (landState.park_lv == 3)
        {
            LevelUp_net(3);
        }

        //自然灾害类型影响
        if (landState.relief_term > 0)
        {
            switch (landState.relief_type)
            {
                case EnterGameResp.ReliefType.SANDSTORM:
                    ThirtyPercentOffToll();
                    break;
                case EnterGameResp.ReliefType.POWER_OUTAGES:
                    FreeToll();
                    break;
            }
        }

        // Factor is reassigned after every step above, so the label drawn next uses the snapshot's
        // multiplier even when no double area was started.
        Factor = landState.total_coeff;

        ShowPrice();
    }


    public override void Trigger()
    {
        CommonFunction.DebugLog("Park", LogType.Log);
       
		Singleton<GameModule>.Instance.GMap.ActiveCeil = CeilTransform.GetComponent<Ceil>();
    }

    /// <summary>
    /// 提示某个城市被某个玩家购买
    /// </summary>
    /// <param name="prompPlayerOpt"></param>
    public void OnPark(PromptPlayerOpt prompPlayerOpt)
    {
        // The active cell comes from the message's land_id, not from this instance. Only the local
        // player's client goes on to the purchase dialog; other clients show a tip beside the
        // buying player.
        Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(prompPlayerOpt.land_id);

        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            if (Kind == ParkKind.Bule)
            {
                OnBluePark(prompPlayerOpt);
            }
            else
            {
                OnRedPark(prompPlayerOpt);
            }
        }
        else
        {
            Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(prompPlayerOpt.player_id,"正在购买地区");
        }
    }

    /// <summary>
    /// 玩家购买蓝色城市时的响应
    /// </summary>
    /// <param name="prompPlayerOpt"></param>
    public void OnBluePark(PromptPlayerOpt prompPlayerOpt)
    {
        if (!IsOccupy)
        {
            // The dialog opens only while the land is still unowned and the buyer's PlayerID
            // equals the local account, so an occupied land shows nothing.
            if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id).GamePlayerData.PlayerID == Singleton<MainPlayer>.Instance.AccountID) 
            {
                Singleton<UISystem>.Instance.GameUI.ShowParkTips(prompPlayerOpt);
			}
        }
    }

    /// <summary>
    /// 玩家购买红色城市时的响应
    /// </summary>
    /// <param name="prompPlayerOpt"></param>
    public void OnRedPark(PromptPlayerOpt prompPlayerOpt)
    {
        if (!IsOccupy)
        {
            if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id).GamePlayerData.PlayerID == Singleton<MainPlayer>.Instance.AccountID)
            {
                Singleton<UISystem>.Instance.GameUI.ShowParkTips(prompPlayerOpt);
            }
        }
    }

    /// <summary>
    /// 玩家购买城市
    /// </summary>
    /// <param name="syncLandsState"></param>
    public void OccupyParkNet(SyncLandsState syncLandsState)
    {
        CommonFunction.DebugLog("Occupy Park", LogType.Log);

        // Only the first entry of lands is read, and its owner becomes this land's owner. Nothing
        // is built here: buildings appear only through LevelUp_net, GuideBuildPark or
        // ReconnectInit.
        _owner = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(syncLandsState.lands[0].owner);

        IsOccupy = true;
        // Keeps the owner's list and this land's _owner in step; the exchange, donate and sell
        // methods remove the land from the list again.
        _owner._myParks.Add(this);
        TeamID = _owner.GamePlayerData.GetTeamID();

        if (IsStartDoubleArea)
        {
            ShowDoubleSign();
        }
        //输入信息 关闭弹窗
        Singleton<UISystem>.Instance.GameUI.CloseParkTips();


        ShowPrice();
    }

    /// <summary>
    /// 地产升级,收到服务器回调时调用一次
    /// </summary>
    /// <param name="lv"></param>
    public void LevelUp_net(int lv)
    {
        // ParkLevel is set before BuildBuilding because ChangeBuildingColorState, called at the
        // end of BuildBuilding, switches on ParkLevel rather than on its argument.
        ParkLevel = lv;

        ShowPrice();
        BuildBuilding(ParkLevel);
    }

    /// <summary>
    /// 土地是否为自己的判断函数
    /// </summary>
    /// <returns></returns>
    public bool IsMine()
    {
        // Ownership is compared by team, so land held by a teammate of the local account also
        // counts as mine. Unoccupied land returns false before any player lookup.
        if (!IsOccupy)
        {
            return false;
        }

        if (TeamID == Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.GetTeamID())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// label上显示的价格
    /// </summary>
    public void ShowPrice()
    {
        // Owned land shows the toll, or "X" plus Factor while a double area or the Olympics is
        // active. Unowned land shows the multiplier only for a double area and is otherwise blank.
        if (IsOccupy)
        {
            if (!IsStartDoubleArea && !IsHostingOlympic)
            {
                int price = GetPrice();
                // Tolls of 10000 or more are shown in ten-thousand units using integer division.
                // So 25000 displays as 2万 with the remainder dropped, while 9999 displays as 9999.
                if (price < 10000)
                {
                    LandPrice.text = price.ToString();
                }
                else
                {
                    LandPrice.text = (price / 10000) + "万";
                }
            }
            else
            {
                LandPrice.text = "X" + this.Factor.ToString();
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
                LandPrice.text = "X" + this.Factor.ToString();
            }
        }
    }

    /// <summary>
    /// 通用计算过路费的方法
    /// </summary>
    /// <returns></returns>
    public int GetPrice()
    {
        // Multiplies the toll for the current level by Factor. For example, level 2 with Toll[1]
        // of 300 and Factor 2 gives 600. An occupied land at level 0 matches no branch and returns
        // 0 times Factor, which is 0.
        int price = 0;

        if (!IsOccupy)
        {
            //没有人占领的情况下，其他人过路费为0
            return 0;
        }

        if (ParkLevel == 1)
        {
            price = Toll[0];
        }
        else if (ParkLevel == 2)
        {
            price = Toll[1];
        }
        else if (ParkLevel == 3)
        {
            price = Toll[2];
        }

        price *= Factor;

        return price;
    }

    /// <summary>
    /// 玩家付过路费，接口被调用
    /// </summary>
    public void Payment()
    {
		// Paying a toll changes no state in this class; only the label is redrawn.
		ShowPrice();
    }

    /// <summary>
    /// 判断土地所属的依据
    /// </summary>
    /// <returns></returns>
    public PlayerController GetOwner()
    {
        // _owner is returned only while IsOccupy is true, so callers get null for unowned land.
        if (!IsOccupy)
        {
            return null;
        }

        return _owner;
    }

    /// <summary>
    /// 建造建筑物,该接口每次建筑物升级时第一时间调用
    /// </summary>
    /// <param name="lv"></param>
    public void BuildBuilding(int lv)
    {
        // An owner is needed because the texture path uses the owner's building color. Without
        // one, nothing is built or destroyed.
        if (GetOwner() == null)
        {
            return;
        }

		// Each level destroys the previous building, instantiates that level's prefab under
		// "Ppark" at a raised local position, applies the owner-colored texture, then tweens it
		// down over 0.3 seconds. Levels outside 1 to 3 skip the switch but still reset brightness
		// and schedule the sound.
		switch (lv)
		{
			case 1:
				GameObject b1 = _building;
				if (b1 != null)
				{
					Destroy(b1);
					_building = null;
				}
				
                _building = Instantiate(_parkPrefab1) as GameObject;
                _building.transform.parent = CeilTransform.FindChild("Ppark").transform;
                _building.transform.localPosition = new Vector3(0f, 0.45f, 0f);
                _building.transform.localScale = new Vector3(1f, 1f, 1f);
                _building.transform.localRotation = Quaternion.identity;
                // The level-1 prefab may keep its textured mesh in a child named gongyuan_01_01;
                // when that child is missing, the root renderer is used instead.
                Transform gongyuan= _building.transform.FindChild("gongyuan_01_01");
                if (gongyuan == null)
                {
                    gongyuan = _building.transform;
                }
                gongyuan.renderer.material.mainTexture = ResourceLoadManager.Instance.GetResources("Prefabs_Building/BuildingTexture/ParkTextures" +
                                 GetOwner().MybuildingColor + "/" + Park1Name + GetOwner().MybuildingColor, true) as Texture;
                ShowBuildParkEffect();

			    // In GameScene2 the level-1 building settles at y 0.15 instead of 0; level 2
			    // likewise keeps an x of 0.03 there.
			    if (MonoSingleton<SceneManager>.Instance.NowSceneName == "GameScene2")
			    {
                    TweenPosition.Begin(_building, 0.3f, new Vector3(0f, 0.15f, 0f));
			    }
			    else
			    {
                    TweenPosition.Begin(_building, 0.3f, Vector3.zero);
			    }
				break;
			case 2:
				GameObject b2 = _building;
				if (b2 != null)
				{
					Destroy(b2);
					_building = null;
				}
				
                _building = Instantiate(_parkPrefab2) as GameObject;
                _building.transform.parent = CeilTransform.FindChild("Ppark").transform;
                _building.transform.localPosition = new Vector3(0.03f, 0.3f, 0f);
                _building.transform.localScale =Vector3.one;
                _building.transform.localRotation =Quaternion.Euler(0f,0f,0f);
			    _building.renderer.material.mainTexture = ResourceLoadManager.Instance.GetResources("Prefabs_Building/BuildingTexture/ParkTextures" +
			                                                                                       GetOwner().MybuildingColor + "/" + Park2Name + GetOwner().MybuildingColor, true) as Texture;
                ShowParkLevelUpEffect();
			    if (MonoSingleton<SceneManager>.Instance.NowSceneName == "GameScene2")
			    {
                    TweenPosition.Begin(_building, 0.3f, new Vector3(0.03f,0f,0f));
			    }
			    else
			    {
                    TweenPosition.Begin(_building, 0.3f, Vector3.zero);
			    }

				break;
			case 3:
				GameObject b3 = _building;
				if (b3 != null)
				{
					Destroy(b3);
					_building = null;
				}
				
                _building = Instantiate(_parkPrefab3) as GameObject;
                _building.transform.parent = CeilTransform.FindChild("Ppark").transform;
                _building.transform.localPosition = new Vector3(0f, 0.3f, 0f);
                _building.transform.localScale = new Vector3(1f, 1f, 1f);
                _building.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			    _building.renderer.material.mainTexture = ResourceLoadManager.Instance.GetResources("Prefabs_Building/BuildingTexture/ParkTextures" +
			                                                                                       GetOwner().MybuildingColor + "/" + Park3Name + GetOwner().MybuildingColor, true) as Texture;
                ShowParkLevelUpEffect();
                TweenPosition.Begin(_building, 0.3f, Vector3.zero);
				break;
        }

        // A new building always starts at normal brightness, so a darkened state from FreeToll is
        // not carried over to it.
        ChangeBuildingColorState(NormalColor);

		// The sound is delayed 0.3 seconds, the same length as the drop tween.
		Scheduler.Instance.AddTimer(0.3f, false, PlayBuildbuildingsound);
    }

	public void PlayBuildbuildingsound()
	{
		// Timers can fire after the game has ended, so the sound is skipped once isInGame is
		// false.
		if (!Singleton<GameModule>.Instance.isInGame)
		{
			return;
		}

		PlaySoundManager.PlaySoundOneShot("sys_buildbuildingeff");
	}

	/// <summary>
	/// 引导玩家购买城市
	/// </summary>
	/// <param name="ownerid"></param>
	/// <param name="level"></param>
	/// <param name="isNextStep"></param>
	public void GuideBuildPark(uint ownerid,int level,bool isNextStep = false)
	{
        // Sets ownership and level directly, with no server sync. The Contains check stops
        // repeated calls for the same owner from adding this land to _myParks twice.
        IsOccupy = true;
        _owner = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(ownerid);
        if (!_owner._myParks.Contains(this))
        {
            _owner._myParks.Add(this);
        }
        TeamID = _owner.GamePlayerData.GetTeamID();
        BuildBuilding(level);
	    ParkLevel = level;
        ShowPrice();

		if (isNextStep)
		{
			// With isNextStep set, the guide advances after a 2-second delay through
			// GuideNextStepTimer.
			Scheduler.Instance.AddTimer(2f, false, GuideNextStepTimer);
		}
	}

	/// <summary>
	/// 引导步骤进行
	/// </summary>
	public void GuideNextStepTimer()
	{
		if (!Singleton<GameModule>.Instance.isInGame)
		{
			return;
		}

		//第2步
		if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 19)
		{
			Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
		}

		//第4步
		if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 24)
		{

			Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
		}

	}

    /// <summary>
    /// 小齐打电话，当前玩家免地产费一轮
    /// </summary>
    public void FreeToll()
    {
        // FreeTollCity on the map holds a single city, so setting it replaces any earlier one. The
        // building is darkened and the outage effects shown; CancelFreeToll undoes the flag, the
        // map slot, the effects and the tint.
        ChanceFreeToll = true;

        Singleton<GameModule>.Instance.GMap.FreeTollCity = this;

        ShowPowerOutAgesEff();
        ChangeBuildingColorState(DarkColor);

        CommonFunction.DebugLog("Chance Free Toll To do...>>>",LogType.Log);
    }

    /// <summary>
    /// 当前轮次是否免地产费的回调
    /// </summary>
    public void CancelFreeToll()
    {
        ChanceFreeToll = false;

        Singleton<GameModule>.Instance.GMap.FreeTollCity = null;

        ClosePowerOutAgesEff();
        ChangeBuildingColorState(NormalColor);
    }

    /// <summary>
    /// 健美教练减免半价，当前玩家打7折，对手地产费相应减半 
    /// </summary>
    public void ThirtyPercentOffToll()
    {
        // Sandstorm counterpart of FreeToll: it registers as ThirtyPercentOffTollCity and shows
        // the sandstorm effects, but leaves the building's brightness unchanged.
        ChanceThirtyOffTool = true;

        Singleton<GameModule>.Instance.GMap.ThirtyPercentOffTollCity = this;

        ShowSandStormEff();

        CommonFunction.DebugLog("Chance 70% Toll To Do...>>>",LogType.Log);
    }

    public void CancelThirtyOffToll()
    {
        // Clears the flag and the map slot and removes the sandstorm effects; the round popup from
        // ShowSandStormRound is closed separately.
        ChanceThirtyOffTool = false;

        Singleton<GameModule>.Instance.GMap.ThirtyPercentOffTollCity = null;

        CloseSandStormEff();
    }

    /// <summary>
    /// 7层奥运时，所有的地产费倍数为7
    /// </summary>
    public void HostOlympic(int factor)
    {
        // The given factor replaces the current multiplier. With IsHostingOlympic set, ShowPrice
        // shows "X" plus that factor on owned land, and the Olympic sign replaces any double sign.
        Factor = factor;
        IsHostingOlympic = true;
        Singleton<GameModule>.Instance.GMap.OlympicCity = this;

        ShowOlympicSign();

        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-AYH02", new Vector3(0f, 0.3f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));

        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-SL01", Vector3.zero, Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));

        ShowPrice();

        Singleton<UISystem>.Instance.GameUI.CloseOlympicTips();

        //播放音效
        PlaySoundManager.PlaySoundOneShot("sys_holdolympiceff");

        (Singleton<GameModule>.Instance.GMap.OlympicCeil.Action as OlympicAction).CloseOnOlympicEffect();

        // Points the guide chain UI at this cell's Center child.
        Singleton<UISystem>.Instance.GameUI.GuideShowChain(((Component)((Component)CeilTransform).GetComponent<Ceil>()).transform.FindChild("Center"), 2);
    }

    /// <summary>
    /// 奥运轮次之后，所有的地产费倍数归为1
    /// </summary>
    public void CloseOlympic(int factor)
    {
        // The caller supplies the multiplier to restore. CloseOlympicSign brings the double sign
        // back when this land is both a double area and occupied.
        Factor = factor;
        IsHostingOlympic = false;
        Singleton<GameModule>.Instance.GMap.OlympicCity = null;

        CloseOlympicSign();

        ShowPrice();
    }

    /// <summary>
    /// 强制交换城市
    /// </summary>
    /// <param name="newowner"></param>
    public void AfterExchange(uint newowner)
    {
        // Needs a current owner, and for levels 1 to 3 an existing building, since
        // ChangeBuildingColor retextures _building. The land moves between the _myParks lists and
        // takes the new owner's team, so IsMine reflects the change at once.
        _owner._myParks.Remove(this);

        _owner = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(newowner);
        // Runs after _owner is replaced because it reads the color through GetOwner.
        ChangeBuildingColor(ParkLevel);
        _owner._myParks.Add(this);
        TeamID = _owner.GamePlayerData.GetTeamID();

        GameObject efectPrefab = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/DC_ZH_01", true) as GameObject;
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect(efectPrefab, new Vector3(0,0.35f,0),
            Quaternion.Euler(-90, 0, 0),
            CeilTransform.FindChild("Center"));

        ShowPrice();
    }

    /// <summary>
    /// 指责赠送
    /// </summary>
    /// <param name="enemyid"></param>
    /// <param name="donator"></param>
    public void DonateCity(uint enemyid, uint donator)
    {
        // Hands the land to enemyid. GameUIPosition 1 to 4 picks the UI anchor for the donate
        // animation; any other position leaves gb null and the animation is skipped.
        _owner._myParks.Remove(this);
        PlayerController newplayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(enemyid);

        GameObject prefab = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/DonateEff", true) as GameObject;
        GameObject gb = null;
        switch (newplayer.GamePlayerData.GameUIPosition)
        {
            case 1:
                gb = CommonFunction.InstantiateObject(prefab, Singleton<UISystem>.Instance.GameUI._ui._p1Eff);
                break;
            case 2:
                gb = CommonFunction.InstantiateObject(prefab, Singleton<UISystem>.Instance.GameUI._ui._p2Eff);
                break;
            case 3:
                gb = CommonFunction.InstantiateObject(prefab, Singleton<UISystem>.Instance.GameUI._ui._p3Eff);
                break;
            case 4:
                gb = CommonFunction.InstantiateObject(prefab, Singleton<UISystem>.Instance.GameUI._ui._p4Eff);
                break;
        }

        if (gb != null)
        {
            // Started before _owner is replaced, so the old owner's color is still at hand as the
            // from-color.
            gb.GetComponent<DonateEffect>().ShowDonateEff(CeilID, _owner.MybuildingColor, newplayer.MybuildingColor);
        }
        
        
        _owner = newplayer;
        ChangeBuildingColor(ParkLevel);
        _owner._myParks.Add(this);
        TeamID = _owner.GamePlayerData.GetTeamID();

        ShowPrice();
        // Only the donor's client schedules the end of turn, 3 seconds later.
        if (donator == Singleton<MainPlayer>.Instance.AccountID)
        {
            //发送轮次结束
            Scheduler.Instance.AddTimer(3f, false, OnTimerAfterDonate);
        }
    }

    public void OnTimerAfterDonate()
    {
        // Skipped if the game ended during the delay.
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }

        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }

    /// <summary>
    /// 交换城市后，改变建筑建筑的颜色
    /// </summary>
    /// <param name="level"></param>
    public void ChangeBuildingColor(int level)
    {
        // Swaps the texture to the new owner's color without rebuilding. Level 0 or any level
        // above 3 matches no case and changes nothing; levels 1 to 3 need _building to exist.
        switch (level)
        {
            case 1:
                Transform gongyuan = _building.transform.FindChild("gongyuan_01_01");
                if (gongyuan == null)
                {
                    gongyuan = _building.transform;
                }
                gongyuan.renderer.material.mainTexture =
                    ResourceLoadManager.Instance.GetResources("Prefabs_Building/BuildingTexture/ParkTextures" +
                                                              GetOwner().MybuildingColor + "/" + Park1Name +
                                                              GetOwner().MybuildingColor, true) as Texture;
                break;
            case 2:
                _building.renderer.material.mainTexture =
                    ResourceLoadManager.Instance.GetResources("Prefabs_Building/BuildingTexture/ParkTextures" +
                                                              GetOwner().MybuildingColor + "/" + Park2Name +
                                                              GetOwner().MybuildingColor, true) as Texture;
                break;
            case 3:
                _building.renderer.material.mainTexture =
                    ResourceLoadManager.Instance.GetResources("Prefabs_Building/BuildingTexture/ParkTextures" +
                                                              GetOwner().MybuildingColor + "/" + Park3Name +
                                                              GetOwner().MybuildingColor, true) as Texture;
                break;

        }
    }
    /// <summary>
    /// 改变建筑物的 亮/暗度
    /// </summary>
    /// <param name="color"></param>
    public void ChangeBuildingColorState(Color color)
    {
        // Tints rather than retextures, and does nothing when there is no building. At level 1, a
        // prefab with a gongyuan_01_01 child also has gongyuan_01_02 tinted; otherwise the root
        // renderer is tinted.
        if (_building != null)
        {
            switch (ParkLevel)
            {
                case 1:
                    Transform gongyuan = _building.transform.FindChild("gongyuan_01_01");
                    if (gongyuan == null)
                    {
                        _building.transform.renderer.material.color = color;
                    }
                    else
                    {
                        gongyuan.renderer.material.color = color;
                        _building.transform.FindChild("gongyuan_01_02").renderer.material.color = color;
                    }
                    break;
                case 2:
                    _building.renderer.material.color = color;
                    break;
                case 3:
                    _building.renderer.material.color = color;
                    break;

            }
        }
    }
    /// <summary>
    /// 开启双倍区域
    /// </summary>
    public void StartDoubleArea(int n)
    {
        // Sets the multiplier to n and flags the double area. It spawns a ground effect under
        // DoubleEffect, a popup in CeilTipsRoot that follows the cell's Center, and a second
        // effect loaded from Resources. None of these instances are kept in fields, so the Close
        // methods do not remove them.
        this.Factor = n;
        this.IsStartDoubleArea = true;

        var instance = Instantiate(DoubleEffectPrefab) as GameObject;
        instance.transform.parent = CeilTransform.FindChild("DoubleEffect").transform;
        instance.transform.localPosition = Vector3.zero;
        instance.transform.localRotation = Quaternion.identity;
        instance.transform.localScale = Vector3.one;
        ShowPrice();

        //城市开启双倍特效
        GameObject p = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/StartDoubleArea",true) as GameObject;
        GameObject gb = Instantiate(p) as GameObject;
        gb.transform.parent = Singleton<UISystem>.Instance.GameUI._ui.CeilTipsRoot;
        gb.transform.localScale = Vector3.one;
        gb.GetComponent<UIFollowTarget>().target = CeilTransform.FindChild("Center");

        GameObject effpre = Resources.Load("Prefabs_Effects/DC-SJTD02") as GameObject;
        GameObject effgb = Instantiate(effpre) as GameObject;
        effgb.transform.parent = CeilTransform.FindChild("DoubleEffect").transform;
        effgb.transform.localPosition = Vector3.zero;
        effgb.transform.localRotation = Quaternion.identity;
        effgb.transform.localScale = Vector3.one;
    }

    public void ForceSellCity(uint ownerid)
	{
		// Returns the land to the unowned state: clears any map slot that points here, leaves the
		// owner's list, drops the toll flags and level, and removes the double sign. A current
		// owner is required.
		Destroy(_building);
		if (Singleton<GameModule>.Instance.GMap.FreeTollCity == this)
		{
			Singleton<GameModule>.Instance.GMap.FreeTollCity = null;
		}
		if (Singleton<GameModule>.Instance.GMap.ThirtyPercentOffTollCity == this)
		{
			Singleton<GameModule>.Instance.GMap.ThirtyPercentOffTollCity = null;
		}
		_owner._myParks.Remove(this);
		ChanceFreeToll = false;
		ChanceThirtyOffTool = false;
		IsHostingOlympic = false;
		
		if (IsOccupy)
		{
			CloseDoubleSign();
		}

		TeamID = -1;
		ParkLevel = 0;
		// A double area keeps a multiplier of 2 after the sale, so ShowPrice on the now unowned
		// land shows X2; otherwise the multiplier goes back to 1.
		if (IsStartDoubleArea)
		{
			Factor = 2;
		}
		else
		{
			Factor = 1;
		}

		IsOccupy = false;
		_owner = null;

		// Only the client of the player who owned the land ends the turn.
		if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(ownerid))
		{
			//发送轮次结束
            Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
        }
		
		Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_KS01", Vector3.zero, Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
		// After 1 second OnTimerForcesell clears _building again and sets it to null.
		Scheduler.Instance.AddTimer(1f, false, OnTimerForcesell);
		ShowPrice();
	}

	public void OnTimerForcesell()
	{
		// Skipped if the game ended during the delay; otherwise destroys whatever _building holds
		// and nulls it.
		if (!Singleton<GameModule>.Instance.isInGame)
		{
			return;
		}

		GameObject b = _building;
		if (b != null)
		{
			Destroy(b);
		}
		_building = null;
	}

	public void BankruptSell()
	{
	    // Same reset as ForceSellCity, except the building stays until OnTimerBankruptSell
	    // destroys it one second later, and no end of turn is sent.
	    if (Singleton<GameModule>.Instance.GMap.FreeTollCity == this)
	    {
	        Singleton<GameModule>.Instance.GMap.FreeTollCity = null;
	    }
		if (Singleton<GameModule>.Instance.GMap.ThirtyPercentOffTollCity == this)
		{
			Singleton<GameModule>.Instance.GMap.ThirtyPercentOffTollCity = null;
		}
		_owner._myParks.Remove(this);
		ChanceFreeToll = false;
		ChanceThirtyOffTool = false;
		IsHostingOlympic = false;

		if (IsOccupy)
		{
			CloseDoubleSign();
		}

		TeamID = -1;
		ParkLevel = 0;
		if (IsStartDoubleArea)
		{
			Factor = 2;
		}
		else
		{
			Factor = 1;
		}

		IsOccupy = false;
		_owner = null;
		
		ShowPrice();

        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_KS01", Vector3.zero, Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
		Scheduler.Instance.AddTimer(1f, false, OnTimerBankruptSell);
	}

	public void OnTimerBankruptSell()
	{
		// Skipped once the game has ended.
		if (!Singleton<GameModule>.Instance.isInGame)
		{
			return;
		}

		GameObject b = _building;
		if (b != null)
		{
			Destroy(b);
			_building = null;
		}
	}

    /// <summary>
    /// 防御卡特效
    /// </summary>
    public void Defense()
    {
        // Defense, Protect and Discount each play a one-shot effect above the cell, turned 270
        // degrees about x; none of them change state.
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-MS01", new Vector3(0f,0.3f,0f),
            Quaternion.Euler(270f,0f,0f), CeilTransform.FindChild("DoubleEffect"));
    }

    /// <summary>
    /// 保护卡特效
    /// </summary>
    public void Protect()
    {
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_BH_01", new Vector3(0f, 0.3f, 0f),
            Quaternion.Euler(270f, 0f, 0f), CeilTransform.FindChild("DoubleEffect"));
    }

    /// <summary>
    /// 打折卡特效
    /// </summary>
    public void Discount()
    {
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_BJ_01", new Vector3(0f, 0.3f, 0f),
            Quaternion.Euler(270f, 0f, 0f), CeilTransform.FindChild("DoubleEffect"));
    }

    /// <summary>
    /// 沙尘暴，健美教练影响下的地产，出现7层机器，机器内外红色外框
    /// </summary>
    public void ShowSandStormEff()
    {
        // Each part is created only when its field is null, so repeated calls reuse the existing
        // objects. The model is scaled to 0.057 and turned 45 degrees about y under DoubleEffect.
        if (SandStormObj == null)
        {
            GameObject gb = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/CeilSandstorm", false) as GameObject;
            SandStormObj = Instantiate(gb) as GameObject;
            SandStormObj.transform.parent = CeilTransform.FindChild("DoubleEffect");
            SandStormObj.transform.localPosition = Vector3.zero;
            SandStormObj.transform.localScale = new Vector3(0.057f,0.057f,0.057f);
            SandStormObj.transform.localRotation = Quaternion.Euler(0f,45f,0f);
        }

        if (SandStormEff == null)
        {
            SandStormEff = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-PM01_shachenbao", new Vector3(0f, 0.075f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
            // World rotation is reset after parenting, so the effect ignores the cell's own
            // rotation.
            SandStormEff.transform.rotation = Quaternion.identity;
        }
    }

    public void CloseSandStormEff()
    {
        // Destroys and nulls both parts so a later ShowSandStormEff recreates them.
        if (SandStormEff != null)
        {
            Destroy(SandStormEff);
            SandStormEff = null;
        }

        if (SandStormObj != null)
        {
            Destroy(SandStormObj);
            SandStormObj = null;
        }
    }

    public void ShowSandStormRound(int n)
    {
        // The popup is created once and reused. Each call re-targets it at the cell's Center and
        // writes n into its Num label, so later calls only update the number.
        if (SandStormRound == null)
        {
            GameObject gb = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/SandStorm", true) as GameObject;
            SandStormRound = Instantiate(gb) as GameObject;
            SandStormRound.transform.parent = Singleton<UISystem>.Instance.GameUI._ui.CeilTipsRoot;
            SandStormRound.transform.localScale = Vector3.one;
        }

        SandStormRound.GetComponent<UIFollowTarget>().target = CeilTransform.FindChild("Center");
        SandStormRound.transform.FindChild("Num").GetComponent<UILabel>().text = n.ToString();
    }

    public void CloseSandStormRound()
    {
        if (SandStormRound != null)
        {
            Destroy(SandStormRound);
            SandStormRound = null;
        }
    }

    /// <summary>
    /// 停电，小齐影响下的地产，出现闪电机器，机器内外黄色外框
    /// </summary>
    public void ShowPowerOutAgesEff()
    {
        // Power-outage counterpart of ShowSandStormEff, with the same lazy creation, scale and
        // rotation.
        if (PowerOutAgesObj == null)
        {
            GameObject gb = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/CeilPoweroutage", false) as GameObject;
            PowerOutAgesObj = Instantiate(gb) as GameObject;
            PowerOutAgesObj.transform.parent = CeilTransform.FindChild("DoubleEffect");
            PowerOutAgesObj.transform.localPosition = Vector3.zero;
            PowerOutAgesObj.transform.localScale = new Vector3(0.057f,0.057f,0.057f);
            PowerOutAgesObj.transform.localRotation = Quaternion.Euler(0f,45f,0f);
        }

        if (PowerOutAgesEff == null)
        {
            PowerOutAgesEff = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-PM01_dian", new Vector3(0f, 0.075f, 0f), Quaternion.identity, CeilTransform.FindChild("DoubleEffect"));
            PowerOutAgesEff.transform.rotation = Quaternion.identity;
        }
    }

    public void ClosePowerOutAgesEff()
    {
        if (PowerOutAgesEff != null)
        {
            Destroy(PowerOutAgesEff);
            PowerOutAgesEff = null;
        }

        if (PowerOutAgesObj != null)
        {
            Destroy(PowerOutAgesObj);
            PowerOutAgesObj = null;
        }
    }

    public void ShowPowerOutageRound(int n)
    {
        // Same create-once-and-update pattern as ShowSandStormRound, using the power-outage popup.
        if (PowerOutageRound == null)
        {
            GameObject gb = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/PowerOutage", true) as GameObject;
            PowerOutageRound = Instantiate(gb) as GameObject;
            PowerOutageRound.transform.parent = Singleton<UISystem>.Instance.GameUI._ui.CeilTipsRoot;
            PowerOutageRound.transform.localScale = Vector3.one;
        }

        PowerOutageRound.GetComponent<UIFollowTarget>().target = CeilTransform.FindChild("Center");
        PowerOutageRound.transform.FindChild("Num").GetComponent<UILabel>().text = n.ToString();
    }

    public void ClosePowerOutageRound()
    {
        if (PowerOutageRound != null)
        {
            Destroy(PowerOutageRound);
            PowerOutageRound = null;
        }
    }

    public void ShowSellLandTips()
    {
        // The popup is created once and reused until CloseSellLandTips destroys it; its check mark
        // is always reset to hidden.
        if (SellLandTips == null)
        {
            GameObject gb = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/SellLandCeilTips", true) as GameObject;
            SellLandTips = Instantiate(gb) as GameObject;
            SellLandTips.transform.parent = Singleton<UISystem>.Instance.GameUI._ui.CeilTipsRoot;
            SellLandTips.transform.localScale = Vector3.one;
        }

        SellLandTips.GetComponent<UIFollowTarget>().target = CeilTransform.FindChild("Center");

        // Prices above 10000 are split into ten-thousands and remainder: 25000 shows 2万5000 and
        // 20000 shows 2万. Exactly 10000 fails the strict test and shows 10000.
        if (Price > 10000)
        {
            if (Price % 10000 != 0)
            {
                SellLandTips.transform.FindChild("Price").GetComponent<UILabel>().text = (Price / 10000) + "万" +
                                                                                         (Price % 10000);
            }
            else
            {
                SellLandTips.transform.FindChild("Price").GetComponent<UILabel>().text = (Price / 10000) + "万";
            }
        }
        else
        {
            SellLandTips.transform.FindChild("Price").GetComponent<UILabel>().text = Price.ToString();
        }

        SellLandTips.transform.FindChild("CheckMark").gameObject.SetActive(false);
    }

    public void CloseSellLandTips()
    {
        if (SellLandTips != null)
        {
            Destroy(SellLandTips);
            SellLandTips = null;
        }
    }

    public void ShowSellLandChoosed(bool ischecked)
    {
        // Does nothing when the popup is not open.
        if(SellLandTips == null)
        {
            return;
        }

        SellLandTips.transform.FindChild("CheckMark").gameObject.SetActive(ischecked);
    }

    public void ShowDoubleSign()
    {
        // Removes the Olympic sign first, so only one sign stands on the Sign1 child.
        if (SignOlympic != null)
        {
            GameObject gb = SignOlympic;
            Destroy(gb);
            SignOlympic = null;
        }

        if (SignDouble == null)
        {
            GameObject prefab;
            // Areas 1 and 3 use the _mir variant of the sign prefab; every other area uses the
            // plain one.
            if (AreaId == 1 || AreaId == 3)
            {
                prefab = CommonFunction.LoadPrefab("Prefabs_Building/Sign/sign_double_mir");
            }
            else
            {
                prefab = CommonFunction.LoadPrefab("Prefabs_Building/Sign/sign_double");
            }

            SignDouble = CommonFunction.InstantiateObject(prefab, CeilTransform.FindChild("Sign1"));
            SignDouble.transform.localRotation = Quaternion.identity;
            SignDouble.transform.localScale = new Vector3(2.1f, 2.1f, 2.1f);
        }

        // The sound plays on every call, even when the sign already exists.
        PlaySoundManager.PlaySoundOneShot("sys_doubleareaeff");
    }

    public void ShowOlympicSign()
    {
        // Counterpart of ShowDoubleSign without the sound: the double sign is removed before the
        // Olympic sign is created.
        if (SignDouble != null)
        {
            GameObject gb = SignDouble;
            Destroy(gb);
            SignDouble = null;
        }

        if (SignOlympic == null)
        {
            GameObject prefab;
            if (AreaId == 1 || AreaId == 3)
            {
                prefab = CommonFunction.LoadPrefab("Prefabs_Building/Sign/sign_olym_mir");
            }
            else
            {
                prefab = CommonFunction.LoadPrefab("Prefabs_Building/Sign/sign_olym");
            }

            SignOlympic = CommonFunction.InstantiateObject(prefab, CeilTransform.FindChild("Sign1"));
            SignOlympic.transform.localRotation = Quaternion.identity;
            SignOlympic.transform.localScale = new Vector3(2.1f, 2.1f, 2.1f);
        }
    }

    public void CloseOlympicSign()
    {
        if (SignOlympic != null)
        {
            GameObject gb = SignOlympic;
            Destroy(gb);
            SignOlympic = null;
        }

        // The double sign comes back only for an occupied double area, the same condition under
        // which the other methods show it.
        if (IsStartDoubleArea && IsOccupy)
        {
            ShowDoubleSign();
        }
    }

    public void ShowBuildParkEffect()
    {
        // The effect offset depends on AreaId 1 to 4; any other area plays no effect.
        if (AreaId == 1)
        {
            Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-GY01", new Vector3(-0.15f, 0.02f, 0.08f),
                Quaternion.identity, CeilTransform.FindChild("ParkEffect"));
        }
        else if (AreaId == 2)
        {
            Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-GY01", new Vector3(-0.18f, 0.02f, 0.07f),
                Quaternion.identity, CeilTransform.FindChild("ParkEffect"));
        }
        else if (AreaId == 3)
        {
            Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-GY01", new Vector3(0.08f, 0.02f, 0.07f),
                Quaternion.identity, CeilTransform.FindChild("ParkEffect"));
        }
        else if (AreaId == 4)
        {
            Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-GY01", new Vector3(-0.08f, 0.02f, 0.07f),
                Quaternion.identity, CeilTransform.FindChild("ParkEffect"));
        }
    }

    public void CloseDoubleSign()
    {
        if (SignDouble != null)
        {
            GameObject gb = SignDouble;
            Destroy(gb);
            SignDouble = null;
        }
    }

    public void ShowParkLevelUpEffect()
    {
        Transform father = CeilTransform.FindChild("ParkEffect");
        // Areas 1 and 2 offset the effect by -0.25 on x, areas 3 and 4 place it at the origin of
        // ParkEffect, and other areas play nothing.
        if (AreaId == 1)
        {
            Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-GY03", new Vector3(-0.25f, 0.02f, 0f),
                Quaternion.identity, father);
        }
        else if (AreaId == 2)
        {
            Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-GY03", new Vector3(-0.25f, 0.02f, 0f),
                Quaternion.identity, father);
        }
        else if (AreaId == 3)
        {
            Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-GY03", new Vector3(0f, 0.02f, 0f), Quaternion.identity,
                father);
        }
        else if (AreaId == 4)
        {
            Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-GY03", new Vector3(0f, 0.02f, 0f), Quaternion.identity,
                father);
        }
    }

    public override void ShowActiveEffect()
    {
        // The child is looked up first, so cells without an ActiveEffect child are skipped. The
        // emitter is switched on or off rather than created or destroyed.
        if (CeilTransform.FindChild("DoubleEffect/ActiveEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/ActiveEffect").GetComponent<ParticleEmitter>().emit = true;
        }
    }

    public override void CloseActiveEffect()
    {
        if (CeilTransform.FindChild("DoubleEffect/ActiveEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/ActiveEffect").GetComponent<ParticleEmitter>().emit = false;
        }
    }

    public override void ShowSelectedEffect()
    {
        // Shows or hides an existing SelectedEffect child under DoubleEffect, and
        // CloseSelectedEffect reverses it. Cells without that child are left alone.
        if (CeilTransform.FindChild("DoubleEffect/SelectedEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/SelectedEffect").gameObject.SetActive(true);
        }
    }

    public override void CloseSelectedEffect()
    {
        if (CeilTransform.FindChild("DoubleEffect/SelectedEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/SelectedEffect").gameObject.SetActive(false);
        }
    }
}
