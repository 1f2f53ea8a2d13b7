/*
 * Handles the chance events that make the local player pick a target. Each entry method records
 * the acting player, and remote clients only show a tip. For the local player, it highlights
 * eligible cities and registers a per-frame handler with Scheduler, named in GameRule.UpdateName
 * so that it is added only once. That handler polls for a click on a highlighted city, unregisters
 * itself and sends the city's CeilID to the server. Donation, root and rob instead raise static
 * flags and highlight opponent avatars.
 */
using System.Collections.Generic;
using Assets.Script.Common;
using telnorix.proto.msg;
using UnityEngine;

/// <summary>
/// 机会格子：服务器抽出的机会事件（拍卖、捐城、地震、换城、停电、沙尘暴、扎根、强占）在这里让本地玩家
/// 点选目标城市或玩家，再把选择发给服务器。其他玩家只看到提示。
/// </summary>
public class ChanceAction : CeilAction
{
    //捐城：选好的城市，等待点击受赠玩家的头像（GameUIControl.ChooseDonatePlayer）
    public static bool isDonate = false;
    /// <summary>
    /// Update_DonateCity stores the chosen city's CeilID here; the field is static, so every
    /// ChanceAction instance sees the same value.
    /// </summary>
    public static int DonateCityID = 0;
    public static uint DonatePlayer = 0;

    //扎根、强占：等待点击目标玩家的头像
    public static bool isRoot = false;
    public static bool isRob = false;

    //可点选的城市
    private List<CityAction> _targets = new List<CityAction>();

    //换城时先选的自己的城市
    private int _exchangeMyCityID;

    public override void Trigger()
    {
        // Only records the Ceil on this cell's transform as the map's active cell; nothing is
        // chosen or sent here.
        Singleton<GameModule>.Instance.GMap.ActiveCeil = CeilTransform.GetComponent<Ceil>();
    }

    /// <summary>
    /// 玩家踩到机会格子，显示抽到的机会卡
    /// </summary>
    public void TriggerEvent(NotifyPlayerTriggerEvent serverData)
    {
        // Runs on every client, so all of them agree on the active player before the drawn card is
        // shown.
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(serverData.player_id);
        Singleton<UISystem>.Instance.GameUI.ShowChanceTips(serverData.player_id, serverData.item_id, 1);
    }

    /// <summary>
    /// 拍卖：选自己的一座城市拍卖
    /// </summary>
    public void ForceSellCity(PromptPlayerOpt prompPlayerOpt)
    {
        // true limits the choice to the acting player's own cities. A false return means a remote
        // player or no eligible city, and then nothing is shown or registered.
        if (!BeginChoose(prompPlayerOpt, true, "正在选择拍卖的城市"))
        {
            return;
        }
        Singleton<UISystem>.Instance.GameUI.ShowAuctionTips();
        // AddUpdateName returns false when the name is already listed, so a repeated prompt cannot
        // register a second handler that would act twice on one click.
        if (AddUpdateName("Update_ForceSellCity"))
        {
            Scheduler.Instance.AddUpdator(Update_ForceSellCity);
        }
    }

    public void Update_ForceSellCity()
    {
        // Stays null every frame until the local player left-clicks a highlighted city, so the
        // handler idles until then.
        CityAction city = GetClickedTarget();
        if (city == null)
        {
            return;
        }
        Singleton<UISystem>.Instance.GameUI.CloseAuctionTips();
        // Unregistering before sending means further clicks do nothing while the server reply is
        // pending.
        if (RemoveUpdateName("Update_ForceSellCity"))
        {
            Scheduler.Instance.RemoveUpdator(Update_ForceSellCity);
        }
        Singleton<GameModule>.Instance.GNetWork.SendAuctionCity(city.CeilID);
    }

    /// <summary>
    /// 捐城：先选自己的城市，再点受赠玩家的头像
    /// </summary>
    public void DonateCity(PromptPlayerOpt prompPlayerOpt)
    {
        if (!BeginChoose(prompPlayerOpt, true, "正在选择捐赠的城市"))
        {
            return;
        }
        Singleton<UISystem>.Instance.GameUI.ShowDonateCityTips();
        if (AddUpdateName("Update_DonateCity"))
        {
            Scheduler.Instance.AddUpdator(Update_DonateCity);
        }
    }

