/*
 * Defines three protobuf-net message contracts for configuration rows: an activity row with reward
 * amounts and title/body text pairs, a map row, and a level guide row. Each class keeps its values
 * in private fields behind plain properties. The ProtoMember attribute on each property sets the
 * wire tag and encoding that the serializer uses for both reading and writing. Strings start as ""
 * and numbers as zero, which matches each DefaultValue, so a default value is left off the wire
 * and reads back unchanged. Each class also holds an extension object where the serializer keeps
 * fields it has no member for, so they survive a read-then-write round trip.
 */
using ProtoBuf;
using System.ComponentModel;
namespace telnorix.proto.config
{
    /// <summary>
    /// Tags 1 through 29 are each used once, and the tag numbers, not the property names or their
    /// order, decide the wire layout. Renumbering a member makes data written earlier decode into
    /// the wrong property, so a new member needs an unused tag such as 30.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ActivityConfig")]
    public class ActivityConfig : IExtensible
    {
        /// <summary>
        /// Numeric fields start at 0, which equals their DefaultValue(default(uint)). An amount
        /// left at 0 is therefore not written at all, and a reader cannot tell an explicit 0 from
        /// an absent field.
        /// </summary>
        private uint _id;
        private uint _judge_type;
        private uint _hp_num;
        private uint _gold_num;
        private uint _diamond_num;
        private uint _award_type;
        private uint _chip_num;
        /// <summary>
        /// Stays null until the serializer or a caller asks for it with createIfMissing true. It
        /// then holds the tags this class has no member for, which are written back out on the next
        /// serialize.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Each initializer must stay equal to the DefaultValue("") on its property. If the two
        /// differed, a value equal to the declared default would be skipped on write, and the
        /// reader would get the initializer instead of what was sent.
        /// </summary>
        private string _desc = "";
        private string _cond_need = "";
        private string _item_id_list = "";
        private string _activity_start_time = "";
        private string _activity_deadline = "";
        private string _card_bag = "";
        private string _male_avatar_bag = "";
        private string _female_avatar_bag = "";
        private string _hp_title = "";
        private string _hp_body = "";
        private string _gold_title = "";
        private string _gold_body = "";
        private string _diamond_title = "";
        private string _diamond_body = "";
        private string _card_title = "";
        private string _card_body = "";
        private string _avatar_title = "";
        private string _avatar_body = "";
        private string _start_time = "";
        private string _deadline = "";
        private string _chip_title = "";
        private string _chip_body = "";

        /// <summary>
        /// Passes the field by ref so Extensible can create and store the extension lazily. It is
        /// implemented explicitly, so callers reach it only through an IExtensible reference.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


