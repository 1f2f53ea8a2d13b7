/*
 * A protobuf-net message with an unsigned account number, a character name and a free-text remark
 * at tags 1 to 3, all optional. Each field starts at the value named in its DefaultValue
 * attribute, so a fresh instance serializes to zero bytes.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChangeCharnameRequest")]
    public class ChangeCharnameRequest : global::ProtoBuf.IExtensible
    {
        private uint _accid = default(uint);
        /// <summary>
        /// Initialized to string.Empty to match DefaultValue(""). An empty name is not written, and
        /// a message without tag 2 reads back as empty rather than null.
        /// </summary>
        private string _charname = string.Empty;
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

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"charname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string charname
        {
            get { return _charname; }
            set { _charname = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"remark", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

    }
}
