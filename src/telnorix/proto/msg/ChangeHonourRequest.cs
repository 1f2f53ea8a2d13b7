/*
 * A protobuf-net message of three optional fields: an account number, a signed honour amount and a
 * remark. A field equal to its default (0 or the empty string) is not serialized, and a negative
 * honour takes ten bytes on the wire.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChangeHonourRequest")]
    public class ChangeHonourRequest : global::ProtoBuf.IExtensible
    {
        private uint _accid = default(uint);
        private int _honour = default(int);
        /// <summary>
        /// string.Empty keeps the starting value equal to DefaultValue(""). An untouched remark is
        /// skipped on write, and a read without tag 3 leaves it empty, not null.
        /// </summary>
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

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"honour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int honour
        {
            get { return _honour; }
            set { _honour = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"remark", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}
