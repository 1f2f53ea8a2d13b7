/*
 * Holds the data classes for configuration records, serialized with protobuf-net as Protocol
 * Buffers messages. Each class keeps its values in private fields behind plain get/set properties.
 * A ProtoMember attribute on each property gives the wire tag, the encoding and whether the value
 * is required. Scalars are unsigned or signed varints, and strings are length-prefixed. The task
 * and sign-in classes nest TaskElement and TaskAward records in repeated, get-only lists. Every
 * class implements IExtensible, so fields with tags it does not declare are held in a lazily
 * created extension object rather than lost.
 */
namespace telnorix.proto.config
{

    /// <summary>
    /// Item record: an id, a name, a type, quality, weight, an object type and a description. Tags
    /// 1 to 6 are the same numbers and wire types as ItemInRoomConfig, so bytes written by either
    /// class decode into the other. ItemRandomConfig has one more field, tag 7. Tag numbers, not
    /// property names, identify values on the wire. Renumbering a property would make existing
    /// encoded data fill the wrong property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemRandomConfig")]
    public class ItemRandomConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The serializer uses this parameterless constructor to create an instance before it fills
        /// the properties from the stream.
        /// </summary>
        public ItemRandomConfig() { }

        /// <summary>
        /// Field initializers fix the value a property has when its tag is absent from the input.
        /// They must equal the matching DefaultValue attribute. Otherwise a value equal to the
        /// attribute default is skipped on write and comes back on read as the initializer's value.
        /// For example, an initializer of 5 with DefaultValue 0 would turn a stored 0 into 5 after
        /// a round trip.
        /// </summary>
        private uint _item_id = default(uint);
        private uint _item_type = default(uint);
        private int _quality = default(int);
/// <summary>
/// These three are signed ints encoded with TwosComplement, which is a plain varint without zigzag.
/// A negative value therefore always takes ten bytes on the wire; for example, -1 becomes ten
/// bytes. Values 0 to 127 take one byte.
/// </summary>
private int _weight = default(int);
        private int _object_type = default(int);
        /// <summary>
        /// Strings start as empty rather than null, so a record whose string tags are absent still
        /// gives "" from the getters. The setters accept null; nothing here prevents it.
        /// </summary>
        private string _item_name  =string.Empty;
        private string _describle  =string.Empty;

        /// <summary>
        /// Tag 1 varint. Its key byte is (1 &lt;&lt; 3) | 0 = 0x08. Because IsRequired is false and
        /// the DefaultValue is 0, an id of 0 is not written at all. A reader then sees the field
        /// initializer's 0. An id of 300 encodes as 0x08 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }

        /// <summary>
        /// Tag 2 is a length-prefixed UTF-8 string, with key byte (2 &lt;&lt; 3) | 2 = 0x12. An
        /// empty name equals the DefaultValue "" and is omitted, so "" and an absent name decode
        /// the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"item_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string item_name
        {
            get { return _item_name; }
            set { _item_name = value; }
        }
        /// <summary>
        /// The private fields are declared in a different order from the tags. The serializer
        /// orders output by tag number, so reordering the field declarations has no effect on the
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_type
        {
            get { return _item_type; }
            set { _item_type = value; }
        }

        /// <summary>
        /// quality is signed here and in ItemInRoomConfig. ItemQualityWeightConfig stores
        /// item_quality as uint, so a negative quality here has no unsigned counterpart there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"object_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int object_type
        {
            get { return _object_type; }
            set { _object_type = value; }
        }

        /// <summary>
        /// Tag 7 exists only in this class. When these bytes are parsed as ItemInRoomConfig, the
        /// description goes into that object's extension storage instead of a property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"describle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string describle
        {
            get { return _describle; }
            set { _describle = value; }
        }

        /// <summary>
        /// Backing store for unknown fields. It stays null until the serializer or a caller asks
        /// for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to protobuf-net's Extensible helper, which creates the extension object in
        /// place on first request through the ref parameter. Later calls return that same object.
        /// Tags this class does not declare are kept there and written back out when the instance
        /// is serialized again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The same item fields as ItemRandomConfig under the same tags 1 to 6, without the tag 7
    /// description. Keeping the tag numbers and wire types aligned with ItemRandomConfig is what
    /// lets one class's bytes decode as the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemInRoomConfig")]
    public class ItemInRoomConfig : global::ProtoBuf.IExtensible
    {
        public ItemInRoomConfig() { }

