/*
 * Runs the airport cell's flight flow on the client. Trigger and WentInAirport mark this cell as
 * the map's active cell, and WentInAirport flags the arriving player, adds them to
 * GameModule.AirportPlayers and shows the parked plane. For the local player, OnAirPort highlights
 * destination cells and registers AirportUpdate with the Scheduler, using the "AirportUpdate"
 * entry in GGameRule.UpdateName as a guard. A click on a cell then sends the fly-to request and
 * undoes that setup. CancelFly undoes the same state, and PlaneModel holds the one plane effect,
 * which is destroyed before any replacement is created.
 */
using UnityEngine;
using Assets.Script.Common;

public class AirportAction: CeilAction
{
    public int Price = 0;
    public GameObject PlaneModel = null;
    /// <summary>
    /// Starts true and is set false by OnAirPort. AirportUpdate acts only while it is false and
    /// sets it true at once, so one click sends one fly-to request.
    /// </summary>
    public bool HaveChoosetarget = true;
    public override void Initialize(LandDate ld)
    {
         
    }

    public override void Uninitialize()
    {
        
    }

    public override void Trigger()
    {
        CommonFunction.DebugLog("Airport");
        // Beyond the log line, Trigger only records this cell as the map's active cell.
        Singleton<GameModule>.Instance.GMap.ActiveCeil = CeilTransform.GetComponent<Ceil>(); 
    }


    public void WentInAirport(telnorix.proto.msg.PromptPlayerOpt prompPlayerOpt)
    {
        Singleton<GameModule>.Instance.GMap.ActiveCeil = CeilTransform.GetComponent<Ceil>();
        //显示进入机场的效果
        ShowWentInAirportEffect();
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);
        player.IsInAirport = true;

