/*
 * Runs the board cell where a player picks one of their own cities or parks to host the Olympics.
 * When the server prompts, OnOlympic stores the coefficient and active player, then either starts
 * local selection through HostOlympic or shows a waiting tip for a remote player. HostOlympic
 * highlights the selectable cells, registers OlympicUpdate with the Scheduler and records its name
 * in UpdateName so it is registered at most once. OlympicUpdate reacts to clicks; a valid pick
 * sends SendHoldOlympic and tears selection down. CancelOlympic does the same teardown but ends
 * the turn instead.
 */
using System;

using Assets.Script.Common;


using telnorix.proto.msg;

using UnityEngine;

public class OlympicAction : CeilAction
{
  public int OlympicPrice = 0;

  /// <summary>
  /// Handle to the spawned host marker; ShowOnOlympicEffect replaces it and CloseOnOlympicEffect
  /// hands it to SpecialEffectManager.
  /// </summary>
  public GameObject OnOlympicEffect = null;
  
  public OlympicAction()
  {
    
  }

  public override void Initialize(LandDate ld)
  {
  }

  public override void Uninitialize()
  {
    
  }

  /// <summary>
  /// Landing on this cell only marks it as the map's active cell; the hosting flow starts later,
  /// when the server prompt reaches OnOlympic.
  /// </summary>
  public override void Trigger()
  {
    Singleton<GameModule>.Instance.GMap.ActiveCeil = CeilTransform.GetComponent<Ceil>();

    CommonFunction.DebugLog("Olympic");
  }

  public void OnOlympic(PromptPlayerOpt prompPlayerOpt)
  {
    // Stored globally for later use; the value is not used again in this class.
    Singleton<GameModule>.Instance.OlympicFactor = prompPlayerOpt.olympic_coeff;

    Singleton<GameModule>.Instance.GGameRule.ActivePlayer = 
      Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);

    if(Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
    {
      HostOlympic(prompPlayerOpt);
    }
    else
    {
      Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(prompPlayerOpt.player_id, "正在选择举办地");
    }
    // The marker is shown for local and remote players alike, so every client sees the cell light
    // up.
    ShowOnOlympicEffect();
  }

  public void HostOlympic(PromptPlayerOpt prompPlayerOpt)
  {
    Singleton<UISystem>.Instance.GameUI.ShowOlympicTips();

    PlayerController activePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);

