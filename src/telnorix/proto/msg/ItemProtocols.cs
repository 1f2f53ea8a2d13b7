// Item cards: install, intensify, extract, slots.
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InstallItemRequest")]
	public partial class InstallItemRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The parameterless constructor gives the serializer a way to build the instance before it
		/// fills fields from the stream. Every field then keeps its initializer unless a tag for it
		/// arrives.
		/// </summary>
		public InstallItemRequest() {}
		
		/// <summary>
		/// A uuid is a ulong varint. Values below 128 take one byte, values of 2^63 and above take
		/// ten, and 0 is omitted, so a request without a uuid is indistinguishable from one asking
		/// for uuid 0.
		/// </summary>
		private ulong _uuid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InstallItemResponse")]
	public partial class InstallItemResponse : global::ProtoBuf.IExtensible
	{
		public InstallItemResponse() {}
		
		private int _result = default(int);
		/// <summary>
		/// In every response in this file the signed result sits at tag 1 and the echoed identifier
		/// at tag 2. If the same tag appears twice in the input, the later value overwrites the
		/// earlier one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private ulong _uuid = default(ulong);
		/// <summary>
		/// This echoes the uuid at tag 2, key byte 0x10. It is written independently of result, so
		/// a non-zero result still comes with whatever uuid was set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UninstallItemRequest")]
	public partial class UninstallItemRequest : global::ProtoBuf.IExtensible
	{
		public UninstallItemRequest() {}
		
		private ulong _uuid = default(ulong);
		/// <summary>
		/// UninstallItemRequest has the same single-field layout as InstallItemRequest, a ulong at
		/// tag 1. The bytes of the two are identical, and only the message type the receiver
		/// expects tells them apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UninstallItemResponse")]
	public partial class UninstallItemResponse : global::ProtoBuf.IExtensible
	{
		public UninstallItemResponse() {}
		
		private int _result = default(int);
		/// <summary>
		/// The uninstall response mirrors the install response field for field: signed result at
		/// tag 1, ulong uuid at tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private ulong _uuid = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IntensifyItemRequest")]
	public partial class IntensifyItemRequest : global::ProtoBuf.IExtensible
	{
		public IntensifyItemRequest() {}
		
		private ulong _intensify_uuid = default(ulong);
		/// <summary>
		/// intensify_uuid is tag 1. In IntensifyItemResponse the same name moves to tag 2, so each
		/// message has to be decoded with its own contract.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"intensify_uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong intensify_uuid
		{
			get { return _intensify_uuid; }
			set { _intensify_uuid = value; }
		}
		private uint _type = default(uint);
		/// <summary>
		/// type is an unsigned number with no enum attached here. Any value decodes, and 0 is
		/// omitted from the output.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// consume_uuid_list is read-only and created up front, so it is never null. It is filled
		/// with Add, and merging bytes into an existing instance appends to the uuids already in it
		/// instead of replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ulong> _consume_uuid_list = new global::System.Collections.Generic.List<ulong>();
		/// <summary>
		/// The list is not packed, so every uuid is written with its own key byte (3 &lt;&lt; 3) |
		/// 0 = 0x18. Duplicates are written and read back as separate entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"consume_uuid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<ulong> consume_uuid_list
		{
			get { return _consume_uuid_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IntensifyItemResponse")]
	public partial class IntensifyItemResponse : global::ProtoBuf.IExtensible
	{
		public IntensifyItemResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private ulong _intensify_uuid = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"intensify_uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong intensify_uuid
		{
			get { return _intensify_uuid; }
			set { _intensify_uuid = value; }
		}
		private uint _level = default(uint);
		/// <summary>
		/// level (tag 3) and exp (tag 4) are independent uints. Either one at 0 is left out, and
		/// nothing here ties one to the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		private uint _exp = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		/// <summary>
		/// multiple is a double and uses DataFormat.Default, which for this type is the fixed
		/// 64-bit wire type. Each value other than 0.0 costs exactly nine bytes: the key (5
		/// &lt;&lt; 3) | 1 = 0x29 plus eight bytes of IEEE 754 data.
		/// </summary>
		private double _multiple = default(double);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"multiple", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(double))]
		public double multiple
		{
			get { return _multiple; }
			set { _multiple = value; }
		}
		private readonly global::System.Collections.Generic.List<ulong> _consume_uuid_list = new global::System.Collections.Generic.List<ulong>();
		/// <summary>
		/// In this response the list sits at tag 6 (key byte 0x30), not tag 3 as in the request.
		/// The value types match, but the layouts do not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name=@"consume_uuid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<ulong> consume_uuid_list
		{
			get { return _consume_uuid_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IntensifyItemSkillRequest")]
	public partial class IntensifyItemSkillRequest : global::ProtoBuf.IExtensible
	{
		public IntensifyItemSkillRequest() {}
		
		private ulong _item_uuid = default(ulong);
		/// <summary>
		/// item_uuid (ulong, tag 1) and skill_id (uint, tag 2) are written separately. A request
		/// with only one of them set still decodes, with the other read as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong item_uuid
		{
			get { return _item_uuid; }
			set { _item_uuid = value; }
		}
		private uint _skill_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint skill_id
		{
			get { return _skill_id; }
			set { _skill_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IntensifyItemSkillResponse")]
	public partial class IntensifyItemSkillResponse : global::ProtoBuf.IExtensible
	{
		public IntensifyItemSkillResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private ulong _item_uuid = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong item_uuid
		{
			get { return _item_uuid; }
			set { _item_uuid = value; }
		}
		private uint _skill_id = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint skill_id
		{
			get { return _skill_id; }
			set { _skill_id = value; }
		}
		private uint _skill_level = default(uint);
		/// <summary>
		/// skill_level at tag 4 comes after the echoed item_uuid and skill_id. A response whose
		/// level is 0 leaves this field off the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skill_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint skill_level
		{
			get { return _skill_level; }
			set { _skill_level = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtractItemRequest")]
	public partial class ExtractItemRequest : global::ProtoBuf.IExtensible
	{
		public ExtractItemRequest() {}
		
		private uint _extracttype = default(uint);
		/// <summary>
		/// extracttype is the only field of ExtractItemRequest. A value of 0 makes the request an
		/// empty payload.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"extracttype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint extracttype
		{
			get { return _extracttype; }
			set { _extracttype = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtractItemResponse")]
	public partial class ExtractItemResponse : global::ProtoBuf.IExtensible
	{
		public ExtractItemResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private uint _type = default(uint);
		/// <summary>
		/// type at tag 2 is an unsigned varint, set independently of the result at tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Each ExtractItem in itemlist is written as its own length-delimited entry under key (3
		/// &lt;&lt; 3) | 2 = 0x1A. An element whose fields are all 0 is still written, as 1A 00,
		/// and still counts as one list entry on read.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ExtractItem> _itemlist = new global::System.Collections.Generic.List<ExtractItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"itemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ExtractItem> itemlist
		{
			get { return _itemlist; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtractItem")]
		public partial class ExtractItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// ExtractItem is nested, so its CLR name is ExtractItemResponse.ExtractItem. Its
			/// layout, uuid at tag 1 and item_id at tag 2, is byte-for-byte the same as
			/// AddItem.NewItem.
			/// </summary>
			public ExtractItem() {}
			
			private ulong _uuid = default(ulong);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
			public ulong uuid
			{
				get { return _uuid; }
				set { _uuid = value; }
			}
			private uint _item_id = default(uint);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint item_id
			{
				get { return _item_id; }
				set { _item_id = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			/// <summary>
			/// The nested element keeps its own extension store, separate from the outer message's,
			/// so unknown tags are kept at the level where they were read.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddItem")]
	public partial class AddItem : global::ProtoBuf.IExtensible
	{
		public AddItem() {}
		
		/// <summary>
		/// AddItem holds only this list at tag 1. An AddItem with no entries serializes to nothing,
		/// and a received one with no entries has an empty list rather than a null one.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NewItem> _itemlist = new global::System.Collections.Generic.List<NewItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"itemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NewItem> itemlist
		{
			get { return _itemlist; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewItem")]
		public partial class NewItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// NewItem is nested inside AddItem, and each instance becomes one length-delimited
			/// entry under key 0x0A in the outer message.
			/// </summary>
			public NewItem() {}
			
			private ulong _uuid = default(ulong);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
			public ulong uuid
			{
				get { return _uuid; }
				set { _uuid = value; }
			}
			private uint _item_id = default(uint);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint item_id
			{
				get { return _item_id; }
				set { _item_id = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendItemInfo")]
	public partial class SendItemInfo : global::ProtoBuf.IExtensible
	{
		public SendItemInfo() {}
		
		/// <summary>
		/// item_info defaults to null and stays null when tag 1 is absent, so readers must check it
		/// before dereferencing.
		/// </summary>
		private ItemInventory _item_info = null;
		/// <summary>
		/// A null item_info is not written. A non-null one is written as a length-delimited entry
		/// under key 0x0A even when all of its own fields are defaults, so presence survives the
		/// round trip.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public ItemInventory item_info
		{
			get { return _item_info; }
			set { _item_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetExtractItemInfoRequest")]
	public partial class GetExtractItemInfoRequest : global::ProtoBuf.IExtensible
	{
		public GetExtractItemInfoRequest() {}
		
		private ulong _session_id = default(ulong);
		/// <summary>
		/// session_id is a ulong varint at tag 1. A 0 value is dropped and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong session_id
		{
			get { return _session_id; }
			set { _session_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetExtractItemInfoResponse")]
	public partial class GetExtractItemInfoResponse : global::ProtoBuf.IExtensible
	{
		public GetExtractItemInfoResponse() {}
		
		/// <summary>
		/// Each element of extract_info is written as a separate length-delimited entry under tag
		/// 1, in list order, and the list is never null after construction.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ExtractItemInfo> _extract_info = new global::System.Collections.Generic.List<ExtractItemInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"extract_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ExtractItemInfo> extract_info
		{
			get { return _extract_info; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemSoltsUnlockRequest")]
	public partial class ItemSoltsUnlockRequest : global::ProtoBuf.IExtensible
	{
		public ItemSoltsUnlockRequest() {}
		
		private uint _number = default(uint);
		/// <summary>
		/// number is a bare uint. A value of 0 makes ItemSoltsUnlockRequest empty on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint number
		{
			get { return _number; }
			set { _number = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemSoltsUnlockResponse")]
	public partial class ItemSoltsUnlockResponse : global::ProtoBuf.IExtensible
	{
		public ItemSoltsUnlockResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private uint _slots_num = default(uint);
		/// <summary>
		/// slots_num at tag 2 is reported alongside the signed result at tag 1, and is left out
		/// when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slots_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint slots_num
		{
			get { return _slots_num; }
			set { _slots_num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemInfoNotifyRequest")]
	public partial class ItemInfoNotifyRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// ItemInfoNotifyRequest declares no fields. It serializes to zero bytes unless its
		/// extension store holds unknown tags, so the message type alone carries its meaning.
		/// </summary>
		public ItemInfoNotifyRequest() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemInfoNotifyResponse")]
	public partial class ItemInfoNotifyResponse : global::ProtoBuf.IExtensible
	{
		public ItemInfoNotifyResponse() {}
		
		private uint _num = default(uint);
		/// <summary>
		/// num is the single field of the reply, at tag 1, and is omitted when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num
		{
			get { return _num; }
			set { _num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OperateLevelItem")]
	public partial class OperateLevelItem : global::ProtoBuf.IExtensible
	{
		public OperateLevelItem() {}
		
		/// <summary>
		/// The initializer is ADD_ITEM, value 1. default(OperateType) would be 0, which matches no
		/// member of the enum.
		/// </summary>
		private OperateType _type = OperateType.ADD_ITEM;
		/// <summary>
		/// Because ADD_ITEM is the declared default, it is not written. A message without tag 1
		/// reads as ADD_ITEM, and DELETE_ITEM goes out as the two bytes 08 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(OperateType.ADD_ITEM)]
		public OperateType type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// The item list at tag 2 is read-only and starts empty. Each Item is written as its own
		/// length-delimited entry under key 0x12, and adding the same item twice yields two
		/// entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Item> _item = new global::System.Collections.Generic.List<Item>();
		[global::ProtoBuf.ProtoMember(2, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Item> item
		{
			get { return _item; }
		}
		
		/// <summary>
		/// The nested enum is serialized by its numeric value with the names given in ProtoEnum.
		/// Renaming a C# member keeps the wire format, but changing a Value breaks it.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"OperateType")]
		public enum OperateType
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"ADD_ITEM", Value=1)]
			ADD_ITEM = 1,
			/// <summary>
			/// DELETE_ITEM = 2 is the only member that actually appears on the wire for this field,
			/// since ADD_ITEM is omitted as the default.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"DELETE_ITEM", Value=2)]
			DELETE_ITEM = 2
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The outer OperateLevelItem keeps its own extension slot, separate from any that the
		/// listed Item elements may have.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
