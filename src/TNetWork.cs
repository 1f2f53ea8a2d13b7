/*
 * Implements one TCP connection: a blocking connect, a receive poll run by Scheduler, a ring
 * buffer that reassembles headers and bodies, and a send path that frames protobuf messages behind
 * a 16-byte header. ReceiveData moves whatever the socket holds into _cycleBuffer. On each call it
 * then either parses one header or, once a header is pending, delivers one complete body to the
 * handler in NetWorkModule.Dispatcher, so a header and its body are consumed on separate calls.
 * Connect failures on the Login socket step through NetWorkModule's server list; other failures
 * lead to ShowOffNetUI.
 */
using System;
using System.IO;
using ProtoBuf;
using System.Net;
using System.Net.Sockets;
using Assets.Script.Common;
using UnityEngine;
/// <summary>
/// 底层网络实现对象
/// </summary>
public class TNetWork
{
    /// <summary>
    /// 消息序列号的最大值为2的26次方减1
    /// </summary>
    private const uint MAX_MSG_SEQ_ID = 67108863;

    /// <summary>
    /// Scratch buffer for one Receive call, so at most 1024 bytes enter the ring per ReceiveData
    /// call.
    /// </summary>
    byte[] Contents;
    public string SocketName;

    /// <summary>
    /// 消息头
    /// </summary>
    private MessageHeader msgHeader = null;

    /// <summary>
    /// 判断消息头是否已经读完
    /// </summary>
    private bool bAlreadyReadHeader = false;

    /// <summary>
    /// 接收包的长度
    /// </summary>
    private int _packageLength;

    /// <summary>
    /// 获取已经读过的字节数目
    /// </summary>
    private int _haveReadLength;

    /// <summary>
    /// 循环队列的缓冲区
    /// </summary>
    byte[] _cycleBuffer;

    /// <summary>
    /// 循环队列的缓冲区最大大小默认是1M
    /// </summary>
    public static int MaxCache = (1024) * 1024;

    /// <summary>
    /// 头部信息
    /// </summary>
    int indexHead;

    /// <summary>
    /// 尾部信息
    /// </summary>
    int indexTail;

    private Socket _socket = null;
    private bool isConnected = false;
    /// <summary>
    /// 记录本次游戏启动消息的发送数目,初始为0,该值会一直增加
    /// </summary>
    private uint MsgSerualNumber = 0;
    //记录角色失去焦点的时间
    public static DateTime LoseFocuseStartTime = new DateTime();
    public static DateTime LoseFocuseEndTime = new DateTime();

    public TNetWork()
    {
        Initialize();
    }

    #region 数据成员
    /// <summary>
    /// Empties the ring (head equals tail) and restarts sequence numbering; the constructor also
    /// runs this.
    /// </summary>
    public void Initialize()
    {
        Contents = new byte[1024];

        bAlreadyReadHeader = false;
        _cycleBuffer = new byte[MaxCache];

        indexHead = 0;
        indexTail = 0;

        MsgSerualNumber = 0;
    }

    public void Uninitialize()
    {
		
    }
    #endregion
    //获取缓冲区中已保存的字节数
    private int GetBufferLength()
    {
        // indexHead marks the last byte consumed and indexTail the last byte stored, because both
        // are advanced before use; equal indices mean empty. Example with MaxCache 1048576: head
        // 1048570 and tail 5 give 5 - 1048570 + 1048576 = 11 bytes.
        if (indexTail > indexHead)
        {
            return indexTail - indexHead;
        }
        else if (indexTail < indexHead)
        {
            Debug.Log(indexTail);
            return (indexTail - indexHead) + MaxCache;
        }
        else
        {
            return 0;
        }
    }
    #region 创建连接和关闭连接
    /// <summary>
    /// 根据IP和端口号连接服务器
    /// </summary>
    /// <param name="ip"></param>
    /// <param name="port"></param>
    public void ConnectToServer(string ip, int port)
    {
        // Connect blocks the caller until it succeeds or throws. The receive poll is scheduled
        // only once the socket reports connected.
        _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        try
        {
            IPAddress ipAddress = IPAddress.Parse(ip);
            _socket.Connect(ipAddress, port);

            if (GetSocketState())
            {
                _socket.NoDelay = true;
                Scheduler.Instance.AddUpdator(ReceiveData);
            }

        }
        catch (Exception)
        {
            // On the Login socket the next server is tried recursively while
            // ConnectLoginServerCount is below the list size minus one, so three servers allow two
            // more attempts. An empty list gives a limit of -1, which skips the retry before any
            // modulo by zero. The index wraps: CurrentLoginIPIndex 2 of 3 servers gives 0.
            if (!GetSocketState())
            {
                Closed();
                if (this.SocketName == Singleton<NetWorkModule>.Instance.LoginNetWork.SocketName)
                {
                    if (Singleton<NetWorkModule>.Instance.ConnectLoginServerCount < NetWorkModule.mLoginServerData.Count - 1)
                    {
                        Singleton<NetWorkModule>.Instance.ConnectLoginServerCount++;
                        int index = (NetWorkModule.CurrentLoginIPIndex + 1) % (NetWorkModule.mLoginServerData.Count);
                        LogInServerData temp = NetWorkModule.mLoginServerData[index];
                        this.ConnectToServer(temp.Ip, temp.EndPoint);
                    }
                }
            }
            else
            {
                // Reaching here means the socket is connected but a later step threw, so the
                // connection is dropped and the offline dialog shown.
                this.Closed();
                Singleton<NetWorkModule>.Instance.ShowOffNetUI();
            }
        }
    }
    /// <summary>
    /// Handles an asynchronous connect result with the same Login failover as ConnectToServer, and
    /// on success applies the same NoDelay setting and poll registration.
    /// </summary>
    private void connectCallback(IAsyncResult asyncConnect)
    {
        Debug.Log(GetSocketState());
        if (!GetSocketState())
        {
            Closed();
            if (this.SocketName == Singleton<NetWorkModule>.Instance.LoginNetWork.SocketName)
            {
                if (Singleton<NetWorkModule>.Instance.ConnectLoginServerCount < NetWorkModule.mLoginServerData.Count - 1)
                {
                    Debug.Log("reconnect");
                    Singleton<NetWorkModule>.Instance.ConnectLoginServerCount++;
                    int index = (NetWorkModule.CurrentLoginIPIndex + 1) % (NetWorkModule.mLoginServerData.Count);
                    LogInServerData temp = NetWorkModule.mLoginServerData[index];
                    Debug.Log(temp.Ip + "  " + temp.EndPoint);
                    this.ConnectToServer(temp.Ip, temp.EndPoint);
                }
            }
        }
        else
        {
            _socket.NoDelay = true;
            Debug.Log("ConnectCallBack:ConnectSuccess");
            Scheduler.Instance.AddUpdator(ReceiveData);
        }
    }

