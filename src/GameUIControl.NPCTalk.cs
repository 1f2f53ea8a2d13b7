/*
 * Drives the periodic speech bubbles of the other players in a match. A scheduled timer calls
 * NPCRandomTalkTimer, which picks the next player in turn and shows a random dialog line for that
 * player's ID. The timer and its name in FunctionName are always removed together, either by the
 * timer itself once the game is over or by StopNPCTalk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Script.Common;

public partial class GameUIControl : UIBase
{
    /// <summary>
    /// 随机npc说话
    /// </summary>
    void NPCRandomTalkTimer()
    {
        if (_ui == null) { return; }
        if (!GameModule.Instance.isInGame)
        {
            Scheduler.Instance.RemoveTimer(new Scheduler.OnScheduler(NPCRandomTalkTimer));
            FunctionName.Remove("NPCRandomTalkTimer");
            return;
        }
        List<PlayerController> p = GameModule.Instance.GGameRule.AllPlayers;
        if (p == null || p.Count <= 1) { return; }

        int count = p.Count;
        // Round-robin pick that wraps around. With 3 players and the counter at 2, the next
        // speaker is index 0; if that is the local account, the counter advances once more to 1.
        _npcTalkCounter = (_npcTalkCounter + 1) % count;
        PlayerController pc = p[_npcTalkCounter];
        if (pc.GamePlayerData.PlayerID == MainPlayer.Instance.AccountID)
        {
            _npcTalkCounter = (_npcTalkCounter + 1) % count;
            pc = p[_npcTalkCounter];
        }

        DialogData dd = PVEDataManager.Instance.GetRandomDialogByNPC((int)pc.GamePlayerData.PlayerID);
        if(dd !=null)
        {
            ChatMoudle.ChatMessage message = new ChatMoudle.ChatMessage() { info = dd.context };
            BubbleChatInGame(pc.GamePlayerData.PlayerID, message);
        }
    }

    /// <summary>
    /// 停止npc说话
    /// </summary>
    public void StopNPCTalk()
    {
        if (FunctionName.Contains("NPCRandomTalkTimer"))
        {
            FunctionName.Remove("NPCRandomTalkTimer");
            Scheduler.Instance.RemoveTimer(new Scheduler.OnScheduler(NPCRandomTalkTimer));
        }
    }
}