    // Solo modes count only the player's own holdings. Team modes also count the teammate's, so a
    // player owning nothing whose teammate owns 2 parks still gets to choose.
    if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_STAND_ALONE
        || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_INSTANT_SINGLE
        || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE)
    {
      if (activePlayer._myCitys.Count + activePlayer._myParks.Count > 0)
      {
        for (int i = 0; i < activePlayer._myCitys.Count; i++)
        {
          activePlayer._myCitys[i].ShowActiveEffect();
        }

        for (int i = 0; i < activePlayer._myParks.Count; i++)
        {
          activePlayer._myParks[i].ShowActiveEffect();
        }

        // UpdateName is the shared guard against adding OlympicUpdate twice, because Scheduler
        // registration is keyed only by the delegate.
        if (!Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("OlympicUpdate"))
        {
          Singleton<GameModule>.Instance.IsChooseingCity = true;
          Scheduler.Instance.AddUpdator(OlympicUpdate);

          Singleton<GameModule>.Instance.GGameRule.UpdateName.Add("OlympicUpdate");
        }
      }
      else
      {
        // With zero cities and parks there is nothing to pick, so the turn ends at once and the
        // marker and tips are cleared.
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
        CloseOnOlympicEffect();
        Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
        return;
      }
    }
    else if (Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM
       || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_INSTANT_TEAM)
    {
      if (activePlayer._myCitys.Count + activePlayer._myParks.Count + activePlayer.TeamMate._myCitys.Count + activePlayer.TeamMate._myParks.Count > 0)
      {
        for (int i = 0; i < activePlayer._myCitys.Count; i++)
        {
          activePlayer._myCitys[i].ShowActiveEffect();
        }

        for (int i = 0; i < activePlayer.TeamMate._myCitys.Count; i++)
        {
          activePlayer.TeamMate._myCitys[i].ShowActiveEffect();
        }

        for (int i = 0; i < activePlayer._myParks.Count; i++)
        {
          activePlayer._myParks[i].ShowActiveEffect();
        }

        for (int i = 0; i < activePlayer.TeamMate._myParks.Count; i++)
        {
          activePlayer.TeamMate._myParks[i].ShowActiveEffect();
        }
      }
      else
      {
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
        CloseOnOlympicEffect();
        Singleton<UISystem>.Instance.GameUI.ClosePlayerTips();
        return;
      }
    }

    // Reached for every mode not sent back to end the turn above. Modes matching neither branch
    // skip highlighting but still start selection.
    Singleton<GameModule>.Instance.GGameRule.ResetUpdator();

    // Checked again after ResetUpdator, so selection is registered even when the solo branch
    // already added it before the reset.
    if (!Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("OlympicUpdate"))
    {
      Singleton<GameModule>.Instance.IsChooseingCity = true;
      Scheduler.Instance.AddUpdator(OlympicUpdate);

      Singleton<GameModule>.Instance.GGameRule.UpdateName.Add("OlympicUpdate");
    }
    // Points the player at the server's suggested land id as a hint; any owned cell can still be
    // clicked.
    Singleton<UISystem>.Instance.GameUI.ShowRecommendPos(activePlayer.GamePlayerData.PlayerID, prompPlayerOpt.optimal_land_id);
  }

  /// <summary>
  /// Polled every frame while registered. Clicks that miss, or hit a cell the team does not own,
  /// are ignored and selection stays open.
  /// </summary>
  public void OlympicUpdate()
  {
    if (Input.GetMouseButtonDown(0))
    {
      Ray ray4 = Singleton<GameModule>.Instance.GameSceneCamera.ScreenPointToRay(Input.mousePosition);
      RaycastHit hitInfo4;
      // Casts up to 100 units against layer 11 only, so other scene objects cannot be picked.
      if (Physics.Raycast(ray4, out hitInfo4, 100, 1 << 11))
      {
        if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer == null)
        {
          return;
        }
        
        // Matches the exact runtime type, so only cells whose action is exactly CityAction or
        // ParkAction qualify. A pick is valid when the cell's TeamID equals the active player's
        // team, which also admits a teammate's cells.
        if (hitInfo4.collider.gameObject.GetComponent<Ceil>().Action.GetType() == typeof(CityAction))
        {
          if ((hitInfo4.collider.gameObject.GetComponent<Ceil>().Action as CityAction).TeamID
           == Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GetTeamID())
          {
            CloseOnOlympicEffect();
            CloseAllActiveEffect();
            // Sends the clicked cell's CeilId; the updator is removed right after, so one
            // selection produces one request.
            Singleton<GameModule>.Instance.GNetWork.SendHoldOlympic(hitInfo4.collider.gameObject.GetComponent<Ceil>().CeilId);

            if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("OlympicUpdate"))
            {
              Singleton<GameModule>.Instance.IsChooseingCity = false;
              Scheduler.Instance.RemoveUpdator(OlympicUpdate);

              Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("OlympicUpdate");
            }
            CommonFunction.DebugLog("Send Host Olympic");
          }
        }
        else if (hitInfo4.collider.gameObject.GetComponent<Ceil>().Action.GetType() == typeof(ParkAction) &&
          (hitInfo4.collider.gameObject.GetComponent<Ceil>().Action as ParkAction).TeamID
          == Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.GetTeamID())
        {
          // Same teardown as the city branch, for a park owned by the active player's team.
          CloseOnOlympicEffect();
          CloseAllActiveEffect();
          Singleton<GameModule>.Instance.GNetWork.SendHoldOlympic(hitInfo4.collider.gameObject.GetComponent<Ceil>().CeilId);

          if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("OlympicUpdate"))
          {
            Singleton<GameModule>.Instance.IsChooseingCity = false;
            Scheduler.Instance.RemoveUpdator(OlympicUpdate);

            Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("OlympicUpdate");
          }

          CommonFunction.DebugLog("Send Host Olympic");
        }
      }
    }
  }

  public void CloseAllActiveEffect()
  {
    // Walks cell ids 1 through 32 and clears each highlight, whichever cells were lit.
    for (int i = 1; i <= 32; i++)
    {
      Singleton<GameModule>.Instance.GMap.GetCeil(i).Action.CloseActiveEffect();
    }
  }

  /// <summary>
  /// Teardown mirrors a successful pick, but SendPlayerFinishTurn is sent instead of a host
  /// request.
  /// </summary>
  public void CancelOlympic()
  {
    Singleton<UISystem>.Instance.GameUI.CloseOlympicTips();
    CloseOnOlympicEffect();
    CloseAllActiveEffect();
    if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("OlympicUpdate"))
    {
      Singleton<GameModule>.Instance.IsChooseingCity = false;
      Scheduler.Instance.RemoveUpdator(OlympicUpdate);

      Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("OlympicUpdate");
    }
    Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
  }

  public void ShowOnOlympicEffect()
  {
    GameObject go = OnOlympicEffect;
    if (go != null)
    {
      // Destroys any previous marker first, so repeated prompts leave only one effect under the
      // cell.
      GameObject.Destroy(go);
    }
    // The new effect is parented to the cell's "OlympicEffect" child.
    OnOlympicEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-AYH01", Vector3.zero, Quaternion.identity, CeilTransform.FindChild("OlympicEffect"));
  }

  public void CloseOnOlympicEffect()
  {
    // The field is not cleared here; the next ShowOnOlympicEffect call still sees the old
    // reference and destroys it.
    if (OnOlympicEffect != null)
    {
      Singleton<SpecialEffectManager>.Instance.CloseSpecialEffect(OnOlympicEffect);
    }
  }

  public override void ShowActiveEffect()
  {
    // Cells without a "DoubleEffect/ActiveEffect" child are silently skipped, so the loop in
    // CloseAllActiveEffect cannot fail on them.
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
    // Selection highlighting toggles the child object's active state, unlike the active effect,
    // which toggles particle emission.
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
