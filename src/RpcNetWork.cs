/*
 * Carries named calls inside the ordinary packet stream. A protobuf message is wrapped in an Rpc
 * envelope holding its type name and serialized bytes, then sent under RpcID. RegisterMessage
 * hooks RpcID and RpcAckID into NetWorkModule's dispatcher. Incoming envelopes are then unwrapped
 * and routed by function name to the handlers added with RegisterRpcMsg.
 */
using telnorix.proto.rpc;
using ProtoBuf;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 网络通讯模块
/// </summary>
public class RpcNetWork : Singleton<RpcNetWork>
{
    public Dictionary<string, RpcHandle> RpcDispatcher = new Dictionary<string, RpcHandle>();

    /// <summary>
    /// 消息处理函数
    /// </summary>
    /// <param name="msg">Msg.</param>
    public delegate void RpcHandle(Rpc.RpcType rpctype, MemoryStream msg);   //rpc

    public void Initialize()
    {

    }

    public void Uninitialize()
    {

    }

    public void RegisterMessage()
    {
        //RPC消息
        Singleton<NetWorkModule>.Instance.Register(MessageIDManager.RpcID, OnRpc);
        Singleton<NetWorkModule>.Instance.Register(MessageIDManager.RpcAckID, OnAckRpc);
    }

    public void SenRpcMsg<T>(TNetWork net, T t) where T : IExtensible
    {
        Rpc rpc = new Rpc();
        // The routing key is the short type name without namespace, so the receiving side must
        // register under exactly that name.
        rpc.func_name = t.GetType().Name;
        rpc.type = Rpc.RpcType.SIMPLE_RPC;

        MemoryStream ms = new MemoryStream();
        Serializer.Serialize(ms, t);
        ms.Seek(0, SeekOrigin.Begin);
        // The payload is copied out of the stream into the envelope, so the envelope no longer
        // depends on ms.
        rpc.message = new byte[ms.Length];                   //build rpc struct
        ms.Read(rpc.message, 0, rpc.message.Length);
        ms.Seek(0, SeekOrigin.Begin);

        net.SendMsg(0, rpc, MessageIDManager.RpcID, (uint)123);
    }

    public bool RegisterRpcMsg(string msgname, RpcHandle fn)
    {
        // Unlike NetWorkModule.Register, a second registration under an existing name is refused
        // and the first handler is kept.
        if (RpcDispatcher.ContainsKey(msgname))
        {
            return false;
        }

        RpcDispatcher.Add(msgname, fn);
        return true;
    }

    public void OnRpc(uint type, MemoryStream msg, uint accountid, uint length)
    {
        var retPkt = Serializer.Deserialize<Rpc>(msg);

        // An envelope whose name has no registered handler is logged and dropped, and its payload
        // is never read.
        if (!RpcDispatcher.ContainsKey(retPkt.func_name))
        {
            CommonFunction.DebugLog(retPkt.func_name + " does not exist", LogType.Log);
            return;
        }
        // The handler receives a fresh stream positioned at the start of the inner payload, not
        // the outer packet stream.
        MemoryStream ms = new MemoryStream(retPkt.message);
        ms.Seek(0, SeekOrigin.Begin);
        RpcDispatcher[retPkt.func_name](retPkt.type, ms);
    }

    public void OnAckRpc(uint type, MemoryStream msg, uint accountid, uint length)
    {
        var ackPkt = Serializer.Deserialize<RpcAck>(msg);

        if (!RpcDispatcher.ContainsKey(ackPkt.func_name))
        {
            CommonFunction.DebugLog(ackPkt.func_name + " does not exist", LogType.Log);
            return;
        }

        MemoryStream ms = new MemoryStream(ackPkt.message);
        ms.Seek(0, SeekOrigin.Begin);
        RpcDispatcher[ackPkt.func_name](ackPkt.type, ms);
    }
}
