/*
 * Values run from 0 for kAwardBase to 6 for kAwardConsumable in declaration order.
 */
namespace Protocol
{
    /// <summary>
    /// 签到奖励类型，数值即签到表的奖励类型列。
    /// </summary>
    public enum NormalAwardTypes
    {
        kAwardBase,
        kAwardCurrencyGold,
        kAwardCurrencyDou,
        kAwardCurrencyDiamond,
        kAwardCurrencyBonus,
        kAwardEntityequip,
        kAwardConsumable
    }
}
