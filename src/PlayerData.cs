/*
 * Holds one player's in-game state: identity, cash, total assets, turn count, target position,
 * flags and the equipped card. SetCash and SetTotleAsset call the alterAssets callback so
 * listeners can refresh, and SetTotleAsset first re-ranks the players through the game rule's
 * RankAsset. EquipCard and UseCard manage MyCardID. Equipping plays a sound, shows the card and
 * sends the turn-finish message; UseCard applies a synced card to its target map cell and then
 * closes that player's card display. Initialize must run before MyItem is used, since it creates
 * the list.
 */
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

public class PlayerData{
    public int AssetRank;
    /** * * 玩家在游戏里的编号 * */
    public uint PlayerID;
    /** * * 玩家Game Face 位置 * */
    public int GameUIPosition;
    /** * * 玩家名 * */
    public string PlayerName;
    /** * * 角色等级 * */
    public int Level;
    /** * * 资产更新时的响应事件 * */
    public delegate void AlterAssets();

    /// <summary>
    /// One delegate, invoked after cash or total assets change. It is null when nobody has
    /// subscribed, and each setter checks for that.
    /// </summary>
    public AlterAssets alterAssets;

    /// <summary>
    /// Initialize starts this at 1, and SetCurrentTurnNum overwrites it.
    /// </summary>
    private int _currentTurnNum;
   
    private int _cash;
    private int _totalAssets;
    private int _buildingAsset;
    private int _homochromyCityNo;
    /** * * 玩家的队伍ID * */
    private int _teamId;
    /** * * 玩家消费积分 * */
    private int _serialNum;
    /** * * 玩家目标位置 * */
    public int TargetPos;

    public bool IsBankrupt;
    
    public bool IsAuto;
    /** * * 银行贷款次数 * */
    public int LoanTimes;
    /** * * 是否过路费加倍 * */
    public bool IsDoubleToll;
    /** * * 当前使用卡牌的ID * */
    public int MyCardID;
    /// <summary>
    /// 角色性别
    /// </summary>
    public int Gender;
    /// <summary>
    /// 角色声望
    /// </summary>
    public int Honour;
    /// <summary>
    /// 角色鲜花
    /// </summary>
    public int Charm;
    /// <summary>
    /// 玩家签名
    /// </summary>
    public string Signature;
    /// <summary>
    /// avatar物品
    /// </summary>
    public List<Item> MyItem;

    public Properties MyProperties;

    public string Location;

    /** * * 玩家初始化 * */
    public void Initialize(){
        // Turns start counting at 1. MyCardID 0 means no card is equipped, which matches the check
        // in EquipCard and the reset in UseCard.
        _currentTurnNum = 1;
        _homochromyCityNo = 0;
        MyCardID = 0;
        MyItem = new List<Item>();
    }
    /** * * 玩家反初始化 * */
    public void Uninitialize(){
           
    }
    /** * * 设置当前回合数 *@param n 回合数 * */
    public void SetCurrentTurnNum(int n){
        _currentTurnNum = n;
    }
    /**
	 * 设置玩家现金
	 * @param cash 玩家现金
	 */
    public void SetCash(int cash)
    {
        // Cash is stored before listeners run, so a handler that calls GetCash sees the new value.
        _cash = cash;
        if (alterAssets != null)
            alterAssets();
    }
    /**
     * 获取玩家现金
     * @return 玩家现金
     */
    public int GetCash()
    {
        return _cash;
    }
    /** * * 设置玩家的队伍ID *@param n */
    public void SetTeamID(int n)
    {
        _teamId = n;
    }
    /** * * 获取玩家的队伍ID *@return */
    public int GetTeamID()
    {
        return _teamId;
    }

    public int GetTotalAssets()
    {
        return _totalAssets;
    }
    public void SetTotleAsset(int n)
    {
        _totalAssets = n;
        // Ranking runs after the new total is stored and before listeners are called, so handlers
        // see the updated ranks.
        Singleton<GameModule>.Instance.GGameRule.RankAsset();
        if (alterAssets != null)
            alterAssets();
    }

    /** * * 获取当前回合数 *@return 回合数 * */
    public int GetCurrentTurnNum(){
        return _currentTurnNum;
    }

    /** * * 设置消费积分 *@param n 消费积分的值 * */
    public void SetSerialNum(int n){
        _serialNum = n;
    }
    /** * * 获取消费积分 *@return 消费积分 * */
    public int GetSerialNum()
    {
        return _serialNum;
    }
    /** * * 装备卡片 *@param itemid */
    public void EquipCard(int itemid)
    {
            // An id of 0 is ignored: no sound, no card display and no turn-finish message.
            if (itemid != 0)
            {   
                PlaySoundManager.PlaySoundOneShot("sys_equipcard");
                MyCardID = itemid;  
                
                Singleton<UISystem>.Instance.GameUI.ShowPlayerCard(this.PlayerID);
                // Equipping a card ends this player's turn by sending the finish message over the
                // game network.
                Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
            }
    }