        /// <summary>
        /// Tag 1 is a plain varint. For example, id = 300 is written as the key byte 0x08 followed
        /// by 0xAC 0x02, and id = 0 writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// For a string, DataFormat.Default means a length-prefixed UTF-8 value with wire type 2.
        /// The key for tag 2 is (2&lt;&lt;3)|2 = 0x12.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string desc
        {
            get { return _desc; }
            // The setter accepts null. The serializer writes nothing for a null string, so a fresh
            // reader sees "" rather than null.
            set { _desc = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"judge_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint judge_type
        {
            get { return _judge_type; }
            set { _judge_type = value; }
        }

        /// <summary>
        /// Kept as opaque text; this class neither parses nor checks its content.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"cond_need", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string cond_need
        {
            get { return _cond_need; }
            set { _cond_need = value; }
        }

        /// <summary>
        /// This is a single string at tag 5, not a repeated field. Whatever list it holds travels
        /// as text, and this class neither joins nor splits it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"item_id_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string item_id_list
        {
            get { return _item_id_list; }
            set { _item_id_list = value; }
        }

        /// <summary>
        /// The time values are plain strings with no parsing or validation here. Nothing checks
        /// that the start comes before activity_deadline.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"activity_start_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string activity_start_time
        {
            get { return _activity_start_time; }
            set { _activity_start_time = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"activity_deadline", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string activity_deadline
        {
            get { return _activity_deadline; }
            set { _activity_deadline = value; }
        }

        /// <summary>
        /// The varint size grows with the value: amounts 0 to 127 take one byte after the key, and
        /// 128 to 16383 take two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"hp_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint hp_num
        {
            get { return _hp_num; }
            set { _hp_num = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"gold_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint gold_num
        {
            get { return _gold_num; }
            set { _gold_num = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"diamond_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint diamond_num
        {
            get { return _diamond_num; }
            set { _diamond_num = value; }
        }

        /// <summary>
        /// The card and avatar bag members are opaque text at tags 11 to 13 and are not interpreted
        /// by this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"card_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string card_bag
        {
            get { return _card_bag; }
            set { _card_bag = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"male_avatar_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string male_avatar_bag
        {
            get { return _male_avatar_bag; }
            set { _male_avatar_bag = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"female_avatar_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string female_avatar_bag
        {
            get { return _female_avatar_bag; }
            set { _female_avatar_bag = value; }
        }

        /// <summary>
        /// Each reward kind (hp, gold, diamond, card, avatar) has a title/body string pair at
        /// consecutive tags 14 to 23. The chip pair sits separately at 28 and 29.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"hp_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string hp_title
        {
            get { return _hp_title; }
            set { _hp_title = value; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"hp_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string hp_body
        {
            get { return _hp_body; }
            set { _hp_body = value; }
        }

        /// <summary>
        /// Tag 16 is the first here whose key needs two bytes: (16&lt;&lt;3)|2 = 130, which is
        /// above 127. Tags 1 to 15 fit in a one-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"gold_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string gold_title
        {
            get { return _gold_title; }
            set { _gold_title = value; }
        }

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"gold_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string gold_body
        {
            get { return _gold_body; }
            set { _gold_body = value; }
        }

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"diamond_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string diamond_title
        {
            get { return _diamond_title; }
            set { _diamond_title = value; }
        }

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"diamond_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string diamond_body
        {
            get { return _diamond_body; }
            set { _diamond_body = value; }
        }

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"card_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string card_title
        {
            get { return _card_title; }
            set { _card_title = value; }
        }

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"card_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string card_body
        {
            get { return _card_body; }
            set { _card_body = value; }
        }

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"avatar_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string avatar_title
        {
            get { return _avatar_title; }
            set { _avatar_title = value; }
        }

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"avatar_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string avatar_body
        {
            get { return _avatar_body; }
            set { _avatar_body = value; }
        }

        /// <summary>
        /// The value is stored as received; nothing here checks it against a fixed set of kinds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"award_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint award_type
        {
            get { return _award_type; }
            set { _award_type = value; }
        }

        /// <summary>
        /// These are separate members from activity_start_time and activity_deadline at tags 6 and
        /// 7. Nothing in this class keeps the two pairs in step.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string start_time
        {
            get { return _start_time; }
            set { _start_time = value; }
        }

        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"deadline", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string deadline
        {
            get { return _deadline; }
            set { _deadline = value; }
        }

        /// <summary>
        /// The chip group uses tags 27 to 29, numbered after all the other members. Its amount,
        /// title and body follow the same pattern as the other reward kinds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"chip_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint chip_num
        {
            get { return _chip_num; }
            set { _chip_num = value; }
        }

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"chip_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string chip_title
        {
            get { return _chip_title; }
            set { _chip_title = value; }
        }

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"chip_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string chip_body
        {
            get { return _chip_body; }
            set { _chip_body = value; }
        }
    }

    /// <summary>
    /// Unlike the other two contracts, id here is a string at tag 1 with wire type 2, not a varint.
    /// Data written for one of these contracts cannot be read as another with id intact.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"MapManagementConfig")]
    public class MapManagementConfig : IExtensible
    {
        /// <summary>
        /// A signed int with TwosComplement encoding: a negative value such as -1 is sign-extended
        /// and takes ten bytes after the key. Switching to ZigZag would change the bytes and break
        /// reading of existing data.
        /// </summary>
        private int _rollspeed;
        private IExtension extensionObject;

        private string _id = "";
        private string _map_name = "";
        private string _map_resource = "";

        /// <summary>
        /// This is the same lazy extension holder as in ActivityConfig and preserves unknown tags
        /// across a round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"map_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string map_name
        {
            get { return _map_name; }
            set { _map_name = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"map_resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string map_resource
        {
            get { return _map_resource; }
            set { _map_resource = value; }
        }

        /// <summary>
        /// Tag 4 is a varint. A value of 0 equals the default and is omitted on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rollspeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rollspeed
        {
            get { return _rollspeed; }
            set { _rollspeed = value; }
        }
    }

    /// <summary>
    /// Every numeric member here is a signed int, unlike the uint amounts in ActivityConfig.
    /// Negative rewards are accepted by the type and are encoded as ten-byte varints.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"LevelGuideConfig")]
    public class LevelGuideConfig : IExtensible
    {
        private int _id;
        private int _type;
        private int _gold_reward;
        private int _diamond_reward;
        private int _honour_reward;
        private int _chip_reward;
        /// <summary>
        /// The extension holder keeps unknown tags, so newer writers can add members without losing
        /// them when this class re-serializes.
        /// </summary>
        private IExtension extensionObject;

        private string _name = "";
        private string _background = "";
        private string _icon = "";
        private string _map = "";

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


        /// <summary>
        /// Tag 1 is a varint int. An id of 0 is not written and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"background", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string background
        {
            get { return _background; }
            set { _background = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// The map value is text; nothing in this class links it to a MapManagementConfig row.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"map", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string map
        {
            get { return _map; }
            set { _map = value; }
        }

        /// <summary>
        /// The four reward members at tags 7 to 10 each default to 0 and are skipped on write when
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"gold_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int gold_reward
        {
            get { return _gold_reward; }
            set { _gold_reward = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"diamond_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int diamond_reward
        {
            get { return _diamond_reward; }
            set { _diamond_reward = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"honour_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int honour_reward
        {
            get { return _honour_reward; }
            set { _honour_reward = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"chip_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int chip_reward
        {
            get { return _chip_reward; }
            set { _chip_reward = value; }
        }
    }
}
