// Structures shared by several messages: player, item, friend and mail data.
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BaseInfo")]
	public partial class BaseInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Profile record for one account, used inside FriendInfo and Friend. Every field is
		/// optional, so a decoded instance keeps its initializer values for anything not sent: zero
		/// for numbers and the empty string for text.
		/// </summary>
		public BaseInfo() {}
		
		/// <summary>
		/// Initializer and DefaultValue must agree. protobuf-net skips writing a value equal to
		/// DefaultValue, and the reader relies on the initializer to restore it.
		/// </summary>
		private uint _accid = default(uint);
		/// <summary>
		/// Tag 1 identifies this field on the wire; the Name string and the property name do not.
		/// Renaming keeps compatibility, but renumbering breaks it with the other side.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint accid
		{
			get { return _accid; }
			// Setters store the value as given; no class in this file checks ranges or normalizes
			// values.
			set { _accid = value; }
		}
		/// <summary>
		/// The field starts as the empty string, not null, so a fresh instance can be read without
		/// a null check unless null is assigned later.
		/// </summary>
		private string _charname = "";
		/// <summary>
		/// Strings are length-prefixed UTF-8. An empty charname equals the default and is omitted,
		/// so the receiver cannot tell empty from absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"charname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string charname
		{
			get { return _charname; }
			set { _charname = value; }
		}
		private int _gender = default(int);
		/// <summary>
		/// TwosComplement on a signed int is a plain varint: a non-negative gender takes one to
		/// five bytes, a negative one ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int gender
		{
			get { return _gender; }
			set { _gender = value; }
		}
		private int _level = default(int);
		/// <summary>
		/// level is a signed int here and in Item, but ItemSkill.level is uint, so the same name
		/// carries different types across messages.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _diamond = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		private int _charm = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int charm
		{
			get { return _charm; }
			set { _charm = value; }
		}
		private int _honour = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"honour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int honour
		{
			get { return _honour; }
			set { _honour = value; }
		}
		private int _hp = default(int);
		/// <summary>
		/// hp and hp_sentdate (tag 15) are related only by name; the class keeps them as two
		/// separate numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int hp
		{
			get { return _hp; }
			set { _hp = value; }
		}
		private string _icon = "";
		/// <summary>
		/// icon is free text; nothing here checks its content or length.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		private string _signature = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string signature
		{
			get { return _signature; }
			set { _signature = value; }
		}
		private int _online = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int online
		{
			get { return _online; }
			set { _online = value; }
		}
		private string _location = "";
		/// <summary>
		/// location and the latitude/longitude pair are independent fields; setting one does not
		/// fill the others.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string location
		{
			get { return _location; }
			set { _location = value; }
		}
		private double _latitude = default(double);
		/// <summary>
		/// Doubles are written as fixed eight-byte values. A latitude of exactly 0.0 equals the
		/// default and is not sent, so it reads back the same as a missing one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"latitude", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(double))]
		public double latitude
		{
			get { return _latitude; }
			set { _latitude = value; }
		}
		private double _longitude = default(double);
		/// <summary>
		/// The same rule applies to longitude: 0.0 is omitted and cannot be told apart from unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"longitude", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(double))]
		public double longitude
		{
			get { return _longitude; }
			set { _longitude = value; }
		}
		private long _hp_sentdate = default(long);
		/// <summary>
		/// Signed 64-bit varint: a negative value takes ten bytes, and this class attaches no unit
		/// to the number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"hp_sentdate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
		public long hp_sentdate
		{
			get { return _hp_sentdate; }
			set { _hp_sentdate = value; }
		}
		private int _intimacy = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"intimacy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int intimacy
		{
			get { return _intimacy; }
			set { _intimacy = value; }
		}
		private uint _rank_honour = default(uint);
		/// <summary>
		/// rank_honour and rank_charm are uint while honour and charm are int. Moving a rank into
		/// an int needs a cast, and values above int.MaxValue do not fit.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"rank_honour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint rank_honour
		{
			get { return _rank_honour; }
			set { _rank_honour = value; }
		}
		private uint _rank_charm = default(uint);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"rank_charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint rank_charm
		{
			get { return _rank_charm; }
			set { _rank_charm = value; }
		}
		private uint _score = default(uint);
		/// <summary>
		/// Tag 19 is the highest number used in BaseInfo, so 20 is the next free tag for a new
		/// field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint score
		{
			get { return _score; }
			set { _score = value; }
		}
		/// <summary>
		/// Holds fields this class has no member for. protobuf-net stores unknown tags here on read
		/// and writes them back on serialization, so extra data survives a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface method: with createIfMissing false it returns null when nothing was
		/// stored; with true it allocates the store on first use.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Properties")]
	public partial class Properties : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Seven unsigned numbers, each defaulting to 0 and omitted at 0, so a decoded zero cannot
		/// be told from a value never sent. Used by Friend.f_prop, OthersBaseInfo.props_final and
		/// GameMemberInfo.props.
		/// </summary>
		public Properties() {}
		
		private uint _build_discount = default(uint);
		/// <summary>
		/// The class only carries these integers; no scale or unit for the discount and probability
		/// values is defined here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"build_discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint build_discount
		{
			get { return _build_discount; }
			set { _build_discount = value; }
		}
		private uint _buy_discount = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buy_discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint buy_discount
		{
			get { return _buy_discount; }
			set { _buy_discount = value; }
		}
		private uint _discount_special_fee = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"discount_special_fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint discount_special_fee
		{
			get { return _discount_special_fee; }
			set { _discount_special_fee = value; }
		}
		private uint _escape_prob = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"escape_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint escape_prob
		{
			get { return _escape_prob; }
			set { _escape_prob = value; }
		}
		private uint _goodcards_prob = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goodcards_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint goodcards_prob
		{
			get { return _goodcards_prob; }
			set { _goodcards_prob = value; }
		}
		private uint _increase_honor = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"increase_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint increase_honor
		{
			get { return _increase_honor; }
			set { _increase_honor = value; }
		}
		private uint _roll_precision = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"roll_precision", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint roll_precision
		{
			get { return _roll_precision; }
			set { _roll_precision = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemSkill")]
	public partial class ItemSkill : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One skill entry, held in the repeated skill_list of both Item and Friend.ItemIDList.
		/// </summary>
		public ItemSkill() {}
		
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private uint _level = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _state = default(int);
		/// <summary>
		/// Unlike id and level, state is signed, so it can hold negative values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Item")]
	public partial class Item : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Carries both a 64-bit uuid and a 32-bit id, and nothing in the class ties one to the
		/// other. Used in ItemInventory.item, Friend.f_avatar and Attachment.items.
		/// </summary>
		public Item() {}
		
		private ulong _uuid = default(ulong);
		/// <summary>
		/// ulong varint: large values take up to ten bytes, and a uuid of 0 is the default, so it
		/// is sent without this field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		private uint _id = default(uint);
		/// <summary>
		/// id is tag 2 here but tag 1 in ItemSkill and SpecialItem; tags are scoped to each
		/// message, so equal names need not share numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _remain_time = default(int);
		/// <summary>
		/// remain_time is signed while dur_time is unsigned, so only remain_time can carry a
		/// negative value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int remain_time
		{
			get { return _remain_time; }
			set { _remain_time = value; }
		}
		private uint _dur_time = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dur_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dur_time
		{
			get { return _dur_time; }
			set { _dur_time = value; }
		}
		private int _is_equipon = default(int);
		/// <summary>
		/// Typed int, not bool: any value is accepted, and 0 is the default and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_equipon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int is_equipon
		{
			get { return _is_equipon; }
			set { _is_equipon = value; }
		}
		private uint _gender = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gender
		{
			get { return _gender; }
			set { _gender = value; }
		}
		private uint _part = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint part
		{
			get { return _part; }
			set { _part = value; }
		}
		private int _level = default(int);
		/// <summary>
		/// level and exp are signed, the same types that Friend.ItemIDList uses for its exp and
		/// level under tags 2 and 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _exp = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		/// <summary>
		/// Repeated fields are get-only lists created with the object. Merging a payload into an
		/// existing instance appends to this list instead of replacing it, and an empty list writes
		/// nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ItemSkill> _skill_list = new global::System.Collections.Generic.List<ItemSkill>();
		/// <summary>
		/// No IsRequired or DefaultValue on a repeated field: each element is written as its own
		/// tag 10 entry, in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemSkill> skill_list
		{
			// There is no setter; to replace the contents, use Clear and AddRange rather than
			// assigning a new list.
			get { return _skill_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpecialItem")]
	public partial class SpecialItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Counted entry of ItemInventory.special_list: an id with a num count instead of a
		/// per-copy uuid.
		/// </summary>
		public SpecialItem() {}
		
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _num = default(int);
		/// <summary>
		/// num is signed, so it can hold a negative count; DropItemInfo.num, by contrast, is uint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemInventory")]
	public partial class ItemInventory : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// List of Item entries plus SpecialItem counts. Used for OthersBaseInfo's equipped sets
		/// and GameMemberInfo's avatar and cardset.
		/// </summary>
		public ItemInventory() {}
		
		private readonly global::System.Collections.Generic.List<Item> _item = new global::System.Collections.Generic.List<Item>();
		/// <summary>
		/// Each Item is written as a length-delimited tag 1 entry, in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Item> item
		{
			get { return _item; }
		}
		private uint _slots_num = default(uint);
		/// <summary>
		/// slots_num is its own field, not derived from item.Count; the two are set separately, and
		/// a 0 here, omitted on the wire, says nothing about how many items came.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slots_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint slots_num
		{
			get { return _slots_num; }
			set { _slots_num = value; }
		}
		private readonly global::System.Collections.Generic.List<SpecialItem> _special_list = new global::System.Collections.Generic.List<SpecialItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"special_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SpecialItem> special_list
		{
			get { return _special_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemInRoom")]
	public partial class ItemInRoom : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Wraps a single signed id. GameMemberInfo.item_inroom holds it as a nested message, so an
		/// unset reference there decodes as null, not as an instance with id 0.
		/// </summary>
		public ItemInRoom() {}
		
		private int _id = default(int);
		/// <summary>
		/// As the only field, an id of 0 makes this an empty message. A non-null ItemInRoom with id
		/// 0 is still written as a zero-length entry, so item_inroom still reads back as present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Phrase")]
	public partial class Phrase : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One stored text with a 64-bit uuid; ChatPhrase.phrase_list holds these in order.
		/// </summary>
		public Phrase() {}
		
		private ulong _uuid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		private string _phrase = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"phrase", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string phrase
		{
			get { return _phrase; }
			set { _phrase = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatPhrase")]
	public partial class ChatPhrase : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// phrase_num travels beside phrase_list as a separate field. The class does not compute it
		/// from the list, so reading one tells nothing about the other.
		/// </summary>
		public ChatPhrase() {}
		
		private uint _phrase_num = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"phrase_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint phrase_num
		{
			get { return _phrase_num; }
			set { _phrase_num = value; }
		}
		private readonly global::System.Collections.Generic.List<Phrase> _phrase_list = new global::System.Collections.Generic.List<Phrase>();
		[global::ProtoBuf.ProtoMember(2, Name=@"phrase_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Phrase> phrase_list
		{
			get { return _phrase_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendData")]
	public partial class FriendData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The only field is a nested FriendList. Callers reach entries through friends.infos and
		/// must null-check friends first, because an absent field leaves the initializer's null.
		/// </summary>
		public FriendData() {}
		
		private FriendList _friends = null;
		/// <summary>
		/// Nested message fields default to null: a null reference is not written, and an absent
		/// field leaves it null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FriendList friends
		{
			get { return _friends; }
			set { _friends = value; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendList")]
		public partial class FriendList : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Declared inside FriendData, so outside code names it FriendData.FriendList, while
			/// its contract name is just FriendList.
			/// </summary>
			public FriendList() {}
			
			private readonly global::System.Collections.Generic.List<FriendInfo> _infos = new global::System.Collections.Generic.List<FriendInfo>();
			/// <summary>
			/// Entries keep the order they arrive in; the list does not deduplicate by account.
			/// </summary>
			[global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<FriendInfo> infos
			{
				get { return _infos; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendInfo")]
		public partial class FriendInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Each entry wraps one BaseInfo in b_info, which is null when omitted. Reading a
			/// player's fields therefore needs checks on both friends and b_info.
			/// </summary>
			public FriendInfo() {}
			
			private BaseInfo _b_info = null;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"b_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
			public BaseInfo b_info
			{
				get { return _b_info; }
				set { _b_info = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// Each nested class keeps its own extension store, so unknown tags inside FriendList stay
		/// with that list, not with FriendData.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Friend")]
	public partial class Friend : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One friend in detail: profile in b_info, items as ItemIDList summaries, avatar items as
		/// full Item records, properties in f_prop, and a slot count.
		/// </summary>
		public Friend() {}
		
		private BaseInfo _b_info = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"b_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public BaseInfo b_info
		{
			get { return _b_info; }
			set { _b_info = value; }
		}
		private readonly global::System.Collections.Generic.List<ItemIDList> _f_item = new global::System.Collections.Generic.List<ItemIDList>();
		/// <summary>
		/// f_item uses the nested ItemIDList, which carries id, exp, level and skills but no uuid
		/// or time fields, unlike the full Item entries in f_avatar.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"f_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemIDList> f_item
		{
			get { return _f_item; }
		}
		private readonly global::System.Collections.Generic.List<Item> _f_avatar = new global::System.Collections.Generic.List<Item>();
		[global::ProtoBuf.ProtoMember(3, Name=@"f_avatar", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Item> f_avatar
		{
			get { return _f_avatar; }
		}
		private Properties _f_prop = null;
		/// <summary>
		/// f_prop is null when the sender leaves it out and needs a check; the list fields here are
		/// created with the object and never null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"f_prop", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Properties f_prop
		{
			get { return _f_prop; }
			set { _f_prop = value; }
		}
		private uint _item_slots_num = default(uint);
		/// <summary>
		/// item_slots_num is independent of f_item.Count, just as slots_num is in ItemInventory.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_slots_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint item_slots_num
		{
			get { return _item_slots_num; }
			set { _item_slots_num = value; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemIDList")]
		public partial class ItemIDList : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Declared inside Friend, so outside code names it Friend.ItemIDList.
			/// </summary>
			public ItemIDList() {}
			
			private uint _id = default(uint);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint id
			{
				get { return _id; }
				set { _id = value; }
			}
			private int _exp = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int exp
			{
				get { return _exp; }
				set { _exp = value; }
			}
			private int _level = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}
			private readonly global::System.Collections.Generic.List<ItemSkill> _skill_list = new global::System.Collections.Generic.List<ItemSkill>();
			/// <summary>
			/// This list instance is separate from Item.skill_list; copying between the two types
			/// means adding each ItemSkill.
			/// </summary>
			[global::ProtoBuf.ProtoMember(4, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<ItemSkill> skill_list
			{
				get { return _skill_list; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendHpTime")]
	public partial class FriendHpTime : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields: data received for this message ends up only in the extension store,
		/// and a fresh instance serializes to zero bytes.
		/// </summary>
		public FriendHpTime() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerAntiAddictionInfo")]
	public partial class PlayerAntiAddictionInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Also field-less; unknown tags sent for it survive a round trip through extensionObject
		/// but have no property to read them by.
		/// </summary>
		public PlayerAntiAddictionInfo() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SuggestionFeedbackInfo")]
	public partial class SuggestionFeedbackInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Also empty; tags stored for it can only be reached through protobuf-net's Extensible
		/// helpers.
		/// </summary>
		public SuggestionFeedbackInfo() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TopUpInfo")]
	public partial class TopUpInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds a total count plus per-commodity RechargeInfo rows; top_up_count is stored, not
		/// summed from recharge_list.
		/// </summary>
		public TopUpInfo() {}
		
		private int _top_up_count = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"top_up_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int top_up_count
		{
			get { return _top_up_count; }
			set { _top_up_count = value; }
		}
		private readonly global::System.Collections.Generic.List<RechargeInfo> _recharge_list = new global::System.Collections.Generic.List<RechargeInfo>();
		/// <summary>
		/// recharge_list keeps arrival order and has no lookup by commodity_id. Finding a row means
		/// scanning, and repeated ids stay as separate rows.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"recharge_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RechargeInfo> recharge_list
		{
			get { return _recharge_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RechargeInfo")]
	public partial class RechargeInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One row keyed by commodity_id with a signed times counter.
		/// </summary>
		public RechargeInfo() {}
		
		private uint _commodity_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commodity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint commodity_id
		{
			get { return _commodity_id; }
			set { _commodity_id = value; }
		}
		private int _times = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MonthCardInfo")]
	public partial class MonthCardInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// possess is an int, not a bool, and deadline is a signed 64-bit number with no unit
		/// attached in this class.
		/// </summary>
		public MonthCardInfo() {}
		
		private int _possess = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"possess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int possess
		{
			get { return _possess; }
			set { _possess = value; }
		}
		private long _deadline = default(long);
		/// <summary>
		/// A deadline of 0 is the default and is not written, so an unset deadline and one equal to
		/// 0 decode alike.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deadline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
		public long deadline
		{
			get { return _deadline; }
			set { _deadline = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharInfoForOthers")]
	public partial class CharInfoForOthers : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Another player's summary with identity, level, charm, honour, icon, the room fields, and
		/// a nested OthersBaseInfo holding final properties and equipped inventories.
		/// </summary>
		public CharInfoForOthers() {}
		
		private uint _acc_id = default(uint);
		/// <summary>
		/// acc_id and char_name take tags 1 and 2 as accid and charname do in BaseInfo. From tag 3
		/// on the numbering differs (level here, gender in BaseInfo), so the messages are not
		/// interchangeable on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		private string _char_name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"char_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string char_name
		{
			get { return _char_name; }
			set { _char_name = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private uint _gender = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gender
		{
			get { return _gender; }
			set { _gender = value; }
		}
		private uint _charm = default(uint);
		/// <summary>
		/// charm is uint here but int in BaseInfo and GameMemberInfo; all are varints, so
		/// non-negative values read the same in either type.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint charm
		{
			get { return _charm; }
			set { _charm = value; }
		}
		private int _honour = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"honour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int honour
		{
			get { return _honour; }
			set { _honour = value; }
		}
		private string _icon = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		private uint _is_room_master = default(uint);
		/// <summary>
		/// is_room_master and is_room_ready are uint rather than bool, so any number is accepted,
		/// and 0 is omitted on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_room_master", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint is_room_master
		{
			get { return _is_room_master; }
			set { _is_room_master = value; }
		}
		private uint _is_room_ready = default(uint);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_room_ready", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint is_room_ready
		{
			get { return _is_room_ready; }
			set { _is_room_ready = value; }
		}
		private uint _room_pos = default(uint);
		/// <summary>
		/// room_pos is unsigned. Position 0 is the default, so a player at position 0 is sent
		/// without this field and reads back as 0 from the initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"room_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint room_pos
		{
			get { return _room_pos; }
			set { _room_pos = value; }
		}
		private OthersBaseInfo _b_info = null;
		/// <summary>
		/// b_info here is OthersBaseInfo, not the BaseInfo used in Friend and FriendInfo; moving
		/// data between them means copying field by field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"b_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public OthersBaseInfo b_info
		{
			get { return _b_info; }
			set { _b_info = value; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OthersBaseInfo")]
		public partial class OthersBaseInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Nested in CharInfoForOthers; all three members are nested messages, and all default
			/// to null.
			/// </summary>
			public OthersBaseInfo() {}
			
			private Properties _props_final = null;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"props_final", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
			public Properties props_final
			{
				get { return _props_final; }
				set { _props_final = value; }
			}
			private ItemInventory _card_equipped = null;
			/// <summary>
			/// card_equipped and avatar_equipped share the ItemInventory type and differ only in
			/// their tags, 2 and 3.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card_equipped", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
			public ItemInventory card_equipped
			{
				get { return _card_equipped; }
				set { _card_equipped = value; }
			}
			private ItemInventory _avatar_equipped = null;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"avatar_equipped", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
			public ItemInventory avatar_equipped
			{
				get { return _avatar_equipped; }
				set { _avatar_equipped = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameMemberInfo")]
	public partial class GameMemberInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One participant in a game: identity, seat and team_id, social numbers, plus avatar,
		/// cardset, props and item_inroom as nested messages that may each be null.
		/// </summary>
		public GameMemberInfo() {}
		
		private uint _accid = default(uint);
		/// <summary>
		/// accid and charname match BaseInfo's names and tags 1 and 2, but the later numbering
		/// differs, so a BaseInfo payload does not decode as GameMemberInfo field for field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint accid
		{
			get { return _accid; }
			set { _accid = value; }
		}
		private string _charname = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"charname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string charname
		{
			get { return _charname; }
			set { _charname = value; }
		}
		private uint _gender = default(uint);
		/// <summary>
		/// gender is uint here and int in BaseInfo and SenderInfo; a non-negative value encodes the
		/// same way in both.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gender
		{
			get { return _gender; }
			set { _gender = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private string _icon = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		private int _seat = default(int);
		/// <summary>
		/// seat and team_id are signed and default to 0, so seat 0 and team 0 are never written and
		/// read back as 0 from the initializers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"seat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int seat
		{
			get { return _seat; }
			set { _seat = value; }
		}
		private int _team_id = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int team_id
		{
			get { return _team_id; }
			set { _team_id = value; }
		}
		private int _honour = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"honour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int honour
		{
			get { return _honour; }
			set { _honour = value; }
		}
		private int _charm = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int charm
		{
			get { return _charm; }
			set { _charm = value; }
		}
		private string _signature = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string signature
		{
			get { return _signature; }
			set { _signature = value; }
		}
		private string _location = "";
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string location
		{
			get { return _location; }
			set { _location = value; }
		}
		private ItemInventory _avatar = null;
		/// <summary>
		/// avatar and cardset are both ItemInventory under tags 12 and 13; swapping the tags would
		/// swap the two inventories on the other side.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ItemInventory avatar
		{
			get { return _avatar; }
			set { _avatar = value; }
		}
		private ItemInventory _cardset = null;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"cardset", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ItemInventory cardset
		{
			get { return _cardset; }
			set { _cardset = value; }
		}
		private Properties _props = null;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Properties props
		{
			get { return _props; }
			set { _props = value; }
		}
		private ItemInRoom _item_inroom = null;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"item_inroom", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ItemInRoom item_inroom
		{
			get { return _item_inroom; }
			set { _item_inroom = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Attachment")]
	public partial class Attachment : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Items carried by a mail: stuff_count is a separate unsigned field and items a list of
		/// full Item records; nothing here requires stuff_count to equal items.Count.
		/// </summary>
		public Attachment() {}
		
		private uint _stuff_count = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stuff_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint stuff_count
		{
			get { return _stuff_count; }
			set { _stuff_count = value; }
		}
		private readonly global::System.Collections.Generic.List<Item> _items = new global::System.Collections.Generic.List<Item>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Item> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailInfo")]
	public partial class MailInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One mail: 64-bit mail_id, nested sender_info and attachment (either may be null),
		/// status, title, body, a MailType.Type and sentdate as text.
		/// </summary>
		public MailInfo() {}
		
		private ulong _mail_id = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong mail_id
		{
			get { return _mail_id; }
			set { _mail_id = value; }
		}
		private SenderInfo _sender_info = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sender_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public SenderInfo sender_info
		{
			get { return _sender_info; }
			set { _sender_info = value; }
		}
		private string _sentdate = "";
		/// <summary>
		/// sentdate is a string here, while time values in other messages are numbers; this class
		/// does not parse it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sentdate", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string sentdate
		{
			get { return _sentdate; }
			set { _sentdate = value; }
		}
		private uint _status = default(uint);
		/// <summary>
		/// status is a plain unsigned number; this class defines no named values for it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint status
		{
			get { return _status; }
			set { _status = value; }
		}
		private string _title = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
		/// <summary>
		/// The initializer and DefaultValue both name SYSTEM_NOTICE_MAIL, so a missing type decodes
		/// as that member and a mail of that type is sent without the field; change both together.
		/// </summary>
		private MailType.Type _type = MailType.Type.SYSTEM_NOTICE_MAIL;
		/// <summary>
		/// Enum values travel as varints of their underlying numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MailType.Type.SYSTEM_NOTICE_MAIL)]
		public MailType.Type type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _body = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string body
		{
			get { return _body; }
			set { _body = value; }
		}
		private Attachment _attachment = null;
		/// <summary>
		/// attachment is null when absent, so code listing a mail's items must check it before
		/// reading items.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"attachment", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Attachment attachment
		{
			get { return _attachment; }
			set { _attachment = value; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SenderInfo")]
		public partial class SenderInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Nested in MailInfo: sender id, icon, gender and charname. It is null on a mail whose
			/// sender_info was not sent.
			/// </summary>
			public SenderInfo() {}
			
			private uint _sender_id = default(uint);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sender_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint sender_id
			{
				get { return _sender_id; }
				set { _sender_id = value; }
			}
			private string _icon = "";
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
			public string icon
			{
				get { return _icon; }
				set { _icon = value; }
			}
			private int _gender = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int gender
			{
				get { return _gender; }
				set { _gender = value; }
			}
			private string _charname = "";
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"charname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
			public string charname
			{
				get { return _charname; }
				set { _charname = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatRecord")]
	public partial class ChatRecord : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One chat line: the speaker's acc_id, charname, gender and icon, the text in chat_info,
		/// sentdate as text, and a signed stuff_count.
		/// </summary>
		public ChatRecord() {}
		
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		private string _charname = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"charname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string charname
		{
			get { return _charname; }
			set { _charname = value; }
		}
		private string _chat_info = "";
		/// <summary>
		/// chat_info is written as length-prefixed UTF-8, so its size on the wire depends on its
		/// bytes, not its character count.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chat_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string chat_info
		{
			get { return _chat_info; }
			set { _chat_info = value; }
		}
		private int _gender = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int gender
		{
			get { return _gender; }
			set { _gender = value; }
		}
		private string _icon = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		private string _sentdate = "";
		/// <summary>
		/// sentdate is text here too, under tag 6, where MailInfo uses tag 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sentdate", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string sentdate
		{
			get { return _sentdate; }
			set { _sentdate = value; }
		}
		private int _stuff_count = default(int);
		/// <summary>
		/// stuff_count is int here but uint in Attachment; the same name does not mean the same
		/// type.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stuff_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int stuff_count
		{
			get { return _stuff_count; }
			set { _stuff_count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtractItemInfo")]
	public partial class ExtractItemInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Record keyed by the unsigned type field: is_free as an int, times and discount as signed
		/// ints, and time as a signed 64-bit number.
		/// </summary>
		public ExtractItemInfo() {}
		
		private uint _type = default(uint);
		/// <summary>
		/// type is tag 1 here; DropItemInfo also has an unsigned type, but at tag 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _is_free = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_free", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int is_free
		{
			get { return _is_free; }
			set { _is_free = value; }
		}
		private int _times = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		private long _time = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}
		private int _discount = default(int);
		/// <summary>
		/// discount is signed here, while the discount fields in Properties are unsigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int discount
		{
			get { return _discount; }
			set { _discount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DropItemInfo")]
	public partial class DropItemInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// All three fields are uint and default to 0, so an entry with num 0 is written as only
		/// its id and type.
		/// </summary>
		public DropItemInfo() {}
		
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private uint _num = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num
		{
			get { return _num; }
			set { _num = value; }
		}
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IdipHandlerResponse")]
	public partial class IdipHandlerResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Another field-less message: constructing and serializing one yields an empty payload.
		/// </summary>
		public IdipHandlerResponse() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
