/*
 * Request messages for protobuf-net: thirteen classes, each a set of get/set properties over
 * private fields, marked with ProtoContract and ProtoMember so the serializer can turn them into
 * protobuf bytes and back. No class here reads or changes another. The only shared behavior is the
 * IExtensible hook, which keeps fields the serializer does not recognize in a lazily created
 * extension object. Every member is optional, and a value equal to its DefaultValue is left off
 * the wire, so a freshly constructed message serializes to zero bytes. Wire compatibility rests on
 * the tag numbers and data formats, not on the C# names or the Name strings.
 */
using telnorix.proto.msg;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.ComponentModel;

namespace telnorix.proto.msg
{
    /// <summary>
    /// Three optional fields: accid, level and remark under tags 1 to 3. The ProtoContract and
    /// ProtoMember Name strings only label the message and its fields in schema output. The bytes
    /// depend on tag numbers alone, so renaming a class or property leaves the wire format
    /// unchanged.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ChangeLevelRequest")]
    public class ChangeLevelRequest : IExtensible
    {
        /// <summary>
        /// _accid backs tag 1 and starts at 0, matching the declared default, so an untouched value
        /// is never written.
        /// </summary>
        private uint _accid;
        private int _level;
        /// <summary>
        /// Starts null and is only created through Extensible.GetExtensionObject, either when the
        /// serializer meets a tag this class does not declare or when a caller asks with
        /// createIfMissing true. It holds those unknown fields so that re-serializing can write
        /// them back out.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Initialized to string.Empty to agree with DefaultValue("") on remark. A message read
        /// without tag 3 then shows an empty string rather than null, and an empty remark is
        /// skipped on write.
        /// </summary>
        private string _remark = string.Empty;

        /// <summary>
        /// Explicit interface implementation, so GetExtensionObject is reachable only through an
        /// IExtensible reference, which is how protobuf-net calls it. It does not appear among the
        /// class's public members.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passes the field by ref so the helper can store a new extension in it. With
            // createIfMissing false and nothing stored yet, the field stays null and null is
            // returned.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// TwosComplement on a uint is the plain varint encoding. An accid of 300 becomes key byte
        /// 0x08 then 0xAC 0x02, three bytes in total, while 0 matches the default and writes
        /// nothing.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"accid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((long)0L)]
        public uint accid
        {
            get
            {
                return this._accid;
            }
            set
            {
                this._accid = value;
            }
        }

        /// <summary>
        /// level is a signed int in plain varint form, so a negative value is sign-extended to 64
        /// bits and takes ten bytes after the key. A level of -1 costs eleven bytes on the wire,
        /// while 5 costs two (0x10 0x05).
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }

