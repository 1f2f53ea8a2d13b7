/*
 * Defines protobuf-net message contracts: plain data holders that a serializer turns into tagged
 * wire fields and back, with no logic of their own. Each class pairs private backing fields with
 * public properties. The ProtoMember tag on each property, not its declaration order, fixes where
 * the value sits on the wire. Every class keeps an IExtension slot so that fields it does not
 * declare survive a decode and re-encode. Three classes carry administrative requests (a score
 * configuration, a clearance range and a chip amount). The rest carry recharge data; one uses its
 * own tag layout and nine share an identical five-field layout.
 */
namespace telnorix.proto.msg
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Carries a score configuration entirely as strings, so days, times and the rate are never
    /// parsed or range-checked here; whoever reads it must interpret the text. It has eleven
    /// optional fields with tags 1 to 11, all small enough to encode as one-byte field keys.
    /// </summary>
    [ProtoContract(Name="BGScoreConfigRequest"), Serializable]
    public class BGScoreConfigRequest : IExtensible
    {
        /// <summary>
        /// Every string backing field starts as string.Empty, so reading a field that was never set
        /// or never received returns "" rather than null.
        /// </summary>
        private string _start_day = string.Empty;
        private string _end_day = string.Empty;
        /// <summary>
        /// Three start/end pairs (tags 3-4, 5-6 and 7-8) hold three separate time windows, each as
        /// unvalidated text.
        /// </summary>
        private string _start_time1 = string.Empty;
        private string _end_time1 = string.Empty;
        private string _start_time2 = string.Empty;
        private string _end_time2 = string.Empty;
        private string _start_time3 = string.Empty;
        private string _end_time3 = string.Empty;
        /// <summary>
        /// The rate travels as text, not as a number, so its format is only agreed between sender
        /// and receiver and is not enforced by this type.
        /// </summary>
        private string _score_rate = string.Empty;
        private string _award_time = string.Empty;
        private string _remark = string.Empty;
        /// <summary>
        /// Holds the extension buffer that protobuf-net fills with any tags the class does not
        /// declare; it stays null until something asks for it with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Implemented explicitly, so it is reachable only through the IExtensible interface. The
        /// helper creates the buffer and stores it back through the ref when createIfMissing is
        /// true; otherwise it returns whatever is already there, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Tag 1 is what the wire uses; the Name only labels the field in generated schema. Because
        /// DefaultValue is "", an empty start_day is not written, and the receiver falls back to
        /// the field initializer's "", so empty and absent look the same.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="start_day", DataFormat=DataFormat.Default), DefaultValue("")]
        public string start_day
        {
            get
            {
                return this._start_day;
            }
            set
            {
                this._start_day = value;
            }
        }

        /// <summary>
        /// Renumbering any tag in this class breaks decoding for peers that still use the old
        /// number, since the value would land in a different property or in the extension buffer.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="end_day", DataFormat=DataFormat.Default), DefaultValue("")]
        public string end_day
        {
            get
            {
                return this._end_day;
            }
            set
            {
                this._end_day = value;
            }
        }

        /// <summary>
        /// Attribute order inside the brackets has no effect; this member is still tag 3, encoded
        /// with key byte 0x1A ((3 &lt;&lt; 3) | 2 for a length-delimited string).
        /// </summary>
        [DefaultValue(""), ProtoMember(3, IsRequired=false, Name="start_time1", DataFormat=DataFormat.Default)]
        public string start_time1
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

        [ProtoMember(4, IsRequired=false, Name="end_time1", DataFormat=DataFormat.Default), DefaultValue("")]
        public string end_time1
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

        /// <summary>
        /// The second window's start uses tag 5; its end, tag 6, follows it in the same pattern as
        /// the first window.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="start_time2", DataFormat=DataFormat.Default), DefaultValue("")]
        public string start_time2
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

        [ProtoMember(6, IsRequired=false, Name="end_time2", DataFormat=DataFormat.Default), DefaultValue("")]
        public string end_time2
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

        /// <summary>
        /// The third window's start uses tag 7, paired with end_time3 on tag 8.
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="start_time3", DataFormat=DataFormat.Default), DefaultValue("")]
        public string start_time3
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

        [ProtoMember(8, IsRequired=false, Name="end_time3", DataFormat=DataFormat.Default), DefaultValue("")]
        public string end_time3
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
        /// Stored as a UTF-8 length-prefixed string like the other members; a value such as "1.5"
        /// costs one key byte, one length byte and three data bytes.
        /// </summary>
        [ProtoMember(9, IsRequired=false, Name="score_rate", DataFormat=DataFormat.Default), DefaultValue("")]
        public string score_rate
        {
            get
            {
                return this._score_rate;
            }
            set
            {
                this._score_rate = value;
            }
        }

        /// <summary>
        /// Tag 10 is another free-text string; nothing here links it to the day or time fields.
        /// </summary>
        [DefaultValue(""), ProtoMember(10, IsRequired=false, Name="award_time", DataFormat=DataFormat.Default)]
        public string award_time
        {
            get
            {
                return this._award_time;
            }
            set
            {
                this._award_time = value;
            }
        }

        /// <summary>
        /// Tag 11 gives key byte 0x5A ((11 &lt;&lt; 3) | 2). A null assigned through the setter is
        /// not written at all, the same as an empty string.
        /// </summary>
        [DefaultValue(""), ProtoMember(11, IsRequired=false, Name="remark", DataFormat=DataFormat.Default)]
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
    /// Carries an account id, a numeric range given by start_id and end_id, and a free-text remark.
    /// Nothing here checks that start_id does not exceed end_id or that the ids are nonzero.
    /// </summary>
    [ProtoContract(Name="BGAddDungeonClearanceRequest"), Serializable]
    public class BGAddDungeonClearanceRequest : IExtensible
    {
        /// <summary>
        /// The fields are declared in a different order from their tags (remark is declared second
        /// but is tag 4), and the wire follows the tags.
        /// </summary>
        private uint _accid;
        private string _remark = string.Empty;
        /// <summary>
        /// Both range ends default to 0, and a 0 is not written, so a receiver cannot tell an
        /// explicit 0 from a missing value.
        /// </summary>
        private uint _start_id;
        private uint _end_id;
        private IExtension extensionObject;

        /// <summary>
        /// Same extension hook as the other contracts; undeclared tags from a newer sender are kept
        /// here and re-emitted on serialize.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// TwosComplement on a uint is a plain varint. For example, accid 300 encodes as key 0x08
        /// followed by 0xAC 0x02, three bytes in all.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="accid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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
        /// Tag 2 (key 0x10) holds the lower bound of the range as an unsigned varint.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="start_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint start_id
        {
            get
            {
                return this._start_id;
            }
            set
            {
                this._start_id = value;
            }
        }

        /// <summary>
        /// Tag 3 (key 0x18) holds the upper bound; values up to 127 fit in one data byte.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="end_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint end_id
        {
            get
            {
                return this._end_id;
            }
            set
            {
                this._end_id = value;
            }
        }

        /// <summary>
        /// Placed on tag 4 even though it is declared second, so it comes after the two ids on the
        /// wire.
        /// </summary>
        [DefaultValue(""), ProtoMember(4, IsRequired=false, Name="remark", DataFormat=DataFormat.Default)]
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
    /// Carries an account id, a signed chip amount and a remark. Because chips is an int, the
    /// message can carry negative amounts as well as positive ones.
    /// </summary>
    [ProtoContract(Name="BGAddChipsRequest"), Serializable]
    public class BGAddChipsRequest : IExtensible
    {
        private uint _accid;
        private string _remark = string.Empty;
        /// <summary>
        /// Signed, unlike the uint ids elsewhere; a default of 0 means no chips field is emitted.
        /// </summary>
        private int _chips;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="accid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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
        /// TwosComplement is not zig-zag encoding, so a negative value is sign-extended to 64 bits:
        /// chips = -1 takes ten varint bytes, while chips = 1 takes one.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="chips", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int chips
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
        /// The remark is tag 3 here, not tag 4 as in the clearance request, so the remark tags of
        /// these two contracts do not line up.
        /// </summary>
        [DefaultValue(""), ProtoMember(3, IsRequired=false, Name="remark", DataFormat=DataFormat.Default)]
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
    /// A recharge request with only three fields. Its tag layout (accid 1, receipt 2, commodityId
    /// 3) differs from the nine five-field recharge classes below, so bytes from one family decoded
    /// as the other put values in the wrong properties.
    /// </summary>
    [ProtoContract(Name="IOSRechargeHandleRequest"), Serializable]
    public class IOSRechargeHandleRequest : IExtensible
    {
        /// <summary>
        /// The receipt is an opaque string. It is declared first but is tag 2 on the wire.
        /// </summary>
        private string _receipt = string.Empty;
        private uint _accid;
        private uint _commodityId;
        private IExtension extensionObject;

        /// <summary>
        /// Standard extension accessor; any tags above 3 sent to this type end up in this buffer.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Tag 1 is a uint varint, the same slot the other recharge contracts use for accid, so
        /// this one field lines up across all of them.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="accid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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
        /// Receipt on tag 2 with key 0x12. In the five-field contracts tag 2 is order_num, so a
        /// receipt sent here would be read there as an order number.
        /// </summary>
        [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="receipt", DataFormat=DataFormat.Default)]
        public string receipt
        {
            get
            {
                return this._receipt;
            }
            set
            {
                this._receipt = value;
            }
        }

        /// <summary>
        /// The schema name uses a lowercase "d" (commodityId), unlike commodityID in the other
        /// recharge classes. The name affects only schema text; the tag 3 varint matches theirs on
        /// the wire.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="commodityId", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint commodityId
        {
            get
            {
                return this._commodityId;
            }
            set
            {
                this._commodityId = value;
            }
        }
    }

    /// <summary>
    /// First of nine recharge contracts that share one layout: accid 1, order_num 2, commodityID 3,
    /// gateway_flag 4, receipt 5. Because the tags, types and formats match, bytes written from any
    /// of the nine decode field for field into any other.
    /// </summary>
    [ProtoContract(Name="SLLRechargeHandleRequest"), Serializable]
    public class SLLRechargeHandleRequest : IExtensible
    {
        private uint _accid;
        private string _order_num = string.Empty;
        private uint _commodityID;
        /// <summary>
        /// The flag is text, not a bool or enum; the type accepts any string, and only its readers
        /// give it meaning.
        /// </summary>
        private string _gateway_flag = string.Empty;
        private string _receipt = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// Extension accessor, kept so that unknown tags round-trip through this type unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// A zero accid is never written, so a decoded 0 may mean either "sent as 0" or "not sent".
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="accid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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
        /// The order number is held as a string, so leading zeros and non-digit characters are kept
        /// exactly as sent.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="order_num", DataFormat=DataFormat.Default), DefaultValue("")]
        public string order_num
        {
            get
            {
                return this._order_num;
            }
            set
            {
                this._order_num = value;
            }
        }

        /// <summary>
        /// Tag 3 varint. For example, commodityID 5 costs two bytes: key 0x18 and data 0x05.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="commodityID", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint commodityID
        {
            get
            {
                return this._commodityID;
            }
            set
            {
                this._commodityID = value;
            }
        }

        /// <summary>
        /// Tag 4 (key 0x22), a length-delimited string like order_num.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="gateway_flag", DataFormat=DataFormat.Default), DefaultValue("")]
        public string gateway_flag
        {
            get
            {
                return this._gateway_flag;
            }
            set
            {
                this._gateway_flag = value;
            }
        }

        /// <summary>
        /// Tag 5 (key 0x2A) is the last member; the receipt can be of any length, and its varint
        /// length prefix grows with it.
        /// </summary>
        [DefaultValue(""), ProtoMember(5, IsRequired=false, Name="receipt", DataFormat=DataFormat.Default)]
        public string receipt
        {
            get
            {
                return this._receipt;
            }
            set
            {
                this._receipt = value;
            }
        }
    }

    /// <summary>
    /// Same five-tag layout as SLLRechargeHandleRequest; only the contract name differs, and that
    /// name is not part of the encoded bytes.
    /// </summary>
    [ProtoContract(Name="UCRechargeHandleRequest"), Serializable]
    public class UCRechargeHandleRequest : IExtensible
    {
        private uint _accid;
        private string _order_num = string.Empty;
        private uint _commodityID;
        private string _gateway_flag = string.Empty;
        private string _receipt = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// The extension accessor is repeated per class because each instance needs its own buffer;
        /// the buffers are not shared.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="accid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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

        [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="order_num", DataFormat=DataFormat.Default)]
        public string order_num
        {
            get
            {
                return this._order_num;
            }
            set
            {
                this._order_num = value;
            }
        }

        /// <summary>
        /// Placing DefaultValue before ProtoMember does not change the member: it is still tag 3
        /// with zero omitted.
        /// </summary>
        [DefaultValue(0L), ProtoMember(3, IsRequired=false, Name="commodityID", DataFormat=DataFormat.TwosComplement)]
        public uint commodityID
        {
            get
            {
                return this._commodityID;
            }
            set
            {
                this._commodityID = value;
            }
        }

        [DefaultValue(""), ProtoMember(4, IsRequired=false, Name="gateway_flag", DataFormat=DataFormat.Default)]
        public string gateway_flag
        {
            get
            {
                return this._gateway_flag;
            }
            set
            {
                this._gateway_flag = value;
            }
        }

        /// <summary>
        /// Receipt stays on tag 5, as in every five-field recharge contract.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="receipt", DataFormat=DataFormat.Default), DefaultValue("")]
        public string receipt
        {
            get
            {
                return this._receipt;
            }
            set
            {
                this._receipt = value;
            }
        }
    }

    /// <summary>
    /// Another copy of the shared recharge layout; changing any tag here would break its
    /// byte-for-byte match with the other eight.
    /// </summary>
    [ProtoContract(Name="WDJRechargeHandleRequest"), Serializable]
    public class WDJRechargeHandleRequest : IExtensible
    {
        private uint _accid;
        private string _order_num = string.Empty;
        private uint _commodityID;
        private string _gateway_flag = string.Empty;
        private string _receipt = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// Unknown tags received by this type are kept in its own extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="accid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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

        [ProtoMember(2, IsRequired=false, Name="order_num", DataFormat=DataFormat.Default), DefaultValue("")]
        public string order_num
        {
            get
            {
                return this._order_num;
            }
            set
            {
                this._order_num = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="commodityID", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint commodityID
        {
            get
            {
                return this._commodityID;
            }
            set
            {
                this._commodityID = value;
            }
        }

        [DefaultValue(""), ProtoMember(4, IsRequired=false, Name="gateway_flag", DataFormat=DataFormat.Default)]
        public string gateway_flag
        {
            get
            {
                return this._gateway_flag;
            }
            set
            {
                this._gateway_flag = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="receipt", DataFormat=DataFormat.Default), DefaultValue("")]
        public string receipt
        {
            get
            {
                return this._receipt;
            }
            set
            {
                this._receipt = value;
            }
        }
    }

    /// <summary>
    /// Shared recharge layout again; default values are "" for the strings and 0 for the ids, so a
    /// freshly built instance serializes to zero bytes.
    /// </summary>
    [ProtoContract(Name="OPPORechargeHandleRequest"), Serializable]
    public class OPPORechargeHandleRequest : IExtensible
    {
        private uint _accid;
        private string _order_num = string.Empty;
        private uint _commodityID;
        private string _gateway_flag = string.Empty;
        private string _receipt = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// Returns null when createIfMissing is false and nothing unknown was ever decoded into
        /// this instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="accid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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

        [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="order_num", DataFormat=DataFormat.Default)]
        public string order_num
        {
            get
            {
                return this._order_num;
            }
            set
            {
                this._order_num = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="commodityID", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint commodityID
        {
            get
            {
                return this._commodityID;
            }
            set
            {
                this._commodityID = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="gateway_flag", DataFormat=DataFormat.Default), DefaultValue("")]
        public string gateway_flag
        {
            get
            {
                return this._gateway_flag;
            }
            set
            {
                this._gateway_flag = value;
            }
        }

        [DefaultValue(""), ProtoMember(5, IsRequired=false, Name="receipt", DataFormat=DataFormat.Default)]
        public string receipt
        {
            get
            {
                return this._receipt;
            }
            set
            {
                this._receipt = value;
            }
        }
    }

    /// <summary>
    /// Same five members and tags as the other shared recharge contracts; it adds no behavior.
    /// </summary>
    [ProtoContract(Name="LENOVORechargeHandleRequest"), Serializable]
    public class LENOVORechargeHandleRequest : IExtensible
    {
        private uint _accid;
        private string _order_num = string.Empty;
        private uint _commodityID;
        private string _gateway_flag = string.Empty;
        private string _receipt = string.Empty;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Attribute order differs from SLLRechargeHandleRequest, but the tag, format and default
        /// match it exactly.
        /// </summary>
        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="accid", DataFormat=DataFormat.TwosComplement)]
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

        [ProtoMember(2, IsRequired=false, Name="order_num", DataFormat=DataFormat.Default), DefaultValue("")]
        public string order_num
        {
            get
            {
                return this._order_num;
            }
            set
            {
                this._order_num = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="commodityID", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint commodityID
        {
            get
            {
                return this._commodityID;
            }
            set
            {
                this._commodityID = value;
            }
        }

        [DefaultValue(""), ProtoMember(4, IsRequired=false, Name="gateway_flag", DataFormat=DataFormat.Default)]
        public string gateway_flag
        {
            get
            {
                return this._gateway_flag;
            }
            set
            {
                this._gateway_flag = value;
            }
        }

        [DefaultValue(""), ProtoMember(5, IsRequired=false, Name="receipt", DataFormat=DataFormat.Default)]
        public string receipt
        {
            get
            {
                return this._receipt;
            }
            set
            {
                this._receipt = value;
            }
        }
    }

    /// <summary>
    /// Another instance of the shared recharge layout, with order_num and receipt as free text and
    /// the two ids as unsigned varints.
    /// </summary>
    [ProtoContract(Name="MUMAYIRechargeHandleRequest"), Serializable]
    public class MUMAYIRechargeHandleRequest : IExtensible
    {
        private uint _accid;
        private string _order_num = string.Empty;
        private uint _commodityID;
        private string _gateway_flag = string.Empty;
        private string _receipt = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// Extension hook; its ref argument lets the helper assign a new buffer into this
        /// instance's field.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="accid", DataFormat=DataFormat.TwosComplement)]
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

        [ProtoMember(2, IsRequired=false, Name="order_num", DataFormat=DataFormat.Default), DefaultValue("")]
        public string order_num
        {
            get
            {
                return this._order_num;
            }
            set
            {
                this._order_num = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="commodityID", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint commodityID
        {
            get
            {
                return this._commodityID;
            }
            set
            {
                this._commodityID = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="gateway_flag", DataFormat=DataFormat.Default), DefaultValue("")]
        public string gateway_flag
        {
            get
            {
                return this._gateway_flag;
            }
            set
            {
                this._gateway_flag = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="receipt", DataFormat=DataFormat.Default), DefaultValue("")]
        public string receipt
        {
            get
            {
                return this._receipt;
            }
            set
            {
                this._receipt = value;
            }
        }
    }

    /// <summary>
    /// Same layout again; nothing in this type validates receipt, order_num or commodityID against
    /// each other.
    /// </summary>
    [ProtoContract(Name="JIUYIRechargeHandleRequest"), Serializable]
    public class JIUYIRechargeHandleRequest : IExtensible
    {
        private uint _accid;
        private string _order_num = string.Empty;
        private uint _commodityID;
        private string _gateway_flag = string.Empty;
        private string _receipt = string.Empty;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="accid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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

        [ProtoMember(2, IsRequired=false, Name="order_num", DataFormat=DataFormat.Default), DefaultValue("")]
        public string order_num
        {
            get
            {
                return this._order_num;
            }
            set
            {
                this._order_num = value;
            }
        }

        [DefaultValue(0L), ProtoMember(3, IsRequired=false, Name="commodityID", DataFormat=DataFormat.TwosComplement)]
        public uint commodityID
        {
            get
            {
                return this._commodityID;
            }
            set
            {
                this._commodityID = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="gateway_flag", DataFormat=DataFormat.Default), DefaultValue("")]
        public string gateway_flag
        {
            get
            {
                return this._gateway_flag;
            }
            set
            {
                this._gateway_flag = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="receipt", DataFormat=DataFormat.Default), DefaultValue("")]
        public string receipt
        {
            get
            {
                return this._receipt;
            }
            set
            {
                this._receipt = value;
            }
        }
    }

    /// <summary>
    /// Shared recharge layout; the gateway_flag string is carried on tag 4 unchanged.
    /// </summary>
    [ProtoContract(Name="BAIDURechargeHandleRequest"), Serializable]
    public class BAIDURechargeHandleRequest : IExtensible
    {
        private uint _accid;
        private string _order_num = string.Empty;
        private uint _commodityID;
        private string _gateway_flag = string.Empty;
        private string _receipt = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// Like the others, implemented explicitly so that it stays off the public surface of the
        /// class.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="accid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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

        [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="order_num", DataFormat=DataFormat.Default)]
        public string order_num
        {
            get
            {
                return this._order_num;
            }
            set
            {
                this._order_num = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="commodityID", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint commodityID
        {
            get
            {
                return this._commodityID;
            }
            set
            {
                this._commodityID = value;
            }
        }

        [DefaultValue(""), ProtoMember(4, IsRequired=false, Name="gateway_flag", DataFormat=DataFormat.Default)]
        public string gateway_flag
        {
            get
            {
                return this._gateway_flag;
            }
            set
            {
                this._gateway_flag = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="receipt", DataFormat=DataFormat.Default), DefaultValue("")]
        public string receipt
        {
            get
            {
                return this._receipt;
            }
            set
            {
                this._receipt = value;
            }
        }
    }

    /// <summary>
    /// The last of the nine five-field recharge contracts, identical on the wire to
    /// SLLRechargeHandleRequest.
    /// </summary>
    [ProtoContract(Name="XIAOMIRechargeHandleRequest"), Serializable]
    public class XIAOMIRechargeHandleRequest : IExtensible
    {
        private uint _accid;
        private string _order_num = string.Empty;
        private uint _commodityID;
        private string _gateway_flag = string.Empty;
        private string _receipt = string.Empty;
        private IExtension extensionObject;

        /// <summary>
        /// The extension buffer of this type is distinct from the buffers of the other recharge
        /// types, even though their fields match.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="accid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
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

        [ProtoMember(2, IsRequired=false, Name="order_num", DataFormat=DataFormat.Default), DefaultValue("")]
        public string order_num
        {
            get
            {
                return this._order_num;
            }
            set
            {
                this._order_num = value;
            }
        }

        [DefaultValue(0L), ProtoMember(3, IsRequired=false, Name="commodityID", DataFormat=DataFormat.TwosComplement)]
        public uint commodityID
        {
            get
            {
                return this._commodityID;
            }
            set
            {
                this._commodityID = value;
            }
        }

        [DefaultValue(""), ProtoMember(4, IsRequired=false, Name="gateway_flag", DataFormat=DataFormat.Default)]
        public string gateway_flag
        {
            get
            {
                return this._gateway_flag;
            }
            set
            {
                this._gateway_flag = value;
            }
        }

        /// <summary>
        /// Receipt on tag 5 with "" as its default, so an empty receipt is omitted and decodes back
        /// as "".
        /// </summary>
        [DefaultValue(""), ProtoMember(5, IsRequired=false, Name="receipt", DataFormat=DataFormat.Default)]
        public string receipt
        {
            get
            {
                return this._receipt;
            }
            set
            {
                this._receipt = value;
            }
        }
    }
}