    public void Update_DonateCity()
    {
        CityAction city = GetClickedTarget();
        if (city == null)
        {
            return;
        }
        if (RemoveUpdateName("Update_DonateCity"))
        {
            Scheduler.Instance.RemoveUpdator(Update_DonateCity);
        }
        // Nothing is sent yet: the city waits in DonateCityID, with isDonate raised, until a
        // receiving player's avatar is picked.
        DonateCityID = city.CeilID;
        isDonate = true;
        Singleton<UISystem>.Instance.GameUI.ChangeDonateLabelColor();
        Singleton<UISystem>.Instance.GameUI.ShowActiveIcon(GetOtherPlayerPos());
    }

    /// <summary>
    /// 地震：选敌方的一座城市拆掉一级建筑
    /// </summary>
    public void DemolitionBuilding(PromptPlayerOpt prompPlayerOpt)
    {
        if (!BeginChoose(prompPlayerOpt, false, "正在选择地震的城市"))
        {
            return;
        }
        Singleton<UISystem>.Instance.GameUI.ShowEarthQuakeTips();
        if (AddUpdateName("Update_DemolitionBuilding"))
        {
            Scheduler.Instance.AddUpdator(Update_DemolitionBuilding);
        }
    }

    public void Update_DemolitionBuilding()
    {
        CityAction city = GetClickedTarget();
        if (city == null)
        {
            return;
        }
        Singleton<UISystem>.Instance.GameUI.CloseEarthQuakeTips();
        if (RemoveUpdateName("Update_DemolitionBuilding"))
        {
            Scheduler.Instance.RemoveUpdator(Update_DemolitionBuilding);
        }
        Singleton<GameModule>.Instance.GNetWork.SendEarthquakeCity(city.CeilID);
    }

    /// <summary>
    /// 换城：先选自己的城市，再选敌方的城市
    /// </summary>
    public void ExchangeChooseMyCity(PromptPlayerOpt prompPlayerOpt)
    {
        if (!BeginChoose(prompPlayerOpt, true, "正在选择交换的城市"))
        {
            return;
        }
        Singleton<UISystem>.Instance.GameUI.ShowExchangeCityTips();
        if (AddUpdateName("Update_ExchangeChooseMyCity"))
        {
            Scheduler.Instance.AddUpdator(Update_ExchangeChooseMyCity);
        }
    }

    public void Update_ExchangeChooseMyCity()
    {
        CityAction city = GetClickedTarget();
        if (city == null)
        {
            return;
        }
        if (RemoveUpdateName("Update_ExchangeChooseMyCity"))
        {
            Scheduler.Instance.RemoveUpdator(Update_ExchangeChooseMyCity);
        }
        // Kept across frames because the server gets both cities in one message once the second
        // click arrives.
        _exchangeMyCityID = city.CeilID;
        Singleton<UISystem>.Instance.GameUI.ChangeExchangeLabelColor();
        Singleton<GameModule>.Instance.GMap.CloseAllActiveEffect();
        // Rebuilding _targets with opposing cities replaces the own-city list, so the second click
        // can only land on an enemy city.
        ShowTargets(Singleton<GameModule>.Instance.GGameRule.ActivePlayer, false);
        // Set again because GetClickedTarget cleared it when it accepted the first city.
        Singleton<GameModule>.Instance.IsChooseingCity = true;
        if (AddUpdateName("Update_ExchangeChooseEnemyCity"))
        {
            // Registered from inside a running updator, so Scheduler's snapshot leaves it out this
            // frame and the same mouse press is not taken as the enemy choice.
            Scheduler.Instance.AddUpdator(Update_ExchangeChooseEnemyCity);
        }
    }

    public void Update_ExchangeChooseEnemyCity()
    {
        CityAction city = GetClickedTarget();
        if (city == null)
        {
            return;
        }
        Singleton<UISystem>.Instance.GameUI.CloseExchangeCityTips();
        if (RemoveUpdateName("Update_ExchangeChooseEnemyCity"))
        {
            Scheduler.Instance.RemoveUpdator(Update_ExchangeChooseEnemyCity);
        }
        Singleton<GameModule>.Instance.GNetWork.SendExchangeCity(_exchangeMyCityID, city.CeilID);
    }

