/*
 * Thin wrapper that sends buy and order-number requests on the platform connection, deserializes
 * the replies and hands them to StoreModule. Initialize registers the reply handlers and must run
 * before any reply can be handled.
 */
using telnorix.proto.msg;
using System.IO;
using ProtoBuf;

public class StoreNetwork
{
    public StoreNetwork()
    {

    }

    public void Initialize()
    {
        RegisterMsg();
    }

    public void Uninitialize()
    {

    }

    /// <summary>
    /// The request object is sent exactly as the caller built it, under the local account.
    /// </summary>
    public void SendBuyItem(OtherBuyRequest data)
    {
        NetWorkModule.Instance.PlatNetWork.SendMsg(0, data, 1304,Singleton<MainPlayer>.Instance.AccountID);
    }

    public void SendGetOrdersNum(SLLOrderNumRequest data)
    {
        NetWorkModule.Instance.PlatNetWork.SendMsg(0, data, 2135, Singleton<MainPlayer>.Instance.AccountID);
    }
    /// <summary>
    /// Only msg is read; the other handler arguments are unused.
    /// </summary>
    public void OnReceiveItemData(uint type, MemoryStream msg, uint accountid, uint length)
    {
        OtherBuyResponse data = Serializer.Deserialize<OtherBuyResponse>(msg);
        Singleton<StoreModule>.Instance.OnRefreshItem(data);
    }

    public void OnReceiveOrdersNum(uint type, MemoryStream msg, uint accountid, uint length)
    {
        SLLOrderNumResponse data = Serializer.Deserialize<SLLOrderNumResponse>(msg);
        Singleton<StoreModule>.Instance.OnRefreshOrdersNum(data);
    }

    public void RegisterMsg()
    {
        NetWorkModule.Instance.Register(1305, OnReceiveItemData);
        NetWorkModule.Instance.Register(2136, OnReceiveOrdersNum);
    }
}
