/*
 * A protobuf-net message pairing an account number with a signed diamond amount and a remark, all
 * optional at tags 1 to 3. A field equal to its default is not written, and tags it does not know
 * are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChangeDiamondRequest")]
  public class ChangeDiamondRequest : global::ProtoBuf.IExtensible
  {
    private uint _accid = default(uint);
    private int _diamond = default(int);
    private string _remark = string.Empty;
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint accid
    {
      get { return _accid; }
      set { _accid = value; }
    }

    /// <summary>
    /// Written as a plain varint, not zigzag. 0 is omitted and 5 takes one byte, but -5 is
    /// sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int diamond
    {
      get { return _diamond; }
      set { _diamond = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"remark", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string remark
    {
      get { return _remark; }
      set { _remark = value; }
    }
  }
}