    /// <summary>
    /// 停电：选敌方的一座城市免过路费
    /// </summary>
    public void FreeToll(PromptPlayerOpt prompPlayerOpt)
    {
        if (!BeginChoose(prompPlayerOpt, false, "正在选择停电的城市"))
        {
            return;
        }
        Singleton<UISystem>.Instance.GameUI.ShowPoweroutagesTips();
        if (AddUpdateName("Update_FreeToll"))
        {
            Scheduler.Instance.AddUpdator(Update_FreeToll);
        }
    }

    public void Update_FreeToll()
    {
        CityAction city = GetClickedTarget();
        if (city == null)
        {
            return;
        }
        Singleton<UISystem>.Instance.GameUI.ClosePoweroutagesTips();
        if (RemoveUpdateName("Update_FreeToll"))
        {
            Scheduler.Instance.RemoveUpdator(Update_FreeToll);
        }
        Singleton<GameModule>.Instance.GNetWork.SendPowerOutagesCity(city.CeilID);
    }

    /// <summary>
    /// 沙尘暴：选敌方的一座城市过路费打七折
    /// </summary>
    public void ThirtyPercentOffToll(PromptPlayerOpt prompPlayerOpt)
    {
        if (!BeginChoose(prompPlayerOpt, false, "正在选择沙尘暴的城市"))
        {
            return;
        }
        Singleton<UISystem>.Instance.GameUI.ShowSandStormTips();
        if (AddUpdateName("Update_ThirtyPercentOffToll"))
        {
            Scheduler.Instance.AddUpdator(Update_ThirtyPercentOffToll);
        }
    }

    public void Update_ThirtyPercentOffToll()
    {
        CityAction city = GetClickedTarget();
        if (city == null)
        {
            return;
        }
        Singleton<UISystem>.Instance.GameUI.CloseSandStormTips();
        if (RemoveUpdateName("Update_ThirtyPercentOffToll"))
        {
            Scheduler.Instance.RemoveUpdator(Update_ThirtyPercentOffToll);
        }
        Singleton<GameModule>.Instance.GNetWork.SendSandStormCity(city.CeilID);
    }

    /// <summary>
    /// 扎根：点敌方玩家的头像
    /// </summary>
    public void Root(PromptPlayerOpt prompPlayerOpt)
    {
        if (!BeginChoosePlayer(prompPlayerOpt, "正在选择扎根的玩家"))
        {
            return;
        }
        // Set only on the local client, once an eligible opponent exists; no message is sent from
        // here.
        isRoot = true;
        Singleton<UISystem>.Instance.GameUI.ShowRootTips();
        Singleton<UISystem>.Instance.GameUI.ShowActiveIcon(GetOtherPlayerPos());
    }

    /// <summary>
    /// 强占：点敌方玩家的头像
    /// </summary>
    public void Rob(PromptPlayerOpt prompPlayerOpt)
    {
        if (!BeginChoosePlayer(prompPlayerOpt, "正在选择强占的玩家"))
        {
            return;
        }
        isRob = true;
        Singleton<UISystem>.Instance.GameUI.ShowRobTips();
        Singleton<UISystem>.Instance.GameUI.ShowActiveIcon(GetOtherPlayerPos());
    }