        /// <summary>
        /// DataFormat.Default on a string means length-delimited UTF-8. A remark of "ok" writes key
        /// 0x1A (tag 3, wire type 2), the length 0x02, then the two characters. A null value is
        /// skipped, like the empty default.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"remark", DataFormat = DataFormat.Default), DefaultValue("")]
        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
    }

    /// <summary>
    /// Same shape as ChangeLevelRequest, with exp in place of level. Tags 1 to 3 line up, so bytes
    /// from one type cannot be told apart from the other, and the receiver must know which type to
    /// deserialize into.
    /// </summary>
    [ProtoContract(Name = @"ChangeExpRequest"), Serializable]
    public class ChangeExpRequest : IExtensible
    {
        private uint _accid;
        /// <summary>
        /// _exp is signed and may hold negatives. Any negative value costs the same ten-byte varint
        /// as level in ChangeLevelRequest.
        /// </summary>
        private int _exp;
        private IExtension extensionObject;
        private string _remark = string.Empty;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = @"accid", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint accid
        {
            get
            {
                return this._accid;
            }
            set
            {
                this._accid = value;
            }
        }

        /// <summary>
        /// DefaultValue(0) here is an int literal, while the uint members use a long literal. Both
        /// equal zero for their member, so only a nonzero exp is written.
        /// </summary>
        [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        public int exp
        {
            get
            {
                return this._exp;
            }
            set
            {
                this._exp = value;
            }
        }

        [DefaultValue(""), ProtoMember(3, IsRequired = false, Name = @"remark", DataFormat = DataFormat.Default)]
        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
    }

    /// <summary>
    /// Five optional fields under tags 1 to 5, all uint except remark. The uint fields range from 0
    /// to 4294967295, and nothing in this class bounds them.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AddItemRequest")]
    public class AddItemRequest : IExtensible
    {
        private uint _accid;
        private uint _id;
        private uint _level;
        private uint _num;
        private IExtension extensionObject;
        private string _remark = string.Empty;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = @"accid", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint accid
        {
            get
            {
                return this._accid;
            }
            set
            {
                this._accid = value;
            }
        }

        /// <summary>
        /// id, level and num are independent fields. Setting num without id still produces a valid
        /// message that carries tag 4 alone, since no member is required.
        /// </summary>
        [DefaultValue((long)0L), ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [DefaultValue((long)0L), ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public uint level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }

        /// <summary>
        /// A num of 0 equals the default and is omitted, so the receiver cannot tell an explicit
        /// zero from an absent field.
        /// </summary>
        [DefaultValue((long)0L), ProtoMember(4, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public uint num
        {
            get
            {
                return this._num;
            }
            set
            {
                this._num = value;
            }
        }

        [ProtoMember(5, IsRequired = false, Name = @"remark", DataFormat = DataFormat.Default), DefaultValue("")]
        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
    }

    /// <summary>
    /// Same layout as AddItemRequest except that tag 3 is deadline instead of level. Both classes
    /// share tag numbers 1, 2, 4 and 5, so bytes written for one read cleanly as the other, with
    /// tag 3 taking on the other type's meaning.
    /// </summary>
    [ProtoContract(Name = @"AddAvatarRequest"), Serializable]
    public class AddAvatarRequest : IExtensible
    {
        private uint _accid;
        private uint _id;
        /// <summary>
        /// _deadline is a plain uint with no unit attached in this code. A zero is left off the
        /// wire like every other default.
        /// </summary>
        private uint _deadline;
        private uint _num;
        private IExtension extensionObject;
        private string _remark = string.Empty;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = @"accid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((long)0L)]
        public uint accid
        {
            get
            {
                return this._accid;
            }
            set
            {
                this._accid = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [ProtoMember(3, IsRequired = false, Name = @"deadline", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint deadline
        {
            get
            {
                return this._deadline;
            }
            set
            {
                this._deadline = value;
            }
        }

        [ProtoMember(4, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint num
        {
            get
            {
                return this._num;
            }
            set
            {
                this._num = value;
            }
        }

        [DefaultValue(""), ProtoMember(5, IsRequired = false, Name = @"remark", DataFormat = DataFormat.Default)]
        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
    }

    /// <summary>
    /// Only accid and id plus remark, under tags 1, 2 and 3. With both numbers zero and remark
    /// empty, the message serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ChangeItemInRoomRequest")]
    public class ChangeItemInRoomRequest : IExtensible
    {
        private uint _accid;
        private uint _id;
        private IExtension extensionObject;
        private string _remark = string.Empty;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue((long)0L), ProtoMember(1, IsRequired = false, Name = @"accid", DataFormat = DataFormat.TwosComplement)]
        public uint accid
        {
            get
            {
                return this._accid;
            }
            set
            {
                this._accid = value;
            }
        }

        [DefaultValue((long)0L), ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [DefaultValue(""), ProtoMember(3, IsRequired = false, Name = @"remark", DataFormat = DataFormat.Default)]
        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
    }

    /// <summary>
    /// Same three-tag shape as ChangeLevelRequest, with charm as the signed tag 2.
    /// </summary>
    [ProtoContract(Name = @"ChangeCharmRequest"), Serializable]
    public class ChangeCharmRequest : IExtensible
    {
        private uint _accid;
        private int _charm;
        private IExtension extensionObject;
        private string _remark = string.Empty;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = @"accid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((long)0L)]
        public uint accid
        {
            get
            {
                return this._accid;
            }
            set
            {
                this._accid = value;
            }
        }

        /// <summary>
        /// A charm of 300 writes 0x10 0xAC 0x02. A charm of -300 writes 0x10 followed by ten varint
        /// bytes.
        /// </summary>
        [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = @"charm", DataFormat = DataFormat.TwosComplement)]
        public int charm
        {
            get
            {
                return this._charm;
            }
            set
            {
                this._charm = value;
            }
        }

        [ProtoMember(3, IsRequired = false, Name = @"remark", DataFormat = DataFormat.Default), DefaultValue("")]
        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
    }

    /// <summary>
    /// Another instance of the accid, signed value and remark pattern. hp here is an int, while
    /// SystemMailRequest carries a separate uint hp at tag 8.
    /// </summary>
    [ProtoContract(Name = @"ChangeHpRequest"), Serializable]
    public class ChangeHpRequest : IExtensible
    {
        private uint _accid;
        private int _hp;
        private IExtension extensionObject;
        private string _remark = string.Empty;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue((long)0L), ProtoMember(1, IsRequired = false, Name = @"accid", DataFormat = DataFormat.TwosComplement)]
        public uint accid
        {
            get
            {
                return this._accid;
            }
            set
            {
                this._accid = value;
            }
        }

        [DefaultValue(0), ProtoMember(2, IsRequired = false, Name = @"hp", DataFormat = DataFormat.TwosComplement)]
        public int hp
        {
            get
            {
                return this._hp;
            }
            set
            {
                this._hp = value;
            }
        }

        [DefaultValue(""), ProtoMember(3, IsRequired = false, Name = @"remark", DataFormat = DataFormat.Default)]
        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
    }

    /// <summary>
    /// accid and time, both uint, plus remark. A time of 0 cannot be told apart from an unset time
    /// on the receiving side, because both produce no tag 2 bytes.
    /// </summary>
    [ProtoContract(Name = @"FrozenAccountRequest"), Serializable]
    public class FrozenAccountRequest : IExtensible
    {
        private uint _accid;
        private uint _time;
        private IExtension extensionObject;
        private string _remark = string.Empty;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue((long)0L), ProtoMember(1, IsRequired = false, Name = @"accid", DataFormat = DataFormat.TwosComplement)]
        public uint accid
        {
            get
            {
                return this._accid;
            }
            set
            {
                this._accid = value;
            }
        }

        [DefaultValue((long)0L), ProtoMember(2, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        public uint time
        {
            get
            {
                return this._time;
            }
            set
            {
                this._time = value;
            }
        }

        [ProtoMember(3, IsRequired = false, Name = @"remark", DataFormat = DataFormat.Default), DefaultValue("")]
        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
    }

    /// <summary>
    /// Carries no accid: only content, times and remark. The order of fields in the C# source has
    /// no effect on the wire, where the tags decide placement.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SystemNoticeRequest")]
    public class SystemNoticeRequest : IExtensible
    {
        private string _content = string.Empty;
        private uint _times;
        private string _remark = string.Empty;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// content defaults to "", so an empty notice is written as no bytes for this tag. A
        /// receiver treats it the same as a notice that was never filled in.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"content", DataFormat = DataFormat.Default), DefaultValue("")]
        public string content
        {
            get
            {
                return this._content;
            }
            set
            {
                this._content = value;
            }
        }

        /// <summary>
        /// times is a uint with zero as its default. Values up to 127 take one varint byte after
        /// the key 0x10, and 128 takes two (0x80 0x01).
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"times", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint times
        {
            get
            {
                return this._times;
            }
            set
            {
                this._times = value;
            }
        }

        [ProtoMember(3, IsRequired = false, Name = @"remark", DataFormat = DataFormat.Default), DefaultValue("")]
        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }

    }

    /// <summary>
    /// Fifteen optional tags: four strings (accid_str, title, body, remark) and eleven uints. Any
    /// subset may be set, since every field is optional and zero or empty ones are dropped. Tags 1
    /// to 15 all fit a one-byte key, the largest being remark's 0x7A.
    /// </summary>
    [ProtoContract(Name = @"SystemMailRequest"), Serializable]
    public class SystemMailRequest : IExtensible
    {
        /// <summary>
        /// accid_str is a string rather than the uint accid used in the other classes. Nothing here
        /// parses or checks its content.
        /// </summary>
        private string _accid_str = string.Empty;
        private uint _mail_deadline;
        private string _title = string.Empty;
        private string _body = string.Empty;
        private uint _gold;
        private uint _diamond;
        private uint _chips;
        private uint _hp;
        private uint _item_id;
        private uint _item_level;
        private uint _item_num;
        private uint _avatar_id;
        private uint _avatar_gender;
        private uint _avatar_deadline;
        private string _remark = string.Empty;
        /// <summary>
        /// Declared after all the data fields. Its position has no bearing on serialization, which
        /// follows only the ProtoMember tags.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired = false, Name = @"accid_str", DataFormat = DataFormat.Default), DefaultValue("")]
        public string accid_str
        {
            get
            {
                return this._accid_str;
            }
            set
            {
                this._accid_str = value;
            }
        }

        /// <summary>
        /// mail_deadline and avatar_deadline at tag 14 are separate tags, and setting one never
        /// fills the other.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"mail_deadline", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint mail_deadline
        {
            get
            {
                return this._mail_deadline;
            }
            set
            {
                this._mail_deadline = value;
            }
        }

        [ProtoMember(3, IsRequired = false, Name = @"title", DataFormat = DataFormat.Default), DefaultValue("")]
        public string title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value;
            }
        }

        [ProtoMember(4, IsRequired = false, Name = @"body", DataFormat = DataFormat.Default), DefaultValue("")]
        public string body
        {
            get
            {
                return this._body;
            }
            set
            {
                this._body = value;
            }
        }

        /// <summary>
        /// gold, diamond, chips and hp are independent uints. A mail carrying only gold = 1000
        /// writes just 0x28 0xE8 0x07 for that field.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint gold
        {
            get
            {
                return this._gold;
            }
            set
            {
                this._gold = value;
            }
        }

        [ProtoMember(6, IsRequired = false, Name = @"diamond", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint diamond
        {
            get
            {
                return this._diamond;
            }
            set
            {
                this._diamond = value;
            }
        }

        [DefaultValue((long)0L), ProtoMember(7, IsRequired = false, Name = @"chips", DataFormat = DataFormat.TwosComplement)]
        public uint chips
        {
            get
            {
                return this._chips;
            }
            set
            {
                this._chips = value;
            }
        }

        /// <summary>
        /// This hp is unsigned, unlike ChangeHpRequest.hp, so it cannot carry a negative value.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"hp", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint hp
        {
            get
            {
                return this._hp;
            }
            set
            {
                this._hp = value;
            }
        }

        /// <summary>
        /// item_id, item_level and item_num sit under tags 9 to 11, not the tags 2 to 4 that
        /// AddItemRequest uses for id, level and num. The two messages therefore do not share bytes
        /// for these values.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint item_id
        {
            get
            {
                return this._item_id;
            }
            set
            {
                this._item_id = value;
            }
        }

        [DefaultValue((long)0L), ProtoMember(10, IsRequired = false, Name = @"item_level", DataFormat = DataFormat.TwosComplement)]
        public uint item_level
        {
            get
            {
                return this._item_level;
            }
            set
            {
                this._item_level = value;
            }
        }

        [ProtoMember(11, IsRequired = false, Name = @"item_num", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint item_num
        {
            get
            {
                return this._item_num;
            }
            set
            {
                this._item_num = value;
            }
        }

        [DefaultValue((long)0L), ProtoMember(12, IsRequired = false, Name = @"avatar_id", DataFormat = DataFormat.TwosComplement)]
        public uint avatar_id
        {
            get
            {
                return this._avatar_id;
            }
            set
            {
                this._avatar_id = value;
            }
        }

        /// <summary>
        /// avatar_gender has no counterpart in AddAvatarRequest. It is a plain uint, and no value
        /// range is enforced here.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name = @"avatar_gender", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint avatar_gender
        {
            get
            {
                return this._avatar_gender;
            }
            set
            {
                this._avatar_gender = value;
            }
        }

        /// <summary>
        /// avatar_deadline at tag 14 still uses a one-byte key (0x70). Tag 15, used by remark, is
        /// the last that fits in one byte.
        /// </summary>
        [DefaultValue((long)0L), ProtoMember(14, IsRequired = false, Name = @"avatar_deadline", DataFormat = DataFormat.TwosComplement)]
        public uint avatar_deadline
        {
            get
            {
                return this._avatar_deadline;
            }
            set
            {
                this._avatar_deadline = value;
            }
        }

        /// <summary>
        /// remark takes tag 15 here, rather than the tag 3 or 5 it holds in the smaller classes.
        /// Tag numbers are scoped to each message, so nothing ties these remarks together on the
        /// wire.
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name = @"remark", DataFormat = DataFormat.Default), DefaultValue("")]
        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                this._remark = value;
            }
        }
    }

    /// <summary>
    /// Carries only accid at tag 1 and has no remark. An accid of 0 is the default, so such a
    /// request serializes to zero bytes.
    /// </summary>
    [ProtoContract(Name = @"PlayerStateRequest"), Serializable]
    public class PlayerStateRequest : IExtensible
    {
        private uint _accid;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue((long)0L), ProtoMember(1, IsRequired = false, Name = @"accid", DataFormat = DataFormat.TwosComplement)]
        public uint accid
        {
            get
            {
                return this._accid;
            }
            set
            {
                this._accid = value;
            }
        }

    }

    /// <summary>
    /// Two uints, type and id, at tags 1 and 2. Like PlayerStateRequest, it has no remark field.
    /// </summary>
    [ProtoContract(Name = @"QueryPlayerNumRequest"), Serializable]
    public class QueryPlayerNumRequest : IExtensible
    {
        /// <summary>
        /// _type is a raw uint. No enum or set of allowed values is declared in this code, so any
        /// number passes through unchecked.
        /// </summary>
        private uint _type;
        private uint _id;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue((long)0L), ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public uint type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

    }

    /// <summary>
    /// Eighteen tags in three groups of six: a map string, a start time, an end time, and the gold,
    /// diamond and honour values with a b suffix. Group n takes tags 6n-5 through 6n; for example,
    /// group 2 runs from map2 at 7 to honour_b2 at 12.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ActiveConfigRequest")]
    public class ActiveConfigRequest : IExtensible
    {
        /// <summary>
        /// Each group's map string starts as string.Empty to match its DefaultValue(""). A group
        /// left untouched therefore writes no bytes at all.
        /// </summary>
        private string _map1 = string.Empty;
        private uint _start_time1;
        private uint _end_time1;
        private uint _gold_b1;
        private uint _diamond_b1;
        private uint _honour_b1;
        private string _map2 = string.Empty;
        private uint _start_time2;
        private uint _end_time2;
        private uint _gold_b2;
        private uint _diamond_b2;
        private uint _honour_b2;
        private string _map3 = string.Empty;
        private uint _start_time3;
        private uint _end_time3;
        private uint _gold_b3;
        private uint _diamond_b3;
        private uint _honour_b3;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(""), ProtoMember(1, IsRequired = false, Name = @"map1", DataFormat = DataFormat.Default)]
        public string map1
        {
            get
            {
                return this._map1;
            }
            set
            {
                this._map1 = value;
            }
        }

        /// <summary>
        /// start_time1 and end_time1 are independent uints. Nothing here checks that start comes
        /// before end, and either may be 0 and so be missing on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"start_time1", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint start_time1
        {
            get
            {
                return this._start_time1;
            }
            set
            {
                this._start_time1 = value;
            }
        }

        [DefaultValue((long)0L), ProtoMember(3, IsRequired = false, Name = @"end_time1", DataFormat = DataFormat.TwosComplement)]
        public uint end_time1
        {
            get
            {
                return this._end_time1;
            }
            set
            {
                this._end_time1 = value;
            }
        }

        [DefaultValue((long)0L), ProtoMember(4, IsRequired = false, Name = @"gold_b1", DataFormat = DataFormat.TwosComplement)]
        public uint gold_b1
        {
            get
            {
                return this._gold_b1;
            }
            set
            {
                this._gold_b1 = value;
            }
        }

        [DefaultValue((long)0L), ProtoMember(5, IsRequired = false, Name = @"diamond_b1", DataFormat = DataFormat.TwosComplement)]
        public uint diamond_b1
        {
            get
            {
                return this._diamond_b1;
            }
            set
            {
                this._diamond_b1 = value;
            }
        }

        [ProtoMember(6, IsRequired = false, Name = @"honour_b1", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint honour_b1
        {
            get
            {
                return this._honour_b1;
            }
            set
            {
                this._honour_b1 = value;
            }
        }

        [DefaultValue(""), ProtoMember(7, IsRequired = false, Name = @"map2", DataFormat = DataFormat.Default)]
        public string map2
        {
            get
            {
                return this._map2;
            }
            set
            {
                this._map2 = value;
            }
        }

        [DefaultValue((long)0L), ProtoMember(8, IsRequired = false, Name = @"start_time2", DataFormat = DataFormat.TwosComplement)]
        public uint start_time2
        {
            get
            {
                return this._start_time2;
            }
            set
            {
                this._start_time2 = value;
            }
        }

        [ProtoMember(9, IsRequired = false, Name = @"end_time2", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint end_time2
        {
            get
            {
                return this._end_time2;
            }
            set
            {
                this._end_time2 = value;
            }
        }

        [ProtoMember(10, IsRequired = false, Name = @"gold_b2", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint gold_b2
        {
            get
            {
                return this._gold_b2;
            }
            set
            {
                this._gold_b2 = value;
            }
        }

        [DefaultValue((long)0L), ProtoMember(11, IsRequired = false, Name = @"diamond_b2", DataFormat = DataFormat.TwosComplement)]
        public uint diamond_b2
        {
            get
            {
                return this._diamond_b2;
            }
            set
            {
                this._diamond_b2 = value;
            }
        }

        [ProtoMember(12, IsRequired = false, Name = @"honour_b2", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint honour_b2
        {
            get
            {
                return this._honour_b2;
            }
            set
            {
                this._honour_b2 = value;
            }
        }

        [DefaultValue(""), ProtoMember(13, IsRequired = false, Name = @"map3", DataFormat = DataFormat.Default)]
        public string map3
        {
            get
            {
                return this._map3;
            }
            set
            {
                this._map3 = value;
            }
        }

        [DefaultValue((long)0L), ProtoMember(14, IsRequired = false, Name = @"start_time3", DataFormat = DataFormat.TwosComplement)]
        public uint start_time3
        {
            get
            {
                return this._start_time3;
            }
            set
            {
                this._start_time3 = value;
            }
        }

        [ProtoMember(15, IsRequired = false, Name = @"end_time3", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint end_time3
        {
            get
            {
                return this._end_time3;
            }
            set
            {
                this._end_time3 = value;
            }
        }

        /// <summary>
        /// gold_b3 is tag 16, the first tag here beyond the one-byte key range. Its key (16
        /// &lt;&lt; 3) | 0 = 128 is written as 0x80 0x01, so each of the last three members costs
        /// one extra byte when set.
        /// </summary>
        [DefaultValue((long)0L), ProtoMember(16, IsRequired = false, Name = @"gold_b3", DataFormat = DataFormat.TwosComplement)]
        public uint gold_b3
        {
            get
            {
                return this._gold_b3;
            }
            set
            {
                this._gold_b3 = value;
            }
        }

        [ProtoMember(17, IsRequired = false, Name = @"diamond_b3", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint diamond_b3
        {
            get
            {
                return this._diamond_b3;
            }
            set
            {
                this._diamond_b3 = value;
            }
        }

        /// <summary>
        /// honour_b3 at tag 18 is the highest tag in the file. Its key, 144, encodes as 0x90 0x01.
        /// </summary>
        [ProtoMember(18, IsRequired = false, Name = @"honour_b3", DataFormat = DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint honour_b3
        {
            get
            {
                return this._honour_b3;
            }
            set
            {
                this._honour_b3 = value;
            }
        }
    }
}
