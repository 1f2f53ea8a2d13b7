/*
 * A protobuf-net message of seven fields: a required MailType.Type at tag 1, optional receiver and
 * mail ids, optional title and body strings, an optional Attachment sub-message, and a required
 * scene_schedule at tag 7. Optional members equal to their defaults (0, the empty string, null)
 * are skipped on write, so only tags 1 and 7 are sure to be on the wire.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoSendMailGuideRequest")]
    public class DoSendMailGuideRequest : global::ProtoBuf.IExtensible
    {
        private MailType.Type _type;
        private uint _receiver_id = default(uint);
        /// <summary>
        /// 64-bit and varint-encoded, so a large id can take up to ten bytes. 0 is not sent.
        /// </summary>
        private ulong _mail_id = default(ulong);
        /// <summary>
        /// The strings start as string.Empty to agree with DefaultValue(""). An unset title or body
        /// is not sent, and one missing on the wire reads back empty rather than null. A string
        /// that is present is written length-prefixed in UTF-8.
        /// </summary>
        private string _title = string.Empty;
        private string _body = string.Empty;
        /// <summary>
        /// Null by default. A null attachment is omitted, while a set one is written as a
        /// length-prefixed nested message at tag 6.
        /// </summary>
        private Attachment _attachment = null;
        private uint _scene_schedule;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MailType.Type type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"receiver_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint receiver_id
        {
            get { return _receiver_id; }
            set { _receiver_id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong mail_id
        {
            get { return _mail_id; }
            set { _mail_id = value; }
        }


        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"body", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string body
        {
            get { return _body; }
            set { _body = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"attachment", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(Attachment))]
        public Attachment attachment
        {
            get { return _attachment; }
            set { _attachment = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"scene_schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_schedule
        {
            get { return _scene_schedule; }
            set { _scene_schedule = value; }
        }
    }
}
