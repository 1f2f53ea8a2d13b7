/*
 * A protobuf-net message with an account number, a signed gold amount and a remark at optional
 * tags 1 to 3. Tags it does not know survive a read-and-write round trip through the extension
 * object.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChangeGoldRequest")]
    public class ChangeGoldRequest : global::ProtoBuf.IExtensible
    {
        private uint _accid = default(uint);
        private int _gold = default(int);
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
        /// Encoded as a varint without zigzag. 127 fits in one byte and 128 needs two, while any
        /// negative value such as -1 is sign-extended and takes ten bytes. Zero is left off the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"remark", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}
