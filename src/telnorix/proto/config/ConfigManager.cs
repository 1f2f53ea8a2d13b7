/*
 * Holds four protobuf-net message types for configuration records: gift bags, activity gift bags,
 * card-to-award bags and PVE dungeon entries. Each class is a plain holder of private fields
 * behind get/set properties. The ProtoMember attributes bind every property to a fixed tag number,
 * and the wire format is keyed on those numbers, so tags decide compatibility, not names or
 * declaration order. Numeric fields start at 0 and string fields start as the empty string, which
 * matches their DefaultValue attributes, so a field missing from the input reads back as that
 * default. Every class implements IExtensible and keeps fields with unknown tags in an extension
 * object that is created only when needed.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using ProtoBuf;
using System;
using System.ComponentModel;
using telnorix.proto.config;

namespace telnorix.proto.config {
    /// <summary>
    /// A reward bag with one quantity per currency (hp, gold, diamond, chip), three bag strings,
    /// and a title/body text pair for each reward kind. Tags run 1–8 and then 10–21, so tag 9 has
    /// no member in this class. If a new member is given tag 9, or an existing tag is renumbered,
    /// bytes written under the old layout will be read into the wrong property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GiftBagConfig")]
  public class GiftBagConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor when reading. The
    /// field initializers run first, so every string property is "" before any wire data is
    /// applied.
    /// </summary>
    public GiftBagConfig() {}
    
    /// <summary>
    /// Tag 1 is read and written as a varint. Because the value is unsigned, no sign handling is
    /// involved.
    /// </summary>
    private uint _giftbag_id;
    /// <summary>
    /// DefaultValue(0) makes protobuf-net skip writing the member when it holds 0. A reader
    /// therefore cannot tell an id of 0 from an id that was never sent. With TwosComplement a uint
    /// is a plain varint: giftbag_id = 300 is written as key byte 0x08 ((1&lt;&lt;3)|0) followed by
    /// 0xAC 0x02, which is 300 split into 7-bit groups, low group first, with the high bit set on
    /// every byte except the last.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"giftbag_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint giftbag_id
    {
      get { return _giftbag_id; }
      set { _giftbag_id = value; }
    }
    /// <summary>
    /// Tag 2. GiftBagConfig places the hp quantity here, while ActivityGiftBagConfig and
    /// CardToAwardConfig place it at tag 5. Bytes written for one of these types therefore cannot
    /// be parsed as another.
    /// </summary>
    private uint _hp_num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hp_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hp_num
    {
      get { return _hp_num; }
      set { _hp_num = value; }
    }
    private uint _gold_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gold_num
    {
      get { return _gold_num; }
      set { _gold_num = value; }
    }
    private uint _diamond_num;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"diamond_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint diamond_num
    {
      get { return _diamond_num; }
      set { _diamond_num = value; }
    }
    /// <summary>
    /// Starts as string.Empty, matching DefaultValue(""). An incoming message without tag 5 leaves
    /// "" here rather than null, and "" is not written back out. The setter performs no null or
    /// format check.
    /// </summary>
    private string _card_bag = string.Empty;
    /// <summary>
    /// DataFormat.Default on a string gives a length-delimited UTF-8 field. For tag 5 the key byte
    /// is (5&lt;&lt;3)|2 = 0x2A, then a varint byte count, then the bytes. A 3-character ASCII
    /// value costs 1 + 1 + 3 = 5 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"card_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string card_bag
    {
      get { return _card_bag; }
      set { _card_bag = value; }
    }
    private string _male_avatar_bag = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"male_avatar_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string male_avatar_bag
    {
      get { return _male_avatar_bag; }
      set { _male_avatar_bag = value; }
    }
    private string _female_avatar_bag = string.Empty;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"female_avatar_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string female_avatar_bag
    {
      get { return _female_avatar_bag; }
      set { _female_avatar_bag = value; }
    }
    /// <summary>
    /// The title/body pairs (hp, gold, diamond, card, avatar, chip) are stored as independent
    /// strings. The class does not require both halves of a pair to be set together.
    /// </summary>
    private string _hp_title = string.Empty;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hp_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hp_title
    {
      get { return _hp_title; }
      set { _hp_title = value; }
    }
    private string _hp_body = string.Empty;
    /// <summary>
    /// The body for hp follows its title at tag 10, skipping 9. The key byte is (10&lt;&lt;3)|2 =
    /// 82 (0x52), which still fits in one byte because tags up to 15 need only one key byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hp_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hp_body
    {
      get { return _hp_body; }
      set { _hp_body = value; }
    }
    private string _gold_title = string.Empty;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"gold_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gold_title
    {
      get { return _gold_title; }
      set { _gold_title = value; }
    }
    private string _gold_body = string.Empty;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"gold_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gold_body
    {
      get { return _gold_body; }
      set { _gold_body = value; }
    }
    private string _diamond_title = string.Empty;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"diamond_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string diamond_title
    {
      get { return _diamond_title; }
      set { _diamond_title = value; }
    }
    private string _diamond_body = string.Empty;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"diamond_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string diamond_body
    {
      get { return _diamond_body; }
      set { _diamond_body = value; }
    }
    /// <summary>
    /// Card text pair at tags 15 and 16. Tag 15 is the last tag whose key fits in a single byte.
    /// From tag 16 upward the key takes two bytes.
    /// </summary>
    private string _card_title = string.Empty;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"card_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string card_title
    {
      get { return _card_title; }
      set { _card_title = value; }
    }
    /// <summary>
    /// Tag 16 key: (16&lt;&lt;3)|2 = 130, which is more than 127. It is written as the varint 0x82
    /// 0x01, so every member from here on costs one extra byte per occurrence compared with tags
    /// 1–15.
    /// </summary>
    private string _card_body = string.Empty;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"card_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string card_body
    {
      get { return _card_body; }
      set { _card_body = value; }
    }
    private string _avatar_title = string.Empty;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"avatar_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string avatar_title
    {
      get { return _avatar_title; }
      set { _avatar_title = value; }
    }
    private string _avatar_body = string.Empty;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"avatar_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string avatar_body
    {
      get { return _avatar_body; }
      set { _avatar_body = value; }
    }
    /// <summary>
    /// The chip quantity sits at tag 19, after the string block, with its title and body at 20 and
    /// 21. The chip group is numbered after every other reward kind.
    /// </summary>
    private uint _chip_num;
    /// <summary>
    /// Key for tag 19 as a varint is (19&lt;&lt;3)|0 = 152, encoded as 0x98 0x01. A chip_num of 0
    /// is omitted entirely because of DefaultValue.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"chip_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chip_num
    {
      get { return _chip_num; }
      set { _chip_num = value; }
    }
    private string _chip_title = string.Empty;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"chip_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chip_title
    {
      get { return _chip_title; }
      set { _chip_title = value; }
    }
    private string _chip_body = string.Empty;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"chip_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chip_body
    {
      get { return _chip_body; }
      set { _chip_body = value; }
    }
    /// <summary>
    /// Storage for fields whose tags this class does not declare. It stays null until protobuf-net
    /// asks for it with createIfMissing set, so an instance that never met an unknown tag carries
    /// no extra object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation that forwards to Extensible.GetExtensionObject with the
    /// field by ref. When the field is null and createIfMissing is true, the helper allocates and
    /// stores a new extension. Otherwise it returns whatever is already stored. Unknown tags read
    /// from input are kept here and written out again on the next serialize.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Activity-bound reward record. It pairs activity identifiers and a time window with reward
  /// quantities. A single title/body pair serves the whole record instead of one pair per reward
  /// kind. Tags 1–17 are contiguous. It has chip_num but no chip text fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityGiftBagConfig")]
  public class ActivityGiftBagConfig : global::ProtoBuf.IExtensible
  {
    public ActivityGiftBagConfig() {}
    
    /// <summary>
    /// Tag 1 varint, default 0. Like every uint here it is omitted on write when 0.
    /// </summary>
    private uint _activity_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint activity_id
    {
      get { return _activity_id; }
      set { _activity_id = value; }
    }
    /// <summary>
    /// Stored as a raw number. This class attaches no meaning to its values and performs no range
    /// check.
    /// </summary>
    private uint _activity_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activity_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint activity_type
    {
      get { return _activity_type; }
      set { _activity_type = value; }
    }
    private uint _task_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"task_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint task_type
    {
      get { return _task_type; }
      set { _task_type = value; }
    }
    /// <summary>
    /// Tag 4. Held as an unsigned number with no relation enforced against activity_type or
    /// task_type inside this class.
    /// </summary>
    private uint _activity_value;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"activity_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint activity_value
    {
      get { return _activity_value; }
      set { _activity_value = value; }
    }
    /// <summary>
    /// Reward quantities start at tag 5 here, three positions later than in GiftBagConfig, because
    /// tags 1–4 hold the activity fields.
    /// </summary>
    private uint _hp_num;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hp_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hp_num
    {
      get { return _hp_num; }
      set { _hp_num = value; }
    }
    private uint _gold_num;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gold_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gold_num
    {
      get { return _gold_num; }
      set { _gold_num = value; }
    }
    private uint _diamond_num;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"diamond_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint diamond_num
    {
      get { return _diamond_num; }
      set { _diamond_num = value; }
    }
    private string _card_bag = string.Empty;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"card_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string card_bag
    {
      get { return _card_bag; }
      set { _card_bag = value; }
    }
    private string _male_avatar_bag = string.Empty;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"male_avatar_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string male_avatar_bag
    {
      get { return _male_avatar_bag; }
      set { _male_avatar_bag = value; }
    }
    private string _female_avatar_bag = string.Empty;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"female_avatar_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string female_avatar_bag
    {
      get { return _female_avatar_bag; }
      set { _female_avatar_bag = value; }
    }
    /// <summary>
    /// One title and one body cover the record. Compare GiftBagConfig, which keeps a separate pair
    /// per reward kind.
    /// </summary>
    private string _title = string.Empty;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private string _body = string.Empty;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string body
    {
      get { return _body; }
      set { _body = value; }
    }
    /// <summary>
    /// Start and end times are carried as text. Nothing here parses them or checks that the start
    /// comes before the deadline, so any format agreement lives with the code that writes and reads
    /// them.
    /// </summary>
    private string _activity_start_time = string.Empty;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"activity_start_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string activity_start_time
    {
      get { return _activity_start_time; }
      set { _activity_start_time = value; }
    }
    private string _activity_deadline = string.Empty;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"activity_deadline", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string activity_deadline
    {
      get { return _activity_deadline; }
      set { _activity_deadline = value; }
    }
    /// <summary>
    /// Kept as a string rather than a number. Any numeric interpretation is applied outside this
    /// class, and an empty value is neither written nor distinguished from an absent one.
    /// </summary>
    private string _discount = string.Empty;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string discount
    {
      get { return _discount; }
      set { _discount = value; }
    }
    /// <summary>
    /// A list packed into one string field rather than a repeated protobuf field. The class does
    /// not split it, so the separator and element layout are whatever the producer used.
    /// </summary>
    private string _item_list = string.Empty;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string item_list
    {
      get { return _item_list; }
      set { _item_list = value; }
    }
    /// <summary>
    /// Tag 17, after item_list. Its key needs two bytes: (17&lt;&lt;3)|0 = 136, written as 0x88
    /// 0x01.
    /// </summary>
    private uint _chip_num;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"chip_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chip_num
    {
      get { return _chip_num; }
      set { _chip_num = value; }
    }
    /// <summary>
    /// Same lazily created unknown-field store as in GiftBagConfig, private to each instance.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Forwards to Extensible.GetExtensionObject, allocating only when createIfMissing is true and
    /// nothing is stored yet.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reward record combining a gift bag id and type with a start/deadline window, plus the full
  /// per-kind title/body text set seen in GiftBagConfig. Tags 1–23 are contiguous. Because the time
  /// fields take tags 3 and 4, every reward member sits at a different tag than its namesake in
  /// GiftBagConfig.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardToAwardConfig")]
  public class CardToAwardConfig : global::ProtoBuf.IExtensible
  {
    public CardToAwardConfig() {}
    
    private uint _giftbag_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"giftbag_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint giftbag_id
    {
      get { return _giftbag_id; }
      set { _giftbag_id = value; }
    }
    /// <summary>
    /// Tag 2, unsigned and unvalidated. The class does not restrict which type values may appear.
    /// </summary>
    private uint _giftbag_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"giftbag_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint giftbag_type
    {
      get { return _giftbag_type; }
      set { _giftbag_type = value; }
    }
    /// <summary>
    /// Time window as two strings at tags 3 and 4. As in ActivityGiftBagConfig, no parsing or
    /// ordering check happens here.
    /// </summary>
    private string _activity_start_time = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"activity_start_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string activity_start_time
    {
      get { return _activity_start_time; }
      set { _activity_start_time = value; }
    }
    private string _activity_deadline = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"activity_deadline", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string activity_deadline
    {
      get { return _activity_deadline; }
      set { _activity_deadline = value; }
    }
    /// <summary>
    /// Quantities occupy tags 5–7. Each is omitted on write when 0, so a bag with only gold set
    /// writes just the gold member among the three.
    /// </summary>
    private uint _hp_num;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hp_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hp_num
    {
      get { return _hp_num; }
      set { _hp_num = value; }
    }
    private uint _gold_num;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gold_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gold_num
    {
      get { return _gold_num; }
      set { _gold_num = value; }
    }
    private uint _diamond_num;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"diamond_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint diamond_num
    {
      get { return _diamond_num; }
      set { _diamond_num = value; }
    }
    private string _card_bag = string.Empty;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"card_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string card_bag
    {
      get { return _card_bag; }
      set { _card_bag = value; }
    }
    private string _male_avatar_bag = string.Empty;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"male_avatar_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string male_avatar_bag
    {
      get { return _male_avatar_bag; }
      set { _male_avatar_bag = value; }
    }
    private string _female_avatar_bag = string.Empty;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"female_avatar_bag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string female_avatar_bag
    {
      get { return _female_avatar_bag; }
      set { _female_avatar_bag = value; }
    }
    /// <summary>
    /// Per-kind text begins at tag 11. The hp, gold, diamond, card, avatar and chip pairs follow in
    /// that order through tag 23.
    /// </summary>
    private string _hp_title = string.Empty;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"hp_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hp_title
    {
      get { return _hp_title; }
      set { _hp_title = value; }
    }
    private string _hp_body = string.Empty;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"hp_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string hp_body
    {
      get { return _hp_body; }
      set { _hp_body = value; }
    }
    private string _gold_title = string.Empty;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"gold_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gold_title
    {
      get { return _gold_title; }
      set { _gold_title = value; }
    }
    private string _gold_body = string.Empty;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"gold_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gold_body
    {
      get { return _gold_body; }
      set { _gold_body = value; }
    }
    private string _diamond_title = string.Empty;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"diamond_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string diamond_title
    {
      get { return _diamond_title; }
      set { _diamond_title = value; }
    }
    private string _diamond_body = string.Empty;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"diamond_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string diamond_body
    {
      get { return _diamond_body; }
      set { _diamond_body = value; }
    }
    /// <summary>
    /// From tag 17 (card_title) onward, every key is two bytes. For example, (17&lt;&lt;3)|2 = 138
    /// is written as 0x8A 0x01.
    /// </summary>
    private string _card_title = string.Empty;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"card_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string card_title
    {
      get { return _card_title; }
      set { _card_title = value; }
    }
    private string _card_body = string.Empty;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"card_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string card_body
    {
      get { return _card_body; }
      set { _card_body = value; }
    }
    private string _avatar_title = string.Empty;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"avatar_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string avatar_title
    {
      get { return _avatar_title; }
      set { _avatar_title = value; }
    }
    private string _avatar_body = string.Empty;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"avatar_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string avatar_body
    {
      get { return _avatar_body; }
      set { _avatar_body = value; }
    }
    /// <summary>
    /// Chip quantity at tag 21, between the avatar text and the chip text. This is the varint key
    /// (21&lt;&lt;3)|0 = 168 → 0xA8 0x01.
    /// </summary>
    private uint _chip_num;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"chip_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chip_num
    {
      get { return _chip_num; }
      set { _chip_num = value; }
    }
    private string _chip_title = string.Empty;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"chip_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chip_title
    {
      get { return _chip_title; }
      set { _chip_title = value; }
    }
    /// <summary>
    /// Highest tag in this class (23). The key (23&lt;&lt;3)|2 = 186 is written as 0xBA 0x01.
    /// </summary>
    private string _chip_body = string.Empty;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"chip_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chip_body
    {
      get { return _chip_body; }
      set { _chip_body = value; }
    }
    /// <summary>
    /// Holds unrecognised fields so they survive a read followed by a write of the same instance.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Forwards to Extensible.GetExtensionObject. It creates the store only on request and
    /// otherwise returns the existing one or null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// One PVE dungeon entry: numeric id, type, switch and index values plus name, icon,
    /// description, limit and cost strings, at tags 1–9. All tags fit in one key byte.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PVEDungeonConfig")]
    public class PVEDungeonConfig : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless constructor used when protobuf-net materialises an instance. Field
        /// initializers leave the strings as "".
        /// </summary>
        public PVEDungeonConfig() { }

        /// <summary>
        /// Tag 1, default 0, so an entry with id 0 writes no id at all.
        /// </summary>
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private uint _type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Icon reference kept as text. The class does not resolve or check it.
        /// </summary>
        private string _icon = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private string _description = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Limit and cost are strings rather than numbers. Any structure inside them is decoded
        /// outside this class, and "" means either unset or explicitly empty.
        /// </summary>
        private string _limit = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string limit
        {
            get { return _limit; }
            set { _limit = value; }
        }
        private string _cost = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string cost
        {
            get { return _cost; }
            set { _cost = value; }
        }
        private uint _switch;
        /// <summary>
        /// Name = "switch" fixes the contract name. The wire format itself uses only tag 8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint @switch
        {
            get { return _switch; }
            set { _switch = value; }
        }
        /// <summary>
        /// Tag 9, unsigned, with no uniqueness or ordering check across entries in this class.
        /// </summary>
        private uint _index;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Unknown-field store, null until first requested with createIfMissing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Forwards to Extensible.GetExtensionObject so tags this class does not declare are kept
        /// on read and emitted again on write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#endregion