    /// <summary>关闭socket</summary>
    public void Closed()
    {
        // The poll is removed only while the socket still reports connected. In every case the
        // reference is dropped and the counter reset, so a new connection numbers messages from 1
        // again.
        if (_socket != null && _socket.Connected)
        {
            Scheduler.Instance.RemoveUpdator(ReceiveData);
            _socket.Shutdown(SocketShutdown.Both);
            _socket.Close();
        }

        _socket = null;

        MsgSerualNumber = 0;
    }

    /// <summary>
    /// 获取连接的状态
    /// </summary>
    /// <returns></returns>
    public bool GetSocketState()
    {
        if (_socket == null)
        {
            return false;
        }
        if (_socket.Connected)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 获取Connect是否延迟
    /// </summary>
    /// <returns></returns>
    public bool GetSocketNoDelay()
    {
        if (_socket == null)
        {
            return false;
        }
        if (_socket.NoDelay)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    #endregion
    #region 接收消费和发送数据
    private void ReceiveData()
    {
        try
        {
            if (_socket == null)
            {
                return;
            }
            if (!_socket.Connected)
            {
                return;
            }
            // Checking Available first keeps the blocking Receive from stalling the scheduler tick
            // when nothing has arrived.
            if (_socket.Available > 0)
            {
                _packageLength = _socket.Receive(Contents);
                for (int i = 0; i < _packageLength; i++)
                {
                    // The tail is advanced before each store, so slot 0 is first written only
                    // after wrapping. Reads mirror this by advancing indexHead before each load.
                    indexTail++;
                    if (indexTail == MaxCache)
                    {
                        indexTail = 0;
                    }
                    _cycleBuffer[indexTail] = Contents[i];
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.Message);
            _socket.Close();
        }
        // Parsing runs even when nothing arrived this tick, so buffered data keeps draining at one
        // header or one body per call.
        if (bAlreadyReadHeader == false)
        {
            if (GetBufferLength() < MessageHeader.HeaderLength)
            {
                return;
            }
            byte[] headerByte = new byte[MessageHeader.HeaderLength];
            for (int i = 0; i < MessageHeader.HeaderLength; i++)
            {
                indexHead++;
                if (indexHead == MaxCache)
                {
                    indexHead = 0;
                }
                headerByte[i] = _cycleBuffer[indexHead];
            }
            msgHeader = SplitHeader(headerByte);
            // A header that fails to parse, or claims a body of MaxCache bytes or more, discards
            // everything buffered and closes the connection, because such a body could never fit
            // in the ring.
            if (msgHeader == null || (long)msgHeader.Length >= MaxCache)
            {
                Debug.LogError("Invalid package length, MessageID: " + (msgHeader == null ? 0 : msgHeader.MessageID));
                msgHeader = null;
                indexHead = indexTail;
                Closed();
                return;
            }
            bAlreadyReadHeader = true;
        }
        else
        {
            // Waits until the whole body is buffered. Length counts body bytes only, since the
            // header has already been consumed.
            if (GetBufferLength() < msgHeader.Length)
            {
                return;
            }
            //判断消费是否抛弃,如果抛弃那么读指针向后移动消息包长度
            if (!Singleton<NetWorkModule>.Instance.Dispatcher.ContainsKey(msgHeader.MessageID))
            {
                // Skips the body by moving the read index. The long cast keeps the sum from
                // overflowing int before the modulo. Example: head 1048570 with length 10 gives
                // 1048580 % 1048576 = 4.
                indexHead = (int)((indexHead + (long)msgHeader.Length) % MaxCache);
                CommonFunction.DebugLog("Throw Package         MessageID:   " + msgHeader.MessageID, LogType.Log);
                bAlreadyReadHeader = false;
                return;
            }
            byte[] bytes = new byte[msgHeader.Length];
            for (int i = 0; i < msgHeader.Length; i++)
            {
                indexHead++;
                if (indexHead == MaxCache)
                {
                    indexHead = 0;
                }
                bytes[i] = _cycleBuffer[indexHead];
            }

            MemoryStream ms = new MemoryStream(bytes);
            ms.Seek(0, SeekOrigin.Begin);
            // The flag is cleared before the handler runs, so the next call starts on a new header
            // even if the handler throws.
            bAlreadyReadHeader = false;
            Singleton<NetWorkModule>.Instance.Dispatcher[msgHeader.MessageID](msgHeader.Type, ms, msgHeader.AccountID, msgHeader.Length);
        }
    }

    public MessageHeader SplitHeader(byte[] bytes)
    {
        // Needs at least 16 bytes; MessageHeader extracts the individual fields.
        if (bytes.Length < 16)
        {
            return null;
        }
        MessageHeader msg = new MessageHeader();

        var msgid = msg.GetMsgIDFromBytes(bytes);
        var accountid = msg.GetAccountFromBytes(bytes);
        var length = msg.GetLengthFromBytes(bytes);
        var type = msg.GetTypeFromBytes(bytes);

        msg.MessageID = msgid;
        msg.AccountID = accountid;
        msg.Length = length;
        msg.Type = type;
        return msg;
    }

    /// <summary>
    /// 登录服务器发送消息
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public void ConnectToServerAndSendMsg<T>()
        where T : IExtensible
    {
    }

    /// <summary>
    /// 设置消息头,消息包类型由两部分构成:高26位是序列号,低6位是命令码
    /// 命令码目前定义了4种:请求包,响应包,通知包和推送包(第26位用作包体加密类型,4表示无任何加密,普通契约包)
    /// 请求包给服务端使用,用于客户端发送请求服务端处理;
    /// 响应包给客户端使用,用于服务端处理完请求后返回状态响应给客户端;
    /// 通知包给服务端使用,用于客户端发送通知服务端处理
    /// 推送包给客户端使用,用于服务端主动推送给客户端的消息包
    /// </summary>
    /// <returns></returns>
    public uint SetHeadType()
    {
        // Taking the modulo before incrementing keeps the sequence within 1 to 67108863: at
        // 67108863 it becomes 0, then 1. Shifted left by 4 it fills bits 4 to 29. The low 4 bits
        // get a random value from 1 to 14, because Random.Range excludes its int upper bound.
        MsgSerualNumber = MsgSerualNumber % MAX_MSG_SEQ_ID;

        MsgSerualNumber++;

        var type = (uint)(UnityEngine.Random.Range(1, 15));

        return type | (MsgSerualNumber << 4);
    }

    public void SendMsg<T>(uint ftType, T t, uint msgid, uint accountid)
        where T : IExtensible
    {
        try
        {
            //序列化
            MemoryStream ms = new MemoryStream();
            Serializer.Serialize(ms, t);
            ms.Seek(0, SeekOrigin.Begin);

            MessageHeader pkt = new MessageHeader();
            pkt.Type = SetHeadType();

            pkt.MessageID = msgid;
            pkt.AccountID = accountid;
            // Length is the serialized body size only, matching how ReceiveData waits for Length
            // bytes after the header.
            pkt.Length = (uint)ms.Length;                  // build package

            byte[] packagebytes = new byte[ms.Length];
            ms.Read(packagebytes, 0, packagebytes.Length); // copy memory

            // The frame is the 16 bytes from ToByteArray followed by the body, sent in one Send
            // call.
            byte[] bytes = new byte[16 + (int)ms.Length];
            Array.Copy(pkt.ToByteArray(), 0, bytes, 0, 16);
            Array.Copy(packagebytes, 0, bytes, 16, (int)ms.Length);                   // build byte[]

            // A socket that has dropped is closed here and the offline dialog shown; the message
            // is not kept for later. With no socket at all, this access throws and the catch below
            // shows the same dialog.
            if (!_socket.Connected)
            {
                Debug.LogError("Socket not connect Offnet");
                Singleton<NetWorkModule>.Instance.ShowOffNetUI();
                _socket.Close();
                return;
            }
            _socket.Send(bytes);
        }
        catch (Exception e)
        {
            Singleton<NetWorkModule>.Instance.ShowOffNetUI();
            Debug.Log(e.Message);
        }
    }
    #endregion
}
