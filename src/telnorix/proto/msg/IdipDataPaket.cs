/*
 * A protobuf-net wrapper pairing an IdipHeader at tag 1 with an IdipHandlerResponse at tag 2. Both
 * are optional nested messages, written length-prefixed.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IdipDataPaket")]
    public class IdipDataPaket : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both parts start null, and a null part is left off the wire. A receiver has to check
        /// each part for null before use, even after a successful read.
        /// </summary>
        private IdipHeader _IdipHead = null;
        private IdipHandlerResponse _IdipBody = null;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"IdipHead", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(IdipHeader))]
        public IdipHeader IdipHead
        {
            get { return _IdipHead; }
            set { _IdipHead = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"IdipBody", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(IdipHandlerResponse))]
        public IdipHandlerResponse IdipBody
        {
            get { return _IdipBody; }
            set { _IdipBody = value; }
        }
    }
}
