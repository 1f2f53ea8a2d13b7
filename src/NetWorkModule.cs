/*
 * Holds the client's three TCP connections, named Login, Plat and Game, and one table mapping
 * message IDs to handler delegates. Each TNetWork reads packets and invokes the handler stored in
 * Dispatcher under the header's message ID, so handlers must be added through Register before
 * matching traffic arrives. The static server list and index drive the Login connection's failover
 * in TNetWork.ConnectToServer. ShowOffNetUI closes all three connections and opens a retry dialog,
 * guarded by IsShowOffNetUI.
 */
using System;
using System.IO;
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 网络通讯模块
/// </summary>
public class NetWorkModule : Singleton<NetWorkModule>
{
    /// <summary>
    /// 登陆服务器IP列表
    /// </summary>
    public static List<LogInServerData> mLoginServerData = new List<LogInServerData>();
    /// <summary>
    /// 当前登陆服务器IP序号
    /// </summary>
    public static int CurrentLoginIPIndex = 0;

    /// <summary>
    /// 当前已经尝试过的连接Login服务器的次数
    /// </summary>
    public int ConnectLoginServerCount = 0;

    /// <summary>
    /// All three connections share this table, so a message ID maps to one handler whichever socket
    /// delivers it.
    /// </summary>
    public Dictionary<uint, PackageHandle> Dispatcher = new Dictionary<uint, PackageHandle>();

    //登录 服务器 长连接网络实现对象
    public TNetWork LoginNetWork;
    //平台 服务器 长连接网络对象
    public TNetWork PlatNetWork;
    //游戏 服务器 长连接网络对象
    public TNetWork GameNetWork;
    //判断网络断开界面是否弹出
    public bool IsShowOffNetUI = false;

    public NetWorkModule()
    {
        Initialize();
    }

    /// <summary>
    /// 消息处理函数
    /// </summary>
    /// <param name="msg">Msg.</param>
    public delegate void PackageHandle(uint type,MemoryStream msg, uint accountid, uint length);


    public void Initialize()
    {
        //初始化通用游戏网络接口
        LoginNetWork = new TNetWork();
        // TNetWork.ConnectToServer compares SocketName with LoginNetWork's to decide whether to
        // try another login server, so the three names must stay distinct.
        LoginNetWork.SocketName = "Login";

        PlatNetWork = new TNetWork();
        PlatNetWork.SocketName = "Plat";

        GameNetWork = new TNetWork();
        GameNetWork.SocketName = "Game";
    }

    public void Uninitialize()
    {
		
    }

    public void ShowOffNetUI()
    {
        Singleton<NetWorkModule>.Instance.LoginNetWork.Closed();
        Singleton<NetWorkModule>.Instance.PlatNetWork.Closed();
        Singleton<NetWorkModule>.Instance.GameNetWork.Closed();
        // The flag stays true once set, so later failures on any connection still close the
        // sockets but do not open the dialog again. Nothing in this class sets it back to false.
        if (!this.IsShowOffNetUI)
        {
            try
            {
                this.IsShowOffNetUI = true;
                if (Singleton<UISystem>.Instance.OpeningUI.Contains("HallUI"))
                {
                    GameObject customData = null;
                    Singleton<UISystem>.Instance.HallUI.OpenInfoDetails(customData);
                    Singleton<UISystem>.Instance.HallUI.DestoryFriendDetail(true);
                }
                if (Singleton<GameModule>.Instance.isInGame)
                {
                    Singleton<UISystem>.Instance.GameUI._ui._singleButtonQuit.gameObject.SetActive(false);
                    Singleton<UISystem>.Instance.GameUI._ui._singleModeQuitChooseTips.SetActive(false);
                }
            }
            catch (Exception ex)
            {
                CommonFunction.DebugLog(ex.Message, LogType.Log);
            }

            Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("建议确认网络\n正常后重试", "网络异常", "重试", Singleton<GameModule>.Instance.DoWhenOffNet, MsgBoxDisType.TEXT, MessageBoxType.None, "0", null, false);
            MonoSingleton<Boot>.Instance.IsOpenHeartBeatMsg = false;
        }
    }

    /// <summary>
    /// The last registration wins: an existing handler for msgID is replaced, not kept, and the
    /// method returns true in every case.
    /// </summary>
    public bool Register(uint msgID, PackageHandle fn)
    {
        if (Dispatcher.ContainsKey(msgID))
        {
            Dispatcher.Remove(msgID);
        }
        Dispatcher.Add(msgID, fn);

        return true;
    }
}
