using UnityEngine;
/// <summary>
/// Starting cash, fixed at 10,000,000. There is no setter, so it changes only here.
/// </summary>
public class ConfigData
{
    /** * * 玩家初始资金 * */
    private int money = 10000000;
    /** * * 获取玩家初始资金 * *@return 玩家初始资金 * */
    public int GetMoney()
    {
        return money;
    }
}
