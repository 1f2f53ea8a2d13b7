/*
 * Coordinates store purchases. SendBuyItem and SendGetOrdersNum pass requests to StoreNetwork,
 * whose replies come back through OnRefreshItem and OnRefreshOrdersNum. A successful order-number
 * reply starts an SDK payment and reports the charge request. A failed one closes the wait UI and
 * shows the error hints. Initialize must run first, because mStoreNetwork is created and its
 * handlers registered there.
 */
using System;
using System.Collections.Generic;
using Assets.Script.Common;
using telnorix.proto.msg;

public class StoreModule : Singleton<StoreModule>
{
    public StoreNetwork mStoreNetwork;

    public StoreModule()
    {
        
    }

    public void Initialize()
    {
        mStoreNetwork = new StoreNetwork();
        mStoreNetwork.Initialize();
    }

    public void OnRefreshItem(OtherBuyResponse data)
    {
        // Result 0 shows success and ends purchase tracking. Any other code shows its error hint
        // and then a generic failure hint.
        if(data.result == 0)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("购买成功");
            Singleton<TalkingDataManager>.Instance.onPurchaseEnd();
        }
        else
        {
            MonoSingleton<HintManager>.Instance.ErrorCodeHint(data.result);
            MonoSingleton<HintManager>.Instance.AddHintStr("购买失败");
        }
    }

    public void OnRefreshOrdersNum(SLLOrderNumResponse data)
    {
        if (data.result == 0)
        {
            // The StoreUI pay callback is installed and the heartbeat switched off before startPay
            // is called.
            MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager.mPayCallBack = Singleton<UISystem>.Instance.StoreUI.PayCallBack;
            MonoSingleton<Boot>.Instance.OpenOrCloseHeartbeat(false);
            StoreData tmpStoreData = new StoreData();
            tmpStoreData.CopyTo(Singleton<UISystem>.Instance.StoreUI.storeData);
            // NeedGold is cast to int and multiplied by 100; for example, 6 becomes 600. The order
            // number from the reply is the last element.
            object[] paramArr = new object[] { (int)tmpStoreData.NeedGold * 100, 10, tmpStoreData.ItemName, tmpStoreData.ItemID, Singleton<MainPlayer>.Instance.AccountName, 
                (int)Singleton<MainPlayer>.Instance.AccountID, MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager.mUserId, data.order_num};
            MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager.startPay(paramArr);

            bool isMonthCard = false;
            // isMonthCard is true only when the selected item's ItemID is 7. It goes to the charge
            // report with the order number and NeedGold.
            if(Singleton<UISystem>.Instance.StoreUI.storeData.ItemID == 7)
            {
                isMonthCard = true;
            }

            Singleton<TalkingDataManager>.Instance.OnChargeRequest(isMonthCard,data.order_num,Singleton<UISystem>.Instance.StoreUI.storeData.NeedGold);
        }
        else
        {
            Singleton<UISystem>.Instance.CloseGameUI("WaitUI");
            MonoSingleton<HintManager>.Instance.ErrorCodeHint((int)data.result);
            MonoSingleton<HintManager>.Instance.AddHintStr("购买失败");
        }
    }

    public void SendBuyItem(OtherBuyRequest data)
    {
        mStoreNetwork.SendBuyItem(data);
    }

    public void SendGetOrdersNum(SLLOrderNumRequest data)
    {
        mStoreNetwork.SendGetOrdersNum(data);
    }
}
