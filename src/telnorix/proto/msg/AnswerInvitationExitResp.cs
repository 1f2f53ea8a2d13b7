/*
 * A protobuf-net message with two optional fields: a signed result code at tag 1 and an embedded
 * AnswerInvitation message at tag 2. Tags it does not know are kept in the extension object and
 * written back when the message is serialized again.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AnswerInvitationExitResp")]
    public class AnswerInvitationExitResp : global::ProtoBuf.IExtensible
    {
        private int _result;
        /// <summary>
        /// Starts null, and protobuf-net leaves a null sub-message off the wire, so an unset
        /// request adds no bytes.
        /// </summary>
        private AnswerInvitation _request;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(AnswerInvitation))]
        public AnswerInvitation request
        {
            get { return _request; }
            set { _request = value; }
        }
    }
}