        // The Contains check keeps AirportPlayers free of duplicates if the same player is
        // reported twice.
        if (!Singleton<GameModule>.Instance.AirportPlayers.Contains(player))
        {
            Singleton<GameModule>.Instance.AirportPlayers.Add(player);
        }

        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ShowWentinAirporttips();
        }
    }

    public void NextPlayerAfterTips()
    {
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }

    public void OnAirPort(telnorix.proto.msg.PromptPlayerOpt prompPlayerOpt)
    {
        // All selection state is set up for the local player only; for other players a waiting tip
        // is shown next to their avatar.
        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            ShowAllAllowableCeils();
            Singleton<GameModule>.Instance.GGameRule.ActivePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);
            Singleton<UISystem>.Instance.GameUI.ShowAirporttips();
            Singleton<GameModule>.Instance.GGameRule.ResetUpdator();
            // The active cell is set to GMap.AirportCeil because AirportUpdate accepts a click
            // only while the active cell equals it.
            Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.AirportCeil;
            // The UpdateName entry guards the setup, so the sound, updater registration and
            // IsChooseingCity flag happen once even if OnAirPort is called again before teardown.
            if (!Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("AirportUpdate"))
            {
                PlaySoundManager.PlaySoundOneShot("sys_chooseflycity");
                Scheduler.Instance.AddUpdator(AirportUpdate);
                Singleton<GameModule>.Instance.IsChooseingCity = true;
                Singleton<GameModule>.Instance.GGameRule.UpdateName.Add("AirportUpdate");
            }
            Singleton<UISystem>.Instance.GameUI.ShowRecommendPos(Singleton<MainPlayer>.Instance.AccountID, prompPlayerOpt.optimal_land_id);
            // This is reset last, so AirportUpdate starts accepting one destination click.
            HaveChoosetarget = false;
        }
        else
        {
            Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(prompPlayerOpt.player_id, "正在选择旅游地");
        }
    }

    public void CancelFly(uint playerid)
    {
        Singleton<UISystem>.Instance.GameUI.CloseAairporttips();
        GameObject plane = PlaneModel;
        if (plane != null)
        {
            Object.Destroy(plane);
        }
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid);
        // A null player (unknown id) is skipped here and when clearing IsInAirport below.
        if (player != null && Singleton<GameModule>.Instance.AirportPlayers.Contains(player))
        {
            Singleton<GameModule>.Instance.AirportPlayers.Remove(player);
        }
        // If other players are still waiting at the airport, the parked plane is rebuilt after a
        // delay of 2 by ShowWentInAirportEffect.
        if (Singleton<GameModule>.Instance.AirportPlayers.Count > 0)
        {
            Scheduler.Instance.AddTimer(2, false, ShowWentInAirportEffect);
        }
        PlaneModel = null;
        // Clears the flag on the player whose flight was cancelled.
        if (player != null)
        {
            player.IsInAirport = false;
        }
        CloseAllActiveEffect();
        // This is the same teardown AirportUpdate performs after a pick, guarded the same way so
        // nothing is removed twice.
        if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("AirportUpdate"))
        {
            Singleton<GameModule>.Instance.IsChooseingCity = false;
            Scheduler.Instance.RemoveUpdator(AirportUpdate);
            Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("AirportUpdate");
        }
    }

    public void AirportUpdate()
    {
        // This runs every frame while registered, but only a left mouse button press starts a
        // raycast.
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Singleton<GameModule>.Instance.GameSceneCamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // The mask 1 << 11 limits hits to layer 11 within 100 units. ActivePlayer must be set,
            // which OnAirPort does for the local player.
            if (Physics.Raycast(ray, out hit, 100f, 1 << 11) && Singleton<GameModule>.Instance.GGameRule.ActivePlayer != null)
            {
                // Every collider on layer 11 is expected to carry a Ceil component, since its
                // CeilId is read directly.
                CommonFunction.DebugLog(hit.collider.gameObject.GetComponent<Ceil>().CeilId);
                // Checks the flag on the action held by GMap.AirportCeil. Once it is set true
                // below, further clicks fall through until OnAirPort resets it.
                if (Singleton<GameModule>.Instance.GMap.ActiveCeil == Singleton<GameModule>.Instance.GMap.AirportCeil && (Singleton<GameModule>.Instance.GMap.AirportCeil.Action as AirportAction).HaveChoosetarget == false)
                {
                    CommonFunction.DebugLog(hit.collider.gameObject.GetComponent<Ceil>().CeilId);
                    // Clears IsInAirport on the local account's player and marks the active
                    // player's dice as already rolled.
                    Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).IsInAirport = false;
                    Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.HaveRoll = true;
                    HaveChoosetarget = true;
                    Singleton<GameModule>.Instance.GNetWork.SendPlayerFlyTo(hit.collider.gameObject.GetComponent<Ceil>().CeilId);
                    Singleton<UISystem>.Instance.GameUI.CloseAairporttips();
                    CloseAllActiveEffect();
                    if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("AirportUpdate"))
                    {
                        Singleton<GameModule>.Instance.IsChooseingCity = false;
                        Scheduler.Instance.RemoveUpdator(AirportUpdate);
                        Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("AirportUpdate");
                    }
                }
            }
        }
    }

    //显示可以在机场起飞(除了监狱之外的所有格子)
    public void ShowAllAllowableCeils()
    {
        // Walks cell ids 1 to 32 and skips 25. This is the same range CloseAllActiveEffect uses,
        // so every highlight turned on here is turned off there.
        for (int i = 1; i <= 32; i++)
        {
            if (i == 25)
            {
                continue;
            }
            Singleton<GameModule>.Instance.GMap.GetCeil(i).Action.ShowActiveEffect();
        }
    }

    //显示玩家停靠在机场的特效
    public void ShowWentInAirportEffect()
    {
        // Stops a delayed call scheduled by CancelFly or ShowFlyToEffect from spawning a plane
        // once the game is no longer running.
        if(!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        // The old plane is destroyed first, so at most one plane effect exists per airport action.
        GameObject plane = PlaneModel;
        if (plane != null)
        {
            Object.Destroy(plane);
        }
        // The effect is spawned with the "AirportEffect" child of the cell as its parent, and its
        // animation of the same name is played.
        PlaneModel =Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-FJ01", Vector3.zero, Quaternion.identity, CeilTransform.FindChild("AirportEffect"));
        Singleton<AnimationManager>.Instance.PlayAnimation(PlaneModel.GetComponent<Animation>(), "DC-FJ01");
    }

    //显示飞机飞起的特效
    public void ShowFlyToEffect()
    {
        GameObject plane = PlaneModel;
        if (plane == null)
        {
            // With no parked plane there is nothing to take off, so no sound or follow-up timer is
            // started.
            return;
        }
        Singleton<AnimationManager>.Instance.PlayAnimation(plane.GetComponent<Animation>(), "DC-FJ02");
        // The take-off plane gets an EffectSelfDestroy with a DurationTime of 2. This matches the
        // delay of 2 before a new parked plane is shown for remaining players.
        EffectSelfDestroy esd = plane.AddComponent<EffectSelfDestroy>();
        esd.DurationTime = 2f;
        PlaySoundManager.PlaySoundOneShot("sys_takeoffeff");
        if (Singleton<GameModule>.Instance.AirportPlayers.Count > 0)
        {
            Scheduler.Instance.AddTimer(2, false, ShowWentInAirportEffect);
        }
    }

    //关闭所有格子的ActiveEffect
    public void CloseAllActiveEffect()
    {
        for (int i = 1; i <= 32; i++)
        {
            if (i == 25)
            {
                continue;
            }
            Singleton<GameModule>.Instance.GMap.GetCeil(i).Action.CloseActiveEffect();
        }
    }

    //显示ActiveEffect
    public override void ShowActiveEffect()
    {
        // The emitter is switched on only if the child path exists, so cells without it are
        // silently skipped.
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

    /// <summary>
    /// Unlike the active effect, the selection effect is shown by activating the GameObject rather
    /// than by toggling emission.
    /// </summary>
    public override void ShowSelectedEffect()
    {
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
