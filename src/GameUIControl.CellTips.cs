/*
 * Drives the pop-up panels tied to board cells: city and landmark purchase, forced buyouts, parks,
 * prison, airport, tax, Olympic host and start. Most Show methods fill a panel from the cell's
 * action object on the map and from the server's PromptPlayerOpt, activate it and register it in
 * OpeningGameUI, and the matching Close method deactivates and unregisters it. The button
 * handlers, which take a GameObject, first turn off the local player's auto mode when it is on.
 * They then either send the choice over the network or, while IsGuide is set, run scripted local
 * effects keyed to the guide step. Every method returns early when _ui is null.
 */
using telnorix.proto.msg;
using System.Collections.Generic;
using Assets.Script.Common;
using UnityEngine;

/// <summary>
/// 游戏UI的控制类,游戏界面的UI对象就挂在上面
/// </summary>
public partial class GameUIControl : UIBase
{
    #region 购买城市

    /// <summary>
    /// Fills and opens the city purchase panel for cell landid. list holds the levels the server
    /// offers: 0 is the occupy slot and 1 to 3 are the three buildings, matching the indices of
    /// cityAction.Price and Toll. The cell must hold a CityAction and player_id must resolve to a
    /// player, because both are dereferenced without checks.
    /// </summary>
    public void ShowCityTips(List<int> list, PromptPlayerOpt promptPlayerOpt, int landid)
    {
        if (_ui == null)
        {
            return;
        }
        CityAction cityAction = Singleton<GameModule>.Instance.GMap.GetCeil(landid).Action as CityAction;
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(promptPlayerOpt.player_id);
        _ui._buyCityName.text = cityAction.CityName;

        // The turn number decides which can't-build hints appear: on turn 1 buildings 2 and 3 are
        // marked, on turn 2 only building 3, and from turn 3 on none. A turn number below 1
        // matches no branch, so the hints keep whatever state the panel had before.
        if (player.GamePlayerData.GetCurrentTurnNum() == 1)
        {
            // Config text stores line breaks as a backslash followed by n; Replace turns them into
            // real newlines for the label.
            _ui._building2RemainRound.text =
                MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(34).Content.Replace("\\n", "\n");
            _ui._building3RemainRound.text =
                MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(35).Content.Replace("\\n", "\n");
            _ui._building1CantBuildTips.SetActive(false);
            _ui._building2CantBuildTips.SetActive(true);
            _ui._building3CantBuildTips.SetActive(true);
        }
        if (player.GamePlayerData.GetCurrentTurnNum() == 2)
        {
            _ui._building3RemainRound.text =
                MonoSingleton<Boot>.Instance.GameTipsConfigData.GetGamePlayerTips(34).Content.Replace("\\n", "\n");
            _ui._building1CantBuildTips.SetActive(false);
            _ui._building2CantBuildTips.SetActive(false);
            _ui._building3CantBuildTips.SetActive(true);
        }

        if (player.GamePlayerData.GetCurrentTurnNum() >= 3)
        {
            _ui._building1CantBuildTips.SetActive(false);
            _ui._building2CantBuildTips.SetActive(false);
            _ui._building3CantBuildTips.SetActive(false);
        }
        _ui._buyCityTips.SetActive(true);


        // Every toggle is reset to unchecked and locked so a previous showing of the panel does
        // not leak its selection; only the levels in list are switched back on below.
        _ui._tgOccupy.enabled = false;
        _ui._tgOccupy.value = false;
        _ui._tgBuilding1.enabled = false;
        _ui._tgBuilding1.value = false;
        _ui._tgBuilding2.enabled = false;
        _ui._tgBuilding2.value = false;
        _ui._tgBuilding3.enabled = false;
        _ui._tgBuilding3.value = false;
        // The icon folder name is BuildingIcon followed by the player's MybuildingColor;
        // Resources.Load returns null for a missing asset, which leaves the texture empty.
        _ui._occupyTexture.mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + player.MybuildingColor + "/city0") as Texture;
        _ui._building1Texture.mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + player.MybuildingColor + "/city1") as Texture;
        _ui._building2Texture.mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + player.MybuildingColor + "/city2") as Texture;
        _ui._building3Texture.mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + player.MybuildingColor + "/city3") as Texture;

        // Level 0 is checked but left disabled, so once it is offered the player cannot untick the
        // occupy part from this panel.
        if (list.Contains(0))
        {
            _ui._tgOccupy.enabled = false;
            _ui._tgOccupy.value = true;
        }
        // A level the server offers is checked and unlocked, and its can't-build hint is hidden
        // even if the turn rule above showed it.
        if (list.Contains(1))
        {
            _ui._tgBuilding1.enabled = true;
            _ui._tgBuilding1.value = true;
            _ui._building1CantBuildTips.SetActive(false);
        }
        if (list.Contains(2))
        {
            _ui._tgBuilding2.enabled = true;
            _ui._tgBuilding2.value = true;
            _ui._building2CantBuildTips.SetActive(false);
        }
        if (list.Contains(3))
        {
            _ui._tgBuilding3.enabled = true;
            _ui._tgBuilding3.value = true;
            _ui._building3CantBuildTips.SetActive(false);
        }
        // Prices are written for all four levels whether or not they are offered, so Price must
        // have at least four entries.
        _ui._occupyPrice.text = GetMoneyStrBuildingUI(cityAction.Price[0]);
        _ui._building1Price.text = GetMoneyStrBuildingUI(cityAction.Price[1]);
        _ui._building2Price.text = GetMoneyStrBuildingUI(cityAction.Price[2]);
        _ui._building3Price.text = GetMoneyStrBuildingUI(cityAction.Price[3]);

        // GetTotlePrice reads the map's ActiveCeil rather than landid, so its totals describe this
        // cell only when it is the active one; it writes nothing if ActiveCeil holds no
        // CityAction.
        GetTotlePrice();

        OpeningGameUI.Add(_ui._buyCityTips);

        // In the guide all toggles are locked so the scripted selection cannot change, and the
        // totals are recomputed from this cityAction directly instead of from ActiveCeil.
        if (Singleton<GameModule>.Instance.IsGuide) //新手引导
        {
            _ui._tgOccupy.enabled = false;
            _ui._tgBuilding1.enabled = false;
            _ui._tgBuilding2.enabled = false;
            _ui._tgBuilding3.enabled = false;
            int total = 0;
            int totlepay = 0;
            if (_ui._tgOccupy.value)
            {
                total += cityAction.Price[0];
                totlepay += cityAction.Toll[0];
            }
            if (_ui._tgBuilding1.value)
            {
                total += cityAction.Price[1];
                totlepay += cityAction.Toll[1];
            }
            if (_ui._tgBuilding2.value)
            {
                total += cityAction.Price[2];
                totlepay += cityAction.Toll[2];
            }
            if (_ui._tgBuilding3.value)
            {
                total += cityAction.Price[3];
                totlepay += cityAction.Toll[3];
            }

            _ui._buildingTotlePrice.text = GetMoneyStr(total);
            // DiscountNum is scaled by 0.0001, so 10000 means the full price. With DiscountNum
            // 5000 and total 1001, the buy price and the discount are both (int)500.5 = 500,
            // because the cast truncates.
            _ui._buildingBuyPrice.text = GetMoneyStr((int)(total * (Singleton<GameModule>.Instance.DiscountNum * 0.0001)));
            _ui._buildingRoadToll.text = GetMoneyStr(totlepay);
            _ui._buildingDiscountPrice.text =
                GetMoneyStr((int)(total * (1 - Singleton<GameModule>.Instance.DiscountNum * 0.0001)));
        }
    }

    /// <summary>
    /// Hides the city panel and removes it from OpeningGameUI, undoing ShowCityTips.
    /// </summary>
    public void CloseCityTips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._buyCityTips.SetActive(false);
        OpeningGameUI.Remove(_ui._buyCityTips);
    }
    /// <summary>
    ///  重新计算选中的城市花费
    /// </summary>
    public void GetTotlePrice()
    {
        if (_ui == null)
        {
            return;
        }
        // The active cell must hold a CityAction; any other action type casts to null and the
        // method leaves the labels unchanged.
        CityAction cityAction = Singleton<GameModule>.Instance.GMap.ActiveCeil.Action as CityAction;
        if (cityAction == null)
        {
            return;
        }

        // Each checked level adds its Price to total and its Toll to totlepay. For example, with
        // occupy and building 1 checked, prices 100 and 300 and tolls 10 and 40 give total 400 and
        // toll 50.
        int total = 0;
        int totlepay = 0;
        if (_ui._tgOccupy.value)
        {
            total += cityAction.Price[0];
            totlepay += cityAction.Toll[0];
        }
        if (_ui._tgBuilding1.value)
        {
            total += cityAction.Price[1];
            totlepay += cityAction.Toll[1];
        }
        if (_ui._tgBuilding2.value)
        {
            total += cityAction.Price[2];
            totlepay += cityAction.Toll[2];
        }
        if (_ui._tgBuilding3.value)
        {
            total += cityAction.Price[3];
            totlepay += cityAction.Toll[3];
        }

        _ui._buildingTotlePrice.text = GetMoneyStr(total);
        // The buy price and the discount are the two shares of total, computed as in the guide
        // branch of ShowCityTips.
        _ui._buildingBuyPrice.text = GetMoneyStr((int)(total * (Singleton<GameModule>.Instance.DiscountNum * 0.0001)));
        _ui._buildingRoadToll.text = GetMoneyStr(totlepay);
        _ui._buildingDiscountPrice.text = GetMoneyStr((int)(total * (1 - Singleton<GameModule>.Instance.DiscountNum * 0.0001)));
    }

    #endregion

    #region 购买地标

    /// <summary>
    /// Opens the landmark panel for the prompted cell. The cell must hold a CityAction with an
    /// owner, since GetOwner() is dereferenced for the icon colour.
    /// </summary>
    public void ShowLandMarkTips(PromptPlayerOpt prompPlayerOpt)
    {
        if (_ui == null)
        {
            return;
        }
        CityAction cityAction = Singleton<GameModule>.Instance.GMap.GetCeil(prompPlayerOpt.land_id).Action as CityAction;
        // ActiveCeil is set to the prompted cell, so the methods here that read ActiveCeil work on
        // this landmark.
        Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(prompPlayerOpt.land_id);
        _ui._landmarkCityName.text = cityAction.CityName;
        _ui._landMarkTips.SetActive(true);
        // The icon name is the landmark name, then the owner's building colour, then _icon; the
        // next line logs the same path.
        _ui._landMarkIcon.mainTexture =
            Resources.Load("Prefabs_UI/LandMarkIcon/" + cityAction.LandMarkName + cityAction.GetOwner().MybuildingColor + "_icon") as Texture;
        CommonFunction.DebugLog("Prefabs_UI/LandMarkIcon/" + cityAction.LandMarkName + cityAction.GetOwner().MybuildingColor + "_icon", LogType.Log);
        _ui._landmarkTotlePrice.text = GetMoneyStr(cityAction.Price[4]);
        // Index 4 of Price and Toll is the landmark level. Here the discount comes from the prompt
        // as float over 10000: with Price[4] 30001 and discount 5000, both the discount and the
        // true price are FloorToInt(15000.5) = 15000.
        _ui._landmarkDiscountPrice.text =
            GetMoneyStr(Mathf.FloorToInt(cityAction.Price[4] * (1 - (prompPlayerOpt.discount / 10000.0f))));
        _ui._landmarkTruePrice.text = GetMoneyStr(Mathf.FloorToInt(cityAction.Price[4] * (prompPlayerOpt.discount / 10000.0f)));
        _ui._landmarkoldToll.text = GetMoneyStr(cityAction.GetCityToll());
        // The new toll is the landmark's Toll[4] added on top of the city's current toll from
        // GetCityToll.
        _ui._landmarknewToll.text = GetMoneyStr(cityAction.Toll[4] + cityAction.GetCityToll());
        OpeningGameUI.Add(_ui._landMarkTips);
    }

    /// <summary>
    /// Guide variant with no server prompt: the icon uses the _lan_icon suffix instead of an owner
    /// colour, the discount line is blank, and the true price equals the full Price[4].
    /// </summary>
    public void ShowLandMarkTipsGuide(int ceilid)
    {
        if (_ui == null)
        {
            return;
        }
        CityAction cityAction = Singleton<GameModule>.Instance.GMap.GetCeil(ceilid).Action as CityAction;

        Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(ceilid);
        _ui._landmarkCityName.text = cityAction.CityName;
        _ui._landMarkTips.SetActive(true);
        _ui._landMarkIcon.mainTexture = Resources.Load("Prefabs_UI/LandMarkIcon/" + cityAction.LandMarkName + "_lan_icon") as Texture;
        _ui._landmarkTotlePrice.text = GetMoneyStr(cityAction.Price[4]);
        _ui._landmarkDiscountPrice.text = string.Empty;
        _ui._landmarkTruePrice.text = GetMoneyStr(cityAction.Price[4]);
        _ui._landmarkoldToll.text = GetMoneyStr(cityAction.GetCityToll());
        _ui._landmarknewToll.text = GetMoneyStr(cityAction.Toll[4] + cityAction.GetCityToll());
        OpeningGameUI.Add(_ui._landMarkTips);
    }

    public void CloseLandMarkTips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._landMarkTips.SetActive(false);
        OpeningGameUI.Remove(_ui._landMarkTips);
    }
    #endregion


    #region 强制购买
    /// <summary>
    /// 确认强买
    /// </summary>
    /// <param name="btn"></param>
    public void SureToForceOccupy(GameObject btn)
    {
        if (_ui == null)
        {
            return;
        }
        // Pressing the button while the local player is on auto first asks the server to disable
        // auto. Each button handler in this file repeats this step.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        if (!Singleton<GameModule>.Instance.IsGuide)
        {
            // The request carries the id of the map's ActiveCeil, not a cell taken from the
            // prompt.
            Singleton<GameModule>.Instance.GNetWork.SendForceOccupyCity(Singleton<GameModule>.Instance.GMap.ActiveCeil.CeilId);
            CloseForceOccupy();
        }
        else
        {
            (Singleton<GameModule>.Instance.GMap.ActiveCeil.Action as CityAction)
                .ForciblyOccupyNet(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.PlayerID);
            // At guide step 8 OnTimerShowGameGuideTips8 is scheduled 3 seconds later and fixed
            // guide money values are applied through GuideRefreshMoney. In the guide branch the
            // panel is not closed here.
            if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 8)
            {
                Scheduler.Instance.AddTimer(3.0f, false, OnTimerShowGameGuideTips8);
                GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 660000, 660000, 1, 1312000, 1312000);
            }
        }
    }
    /// <summary>
    /// 取消强买
    /// </summary>
    /// <param name="btn"></param>
    public void CancelForceOccupy(GameObject btn)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        CommonFunction.DebugLog("Cancel Force Occupy", LogType.Log);
        // Outside the guide, cancelling closes the panel and then ends the turn. In the guide the
        // button only drops auto and logs.
        if (!Singleton<GameModule>.Instance.IsGuide)
        {
            CloseForceOccupy();
            Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
        }
    }

    /// <summary>
    /// Fills the forced-buyout panel from server amounts: list_cash is the full price and
    /// strike_cash is what is paid. For example, list_cash 200000 and strike_cash 150000 show a
    /// discount of 50000. The toll shown is the city's current toll.
    /// </summary>
    public void ForceOccupy(PromptPlayerOpt prompPlayerOpt)
    {
        if (_ui == null)
        {
            return;
        }
        CityAction cityAction = Singleton<GameModule>.Instance.GMap.GetCeil(prompPlayerOpt.land_id).Action as CityAction;
        _ui._forceOccupyTips.SetActive(true);
        _ui._forceOccupyTotleprice.text = GetMoneyStr(prompPlayerOpt.list_cash);
        _ui._forceOccupyDiscountprice.text = GetMoneyStr(prompPlayerOpt.list_cash - prompPlayerOpt.strike_cash);
        _ui._forceOccupyBuyprice.text = GetMoneyStr(prompPlayerOpt.strike_cash);
        _ui._forceOccupyRoadTollprice.text = GetMoneyStr(cityAction.GetCityToll());
        _ui._forceOccupyCityName.text = cityAction.CityName;
        OpeningGameUI.Add(_ui._forceOccupyTips);
    }

    public void ShowForceOccupyGuide(int ceilid)
    {
        if (_ui == null)
        {
            return;
        }
        CityAction cityAction = Singleton<GameModule>.Instance.GMap.GetCeil(ceilid).Action as CityAction;
        _ui._forceOccupyTips.SetActive(true);
        // With no server prompt, the guide shows twice GetBuildAsset() as both the full and the
        // buy price, and leaves the discount blank. For example, an asset value of 150000 shows
        // 300000.
        _ui._forceOccupyTotleprice.text = GetMoneyStr(cityAction.GetBuildAsset() * 2);
        _ui._forceOccupyDiscountprice.text = string.Empty;
        _ui._forceOccupyBuyprice.text = GetMoneyStr(cityAction.GetBuildAsset() * 2);
        _ui._forceOccupyRoadTollprice.text = GetMoneyStr(cityAction.GetCityToll());
        // Unlike ForceOccupy, this method does not add the panel to OpeningGameUI.
        _ui._forceOccupyCityName.text = cityAction.CityName;
    }

    public void CloseForceOccupy()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._forceOccupyTips.SetActive(false);
        OpeningGameUI.Remove(_ui._forceOccupyTips);
    }
    #endregion


    #region 购买公园

    //点击确认购买公园
    public void OccupyPark(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // Outside the guide the buy request uses the ActiveCeil id, and the panel closes at the
        // end without waiting for a reply.
        if (!Singleton<GameModule>.Instance.IsGuide)
        {
            Singleton<GameModule>.Instance.GNetWork.SendBuyPark(Singleton<GameModule>.Instance.GMap.ActiveCeil.CeilId);
        }
        else
        {
            // Guide step 19 builds level 1 on the active park. Step 24 builds level 3 there and on
            // cells 15 and 19, passing false as the last argument for those two. Any other guide
            // step only closes the panel.
            if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 19) //购买停车场
            {
                (Singleton<GameModule>.Instance.GMap.ActiveCeil.Action as ParkAction).GuideBuildPark(Singleton<MainPlayer>.Instance.AccountID, 1, true);
                GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 1840000, 1840000, 1, 2000000, 2000000);
            }
            if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 24) //购买园区及联动
            {
                (Singleton<GameModule>.Instance.GMap.ActiveCeil.Action as ParkAction).GuideBuildPark(Singleton<MainPlayer>.Instance.AccountID, 3, true);
                (Singleton<GameModule>.Instance.GMap.GetCeil(15).Action as ParkAction).GuideBuildPark(Singleton<MainPlayer>.Instance.AccountID, 3, false);
                (Singleton<GameModule>.Instance.GMap.GetCeil(19).Action as ParkAction).GuideBuildPark(Singleton<MainPlayer>.Instance.AccountID, 3, false);
                GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 1840000, 1840000, 1, 2000000, 2000000);
            }
        }
        CloseParkTips();
    }
    //取消购买公园
    public void CancelOccupyPark(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // As with the other cancel handlers, closing and ending the turn happen only outside the
        // guide.
        if (!Singleton<GameModule>.Instance.IsGuide)
        {
            CloseParkTips();
            Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
        }
    }
    /// <summary>
    /// 显示是否购买公园的面板
    /// </summary>
    /// <param name="prompPlayerOpt"></param>
    public void ShowParkTips(PromptPlayerOpt prompPlayerOpt)
    {
        if (_ui == null)
        {
            return;
        }
        ParkAction parkAction = Singleton<GameModule>.Instance.GMap.GetCeil(prompPlayerOpt.land_id).Action as ParkAction;
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);

        // The park check comes after the player lookup; a cell without a ParkAction leaves the
        // panel hidden.
        if (parkAction == null)
        {
            return;
        }
        _ui._buyParkName.text = parkAction.ParkName;
        _ui._occupyParkTips.SetActive(true);
        // Toll[0] * discount is an int product before the 0.0001 scaling. With Toll[0] 2000 and
        // discount 5000, the discount and the true price are both 1000.
        _ui._parkDiscountPrice.text = GetMoneyStr((int)(parkAction.Toll[0] * (1 - prompPlayerOpt.discount * 0.0001)));
        _ui._parkTotlePrice.text = GetMoneyStr(parkAction.Toll[0]);
        _ui._parkTruePrice.text = GetMoneyStr((int)(parkAction.Toll[0] * prompPlayerOpt.discount * 0.0001));
        // The remaining cash subtracts the full Toll[0], not the discounted price, and looks the
        // player up again by id.
        _ui._parkRemainSum.text = GetMoneyStr(Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(
                prompPlayerOpt.player_id).GamePlayerData.GetCash() - parkAction.Toll[0]);
        // The three level prices shown are Toll[0] to Toll[2], so the park's Toll needs at least
        // three entries.
        _ui._parkPricelv1.text = GetMoneyStr(parkAction.Toll[0]);
        _ui._parkPricelv2.text = GetMoneyStr(parkAction.Toll[1]);
        _ui._parkPricelv3.text = GetMoneyStr(parkAction.Toll[2]);

        string scenesname = CommonFunction.GetParkPathByScene(MonoSingleton<SceneManager>.Instance.NowSceneName);
        // When player_id does not resolve, the park icon keeps its previous texture, but the panel
        // still opens.
        if (player != null)
        {
            _ui._parkIcon.mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + player.MybuildingColor + "/park3_" + scenesname) as Texture;
        }

        OpeningGameUI.Add(_ui._occupyParkTips);
    }

    public void CloseParkTips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._occupyParkTips.SetActive(false);
        OpeningGameUI.Remove(_ui._occupyParkTips);
    }
    #endregion


    #region 监狱 
    /// <summary>
    /// 倒计时消息框
    /// </summary>
    public void ShowWentinPrisontips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._wentInPrisonTips.SetActive(true);
        // Shows the notice and schedules OnTimer_Prison for 1 second later; this notice is not
        // added to OpeningGameUI.
        Scheduler.Instance.AddTimer(1.0f, false, OnTimer_Prison);
    }
    public void OnTimer_Prison()
    {
        if (_ui == null)
        {
            return;
        }
        // If the game has ended before the timer fires, the method returns without hiding the
        // notice or advancing the prison action.
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        _ui._wentInPrisonTips.SetActive(false);
        (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).NextPlayerAfterTips();
    }

    public void ShowPrisonTips(PromptPlayerOpt prompPlayerOpt)
    {
        if (_ui == null)
        {
            return;
        }
        _ui._prisonTips.SetActive(true);
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);
        // The money option is shaded when cash is below the prison price. For example, cash 90000
        // against a price of 100000 shades it, and cash equal to the price does not.
        if (player.GamePlayerData.GetCash() < ((Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).Price))
        {
            _ui._prisonEscapeMoneyShade.gameObject.SetActive(true);
        }
        else
        {
            _ui._prisonEscapeMoneyShade.gameObject.SetActive(false);
        }

        // Only the escape card enables the card escape, and the sprite is switched to match.
        if (player.GamePlayerData.MyCardID != GlobalConst.ID_ESCAPECARD)
        {
            _ui._prisonEscapeCardShade.gameObject.SetActive(true);
            _ui._prisonEscapeCardTex.spriteName = "taopao02";
        }
        else
        {
            _ui._prisonEscapeCardShade.gameObject.SetActive(false);
            _ui._prisonEscapeCardTex.spriteName = "taopao01";
        }

        // In the guide the money option is framed and flashed while the roll option is shaded;
        // outside the guide the frame and shade are removed and the flashing is stopped.
        if (Singleton<GameModule>.Instance.IsGuide)
        {
            _ui._prisonGuideMoneyEscapeFrame.gameObject.SetActive(true);
            ShowFlashFrame(_ui._prisonGuideFlashingFrame);
            _ui._prisonRollShade.gameObject.SetActive(true);
        }
        else
        {
            _ui._prisonGuideMoneyEscapeFrame.gameObject.SetActive(false);
            StopFlashFrame(_ui._prisonGuideFlashingFrame);
            _ui._prisonRollShade.gameObject.SetActive(false);
        }

        _ui._prisonTotlePrice.text = GetMoneyStr((Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).Price);
        // The discounted figure uses the same DiscountNum scaling as the city panel, truncated by
        // the int cast.
        _ui._prisonDiscountPrice.text = GetMoneyStr((int)((Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).Price * (1 - Singleton<GameModule>.Instance.DiscountNum * 0.0001)));

        OpeningGameUI.Add(_ui._prisonTips);
    }
    /// <summary>
    /// 通过卡牌越狱
    /// </summary>
    /// <param name="go"></param>
    public void EscapeByCard(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // The escape method is sent as code 2 here, 1 for money and 3 for the roll.
        Singleton<GameModule>.Instance.GNetWork.SendEscapePrison(2);
        ClosePrisonTips();
    }
    /// <summary>
    /// 通过金钱越狱
    /// </summary>
    /// <param name="go"></param>
    public void EscapeByMoney(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        if (!Singleton<GameModule>.Instance.IsGuide)
        {
            // PrisonBreak is set before the request is sent, so the flag is already true when the
            // server's reply arrives.
            PrisonBreak = true;
            Singleton<GameModule>.Instance.GNetWork.SendEscapePrison(1);
        }
        else
        {
            (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).ClosePrisonEffect();
            // The guide scripts the escape locally: the prison effect is closed, the target
            // position is fixed at 17, a dice result of 8 is recorded and animated, and fixed
            // money values are applied.
            Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.TargetPos = 17;
            GuideWantedDiceNum = 8;
            ShowActivePlayerTargetPos(17, Singleton<MainPlayer>.Instance.AccountID);
            Singleton<UISystem>.Instance.GameUI.GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 1350000, 1350000, 1, 638000, 638000);
            Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.PlayGuideRollAnim(8);
        }
        ClosePrisonTips();
    }
    /// <summary>
    /// 通过骰子越狱
    /// </summary>
    /// <param name="go"></param>
    public void EscapeByRoll(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GNetWork.SendEscapePrison(3);
        ClosePrisonTips();
    }

    public void ClosePrisonTips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._prisonTips.SetActive(false);
        OpeningGameUI.Remove(_ui._prisonTips);
    }

    #endregion

    #region 机场倒计时
    public void ShowWentinAirporttips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._wentInAirportTips.SetActive(true);
        // Schedules OnTimer_Airport for 1 second later; as with the prison notice, this notice is
        // not registered in OpeningGameUI.
        Scheduler.Instance.AddTimer(1.0f, false, OnTimer_Airport);
    }
    public void OnTimer_Airport()
    {
        if (_ui == null)
        {
            return;
        }
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        // Outside the guide the airport action moves play on. In the guide, a level-guide request
        // for the current ClientGuideStep continues the script.
        if (!Singleton<GameModule>.Instance.IsGuide)
        {
            (Singleton<GameModule>.Instance.GMap.AirportCeil.Action as AirportAction).NextPlayerAfterTips();
        }
        else
        {
            Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(
                Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep); //发送请求，继续引导流程	
        }
        // The notice is hidden only after the call above, and only when the game is still running.
        _ui._wentInAirportTips.SetActive(false);
    }
    #endregion

    #region 机场
    public void ShowAirporttips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._airportTips.SetActive(true);
        OpeningGameUI.Add(_ui._airportTips);
        // The guide hides the cancel button. This method never shows it again, so another caller
        // has to re-enable it outside the guide.
        if (Singleton<GameModule>.Instance.IsGuide)
        {
            _ui._cancelFly.gameObject.SetActive(false);
        }
    }
    public void CloseAairporttips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._airportTips.SetActive(false);
        OpeningGameUI.Remove(_ui._airportTips);
    }

    public void CancelFly(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // Outside the guide, cancelling sends CL_FLY_TO and closes the panel; in the guide the
        // button does nothing beyond dropping auto.
        if (!Singleton<GameModule>.Instance.IsGuide)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerCancelOpt(CancelOpt.CL_FLY_TO);
            CloseAairporttips();
        }
    }

    #endregion

    #region 上缴税务
    public void ShowRevenueTips(PromptPlayerOpt prompPlayerOpt)
    {
        if (_ui == null)
        {
            return;
        }
        _ui._revenueTips.SetActive(true);
        // The tax figures come from the prompt: the discount is list_cash minus strike_cash, and
        // the remaining cash is the player's cash minus strike_cash.
        _ui._revenueDiscountPrice.text = GetMoneyStr(prompPlayerOpt.list_cash - prompPlayerOpt.strike_cash);
        _ui._revenueTotlePrice.text = GetMoneyStr(prompPlayerOpt.list_cash);
        _ui._revenueRemainSum.text =
        GetMoneyStr(Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id).GamePlayerData.GetCash() - prompPlayerOpt.strike_cash);
        _ui._revenueTruePrice.text = GetMoneyStr(prompPlayerOpt.strike_cash);
        OpeningGameUI.Add(_ui._revenueTips);
    }
    /// <summary>
    /// 向财政局纳税
    /// </summary>
    /// <param name="go"></param>
    public void SureToPayRevenue(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // Confirming tax is reported as the end of the TAX display with value 0, and the panel is
        // closed at once.
        Singleton<GameModule>.Instance.GNetWork.SendPlayerDisplayEnd(PlayerDisplayEnd.DisplayType.TAX, 0);
        CloseRevenueTips();
    }

    public void CloseRevenueTips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._revenueTips.SetActive(false);
        OpeningGameUI.Remove(_ui._revenueTips);
    }
    #endregion

    #region 奥运城市
    public void ShowOlympicTips()
    {
        if (_ui == null)
        {
            return;
        }
        // OlympicFactor is formatted through GetMoneyStr before it is inserted into the message.
        _ui._olympicFactor.text = string.Format("举办奥运会的城市获得{0}倍过路费", GetMoneyStr(Singleton<GameModule>.Instance.OlympicFactor));
        _ui._olympicTips.SetActive(true);
        OpeningGameUI.Add(_ui._olympicTips);
        // As in ShowAirporttips, the guide hides the cancel button, and nothing here shows it
        // again.
        if (Singleton<GameModule>.Instance.IsGuide)
        {
            _ui._cancelOlympic.gameObject.SetActive(false);
        }
    }

    public void CloseOlympicTips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._olympicTips.SetActive(false);
        OpeningGameUI.Remove(_ui._olympicTips);
    }

    public void CancelOlympic(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // Unlike the other cancel handlers, this one does not check the guide flag: it always
        // closes the panel first and then sends CL_HOLD_OLMPIC.
        CloseOlympicTips();
        Singleton<GameModule>.Instance.GNetWork.SendPlayerCancelOpt(CancelOpt.CL_HOLD_OLMPIC);
    }

    #endregion

    #region 启程

    public void ShowStartTips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._startTips.SetActive(true);
        OpeningGameUI.Add(_ui._startTips);
    }

    public void CloseStartTips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._startTips.SetActive(false);
        OpeningGameUI.Remove(_ui._startTips);
    }

    /// <summary>
    /// After dropping auto, the cancel is handed to the start cell's StartAction. This handler
    /// neither closes the start panel nor checks the guide flag.
    /// </summary>
    public void CancelStart(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        (Singleton<GameModule>.Instance.GMap.StartCeil.Action as StartAction).Cancel();
    }
    #endregion
}
