// Stand-in for the TalkingData game-analytics SDK (TalkingDataGA, TDGAAccount, TDGAVirtualCurrency, TDGAItem):
// nothing is reported or recorded; every call is a no-op.
using System.Collections.Generic;

public class TalkingDataGA
{
    public static void OnStart(string appId, string channelId) { }
    public static void OnEnd() { }
    public static void OnEvent(string actionId, Dictionary<string, object> parameters) { }
}

public class TDGAAccount
{
    public static TDGAAccount SetAccount(string accountId) { return new TDGAAccount(); }
    public void SetLevel(int level) { }
}

public class TDGAVirtualCurrency
{
    public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType,
        double virtualCurrencyAmount, string paymentType) { }
    public static void OnChargeSuccess(string orderId) { }
}

public class TDGAItem
{
    public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency) { }
    public static void OnUse(string item, int itemNumber) { }
}