        private uint _item_id = default(uint);
        private uint _item_type = default(uint);
        private int _quality = default(int);
        private int _weight = default(int);
        private int _object_type = default(int);
        /// <summary>
        /// Starts as empty, not null, so an absent tag 2 reads back as "".
        /// </summary>
        private string _item_name  =string.Empty;

        /// <summary>
        /// Tag 1 varint, skipped when 0 because of the DefaultValue. It uses the same key byte,
        /// 0x08, as ItemRandomConfig.item_id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"item_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string item_name
        {
            get { return _item_name; }
            set { _item_name = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_type
        {
            get { return _item_type; }
            set { _item_type = value; }
        }

        /// <summary>
        /// Signed varint. The TwosComplement format means a negative quality costs ten bytes, as in
        /// ItemRandomConfig.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        /// <summary>
        /// weight is a signed int in both item classes. ItemQualityWeightConfig.weight is uint, so
        /// the two cannot be exchanged on the wire when negative values occur.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"object_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int object_type
        {
            get { return _object_type; }
            set { _object_type = value; }
        }

        /// <summary>
        /// When bytes from ItemRandomConfig are parsed here, its tag 7 description lands in this
        /// extension object. It is emitted again on reserialization, even though no property
        /// exposes it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-item skill record with seventeen tagged fields: numeric levels, costs and probabilities,
    /// and four text fields. Every field is optional with a zero or empty default, so a fresh
    /// instance encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemSkillConfig")]
    public class ItemSkillConfig : global::ProtoBuf.IExtensible
    {
        public ItemSkillConfig() { }

        /// <summary>
        /// Every numeric field here is uint, so no member can hold a negative value. Subtracting
        /// one value from another, such as max_level minus cur_level, wraps around in unchecked
        /// code instead of going below zero.
        /// </summary>
        private uint _id = default(uint);
        private uint _skill_id = default(uint);
        private uint _cur_level = default(uint);
        private uint _max_level = default(uint);
        private uint _skill_type = default(uint);
        private uint _trigger_type = default(uint);
        /// <summary>
        /// probability is a bare uint. No scale and no upper bound is enforced here, so any value
        /// up to 4294967295 is stored and written as is. A value that large takes a five-byte
        /// varint.
        /// </summary>
        private uint _probability = default(uint);
        private uint _bonus = default(uint);
        private uint _strength_gold = default(uint);
        private uint _strength_itemid = default(uint);
        private uint _strength_itemnum = default(uint);
        private uint _unlock_level = default(uint);
        private uint _upgrade_level = default(uint);
        /// <summary>
        /// Text fields start as "", so absent tags 9, 10, 16 and 17 read as empty strings.
        /// </summary>
        private string _bonus_types  =string.Empty;
        private string _described  =string.Empty;
        private string _skill_name  =string.Empty;
        private string _skill_description  =string.Empty;

        /// <summary>
        /// Tag 1, skipped on write when 0, so an id of 0 and a missing id cannot be told apart
        /// after decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }

        /// <summary>
        /// cur_level and max_level are independent fields. Nothing here keeps cur_level at or below
        /// max_level.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cur_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cur_level
        {
            get { return _cur_level; }
            set { _cur_level = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"max_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint max_level
        {
            get { return _max_level; }
            set { _max_level = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"skill_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint skill_type
        {
            get { return _skill_type; }
            set { _skill_type = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"trigger_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint trigger_type
        {
            get { return _trigger_type; }
            set { _trigger_type = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"probability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint probability
        {
            get { return _probability; }
            set { _probability = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint bonus
        {
            get { return _bonus; }
            set { _bonus = value; }
        }

        /// <summary>
        /// bonus_types is carried as one opaque string, tag 9, with wire type 2. Nothing shown here
        /// parses or checks its contents.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"bonus_types", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bonus_types
        {
            get { return _bonus_types; }
            set { _bonus_types = value; }
        }

        /// <summary>
        /// Note the spelling "described" here, against "describle" in ItemRandomConfig and
        /// "describe" in ExtractItemConfig. Each is the wire Name its own class uses.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"described", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string described
        {
            get { return _described; }
            set { _described = value; }
        }

        /// <summary>
        /// Tags 11 to 13 hold three separate uints, each skipped when 0. A record that lists an
        /// item id with a zero count still writes only the id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"strength_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint strength_gold
        {
            get { return _strength_gold; }
            set { _strength_gold = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"strength_itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint strength_itemid
        {
            get { return _strength_itemid; }
            set { _strength_itemid = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"strength_itemnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint strength_itemnum
        {
            get { return _strength_itemnum; }
            set { _strength_itemnum = value; }
        }

        /// <summary>
        /// unlock_level and upgrade_level are separate optional uints. No ordering between them is
        /// enforced.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"unlock_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint unlock_level
        {
            get { return _unlock_level; }
            set { _unlock_level = value; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"upgrade_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint upgrade_level
        {
            get { return _upgrade_level; }
            set { _upgrade_level = value; }
        }

        /// <summary>
        /// Tag 16 is the first tag here whose key needs two bytes: (16 &lt;&lt; 3) | 2 = 130, which
        /// is above the 127 that fits in one varint byte. The key is therefore 0x82 0x01, while
        /// tags 1 to 15 use a single key byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"skill_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string skill_name
        {
            get { return _skill_name; }
            set { _skill_name = value; }
        }

        /// <summary>
        /// Tag 17, a string, also has a two-byte key: (17 &lt;&lt; 3) | 2 = 138, encoded as 0x8A
        /// 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"skill_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string skill_description
        {
            get { return _skill_description; }
            set { _skill_description = value; }
        }

        /// <summary>
        /// Unknown tags read into an ItemSkillConfig, such as 18 or higher, are kept here and
        /// written back out on reserialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Configuration record with twelve optional fields: a name and description, plus ten uints for
    /// type, money, a quality range, an item count, timing, an active id and a free flag. The name
    /// is tag 1 even though it is declared last among the fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ExtractItemConfig")]
    public class ExtractItemConfig : global::ProtoBuf.IExtensible
    {
        public ExtractItemConfig() { }

        /// <summary>
        /// All ten numeric fields are uint, and each is skipped on the wire when 0.
        /// </summary>
        private uint _type = default(uint);
        private uint _money_type = default(uint);
        private uint _money_data = default(uint);
        private uint _start_quality = default(uint);
        private uint _end_quality = default(uint);
        private uint _item_num = default(uint);
        private uint _free_times = default(uint);
        private uint _interval_time = default(uint);
        private uint _active_id = default(uint);
        private uint _is_free = default(uint);
        private string _name  =string.Empty;
        private string _describe  =string.Empty;

        /// <summary>
        /// Tag 1 string with key byte 0x0A, which is (1 &lt;&lt; 3) | 2. An empty name is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"money_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint money_type
        {
            get { return _money_type; }
            set { _money_type = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"money_data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint money_data
        {
            get { return _money_data; }
            set { _money_data = value; }
        }

        /// <summary>
        /// start_quality and end_quality are stored independently. Nothing here rejects a start
        /// greater than the end.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"start_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint start_quality
        {
            get { return _start_quality; }
            set { _start_quality = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"end_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint end_quality
        {
            get { return _end_quality; }
            set { _end_quality = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_num
        {
            get { return _item_num; }
            set { _item_num = value; }
        }

        /// <summary>
        /// free_times and interval_time are plain uints. Their units and meaning are not defined
        /// here, and 0 is both the default and omitted on write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"free_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint free_times
        {
            get { return _free_times; }
            set { _free_times = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"interval_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint interval_time
        {
            get { return _interval_time; }
            set { _interval_time = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string describe
        {
            get { return _describe; }
            set { _describe = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"active_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint active_id
        {
            get { return _active_id; }
            set { _active_id = value; }
        }

        /// <summary>
        /// is_free is a uint rather than a bool. Any nonzero value is kept and encoded as is; it is
        /// not reduced to 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"is_free", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint is_free
        {
            get { return _is_free; }
            set { _is_free = value; }
        }

        /// <summary>
        /// Fields with tags this class does not declare, such as 13 or higher, are kept in this
        /// lazily created extension object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Weighting row with six optional uints, linking an extract type, an item type and a quality
    /// to two weights. Each field is skipped on write when 0, so a row of all zeros encodes as zero
    /// bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ItemQualityWeightConfig")]
    public class ItemQualityWeightConfig : global::ProtoBuf.IExtensible
    {
        public ItemQualityWeightConfig() { }

        private uint _id = default(uint);
        private uint _extract_type = default(uint);
        private uint _item_type = default(uint);
        private uint _item_quality = default(uint);
        private uint _weight = default(uint);
        private uint _weight_bc = default(uint);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"extract_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint extract_type
        {
            get { return _extract_type; }
            set { _extract_type = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_type
        {
            get { return _item_type; }
            set { _item_type = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"item_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_quality
        {
            get { return _item_quality; }
            set { _item_quality = value; }
        }

        /// <summary>
        /// Unsigned here, whereas the weight in both item classes is a signed int. A value above
        /// 2147483647 fits here but not there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        /// <summary>
        /// A second weight, weight_bc, stored alongside weight. Nothing shown here relates or
        /// combines the two values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"weight_bc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint weight_bc
        {
            get { return _weight_bc; }
            set { _weight_bc = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Entry requirements for a difficulty level: a level, amounts of several currencies and hp,
    /// and starting gold and chips. All eight fields are optional uints that are omitted when 0, so
    /// a zero requirement is the same on the wire as none being given.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EnterGameConfig")]
    public class EnterGameConfig : global::ProtoBuf.IExtensible
    {
        public EnterGameConfig() { }

        private uint _difficulty = default(uint);
        private uint _need_level = default(uint);
        private uint _need_diamond = default(uint);
        private uint _need_gold = default(uint);
        private uint _need_chips = default(uint);
        private uint _need_hp = default(uint);
        private uint _gold_init = default(uint);
        private uint _base_chips = default(uint);

        /// <summary>
        /// Tag 1. A difficulty of 0 is not written and decodes as 0, because the field initializer
        /// matches the DefaultValue.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint difficulty
        {
            get { return _difficulty; }
            set { _difficulty = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"need_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint need_level
        {
            get { return _need_level; }
            set { _need_level = value; }
        }

        /// <summary>
        /// The need_* amounts are uints, so a requirement can never be negative. A requirement of 0
        /// is never encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"need_diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint need_diamond
        {
            get { return _need_diamond; }
            set { _need_diamond = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"need_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint need_gold
        {
            get { return _need_gold; }
            set { _need_gold = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"need_chips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint need_chips
        {
            get { return _need_chips; }
            set { _need_chips = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"need_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint need_hp
        {
            get { return _need_hp; }
            set { _need_hp = value; }
        }

        /// <summary>
        /// gold_init and base_chips, tags 7 and 8, are separate uints with the same
        /// default-skipping rule as the other fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"gold_init", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gold_init
        {
            get { return _gold_init; }
            set { _gold_init = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"base_chips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint base_chips
        {
            get { return _base_chips; }
            set { _base_chips = value; }
        }

        /// <summary>
        /// Stores fields with tags this class does not declare, such as 9 or higher, so they
        /// survive a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A typed pair used in MainTaskConfig's precondition and condition lists. type is required and
    /// value is optional.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TaskElement")]
    public class TaskElement : global::ProtoBuf.IExtensible
    {
        public TaskElement() { }

        private uint _type = default(uint);
        private uint _value = default(uint);

        /// <summary>
        /// IsRequired is true and there is no DefaultValue, so type is always written, even when 0.
        /// A TaskElement with type 0 and value 0 still encodes as the two bytes 0x08 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// value is optional and omitted when 0, so an element whose value is 0 and one with no
        /// value decode the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint value
        {
            get { return _value; }
            set { _value = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Award entry used in the sign-in and main task award lists. It has a required type, separate
    /// female and male goods ids, a count and a due time.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TaskAward")]
    public class TaskAward : global::ProtoBuf.IExtensible
    {
        public TaskAward() { }

        private uint _type = default(uint);
        private uint _female_goods_id = default(uint);
        private uint _male_goods_id = default(uint);
        private uint _goods_num = default(uint);
        private uint _goods_duetime = default(uint);

        /// <summary>
        /// Required tag 1, always written even when 0, so every encoded TaskAward carries at least
        /// two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Two separate goods ids, tags 2 and 3, each skipped when 0. Nothing here requires either
        /// one to be set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"female_goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint female_goods_id
        {
            get { return _female_goods_id; }
            set { _female_goods_id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"male_goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint male_goods_id
        {
            get { return _male_goods_id; }
            set { _male_goods_id = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"goods_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint goods_num
        {
            get { return _goods_num; }
            set { _goods_num = value; }
        }

        /// <summary>
        /// goods_duetime is an optional uint, omitted when 0. Its unit is not defined here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"goods_duetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint goods_duetime
        {
            get { return _goods_duetime; }
            set { _goods_duetime = value; }
        }

        /// <summary>
        /// Unknown tags, such as 6 or higher, are kept here across a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sign-in reward row: a required sign_times count, a tip string and four repeated lists of
    /// TaskAward messages. The base award list has tag 3, and the vip1 to vip3 lists have tags 4 to
    /// 6. Each list is a separate repeated field, so the lists share no entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SignTaskConfig")]
    public class SignTaskConfig : global::ProtoBuf.IExtensible
    {
        public SignTaskConfig() { }

        private uint _sign_times = default(uint);
        private string _award_tips  =string.Empty;
        /// <summary>
        /// The lists are readonly and created once per instance. Callers fill them through the
        /// getter and cannot swap in another list. Every getter call returns the same List object,
        /// so a change made through one reference is seen through all of them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TaskAward> _award = new global::System.Collections.Generic.List<TaskAward>();
        private readonly global::System.Collections.Generic.List<TaskAward> _vip1_award = new global::System.Collections.Generic.List<TaskAward>();
        private readonly global::System.Collections.Generic.List<TaskAward> _vip2_award = new global::System.Collections.Generic.List<TaskAward>();
        private readonly global::System.Collections.Generic.List<TaskAward> _vip3_award = new global::System.Collections.Generic.List<TaskAward>();

        /// <summary>
        /// Required tag 1, always written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sign_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint sign_times
        {
            get { return _sign_times; }
            set { _sign_times = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"award_tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string award_tips
        {
            get { return _award_tips; }
            set { _award_tips = value; }
        }
        /// <summary>
        /// Repeated tag 3. Each TaskAward is written as its own length-prefixed entry with key
        /// 0x1A, so three awards give three tag 3 records. An empty list writes nothing. Decoding
        /// into an existing instance appends to the list already there instead of replacing it,
        /// following protobuf merge rules for repeated fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskAward> award
        {
            get { return _award; }
        }

        /// <summary>
        /// The VIP award lists, tags 4 to 6, are independent of award and of each other. A VIP
        /// entry does not include the base award unless it is listed again.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"vip1_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskAward> vip1_award
        {
            get { return _vip1_award; }
        }

        [global::ProtoBuf.ProtoMember(5, Name = @"vip2_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskAward> vip2_award
        {
            get { return _vip2_award; }
        }

        [global::ProtoBuf.ProtoMember(6, Name = @"vip3_award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskAward> vip3_award
        {
            get { return _vip3_award; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Task definition: required id and type, an optional icon, title, description and tip text. It
    /// also holds two repeated TaskElement lists, precondition and condition, and a repeated
    /// TaskAward list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MainTaskConfig")]
    public class MainTaskConfig : global::ProtoBuf.IExtensible
    {
        public MainTaskConfig() { }

        private uint _id = default(uint);
        private uint _type = default(uint);
        private uint _icon = default(uint);
        private string _title  =string.Empty;
        private string _desc  =string.Empty;
        private string _award_tips  =string.Empty;
        /// <summary>
        /// precondition and condition have the same element type and differ only by tag, 7 and 8.
        /// Swapping their tag numbers would make existing data load each list into the other.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TaskElement> _precondition = new global::System.Collections.Generic.List<TaskElement>();
        private readonly global::System.Collections.Generic.List<TaskElement> _condition = new global::System.Collections.Generic.List<TaskElement>();
        private readonly global::System.Collections.Generic.List<TaskAward> _award = new global::System.Collections.Generic.List<TaskAward>();

        /// <summary>
        /// Required tag 1, always written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Required tag 2. It is written even when 0, unlike the optional icon after it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"award_tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string award_tips
        {
            get { return _award_tips; }
            set { _award_tips = value; }
        }
        /// <summary>
        /// Repeated tag 7 of TaskElement messages, each with its own length prefix. An empty list
        /// writes no bytes, so an empty precondition list and an absent one decode the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"precondition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskElement> precondition
        {
            get { return _precondition; }
        }

        /// <summary>
        /// Repeated tag 8 of TaskElement messages. It follows the same append-on-merge rule as the
        /// other repeated fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskElement> condition
        {
            get { return _condition; }
        }

        /// <summary>
        /// Repeated tag 9 of TaskAward messages. Each element's required type is written even when
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = @"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskAward> award
        {
            get { return _award; }
        }

        /// <summary>
        /// Tags this class does not declare, such as 10 or higher, are held here and written back
        /// out on reserialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
