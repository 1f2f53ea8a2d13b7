/********************************************************************
	created:	2016/3/21
	file base:	RankModule
	purpose:	排行模块
*********************************************************************/
using telnorix.proto.msg;

public class RankMoudle : Singleton<RankMoudle>
{
    public RankNetwork mRankNetWork;

    public RankMoudle()
    {

    }

    /// <summary>
    /// Must run before SendRefreshRnak, because mRankNetWork is only created here. It also
    /// registers the rank response handler.
    /// </summary>
    public void Initialize()
    {
        mRankNetWork = new RankNetwork();
        mRankNetWork.Initialize();
    }

    /// <summary>
    /// Called with each fetched ranking. Charm and honour rankings go to the world view, charge and
    /// score rankings go to the integral view, and any other type is ignored.
    /// </summary>
    public void OnRefreshRank(ClientFetchRankResponse data)
    {
        switch (data.rtype)
        {
            case RankType.RANKWORLD_CHARM:
                Singleton<UISystem>.Instance.HallUI.OnReceiveWorldData(data);
                break;
            case RankType.RANKWORLD_HONOUR:
                Singleton<UISystem>.Instance.HallUI.OnReceiveWorldData(data);
                break;
            case RankType.RANK_CHARGE:
                Singleton<UISystem>.Instance.HallUI.OnReceiveIntegraData(data);
                break;
            case RankType.RANKWORLD_SCORE:
                Singleton<UISystem>.Instance.HallUI.OnReceiveIntegraData(data);
                break;
        }
    }

    public void OnRefreshNearBydata(NeighborResponse data)
    {
        Singleton<FriendModule>.Instance.GetFriendnearbyListResponse(data.list);
    }

    /// <summary>
    /// Uses the network object created by Initialize and throws if Initialize has not run.
    /// </summary>
    public void SendRefreshRnak(ClientFetchRankRequest data)
    {
        this.mRankNetWork.SendGetRankData(data);
    }
}