    /// <summary>
    /// 收到使用卡片消息时处理
    /// </summary>
    /// <param name="syncPlayerUseCard"></param>
    public void UseCard(SyncPlayerUseCard syncPlayerUseCard)
    {
        // The card is cleared before the switch, so MyCardID ends at 0 even for an item id that no
        // case handles.
        MyCardID = 0;
            switch (syncPlayerUseCard.item_id)
            {
                case GlobalConst.ID_DEFENSECARD:
                    // On a city, the hint appears only when the city has an owner and another
                    // account played the card, and Defense runs either way. On any other cell the
                    // action is cast to ParkAction and defended only if it is one with an owner,
                    // while the hint depends only on who played the card.
                    if(Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Style==CeilStyle.City)
                    {
                        CityAction mcity=Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Action as CityAction;
                        if (mcity.GetOwner() != null && Singleton<MainPlayer>.Instance.AccountID != syncPlayerUseCard.player_id)
                        {
                            MonoSingleton<HintManager>.Instance.AddHintStr("玩家使用防御卡，攻击失败");
                        }
                        mcity.Defense();
                        PlaySoundManager.PlaySoundOneShot("sys_usedefensecard");
                    }
                    else
                    {
                          ParkAction mpark = Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Action as ParkAction;
                          if (mpark != null && mpark.GetOwner() != null)
                          {
                              mpark.Defense();
                          }
                          if (Singleton<MainPlayer>.Instance.AccountID != syncPlayerUseCard.player_id)
                          {
                              MonoSingleton<HintManager>.Instance.AddHintStr("玩家使用防御卡，攻击失败");
                          }
                    }

                    break;
                // Unlike the defense card, which checks the player who used it, these hints check
                // the cell's owner: they appear when the city or park belongs to an account other
                // than the local one. A revenue cell is protected with no hint, and any other cell
                // only shows the hint.
                case GlobalConst.ID_PROTECTCARD:
                    
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Style == CeilStyle.City)
                    {
                        CityAction mcity= Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Action as CityAction;
                        if (mcity.GetOwner() != null && Singleton<MainPlayer>.Instance.AccountID != mcity.GetOwner().GamePlayerData.PlayerID)
                        {
                            MonoSingleton<HintManager>.Instance.AddHintStr("玩家使用天使卡");
                        }
                        mcity.Protect();
                    }
                    else if (Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Style == CeilStyle.Park)
                    {
                        ParkAction mpark = Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Action as ParkAction;
                        if (mpark.GetOwner() != null && Singleton<MainPlayer>.Instance.AccountID !=  mpark.GetOwner().GamePlayerData.PlayerID)
                        {
                            MonoSingleton<HintManager>.Instance.AddHintStr("玩家使用天使卡");
                        }
                        mpark.Protect();
                    }
                    else if (Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Style == CeilStyle.Revenue)
                    {
                        RevenueAction mcity = Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Action as RevenueAction;
                        mcity.Protect();
                    }
                    else
                    {
                        MonoSingleton<HintManager>.Instance.AddHintStr("玩家使用天使卡");
                    }
                    break;
                // City and park discounts show a hint when the cell belongs to another account.
                // Revenue discounts show nothing, and other cell styles are not changed.
                case GlobalConst.ID_DISCOUNTCARD:
                    if (Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Style == CeilStyle.City)
                    {
                        CityAction mcity=Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Action as CityAction;
                        if (mcity.GetOwner() != null && Singleton<MainPlayer>.Instance.AccountID != mcity.GetOwner().GamePlayerData.PlayerID)
                        {
                            MonoSingleton<HintManager>.Instance.AddHintStr("玩家使用折扣卡，过路费打折");
                        }
                        mcity.Discount();

                    }
                    else if (Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Style == CeilStyle.Revenue)
                    {
                        RevenueAction mcity = Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Action as RevenueAction;
                        mcity.Discount();
                    }
                    else if (Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Style == CeilStyle.Park)
                    {
                        ParkAction mpark = Singleton<GameModule>.Instance.GMap.GetCeil(syncPlayerUseCard.land_id).Action as ParkAction;
                        if (mpark.GetOwner() != null && Singleton<MainPlayer>.Instance.AccountID != mpark.GetOwner().GamePlayerData.PlayerID)
                        {
                            MonoSingleton<HintManager>.Instance.AddHintStr("玩家使用折扣卡，过路费打折");
                        }
                        mpark.Discount();
                    }
                    break;
                case GlobalConst.ID_ESCAPECARD:
                    //这里使用的是赛车卡

                    break;
            }
            CommonFunction.DebugLog("Use Card......" + syncPlayerUseCard.item_id);
            // Whatever the card, the card display for the player who used it is closed afterwards.
            Singleton<UISystem>.Instance.GameUI.ClosePlayerCard(syncPlayerUseCard.player_id);
    }
}
