/*
 * Defines the protobuf-net envelope for remote calls. Rpc names a function, marks the call as
 * simple or acknowledged, and carries an already-encoded payload and an account id. RpcAck returns
 * a result code together with the function name, the call type and a payload. Neither class
 * interprets its payload bytes.
 */
using System;
using ProtoBuf;


namespace telnorix.proto.rpc
{
  [Serializable, ProtoContract(Name=@"Rpc")]
  public class Rpc : IExtensible
  {
    public Rpc() {}
    
    /// <summary>
    /// Starts at SIMPLE_RPC, the same as its DefaultValue, so a simple call omits the field, and a
    /// reader that gets no field keeps SIMPLE_RPC from this initializer.
    /// </summary>
    private RpcType _type = RpcType.SIMPLE_RPC;
    [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(RpcType.SIMPLE_RPC)]
    public RpcType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private string _func_name = "";
    /// <summary>
    /// Tag 1 even though it is declared after tag 2; the tag number, not the declaration order, is
    /// what identifies the field on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"func_name", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string func_name
    {
      get { return _func_name; }
      set { _func_name = value; }
    }

    private byte[] _message = default(byte[]);
    /// <summary>
    /// Opaque bytes written as one length-delimited field; null, the default, means the field is
    /// not sent.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute(null)]
    public byte[] message
    {
      get { return _message; }
      set { _message = value; }
    }

    private int _acc_id = default(int);
    /// <summary>
    /// Signed here, unlike the uint account ids in the msg contracts; a negative value costs ten
    /// bytes.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"acc_id", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(int))]
    public int acc_id
    {
      get { return _acc_id; }
      set { _acc_id = value; }
    }
    private IExtension extensionObject;

    [ProtoContract(Name=@"RpcType")]
    public enum RpcType
    {
            
      [ProtoEnum(Name=@"SIMPLE_RPC", Value=1)]
      SIMPLE_RPC = 1,
            
      [ProtoEnum(Name=@"ACK_RPC", Value=2)]
      ACK_RPC = 2
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"RpcAck")]
  public class RpcAck : IExtensible
  {
    public RpcAck() {}
    
    private int _result = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    private string _func_name = "";
    [ProtoMember(2, IsRequired = false, Name=@"func_name", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string func_name
    {
      get { return _func_name; }
      set { _func_name = value; }
    }

    private Rpc.RpcType _type = Rpc.RpcType.SIMPLE_RPC;
    /// <summary>
    /// Uses Rpc's RpcType enum but at tag 3, where Rpc has it at tag 2, so the two messages' field
    /// numbers do not line up.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(Rpc.RpcType.SIMPLE_RPC)]
    public Rpc.RpcType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private byte[] _message = default(byte[]);
    [ProtoMember(4, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute(null)]
    public byte[] message
    {
      get { return _message; }
      set { _message = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
