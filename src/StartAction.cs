/*
 * Handles the start square. WentInStart applies any pending start-money change and checks whether
 * the active player or their teammate owns a city still eligible for building. If so, for the
 * local player it starts city selection through OnStart, which highlights those cities and
 * registers StartUpdate with the scheduler. StartUpdate reads mouse clicks until a valid own-team
 * city is picked, then reports it to the server and unregisters itself; Cancel unregisters it and
 * ends the turn instead. GGameRule.UpdateName records the registration, so StartUpdate is never
 * added twice and is only removed once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Script.Common;
using telnorix.proto.msg;
using UnityEngine;

public class StartAction : CeilAction
{
    /// <summary>
    /// Loaded in Initialize; WentInStart spawns its effect by name through SpecialEffectManager
    /// instead of using this field.
    /// </summary>
    public GameObject StartEffectPrefab;
    public GameObject StartEffect;
    public int StartPrice;
    public override void Uninitialize()
    {
    }

    public override void Initialize(LandDate ld)
    {
        StartEffectPrefab = ResourceLoadManager.Instance.GetResources("Prefabs_Effects/DC_KS01", false) as GameObject;
    }

    public override void Trigger()
    {
        
        Singleton<GameModule>.Instance.GMap.ActiveCeil = CeilTransform.GetComponent<Ceil>();
        CommonFunction.DebugLog("Start", LogType.Log);
    }

    public void WentInStart(PromptPlayerOpt prompPlayerOpt)
    {
        // Baseline with CeilID 1. The loops replace it with the highest-numbered city whose
        // IsBuild[4] is false. Example: own cities 5 (IsBuild[4] true) and 12 (false) plus a
        // teammate's city 20 (false) give hasCity true and card 20.
        CityAction card = new CityAction();
        card.CeilID = 1;
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);

        //起点资金修改
        if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer.StartMoneyChange != null)
        {
            // Shows the amount in a hint and applies it. Clearing the field to null afterwards
            // keeps a later visit from applying the same change again.
            MonoSingleton<HintManager>.Instance.AddHintStr(string.Format("经过起点，获得月薪[ff0000]{0}[-]",
                Singleton<UISystem>.Instance.GameUI.GetMoneyStr(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.StartMoneyChange.change_cash)));
            Singleton<GameModule>.Instance.GGameRule.MoneyChange(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.StartMoneyChange);
            Singleton<GameModule>.Instance.GGameRule.ActivePlayer.StartMoneyChange = null;
        }

        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            // Set when any city of the player or teammate has IsBuild[4] false; those are the
            // cities OnStart highlights.
            bool hasCity = false;

            if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myCitys.Count > 0)
            {
                for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myCitys.Count; i++)
                {
                    CityAction cit = Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myCitys[i];
                    if (!cit.IsBuild[4])
                    {
                        hasCity = true;
                        if (cit.CeilID > card.CeilID)
                        {
                            card = Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myCitys[i];
                        }
                    }
                }

            }
            // Teammate cities count too, and a teammate city with a higher CeilID can win the
            // recommendation.
            if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer.TeamMate != null)
            {
                if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer.TeamMate._myCitys.Count > 0)
                {

                    for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.ActivePlayer.TeamMate._myCitys.Count; i++)
                    {
                        CityAction cit = Singleton<GameModule>.Instance.GGameRule.ActivePlayer.TeamMate._myCitys[i];
                        if (!cit.IsBuild[4])
                        {
                            hasCity = true;
                            if (cit.CeilID > card.CeilID)
                            {
                                card = Singleton<GameModule>.Instance.GGameRule.ActivePlayer.TeamMate._myCitys[i];
                            }
                        }
                    }
                }
            }


            // The recommendation appears only in stand-alone mode and only when some eligible city
            // has an ID above 1. A lone eligible city at ID 1 still starts selection, but without
            // a recommendation.
            if (hasCity)
            {
                Singleton<UISystem>.Instance.GameUI.ShowStartTips();
                OnStart(prompPlayerOpt);
                if (card.CeilID > 1 && Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_STAND_ALONE)
                {
                    Singleton<UISystem>.Instance.GameUI.ShowRecommendPos(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.PlayerID, card.CeilID);
                }
            }
            else
            {
                CommonFunction.DebugLog("No City CanBuild", LogType.Log);
                // With nothing eligible, the turn ends at once and no selection starts.
                Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
            }
        }
        else
        {
            // Other players' clients only show a tip; they never register StartUpdate.
            Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(prompPlayerOpt.player_id, "起点优惠（建设中）");
        }

        // The start effect and sound play for every player, local or not.
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect(
            "DC_KS01",
            Vector3.zero,
            Quaternion.identity,
            CeilTransform.FindChild("StartEffect"));
        PlaySoundManager.PlaySoundOneShot("sys_start");
    }

    /// <summary>
    /// Highlights the same set of cities WentInStart counted.
    /// </summary>
    public void OnStart(PromptPlayerOpt prompPlayerOpt)
    {
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);

        if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myCitys.Count > 0)
        {
            for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myCitys.Count; i++)
            {
                if (!Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myCitys[i].IsBuild[4])
                    Singleton<GameModule>.Instance.GGameRule.ActivePlayer._myCitys[i].ShowActiveEffect();
            }
        }

        if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer.TeamMate != null &&Singleton<GameModule>.Instance.GGameRule.ActivePlayer.TeamMate._myCitys.Count > 0)
        {
            for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.ActivePlayer.TeamMate._myCitys.Count; i++)
            {
                if (!Singleton<GameModule>.Instance.GGameRule.ActivePlayer.TeamMate._myCitys[i].IsBuild[4])
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer.TeamMate._myCitys[i].ShowActiveEffect();
            }
        }

        // ResetUpdator runs before the UpdateName check.
        Singleton<GameModule>.Instance.GGameRule.ResetUpdator();
        // The name check keeps StartUpdate from being registered twice; IsChooseingCity marks the
        // selection phase.
        if (!Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("StartUpdate"))
        {
            Scheduler.Instance.AddUpdator(StartUpdate);
            Singleton<GameModule>.Instance.GGameRule.UpdateName.Add(("StartUpdate"));
            Singleton<GameModule>.Instance.IsChooseingCity = true;
        }
    }

    /// <summary>
    /// Removes StartUpdate only if it was registered, but always ends the turn, even when no
    /// selection was running.
    /// </summary>
    public void Cancel()
    {
        Singleton<UISystem>.Instance.GameUI.CloseStartTips();
        Singleton<GameModule>.Instance.GMap.CloseAllActiveEffect();
        if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("StartUpdate"))
        {
            Singleton<GameModule>.Instance.IsChooseingCity = false;
            Scheduler.Instance.RemoveUpdator(StartUpdate);
            Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("StartUpdate");
        }
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }

    /// <summary>
    /// Runs every frame while registered. A left click is raycast 100 units against layer 11 only
    /// (mask 1 &lt;&lt; 11 = 2048). A click that fails any check is ignored, and selection
    /// continues.
    /// </summary>
    public void StartUpdate()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Singleton<GameModule>.Instance.GameSceneCamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // The numbered debug logs mark how far a click got through the checks.
            if (Physics.Raycast(ray, out hit, 100, 1 << 11))
            {
                CommonFunction.DebugLog("0", LogType.Log);
                if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer != null)
                {
                    CommonFunction.DebugLog("1", LogType.Log);
                    // The click is accepted only on a City cell owned by the active player's team
                    // whose CityLevel is below 4.
                    if (hit.collider.gameObject.GetComponent<Ceil>().Style == CeilStyle.City)
                    {
                        CommonFunction.DebugLog("2", LogType.Log);
                        if (((CityAction)hit.collider.gameObject.GetComponent<Ceil>().Action).TeamID == Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GetTeamID())
                        {
                            CommonFunction.DebugLog("3", LogType.Log);
                            if(((CityAction)hit.collider.gameObject.GetComponent<Ceil>().Action).CityLevel < 4)
                            {
                                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(hit.collider.gameObject.GetComponent<Ceil>().CeilId);
                                // Reports the chosen cell to the server as a START display end,
                                // then tears down the tips, the highlights and this updater.
                                Singleton<GameModule>.Instance.GNetWork.SendPlayerDisplayEnd(PlayerDisplayEnd.DisplayType.START, hit.collider.gameObject.GetComponent<Ceil>().CeilId);
                                Singleton<UISystem>.Instance.GameUI.CloseStartTips();
                                Singleton<GameModule>.Instance.GMap.CloseAllActiveEffect();
                                // Clears IsChooseingCity and the registration together, so Cancel
                                // afterwards skips the removal.
                                if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("StartUpdate"))
                                {
                                    Singleton<GameModule>.Instance.IsChooseingCity = false;
                                    Scheduler.Instance.RemoveUpdator(StartUpdate);
                                    Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("StartUpdate");
                                }
                            }
                        }
                    }
                }

            }
        }
    }

    public override void ShowActiveEffect()
    {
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
    /// Here the selected highlight is toggled through particle emission, unlike the prison and
    /// revenue actions, which activate the child object.
    /// </summary>
    public override void ShowSelectedEffect()
    {
        if (CeilTransform.FindChild("DoubleEffect/SelectedEffect"))
        {

            CeilTransform.FindChild("DoubleEffect/SelectedEffect").GetComponent<ParticleEmitter>().emit = true;
        }
    }

    public override void CloseSelectedEffect()
    {
        if (CeilTransform.FindChild("DoubleEffect/SelectedEffect"))
        {
            CeilTransform.FindChild("DoubleEffect/SelectedEffect").GetComponent<ParticleEmitter>().emit = false;
        }
    }

}
