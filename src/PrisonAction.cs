/*
 * Handles the prison square of the board in response to server messages. WentInPrison jails a
 * player, adds them to GameModule's shared PrisonPlayers list and shows the prison effect.
 * OnPrison prompts the local player or shows a waiting tip for others. The escape-attempt handlers
 * close the tips, roll the server's dice values and schedule a timer that moves the active player.
 * The success handlers clear the jail flags, switch the player to MoveState, remove them from
 * PrisonPlayers and close the effect once that list is empty. Every timer callback scheduled here
 * returns early when the game is no longer running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Script.Common;
using Assets.Script.Common.StateMachine;
using telnorix.proto.msg;
using UnityEngine;

public class PrisonAction : CeilAction
{
    public int Price;
    /// <summary>
    /// The spawned prison effect instance, one per cell action, shared by all jailed players and
    /// destroyed only when PrisonPlayers is empty.
    /// </summary>
    public GameObject PrisonModel;
    public override void Initialize(LandDate ld)
    {

    }

    public override void Uninitialize()
    {

    }

    
    public override void Trigger()
    {
        CommonFunction.DebugLog("Prison", LogType.Log);
        Singleton<GameModule>.Instance.GMap.ActiveCeil = CeilTransform.GetComponent<Ceil>();
    }

    /// <summary>
    /// WentInPrison
    /// </summary>
    /// <param name="prompPlayerOpt"></param>
    public void WentInPrison(PromptPlayerOpt prompPlayerOpt)
    {
        CommonFunction.DebugLog("Prison", LogType.Log);
        // Points the active cell at the map's PrisonCeil rather than this action's own transform.
        Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.PrisonCeil;

        PlayerController p = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);
        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ShowWentinPrisontips();
        }
        // Jail counter starts at 1; all three success handlers reset it to 0.
        p.PrisonRound = 1;
        p.IsInPrison = true;
        // The Contains check keeps PrisonPlayers free of duplicates when a player already listed
        // is jailed again.
        if (!Singleton<GameModule>.Instance.PrisonPlayers.Contains(p))
        {
            Singleton<GameModule>.Instance.PrisonPlayers.Add(p);
        }
        // Replaces any existing effect instance instead of stacking a second one.
        ShowPrisonEffect();
    }
    /// <summary>
    /// NextPlayerAfterTips
    /// </summary>
    public void NextPlayerAfterTips()
    {
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }

    /// <summary>
    /// PlayerOnPrison
    /// </summary>
    /// <param name="prompPlayerOpt"></param>
    public void OnPrison(PromptPlayerOpt prompPlayerOpt)
    {
        Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.PrisonCeil;
        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ShowPrisonTips(prompPlayerOpt);
        }
        else
        {
            Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(prompPlayerOpt.player_id, "正在选择逃出方法");
        }
        CommonFunction.DebugLog("PrisonTips", LogType.Log);
    }

    /// <summary>
    /// 通过金钱解救
    /// </summary>
    /// <param name="syncPlayerRollResult"></param>
    public void EscapeByMoney(SyncPlayerRollResult syncPlayerRollResult)
    {
        Singleton<UISystem>.Instance.GameUI.ClosePrisonTips();
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(syncPlayerRollResult.player_id);
        // Dice show the server's roll values; the move itself waits for OnMoneyTimer after a timer
        // delay of 2.
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.RollDice(syncPlayerRollResult.roll_value1,syncPlayerRollResult.roll_value2);
        Scheduler.Instance.AddTimer(2, false, OnMoneyTimer);
    }

    /// <summary>
    /// 通过道具解救
    /// </summary>
    /// <param name="syncPlayerRollResult"></param>
    public void EscapeByProp(SyncPlayerRollResult syncPlayerRollResult)
    {
        Singleton<UISystem>.Instance.GameUI.ClosePrisonTips();
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(syncPlayerRollResult.player_id);
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.RollDice(syncPlayerRollResult.roll_value1, syncPlayerRollResult.roll_value2);
        // Schedules OnMoneyTimer, the same callback as the money escape, so both paths move the
        // player to TargetPos the same way.
        Scheduler.Instance.AddTimer(2, false, OnMoneyTimer);
    }

    /// <summary>
    /// 通过掷骰子解救
    /// </summary>
    /// <param name="syncPlayerRollResult"></param>
    public void EscapeByRollDice(SyncPlayerRollResult syncPlayerRollResult)
    {
        Singleton<UISystem>.Instance.GameUI.ClosePrisonTips();
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(syncPlayerRollResult.player_id);
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.RollDice(syncPlayerRollResult.roll_value1, syncPlayerRollResult.roll_value2);
        // OnRollTimer moves the player only when the roll is a double.
        Scheduler.Instance.AddTimer(2, false, OnRollTimer);
    }

    /// <summary>
    /// 一骰必出
    /// </summary>
    /// <param name="notifyPlayerJailBreak"></param>
    public void EscapeSuccessImmediately(NotifyPlayerJailBreak notifyPlayerJailBreak)
    {
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyPlayerJailBreak.player_id);
        player.IsInPrison = false;
        player.PrisonRound = 0;
        // The state change and HaveRoll happen before removal from PrisonPlayers.
        // ClosePrisonEffect must come after the removal, because it destroys the effect only when
        // the list is empty.
        player.StateMachine.ChangeState(MoveState.StateName);
        //已经摇过骰子了
        player.Dice.HaveRoll = true;
        if (Singleton<GameModule>.Instance.PrisonPlayers.Contains(player))
        {
            Singleton<GameModule>.Instance.PrisonPlayers.Remove(player);
        }
        // The effect stays if other players are still in PrisonPlayers.
        ClosePrisonEffect();

        CommonFunction.DebugLog("Escape Prison", LogType.Log);
    }

    /// <summary>
    /// 脱离监狱的事件
    /// </summary>
    /// <param name="notifyPlayerJailBreak"></param>
    public void EscapeSuccessEvent(NotifyPlayerJailBreak notifyPlayerJailBreak)
    {
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyPlayerJailBreak.player_id);
        player.IsInPrison = false;
        player.PrisonRound = 0;
        player.StateMachine.ChangeState(MoveState.StateName);
        //已经摇过骰子了
        player.Dice.HaveRoll = true;
        if (Singleton<GameModule>.Instance.PrisonPlayers.Contains(player))
        {
            Singleton<GameModule>.Instance.PrisonPlayers.Remove(player);
        }
        ClosePrisonEffect();

        CommonFunction.DebugLog("Escape Event", LogType.Log);
    }

    /// <summary>
    /// 脱离监狱
    /// </summary>
    /// <param name="notifyPlayerJailBreak"></param>
    public void EscapeSuccessAfterRoll(NotifyPlayerJailBreak notifyPlayerJailBreak)
    {
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyPlayerJailBreak.player_id);
        player.IsInPrison = false;
        player.PrisonRound = 0;
        player.StateMachine.ChangeState(MoveState.StateName);
        //已经摇过骰子了
        player.Dice.HaveRoll = true;
        if (Singleton<GameModule>.Instance.PrisonPlayers.Contains(player))
        {
            Singleton<GameModule>.Instance.PrisonPlayers.Remove(player);
        }
        
        // Unlike the other two success handlers, closing the effect waits for a timer of 2, and
        // AddDestroyPrisonTimer skips it if the game has ended by then.
        Scheduler.Instance.AddTimer(2, false, AddDestroyPrisonTimer);
    }

    public void AddDestroyPrisonTimer()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        ClosePrisonEffect();
    }

    public void OnRollTimer()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }

        // A non-double roll leaves the player where they are and does not set HaveRoll here.
        if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.IsBaozi())
        {
            //已经摇过骰子了
            Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.HaveRoll = true;
            // A double whose TargetPos is 9 is marked as rolled but does not move.
            if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.TargetPos != 9)
            {
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer.MoveToTarget(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.TargetPos);
            }

        }
    }

    public void OnMoneyTimer()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer.MoveToTarget(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.TargetPos);
    }

    /// <summary>
    /// Moves the active player to TargetPos with no isInGame check.
    /// </summary>
    public void OnPropTimer()
    {
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer.MoveToTarget(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.TargetPos);
    }

    /// <summary>
    /// 解救失败
    /// </summary>
    /// <param name="notifyShowTips"></param>
    public void EscapeFailed(NotifyShowTips notifyShowTips)
    {
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyShowTips.player_id);
        // ActivePlayer is set now and read by OnTimeEscapefailed when the timer fires, so a change
        // to ActivePlayer in between changes whose tip is shown.
        Scheduler.Instance.AddTimer(2, false, OnTimeEscapefailed);
    }

    public void OnTimeEscapefailed()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.PlayerID, "逃出失败");
        // Every client shows the failure tip, but only the client whose AccountID matches the
        // failed player sends the finish-turn message.
        if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.PlayerID == Singleton<MainPlayer>.Instance.AccountID)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
        }
    }

    /// <summary>
    /// 显示监狱特效
    /// </summary>
    public void ShowPrisonEffect()
    {
        // Destroys the previous instance before spawning, so at most one effect from this action
        // exists at a time. The new effect is parented under the cell's PrisonEffect child.
        GameObject obj = PrisonModel;
        if (obj != null)
        {
            GameObject.Destroy(obj);
        }
        PrisonModel = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-JY01", 
            Vector3.zero, 
            Quaternion.identity, 
            CeilTransform.FindChild("PrisonEffect"));
        PlaySoundManager.PlaySoundOneShot("sys_prison");
    }
    /// <summary>
    /// 关闭监狱特效
    /// </summary>
    public void ClosePrisonEffect()
    {
        // The Unity object truth test also skips an instance that has already been destroyed. A
        // non-empty PrisonPlayers keeps the effect alive for the remaining prisoners.
        if (PrisonModel && Singleton<GameModule>.Instance.PrisonPlayers.Count == 0)
            GameObject.Destroy(PrisonModel);
    }

    /// <summary>
    /// Looks up the DoubleEffect/ActiveEffect child each time and does nothing if it is missing.
    /// This method and CloseActiveEffect toggle its particle emission.
    /// </summary>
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
    /// The selected highlight is toggled by activating or deactivating the child object, not
    /// through particle emission.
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