    /// <summary>
    /// 设定行动玩家；不是本地玩家只显示提示。本地玩家没有可选的城市就结束回合，否则高亮可选城市。
    /// </summary>
    private bool BeginChoose(PromptPlayerOpt prompPlayerOpt, bool mine, string tips)
    {
        // The active player is set on every client before the local check, so remote clients also
        // know who is choosing.
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer = player;
        if (!Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(prompPlayerOpt.player_id, tips);
            return false;
        }
        // Called before highlighting and before the caller adds its handler, so it cannot remove
        // the handler that this prompt registers.
        Singleton<GameModule>.Instance.GGameRule.ResetUpdator();
        ShowTargets(player, mine);
        // With no eligible city, for example an auction when the player owns none, the turn ends
        // at once and the caller registers nothing.
        if (_targets.Count == 0)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
            return false;
        }
        Singleton<GameModule>.Instance.IsChooseingCity = true;
        return true;
    }

    private bool BeginChoosePlayer(PromptPlayerOpt prompPlayerOpt, string tips)
    {
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);
        if (!Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(prompPlayerOpt.player_id, tips);
            return false;
        }
        // No eligible opponent, such as every other team being bankrupt, ends the turn at once.
        // Unlike BeginChoose, no updators are reset and IsChooseingCity is left untouched.
        if (GetOtherPlayerPos().Count == 0)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
            return false;
        }
        return true;
    }

    /// <summary>
    /// 可选城市：mine 为自己的城市，否则为其他队伍的城市；高亮它们
    /// </summary>
    private void ShowTargets(PlayerController player, bool mine)
    {
        // Cleared first, so each call replaces the candidate list rather than adding to it.
        _targets.Clear();
        List<PlayerController> players = Singleton<GameModule>.Instance.GGameRule.AllPlayers;
        for (int i = 0; i < players.Count; i++)
        {
            bool isMine = players[i] == player;
            bool isTeam = players[i].GamePlayerData.GetTeamID() == player.GamePlayerData.GetTeamID();
            // Trace with A and B on team 1, C on team 2, and player A. With mine true, only A's
            // cities are kept, not teammate B's. With mine false, A and B are skipped and C's
            // cities are kept. Bankrupt players are not filtered here.
            if (mine ? !isMine : isTeam)
            {
                continue;
            }
            for (int j = 0; j < players[i]._myCitys.Count; j++)
            {
                _targets.Add(players[i]._myCitys[j]);
                players[i]._myCitys[j].ShowActiveEffect();
            }
        }
    }

    /// <summary>
    /// 本帧点中的可选城市；点中后关闭高亮，结束选城
    /// </summary>
    private CityAction GetClickedTarget()
    {
        // GetMouseButtonDown is true only in the frame the left button goes down, so holding the
        // button selects once.
        if (!Input.GetMouseButtonDown(0))
        {
            return null;
        }
        Ray ray = Singleton<GameModule>.Instance.GameSceneCamera.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // The ray reaches 100 units, and the mask 1 << 11 hits only colliders on layer 11.
        if (!Physics.Raycast(ray, out hit, 100, 1 << 11))
        {
            return null;
        }
        // A cell whose action is not a CityAction yields null here, and a city outside _targets is
        // rejected next; both are ignored.
        CityAction city = hit.collider.gameObject.GetComponent<Ceil>().Action as CityAction;
        if (city == null || !_targets.Contains(city))
        {
            return null;
        }
        // On acceptance this clears the highlight and IsChooseingCity, so callers only unregister
        // and send.
        Singleton<GameModule>.Instance.GMap.CloseAllActiveEffect();
        Singleton<GameModule>.Instance.IsChooseingCity = false;
        return city;
    }

    /// <summary>
    /// 其他队伍、未破产玩家的头像位置
    /// </summary>
    private List<int> GetOtherPlayerPos()
    {
        List<int> list = new List<int>();
        PlayerController active = Singleton<GameModule>.Instance.GGameRule.ActivePlayer;
        List<PlayerController> players = Singleton<GameModule>.Instance.GGameRule.AllPlayers;
        for (int i = 0; i < players.Count; i++)
        {
            // Compared against ActivePlayer's team, which is why both Begin methods set
            // ActivePlayer before this runs.
            if (players[i].GamePlayerData.GetTeamID() != active.GamePlayerData.GetTeamID() && !players[i].GamePlayerData.IsBankrupt)
            {
                list.Add(players[i].GamePlayerData.GameUIPosition);
            }
        }
        return list;
    }

    //UpdateName 记录已注册的每帧处理，GameRule.ResetUpdator 按它移除
    private bool AddUpdateName(string name)
    {
        // The string must equal the one later passed to RemoveUpdateName; the list lives on
        // GameRule and is shared by every handler.
        if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains(name))
        {
            return false;
        }
        Singleton<GameModule>.Instance.GGameRule.UpdateName.Add(name);
        return true;
    }

    private bool RemoveUpdateName(string name)
    {
        // List.Remove drops the first match and reports whether one existed, so callers call
        // RemoveUpdator only if the name was still listed.
        return Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove(name);
    }
}
