/*
 * Defines six classes of plain data that protobuf-net maps to and from protocol buffer messages,
 * none with any logic of its own: RoleInfoConfig, MallInfoConfig, OtherMallInfoConfig,
 * AvatarInfoConfig, ItemInfoConfig and ItemGrowConfig. Each class keeps its values in private
 * backing fields behind get/set pairs that do no checks. The ProtoMember tag on each property is
 * what identifies that value on the wire. Every member is optional with a default of 0 or the
 * empty string, so a value equal to its default is not written and reads back as that default.
 * Fields that a class does not map are kept in a per-instance extension object, so they survive a
 * read-then-write cycle.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.config
{
    /// <summary>
    /// 角色升级配置
    ///   level          = 1; 等级
    ///   next_level_exp = 2; 升级经验
    ///   total_exp      = 3; 达到该等级的总经验值
    ///   escape_prob    = 4; 战胜机器人概率增益
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleInfoConfig")]
    public class RoleInfoConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing field for tag 1. Being a uint, it holds 0 to 4294967295, and if the field is
        /// absent from the input it stays at 0.
        /// </summary>
        private uint _level;
        /// <summary>
        /// Only the number 1 identifies this value on the wire. The Name text feeds schema output,
        /// so renaming the property keeps the data readable, while renumbering breaks reading of
        /// data written under the old tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint level
        {
            // The accessors pass the value straight through with no range check, so whatever uint
            // is set here is what gets serialized. Every property in this document follows the
            // same plain pattern.
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// TwosComplement on an unsigned field gives a plain varint. For example, 300 is sent after
        /// its key as the two bytes 0xAC 0x02, while any value under 128 takes a single byte.
        /// </summary>
        private uint _next_level_exp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"next_level_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint next_level_exp
        {
            get { return _next_level_exp; }
            set { _next_level_exp = value; }
        }

        /// <summary>
        /// Nothing in this class ties total_exp to level or next_level_exp. Any agreement between
        /// these numbers across rows has to be kept by whatever fills the objects.
        /// </summary>
        private uint _total_exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"total_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint total_exp
        {
            get { return _total_exp; }
            set { _total_exp = value; }
        }

        /// <summary>
        /// escape_prob also appears in AvatarInfoConfig and ItemInfoConfig, but under tag 8 in both
        /// rather than tag 4 as here. Bytes written from this class therefore do not line up with
        /// those classes even though the property names match.
        /// </summary>
        private uint _escape_prob;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"escape_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint escape_prob
        {
            get { return _escape_prob; }
            set { _escape_prob = value; }
        }

        /// <summary>
        /// Tags 5 through 13 follow on from the four listed in the summary without gaps. A new
        /// member needs a number above 13 that no earlier writer used, or old data would bind to
        /// it.
        /// </summary>
        private uint _discount_special_fee;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"discount_special_fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint discount_special_fee
        {
            get { return _discount_special_fee; }
            set { _discount_special_fee = value; }
        }

        /// <summary>
        /// goodcards_prob is tag 6 here, tag 10 in AvatarInfoConfig and tag 9 in ItemInfoConfig.
        /// Copying between these classes has to go property by property, not through serialized
        /// bytes.
        /// </summary>
        private uint _goodcards_prob;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"goodcards_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint goodcards_prob
        {
            get { return _goodcards_prob; }
            set { _goodcards_prob = value; }
        }

        private uint _build_discount;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"build_discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint build_discount
        {
            get { return _build_discount; }
            set { _build_discount = value; }
        }

        /// <summary>
        /// roll_precision is a bare count with no scale applied in this class. Any division or
        /// rounding based on it happens outside these types.
        /// </summary>
        private uint _roll_precision;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"roll_precision", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint roll_precision
        {
            get { return _roll_precision; }
            set { _roll_precision = value; }
        }

        private uint _buy_discount;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"buy_discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint buy_discount
        {
            get { return _buy_discount; }
            set { _buy_discount = value; }
        }

        /// <summary>
        /// increase_honor and increase_hp are separate optional members. A zero in either is left
        /// off the wire, and the class applies no increase itself.
        /// </summary>
        private uint _increase_honor;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"increase_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint increase_honor
        {
            get { return _increase_honor; }
            set { _increase_honor = value; }
        }

        private uint _increase_hp;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"increase_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint increase_hp
        {
            get { return _increase_hp; }
            set { _increase_hp = value; }
        }

        /// <summary>
        /// A 0 is omitted on write, and an absent field reads back as 0. A reader therefore cannot
        /// tell an award_id of 0 from one that was never set, so 0 cannot serve as a distinct id.
        /// </summary>
        private uint _award_id;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"award_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint award_id
        {
            get { return _award_id; }
            set { _award_id = value; }
        }

        /// <summary>
        /// award_goods_num is stored independently of award_id. The class does not require one to
        /// be nonzero when the other is.
        /// </summary>
        private uint _award_goods_num;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"award_goods_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint award_goods_num
        {
            get { return _award_goods_num; }
            set { _award_goods_num = value; }
        }

        /// <summary>
        /// Holds any field whose tag this class does not map, for example a tag 14 sent by a newer
        /// writer. It stays null until protobuf-net asks for it with createIfMissing true. Its
        /// contents are written back out when the object is serialized, so unknown data is not
        /// dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so the method is reachable only through an
        /// IExtensible reference. It hands the field by ref to Extensible.GetExtensionObject, so an
        /// extension created there is stored in this instance for later calls.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
    /// 商城配置
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MallInfoConfig")]
    public class MallInfoConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// MallInfoConfig starts its own numbering at 1. Tags are scoped to each message, so
        /// sharing numbers with RoleInfoConfig is not a clash.
        /// </summary>
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Starts as the empty string, so a message without tag 2 yields "" rather than null.
        /// Default format on a string means length-prefixed UTF-8. A null assigned here is not
        /// written, so after a round trip it comes back as "".
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// A signed int with TwosComplement costs the same bytes as a uint for non-negative values.
        /// A negative value is sign-extended to 64 bits and takes ten bytes; for example, -1
        /// becomes nine 0xFF bytes followed by 0x01.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// price and discount are carried as two raw numbers. This class computes no discounted
        /// amount from them.
        /// </summary>
        private uint _price;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint price
        {
            get { return _price; }
            set { _price = value; }
        }

        private uint _discount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint discount
        {
            get { return _discount; }
            set { _discount = value; }
        }

        /// <summary>
        /// recommend, type, gender and sort_id are the only signed members of MallInfoConfig. The
        /// other numeric members are uint and cannot hold negative values.
        /// </summary>
        private int _recommend;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"recommend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int recommend
        {
            get { return _recommend; }
            set { _recommend = value; }
        }

        /// <summary>
        /// deadline is a bare uint with no unit attached in code. 0 is both its default and the
        /// value it takes when the field is missing.
        /// </summary>
        private uint _deadline;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"deadline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint deadline
        {
            get { return _deadline; }
            set { _deadline = value; }
        }

        /// <summary>
        /// status and price_type are plain numbers with no enum behind them here. Any value a
        /// writer sends is accepted as is.
        /// </summary>
        private uint _status;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint status
        {
            get { return _status; }
            set { _status = value; }
        }

        private uint _price_type;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"price_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint price_type
        {
            get { return _price_type; }
            set { _price_type = value; }
        }

        /// <summary>
        /// gender is an int here but a uint in AvatarInfoConfig. Both are varints, so only
        /// non-negative values encode the same way in the two classes.
        /// </summary>
        private int _gender;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        /// <summary>
        /// Because sort_id is an int, ordinary integer comparison places negative values before 0.
        /// A row with no sort_id sorts as 0.
        /// </summary>
        private int _sort_id;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"sort_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int sort_id
        {
            get { return _sort_id; }
            set { _sort_id = value; }
        }

        /// <summary>
        /// This is the same unknown-field store as in RoleInfoConfig, held separately by each
        /// MallInfoConfig instance.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
    /// 其它商店配置
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OtherMallInfoConfig")]
    public class OtherMallInfoConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// OtherMallInfoConfig shares no base type with MallInfoConfig. Its item_id is at tag 1, as
        /// in ItemInfoConfig, but the two are not linked in code.
        /// </summary>
        private uint _item_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }

        /// <summary>
        /// The three item_need_ costs are independent optional members. Nothing stops several of
        /// them from being nonzero at once, and each zero cost is simply left off the wire.
        /// </summary>
        private uint _item_need_gold;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"item_need_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint item_need_gold
        {
            get { return _item_need_gold; }
            set { _item_need_gold = value; }
        }

        private uint _item_need_diamond;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"item_need_diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint item_need_diamond
        {
            get { return _item_need_diamond; }
            set { _item_need_diamond = value; }
        }

        private uint _item_need_bean;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"item_need_bean", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint item_need_bean
        {
            get { return _item_need_bean; }
            set { _item_need_bean = value; }
        }

        /// <summary>
        /// The item_add_ members at tags 5 to 7 follow the cost members. With item_items, tags 1
        /// through 8 are all in use with no gaps.
        /// </summary>
        private uint _item_add_gold;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"item_add_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint item_add_gold
        {
            get { return _item_add_gold; }
            set { _item_add_gold = value; }
        }

        private uint _item_add_hp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"item_add_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint item_add_hp
        {
            get { return _item_add_hp; }
            set { _item_add_hp = value; }
        }

        private uint _item_add_diamond;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"item_add_diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint item_add_diamond
        {
            get { return _item_add_diamond; }
            set { _item_add_diamond = value; }
        }

        /// <summary>
        /// item_items is carried as one opaque string. This class does not parse or check whatever
        /// structure its text holds.
        /// </summary>
        private string _item_items = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"item_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string item_items
        {
            get { return _item_items; }
            set { _item_items = value; }
        }

        /// <summary>
        /// Keeps fields with tags outside 1 to 8, so an object built from this class does not drop
        /// them when it is written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// AvatarInfoConfig has no summary of its own. Its tags run from 1 to 4 and then from 6 to 17,
    /// mixing uint varints with three strings.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AvatarInfoConfig")]
    public class AvatarInfoConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// equipid is tag 1 and is read like any other optional uint. A missing equipid is
        /// indistinguishable from an equipid of 0.
        /// </summary>
        private uint _equipid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"equipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint equipid
        {
            get { return _equipid; }
            set { _equipid = value; }
        }

        /// <summary>
        /// prefabname defaults to "", so code reading it can test for an empty string rather than
        /// for null after deserialization.
        /// </summary>
        private string _prefabname = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"prefabname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string prefabname
        {
            get { return _prefabname; }
            set { _prefabname = value; }
        }

        private uint _part;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint part
        {
            get { return _part; }
            set { _part = value; }
        }

        /// <summary>
        /// gender here is a uint, unlike the int in MallInfoConfig, so negative values cannot be
        /// stored in this class.
        /// </summary>
        private uint _gender;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        /// <summary>
        /// Tag 5 is skipped, and no member maps it, so a field 5 in incoming data goes to the
        /// extension object. Giving a new member tag 5 would make such existing data bind to that
        /// member.
        /// </summary>
        private string _icon = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// serialnum is a plain optional uint. The class neither assigns it nor checks that it is
        /// unique.
        /// </summary>
        private uint _serialnum;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"serialnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint serialnum
        {
            get { return _serialnum; }
            set { _serialnum = value; }
        }

        /// <summary>
        /// From here through tag 14, the names match RoleInfoConfig's tags 4 to 10 in the same
        /// order, each shifted up by four.
        /// </summary>
        private uint _escape_prob;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"escape_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint escape_prob
        {
            get { return _escape_prob; }
            set { _escape_prob = value; }
        }

        private uint _discount_special_fee;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"discount_special_fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint discount_special_fee
        {
            get { return _discount_special_fee; }
            set { _discount_special_fee = value; }
        }

        private uint _goodcards_prob;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"goodcards_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint goodcards_prob
        {
            get { return _goodcards_prob; }
            set { _goodcards_prob = value; }
        }

        private uint _build_discount;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"build_discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint build_discount
        {
            get { return _build_discount; }
            set { _build_discount = value; }
        }

        private uint _roll_precision;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"roll_precision", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint roll_precision
        {
            get { return _roll_precision; }
            set { _roll_precision = value; }
        }

        private uint _buy_discount;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"buy_discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint buy_discount
        {
            get { return _buy_discount; }
            set { _buy_discount = value; }
        }

        private uint _increase_honor;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"increase_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint increase_honor
        {
            get { return _increase_honor; }
            set { _increase_honor = value; }
        }

        /// <summary>
        /// texture and effects, at tags 15 and 16, are opaque strings like prefabname and icon.
        /// Each defaults to "" when absent.
        /// </summary>
        private string _texture = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"texture", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string texture
        {
            get { return _texture; }
            set { _texture = value; }
        }

        private string _effects = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string effects
        {
            get { return _effects; }
            set { _effects = value; }
        }

        /// <summary>
        /// increase_charm exists only in this class. No other class in this document has a member
        /// of that name.
        /// </summary>
        private uint _increase_charm;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"increase_charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint increase_charm
        {
            get { return _increase_charm; }
            set { _increase_charm = value; }
        }

        /// <summary>
        /// This store also catches tag 5 when it appears, besides any tags above 17.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// ItemInfoConfig uses tags 1 to 21 without gaps. Every member except item_name is a uint
    /// varint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemInfoConfig")]
    public class ItemInfoConfig : global::ProtoBuf.IExtensible
    {
        private uint _item_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }

        private string _item_name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"item_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string item_name
        {
            get { return _item_name; }
            set { _item_name = value; }
        }

        /// <summary>
        /// The property and its Name string both read item_quanlity. Changing the property name
        /// alone leaves the wire format intact, since only tag 3 is sent.
        /// </summary>
        private uint _item_quanlity;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"item_quanlity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint item_quanlity
        {
            get { return _item_quanlity; }
            set { _item_quanlity = value; }
        }

        private uint _level_limit;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint level_limit
        {
            get { return _level_limit; }
            set { _level_limit = value; }
        }

        /// <summary>
        /// item_curlevel and item_maxlevel are independent. The class does not keep item_curlevel
        /// at or below item_maxlevel.
        /// </summary>
        private uint _item_curlevel;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"item_curlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint item_curlevel
        {
            get { return _item_curlevel; }
            set { _item_curlevel = value; }
        }

        private uint _item_maxlevel;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"item_maxlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint item_maxlevel
        {
            get { return _item_maxlevel; }
            set { _item_maxlevel = value; }
        }

        private uint _attribute_amount;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"attribute_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint attribute_amount
        {
            get { return _attribute_amount; }
            set { _attribute_amount = value; }
        }

        /// <summary>
        /// Tags 8 to 14 repeat the modifier names seen in RoleInfoConfig, but in a different order:
        /// goodcards_prob comes before discount_special_fee here.
        /// </summary>
        private uint _escape_prob;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"escape_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint escape_prob
        {
            get { return _escape_prob; }
            set { _escape_prob = value; }
        }

        private uint _goodcards_prob;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"goodcards_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint goodcards_prob
        {
            get { return _goodcards_prob; }
            set { _goodcards_prob = value; }
        }

        private uint _discount_special_fee;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"discount_special_fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint discount_special_fee
        {
            get { return _discount_special_fee; }
            set { _discount_special_fee = value; }
        }

        private uint _build_discount;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"build_discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint build_discount
        {
            get { return _build_discount; }
            set { _build_discount = value; }
        }

        private uint _roll_precision;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"roll_precision", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint roll_precision
        {
            get { return _roll_precision; }
            set { _roll_precision = value; }
        }

        private uint _buy_discount;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"buy_discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint buy_discount
        {
            get { return _buy_discount; }
            set { _buy_discount = value; }
        }

        private uint _increase_honor;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"increase_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint increase_honor
        {
            get { return _increase_honor; }
            set { _increase_honor = value; }
        }

        /// <summary>
        /// These are three fixed skill slots at tags 15 to 17. An empty slot reads as 0 because
        /// unset ids are omitted, and a fourth skill would need a new property and tag.
        /// </summary>
        private uint _skill1_id;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"skill1_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint skill1_id
        {
            get { return _skill1_id; }
            set { _skill1_id = value; }
        }

        private uint _skill2_id;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"skill2_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint skill2_id
        {
            get { return _skill2_id; }
            set { _skill2_id = value; }
        }

        private uint _skill3_id;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"skill3_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint skill3_id
        {
            get { return _skill3_id; }
            set { _skill3_id = value; }
        }

        /// <summary>
        /// There is one skill_unlocklevel for all three slots. The class holds no separate level
        /// per skill.
        /// </summary>
        private uint _skill_unlocklevel;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"skill_unlocklevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint skill_unlocklevel
        {
            get { return _skill_unlocklevel; }
            set { _skill_unlocklevel = value; }
        }

        /// <summary>
        /// weight is a plain uint. This class does not normalize it or sum it with other rows.
        /// </summary>
        private uint _weight;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        private uint _item_type;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint item_type
        {
            get { return _item_type; }
            set { _item_type = value; }
        }

        /// <summary>
        /// is_stack is a uint rather than a bool. The class does not limit it to 0 or 1, so readers
        /// compare it as a number.
        /// </summary>
        private uint _is_stack;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"is_stack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint is_stack
        {
            get { return _is_stack; }
            set { _is_stack = value; }
        }

        /// <summary>
        /// Holds any tag above 21 that a writer sends, keeping it for the next serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
        
    /// <summary>
    /// ItemGrowConfig maps tags 1 to 8: two level members followed by six numbered quality members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemGrowConfig")]
    public class ItemGrowConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// cur_level and next_level are stored separately. The class does not require next_level to
        /// be greater than cur_level.
        /// </summary>
        private uint _cur_level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cur_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint cur_level
        {
            get { return _cur_level; }
            set { _cur_level = value; }
        }

        private uint _next_level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"next_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint next_level
        {
            get { return _next_level; }
            set { _next_level = value; }
        }

        /// <summary>
        /// The six quality members are fixed at tags 3 to 8. A lookup by quality number must pick
        /// the matching property, and a seventh quality would need a new property at tag 9 or
        /// above.
        /// </summary>
        private uint _quality1;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"quality1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint quality1
        {
            get { return _quality1; }
            set { _quality1 = value; }
        }

        private uint _quality2;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"quality2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint quality2
        {
            get { return _quality2; }
            set { _quality2 = value; }
        }

        private uint _quality3;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"quality3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint quality3
        {
            get { return _quality3; }
            set { _quality3 = value; }
        }

        private uint _quality4;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"quality4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint quality4
        {
            get { return _quality4; }
            set { _quality4 = value; }
        }

        private uint _quality5;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"quality5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint quality5
        {
            get { return _quality5; }
            set { _quality5 = value; }
        }

        private uint _quality6;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"quality6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint quality6
        {
            get { return _quality6; }
            set { _quality6 = value; }
        }

        /// <summary>
        /// This unknown-field store completes the same extension pattern that each of the six
        /// classes repeats.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
