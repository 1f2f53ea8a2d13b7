/// <summary>
/// Plain holder of profile values. Every setter stores its argument as given, with no range or sign
/// check. Every int field stays 0 and the name stays null until its setter is called.
/// </summary>
public class PlayerAttribute
{
    /**玩家ID*/
    private int _id;
    /**玩家名*/
    private string _name;
    /**玩家头像ID*/
    private int _icon;
    /**金币数*/
    private int _goldMoney;
    /**钻石数*/
    private int _diamondMoney;
    /**玩家等级*/
    private int _lv;
    /**玩家经验值*/
    private int _exp;
    /**玩家声望值*/
    private int _honor;
    /**玩家鲜花值*/
    private int _flower;
    /**玩家体力值*/
    private int _stamina;
    /**玩家财神附体值*/
    private int _attWealthGod;
    /**玩家财神声望加成值*/
    private int _attExtraHonor;
    /**玩家过路费折扣值*/
    private int _attRoadTollDiscount;
    /**玩家落在财富站Buff值*/
    private int _attLuckStar;
    /**玩家落在优惠购物的金星上的增益购买百分比*/
    private int _attLowPriceBuilding;
    /**无论走多远都花费固定资金购买*/
    private int _attGoldRightHand;
    /**物品低价--物品优惠消耗*/
    private int _attLowPricePurchase;

    /** * * @param id 玩家ID */
    public void SetPlayerId(int id)
    {
        // Setters and getters pair one to one, so a new attribute needs both a field and a
        // matching setter and getter.
        _id = id;
    }
    /** * * @param name 玩家名 */
    public void SetPlayerName(string name)
    {
        _name = name;
    }
    /** * * @param icon 玩家头像ID */
    public void SetPlayerIcon(int icon)
    {
        _icon = icon;
    }
    /** * * @param goldmoney 金币数 */
    public void SetPlayerGoldMoney(int goldmoney)
    {
        _goldMoney = goldmoney;
    }
    /** * * @param diamondmoney 钻石数 */
    public void SetPlayerDiamondMoney(int diamondmoney)
    {
        _diamondMoney = diamondmoney;
    }
    /** * * @param Lv 玩家等级 */
    public void SetPlayerLv(int Lv)
    {
        _lv = Lv;
    }
    /** * * @param exp 玩家经验值 */
    public void SetPlayerExp(int exp)
    {
        _exp = exp;
    }
    /** * * @param honor 玩家声望 */
    public void SetPlayerHonor(int honor)
    {
        _honor = honor;
    }
    /** * * @param flower 玩家鲜花值 */
    public void SetPlayerFlower(int flower)
    {
        _flower = flower; ;
    }
    /** * * @param stamina 玩家体力值 */
    public void SetPlayerStamina(int stamina)
    {
        _stamina = stamina;
    }
    /** * * @param wealthGod 玩家财神附体值 */
    public void SetAttWealthGod(int wealthGod)
    {
        _attWealthGod = wealthGod;
    }
    /** * * @param extraHonor 玩家财神声望加成值 */
    public void SetAttExtraHonor(int extraHonor)
    {
        _attExtraHonor = extraHonor;
    }
    /** * * @param roadTollDiscount 玩家过路费折扣 */
    public void SetAttRoadTollDiscount(int roadTollDiscount)
    {
        _attRoadTollDiscount = roadTollDiscount;
    }
    /** * * @param luckStar 玩家落在财富站Buff */
    public void SetAttLuckStar(int luckStar)
    {
        _attLuckStar = luckStar;
    }
    /** * * @param lowPriceBuilding 玩家落在优惠购物的金星上的增益购买百分比 */
    public void SetAttLowPriceBuilding(int lowPriceBuilding)
    {
        _attLowPriceBuilding = lowPriceBuilding;
    }
    /** * * @param goldRightHand 无论走多远都花费固定资金购买 */
    public void SetAttGoldRightHand(int goldRightHand)
    {
        _attGoldRightHand = goldRightHand;
    }
    /** * * @param lowPricePurchase 物品低价--物品优惠消耗 */
    public void SetAttLowPricePurchase(int lowPricePurchase)
    {
        _attLowPricePurchase = lowPricePurchase;
    }
    /** * * @return 玩家ID */
    public int GetPlayerId()
    {
        // Getters return the stored value unchanged, so any scaling, percentage or unit meaning is
        // applied by the caller.
        return _id;
    }
    /** * * @return 玩家名 */
    public string GetPlayerName()
    {
        // Returns null if SetPlayerName was never called.
        return _name;
    }
    /** * * @return 玩家头像ID */
    public int GetPlayerIcon()
    {
        return _icon;
    }
    /** * * @return 玩家金币数 */
    public int GetPlayerGoldMoney()
    {
        return _goldMoney;
    }
    /** * * @return 玩家钻石数 */
    public int GetPlayerDiamondMoney()
    {
        return _diamondMoney;
    }
    /** * * @return 玩家等级 */
    public int GetPlayerLv()
    {
        return _lv;
    }
    /** * * @return 玩家经验值 */
    public int GetPlayerExp()
    {
        return _exp;
    }
    /** * * @return 玩家声望值 */
    public int GetPlayerHonor()
    {
        return _honor;
    }
    /** * * @return 玩家鲜花值 */
    public int GetPlayerFlower()
    {
        return _flower;
    }
    /** * * @return 玩家体力值 */
    public int GetPlayerStamina()
    {
        return _stamina;
    }
    /** * * @return 玩家财神附体值 */
    public int GetAttWealthGod()
    {
        return _attWealthGod;
    }
    /** * * @return 玩家财神声望加成值 */
    public int GetAttExtraHonor()
    {
        return _attExtraHonor;
    }
    /** * * @return 玩家过路费折扣 */
    public int GetAttRoadTollDiscount()
    {
        return _attRoadTollDiscount;
    }
    /** * * @return 玩家落在财富站Buff */
    public int GetAttLuckStar()
    {
        return _attLuckStar;
    }
    /** * * @return 玩家落在优惠购物的金星上的增益购买百分比 */
    public int GetAttLowPriceBuilding()
    {
        // Stored as a plain int; no percentage conversion happens here.
        return _attLowPriceBuilding;
    }
    /** * * @return 玩家无论走多远都花费固定资金购买 */
    public int GetAttGoldRightHand()
    {
        return _attGoldRightHand;
    }
    /** * * @return 玩家物品低价--物品优惠消耗 */
    public int GetAttLowPricePurchase()
    {
        return _attLowPricePurchase;
    }
}
