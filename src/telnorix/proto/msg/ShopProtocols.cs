// Mall, store orders and feedback.
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMallCommodityListRequest")]
	public partial class GetMallCommodityListRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Every field of this request is an optional uint whose default is 0, and protobuf-net
		/// skips a member whose value equals its DefaultValue. A freshly built instance therefore
		/// serializes to zero bytes, and the receiver cannot tell a field sent as 0 from one that
		/// was never set.
		/// </summary>
		public GetMallCommodityListRequest() {}
		
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Field 2 is a plain varint. For example, page = 3 is written as tag byte 0x10 ((2
		/// &lt;&lt; 3) | wire type 0) followed by 0x03, which is two bytes. page = 300 needs two
		/// varint bytes (0xAC 0x02), so that field costs three bytes.
		/// </summary>
		private uint _page = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint page
		{
			get { return _page; }
			set { _page = value; }
		}
		private uint _p_number = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"p_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint p_number
		{
			get { return _p_number; }
			set { _p_number = value; }
		}
		/// <summary>
		/// This field stores the field numbers that the contract does not declare. Such fields read
		/// from a peer with a larger schema are kept here and written back on reserialization
		/// instead of being dropped. It stays null until something asks for it to be created.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This explicit IExtensible member hands the ref field to Extensible.GetExtensionObject.
		/// With createIfMissing false it returns whatever store exists, which may be null. With
		/// true it allocates a store into extensionObject first, so later calls reuse the same
		/// instance.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMallCommodityListResponse")]
	public partial class GetMallCommodityListResponse : global::ProtoBuf.IExtensible
	{
		public GetMallCommodityListResponse() {}
		
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// The list is readonly and exposes only a getter, so it is never null. protobuf-net fills
		/// it by appending each decoded Commodity to this instance's list. Every element goes on
		/// the wire as its own length-prefixed field-2 entry in list order, and an empty list
		/// writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Commodity> _c_list = new global::System.Collections.Generic.List<Commodity>();
		[global::ProtoBuf.ProtoMember(2, Name=@"c_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Commodity> c_list
		{
			get { return _c_list; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Commodity")]
		public partial class Commodity : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// This class is nested, so outside the response its name is
			/// GetMallCommodityListResponse.Commodity. The purchase messages below identify an item
			/// only by a numeric commodity_id, not by this type.
			/// </summary>
			public Commodity() {}
			
			private int _id = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
			/// <summary>
			/// The string travels as a length-prefixed UTF-8 field and is omitted when it equals
			/// "". Assigning null also writes nothing, and the getter then returns null rather than
			/// "" until the property is set again.
			/// </summary>
			private string _name = "";
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
			public string name
			{
				get { return _name; }
				set { _name = value; }
			}
			/// <summary>
			/// int members marked TwosComplement are sign-extended to 64 bits before varint
			/// encoding. A negative value such as -1 therefore takes ten varint bytes plus a tag,
			/// eleven in total, while 100 takes two bytes. The same rule holds for every int field
			/// in this file.
			/// </summary>
			private int _price = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int price
			{
				get { return _price; }
				set { _price = value; }
			}
			private int _price_type = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"price_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int price_type
			{
				get { return _price_type; }
				set { _price_type = value; }
			}
			private int _discount = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int discount
			{
				get { return _discount; }
				set { _discount = value; }
			}
			/// <summary>
			/// The value is carried as a raw int with no conversion or range check. The meaning of
			/// 0 is decided by whoever reads it, because 0 is also what an omitted field decodes
			/// to.
			/// </summary>
			private int _deadline = default(int);
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"deadline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int deadline
			{
				get { return _deadline; }
				set { _deadline = value; }
			}
			private int _recommend = default(int);
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"recommend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int recommend
			{
				get { return _recommend; }
				set { _recommend = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyMallCommodityList")]
	public partial class BuyMallCommodityList : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Each instance is one entry of a purchase list and pairs an int commodity_id (field 1)
		/// with an int commodity_number (field 2). Nothing here rejects zero or negative counts. A
		/// count of 0 is simply left off the wire.
		/// </summary>
		public BuyMallCommodityList() {}
		
		private int _commodity_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commodity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int commodity_id
		{
			get { return _commodity_id; }
			set { _commodity_id = value; }
		}
		private int _commodity_number = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commodity_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int commodity_number
		{
			get { return _commodity_number; }
			set { _commodity_number = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyCommodityRequest")]
	public partial class BuyCommodityRequest : global::ProtoBuf.IExtensible
	{
		public BuyCommodityRequest() {}
		
		/// <summary>
		/// This is a repeated field 1 of length-prefixed BuyMallCommodityList entries. Duplicates
		/// are not merged: two entries with the same commodity_id are sent and decoded as two
		/// separate list elements, in the order they were added.
		/// </summary>
		private readonly global::System.Collections.Generic.List<BuyMallCommodityList> _c_list = new global::System.Collections.Generic.List<BuyMallCommodityList>();
		[global::ProtoBuf.ProtoMember(1, Name=@"c_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<BuyMallCommodityList> c_list
		{
			get { return _c_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyCommodityResponse")]
	public partial class BuyCommodityResponse : global::ProtoBuf.IExtensible
	{
		public BuyCommodityResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// result_list is a getter-only Item list, like the other repeated fields here. When no
		/// items are returned, the receiver gets an empty list rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Item> _result_list = new global::System.Collections.Generic.List<Item>();
		[global::ProtoBuf.ProtoMember(2, Name=@"result_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Item> result_list
		{
			get { return _result_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OtherBuyRequest")]
	public partial class OtherBuyRequest : global::ProtoBuf.IExtensible
	{
		public OtherBuyRequest() {}
		
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OtherBuyResponse")]
	public partial class OtherBuyResponse : global::ProtoBuf.IExtensible
	{
		public OtherBuyResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SLLOrderNumRequest")]
	public partial class SLLOrderNumRequest : global::ProtoBuf.IExtensible
	{
		public SLLOrderNumRequest() {}
		
		/// <summary>
		/// commodity_id is a uint here, while GetMallCommodityListResponse.Commodity.id is an int.
		/// Copying one into the other therefore needs an explicit cast.
		/// </summary>
		private uint _plat_type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"plat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint plat_type
		{
			get { return _plat_type; }
			set { _plat_type = value; }
		}
		private uint _commodity_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commodity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint commodity_id
		{
			get { return _commodity_id; }
			set { _commodity_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SLLOrderNumResponse")]
	public partial class SLLOrderNumResponse : global::ProtoBuf.IExtensible
	{
		public SLLOrderNumResponse() {}
		
		/// <summary>
		/// Unlike the int result fields in the other responses, this result is a uint. A signed
		/// code cannot be carried in it without a cast.
		/// </summary>
		private uint _result = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// order_num is a string rather than a number, so it round-trips exactly as sent. An empty
		/// order_num is indistinguishable from one that was not sent at all.
		/// </summary>
		private string _order_num = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"order_num", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string order_num
		{
			get { return _order_num; }
			set { _order_num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SuggestionFeedbackRequest")]
	public partial class SuggestionFeedbackRequest : global::ProtoBuf.IExtensible
	{
		public SuggestionFeedbackRequest() {}
		
		/// <summary>
		/// content is not length-checked or trimmed here. Any string, including a very long one, is
		/// encoded as a single length-prefixed field 1.
		/// </summary>
		private string _content = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SuggestionFeedbackResponse")]
	public partial class SuggestionFeedbackResponse : global::ProtoBuf.IExtensible
	{
		public SuggestionFeedbackResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// residue_times is a uint that defaults to 0, so a reported remaining count of zero
		/// produces no bytes for field 2.
		/// </summary>
		private uint _residue_times = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"residue_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint residue_times
		{
			get { return _residue_times; }
			set { _residue_times = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
