/********************************************************************
	created:	2016/3/21
	file base:	RankNetwork
	purpose:	排行消息
*********************************************************************/
using telnorix.proto.msg;
using System.IO;

/// <summary>
/// 消息通信
/// </summary>
public class RankNetwork
{
    public RankNetwork()
    {

    }

    /// <summary>
    /// Called from RankMoudle.Initialize, so the fetch-rank handler is bound before any rank
    /// request goes out.
    /// </summary>
    public void Initialize()
    {
        RegisterMsg();
    }

    /// <summary>
    /// Empty, so the registration made by Initialize is never undone.
    /// </summary>
    public void Uninitialize()
    {

    }

    /// <summary>
    /// 排行榜打开或关闭请求
    /// </summary>
    /// <param name="data"></param>
    public void SendOpenOrClosHeartbeat(HeartbeatAction data)
    {
        // Sends the HeartbeatAction unchanged under the heartbeat opcode. No reply handler is
        // registered in this class.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)RankOpcodeType.C2S_HEARTBEAT_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// 排行榜数据请求
    /// </summary>
    /// <param name="data"></param>
    public void SendGetRankData(ClientFetchRankRequest data)
    {
        // The reply arrives as S2C_CLIENT_FETCH_RANK_RESPONSE and is handled by OnReceiveRankData.
        Singleton<NetWorkModule>.Instance.PlatNetWork.SendMsg((uint)telnorix.proto.NetBus.MODULE_ID.GAME_ID, data, (uint)RankOpcodeType.C2S_CLIENT_FETCH_RANK_REQUEST, Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// 排行榜数据返回
    /// </summary>
    /// <param name="type"></param>
    /// <param name="msg"></param>
    /// <param name="accountid"></param>
    /// <param name="length"></param>
    public void OnReceiveRankData(uint type, System.IO.MemoryStream msg, uint accountid, uint length)
    {
        // Decodes the ranking and hands it to RankMoudle, which chooses the HallUI view based on
        // the rank type.
        ClientFetchRankResponse data = ProtoBuf.Serializer.Deserialize<ClientFetchRankResponse>(msg);
        Singleton<RankMoudle>.Instance.OnRefreshRank(data);
    }

    /// <summary>
    /// 注册消息监听
    /// </summary>
    public void RegisterMsg()
    {
        // Only the fetch-rank response is registered.
        Singleton<NetWorkModule>.Instance.Register((uint)RankOpcodeType.S2C_CLIENT_FETCH_RANK_RESPONSE, OnReceiveRankData);
    }
}
