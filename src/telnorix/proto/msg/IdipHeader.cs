/*
 * A protobuf-net header message of nine optional fields at tags 1 to 9: six unsigned integers and
 * three strings. Each field starts at the value its DefaultValue attribute names, 0 or the empty
 * string, so only non-default fields reach the wire and a default header encodes to zero bytes.
 * Nothing here computes or checks any field: PacketLen, Seqid and the rest only hold what callers
 * put in.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IdipHeader")]
    public class IdipHeader : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unsigned 32-bit values are varint-encoded: 0 is omitted, 100 takes one byte and
        /// uint.MaxValue takes five.
        /// </summary>
        private uint _PacketLen;
        private uint _Cmdid;
        private uint _Seqid;
        /// <summary>
        /// Strings are initialized to string.Empty to match DefaultValue(""), so a header read
        /// without this tag does not hold null. A string that is set is written length-prefixed in
        /// UTF-8.
        /// </summary>
        private string _ServiceName = string.Empty;
        private uint _SendTime;
        private uint _Version;
        private string _Authenticate = string.Empty;
        /// <summary>
        /// 0 equals the default, so a Result of 0 is not sent at all and reads back as 0 from the
        /// missing tag. The receiver cannot tell 0 from absent.
        /// </summary>
        private uint _Result;
        /// <summary>
        /// Tag 9 is the highest here. Keys for tags 1 to 15 fit in a single byte, so each field's
        /// key costs one byte.
        /// </summary>
        private string _RetErrMsg = string.Empty;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"PacketLen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint PacketLen
        {
            get { return _PacketLen; }
            set { _PacketLen = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Cmdid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Cmdid
        {
            get { return _Cmdid; }
            set { _Cmdid = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Seqid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Seqid
        {
            get { return _Seqid; }
            set { _Seqid = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"ServiceName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string ServiceName
        {
            get { return _ServiceName; }
            set { _ServiceName = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"SendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint SendTime
        {
            get { return _SendTime; }
            set { _SendTime = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Authenticate", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Authenticate
        {
            get { return _Authenticate; }
            set { _Authenticate = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"RetErrMsg", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string RetErrMsg
        {
            get { return _RetErrMsg; }
            set { _RetErrMsg = value; }
        }
    }
}
