// Login connection and platform entry: authorize, cdkey, enter server, character, player-data pushes.
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuthorizeRequest")]
	public partial class AuthorizeRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Every field initializer below sets its member to the same value its DefaultValue
		/// attribute names. A field missing from the stream therefore keeps that value after
		/// protobuf-net builds the object through this parameterless constructor.
		/// </summary>
		public AuthorizeRequest() {}
		
		/// <summary>
		/// The initializer and DefaultValue both use the empty string. An empty code is left off
		/// the wire and reads back as empty, so the receiver sees no difference between an empty
		/// code and one that was never sent.
		/// </summary>
		private string _code = "";
		/// <summary>
		/// Field number 1 is what identifies this value in the bytes, and Name only labels the
		/// schema. Renaming the C# property leaves the encoding unchanged, but changing the number
		/// breaks any peer still using the old one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string code
		{
			get { return _code; }
			set { _code = value; }
		}
		private uint _sdk_type = default(uint);
		/// <summary>
		/// TwosComplement writes the uint as a plain varint after the tag byte 0x10 (field 2, wire
		/// type 0). For example, 1 takes one byte and 300 takes the two bytes 0xAC 0x02. Zero
		/// equals the default and is not written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sdk_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sdk_type
		{
			get { return _sdk_type; }
			set { _sdk_type = value; }
		}
		/// <summary>
		/// Holds any fields whose numbers this class does not declare, so data from a peer with a
		/// larger contract survives a read and is written back on the next serialize. It stays null
		/// until protobuf-net requests it with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// An explicit interface member, reachable only through an IExtensible reference. It passes
		/// the field by ref so the shared Extensible helper can create the extension object lazily
		/// and store it back here.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuthorizeResponse")]
	public partial class AuthorizeResponse : global::ProtoBuf.IExtensible
	{
		public AuthorizeResponse() {}
		
		/// <summary>
		/// A signed int with TwosComplement: a negative result such as -1 is sign-extended to 64
		/// bits and costs ten varint bytes. Zero matches the default and is omitted, so a zero
		/// result and an absent one decode identically.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private string _id = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _token = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}
		/// <summary>
		/// cdkey is field 5 here but field 3 in QuestCDKey. Field numbers are scoped to each
		/// message, so code moving a value between the two must go by property, not by number.
		/// </summary>
		private string _cdkey = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cdkey", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string cdkey
		{
			get { return _cdkey; }
			set { _cdkey = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestCDKey")]
	public partial class QuestCDKey : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// All seven fields are optional and independent, so any subset may be sent. Each absent
		/// one reads as empty or zero, and the receiver gets no marker of which fields the sender
		/// actually filled.
		/// </summary>
		public QuestCDKey() {}
		
		private string _game_ver = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"game_ver", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string game_ver
		{
			get { return _game_ver; }
			set { _game_ver = value; }
		}
		private string _res_ver = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"res_ver", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string res_ver
		{
			get { return _res_ver; }
			set { _res_ver = value; }
		}
		private string _cdkey = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cdkey", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string cdkey
		{
			get { return _cdkey; }
			set { _cdkey = value; }
		}
		/// <summary>
		/// Written as an ordinary length-prefixed UTF-8 string like the other string fields; this
		/// contract applies no transformation of its own to the value.
		/// </summary>
		private string _password = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string password
		{
			get { return _password; }
			set { _password = value; }
		}
		/// <summary>
		/// do_register is a uint rather than a bool, so any value from 0 to 4294967295 round-trips
		/// unchanged. Only zero is dropped from the wire as the default, which leaves "nonzero" as
		/// the only test that separates a set value from an unset one.
		/// </summary>
		private uint _do_register = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"do_register", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint do_register
		{
			get { return _do_register; }
			set { _do_register = value; }
		}
		/// <summary>
		/// Same encoding rules as do_register: a uint varint that is omitted when zero, with no
		/// restriction in the contract to 0 or 1.
		/// </summary>
		private uint _tourist = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tourist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint tourist
		{
			get { return _tourist; }
			set { _tourist = value; }
		}
		/// <summary>
		/// Same name and type as AuthorizeRequest.sdk_type, but numbered 7 here instead of 2. The
		/// two messages cannot be read with each other's contract.
		/// </summary>
		private uint _sdk_type = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sdk_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sdk_type
		{
			get { return _sdk_type; }
			set { _sdk_type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestCDKeyResp")]
	public partial class QuestCDKeyResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Its acc_id, session_id and login_index have the same names and types as EnterServer's
		/// fields 1–3. Here they sit at 2–4 because result takes number 1, so copying between the
		/// two messages has to be done property by property.
		/// </summary>
		public QuestCDKeyResp() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// A uint varint: 0 is omitted, values up to 127 cost one byte, and the maximum 4294967295
		/// costs five.
		/// </summary>
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		/// <summary>
		/// A ulong varint: up to 127 fits in one byte, while ulong.MaxValue needs ten. A zero
		/// session_id is not written and reads back as zero.
		/// </summary>
		private ulong _session_id = default(ulong);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong session_id
		{
			get { return _session_id; }
			set { _session_id = value; }
		}
		private uint _login_index = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"login_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint login_index
		{
			get { return _login_index; }
			set { _login_index = value; }
		}
		/// <summary>
		/// An empty string is omitted like every other string default, so a response without this
		/// field reads as empty rather than null.
		/// </summary>
		private string _plat_ip = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"plat_ip", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string plat_ip
		{
			get { return _plat_ip; }
			set { _plat_ip = value; }
		}
		/// <summary>
		/// Nothing in the contract limits this to 0–65535. A value such as 70000 serializes and
		/// deserializes unchanged, so any bound has to come from the code that uses it.
		/// </summary>
		private uint _plat_port = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"plat_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint plat_port
		{
			get { return _plat_port; }
			set { _plat_port = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterServer")]
	public partial class EnterServer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field numbering here starts at 1 with acc_id. All five members are scalar and default to
		/// zero, so an EnterServer with every value zero serializes to an empty body.
		/// </summary>
		public EnterServer() {}
		
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		private ulong _session_id = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong session_id
		{
			get { return _session_id; }
			set { _session_id = value; }
		}
		private uint _login_index = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"login_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint login_index
		{
			get { return _login_index; }
			set { _login_index = value; }
		}
		/// <summary>
		/// direct_in and force_in are independent uint values with no relation enforced between
		/// them. Both may be nonzero at once, and each is dropped from the wire when zero.
		/// </summary>
		private uint _direct_in = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"direct_in", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint direct_in
		{
			get { return _direct_in; }
			set { _direct_in = value; }
		}
		private uint _force_in = default(uint);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"force_in", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint force_in
		{
			get { return _force_in; }
			set { _force_in = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterPlatResp")]
	public partial class EnterPlatResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Carries the outcome together with an optional character and four optional property sets.
		/// Every message-typed member starts as null and stays null unless the sender included it,
		/// so readers have to null-check char_info and each props_* before dereferencing.
		/// </summary>
		public EnterPlatResp() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		/// <summary>
		/// freshman and in_game are uint values written only when nonzero. A receiver treating them
		/// as flags sees any nonzero number as set.
		/// </summary>
		private uint _freshman = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"freshman", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint freshman
		{
			get { return _freshman; }
			set { _freshman = value; }
		}
		private uint _in_game = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"in_game", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint in_game
		{
			get { return _in_game; }
			set { _in_game = value; }
		}
		/// <summary>
		/// game_ip and game_port follow the same rules as plat_ip and plat_port in QuestCDKeyResp:
		/// empty and zero are omitted, and the port carries no range check.
		/// </summary>
		private string _game_ip = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"game_ip", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string game_ip
		{
			get { return _game_ip; }
			set { _game_ip = value; }
		}
		private uint _game_port = default(uint);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"game_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint game_port
		{
			get { return _game_port; }
			set { _game_port = value; }
		}
		private string _original_name = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"original_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string original_name
		{
			get { return _original_name; }
			set { _original_name = value; }
		}
		/// <summary>
		/// Because CharInfo is a class, DataFormat.Default writes it as a length-delimited nested
		/// message. A null value omits field 8 entirely instead of sending an empty object.
		/// </summary>
		private CharInfo _char_info = null;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"char_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public CharInfo char_info
		{
			get { return _char_info; }
			set { _char_info = value; }
		}
		/// <summary>
		/// The four Properties sets take numbers 9–12 here. ModifyCharInfoResp uses 4–7 for the
		/// same four, and UpdatePlayerProperties carries only final and avatar, as 1 and 2, so none
		/// of these layouts can be read interchangeably.
		/// </summary>
		private Properties _props_native = null;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"props_native", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Properties props_native
		{
			get { return _props_native; }
			set { _props_native = value; }
		}
		private Properties _props_avatar = null;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"props_avatar", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Properties props_avatar
		{
			get { return _props_avatar; }
			set { _props_avatar = value; }
		}
		private Properties _props_item = null;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"props_item", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Properties props_item
		{
			get { return _props_item; }
			set { _props_item = value; }
		}
		private Properties _props_final = null;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"props_final", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Properties props_final
		{
			get { return _props_final; }
			set { _props_final = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CancelLogin")]
	public partial class CancelLogin : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Its single field means an instance with acc_id 0 serializes to zero bytes.
		/// </summary>
		public CancelLogin() {}
		
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModifyCharInfo")]
	public partial class ModifyCharInfo : global::ProtoBuf.IExtensible
	{
		public ModifyCharInfo() {}
		
		/// <summary>
		/// An empty name is not written, so the receiver cannot tell "clear the name" apart from
		/// "name not supplied".
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private uint _gender = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gender
		{
			get { return _gender; }
			set { _gender = value; }
		}
		/// <summary>
		/// The list is readonly and the property has no setter, so protobuf-net adds decoded
		/// elements to this existing list and keeps their order. Merging into an instance that
		/// already holds ids appends to them rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<uint> _avatar_id = new global::System.Collections.Generic.List<uint>();
		/// <summary>
		/// The field is not packed, so each uint carries its own tag. For example, ids 5, 6 and 7
		/// encode as 0x18 0x05 0x18 0x06 0x18 0x07, and an empty list writes nothing for field 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"avatar_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> avatar_id
		{
			get { return _avatar_id; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModifyCharInfoResp")]
	public partial class ModifyCharInfoResp : global::ProtoBuf.IExtensible
	{
		public ModifyCharInfoResp() {}
		
		/// <summary>
		/// result is a uint here, whereas the other responses in this namespace use int, so this
		/// one cannot carry negative values. Zero is still the omitted default.
		/// </summary>
		private uint _result = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		/// <summary>
		/// Mirrors EnterPlatResp's character and property members, but numbered 3–7 instead of
		/// 8–12. Every one of them may be null on receipt.
		/// </summary>
		private CharInfo _char_info = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"char_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public CharInfo char_info
		{
			get { return _char_info; }
			set { _char_info = value; }
		}
		private Properties _props_native = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"props_native", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Properties props_native
		{
			get { return _props_native; }
			set { _props_native = value; }
		}
		private Properties _props_avatar = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"props_avatar", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Properties props_avatar
		{
			get { return _props_avatar; }
			set { _props_avatar = value; }
		}
		private Properties _props_item = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"props_item", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Properties props_item
		{
			get { return _props_item; }
			set { _props_item = value; }
		}
		private Properties _props_final = null;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"props_final", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Properties props_final
		{
			get { return _props_final; }
			set { _props_final = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharNameReq")]
	public partial class CharNameReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields, so its serialized body is zero bytes unless extension data is
		/// present. Whatever frames the message must identify its type, because the body carries
		/// nothing that could.
		/// </summary>
		public CharNameReq() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharNameResp")]
	public partial class CharNameResp : global::ProtoBuf.IExtensible
	{
		public CharNameResp() {}
		
		/// <summary>
		/// An empty name is omitted and reads back as empty, the same result the receiver gets when
		/// the field is absent.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Heartbeat")]
	public partial class Heartbeat : global::ProtoBuf.IExtensible
	{
		public Heartbeat() {}
		
		/// <summary>
		/// A signed long: a negative value costs ten varint bytes, and zero is omitted. The
		/// contract does not state a unit or epoch for the number.
		/// </summary>
		private long _server_time = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
		public long server_time
		{
			get { return _server_time; }
			set { _server_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeartbeatAction")]
	public partial class HeartbeatAction : global::ProtoBuf.IExtensible
	{
		public HeartbeatAction() {}
		
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		/// <summary>
		/// is_suspend is a uint that is omitted when zero. Paired with acc_id, either field can be
		/// absent independently.
		/// </summary>
		private uint _is_suspend = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_suspend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint is_suspend
		{
			get { return _is_suspend; }
			set { _is_suspend = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Logout")]
	public partial class Logout : global::ProtoBuf.IExtensible
	{
		public Logout() {}
		
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LogoutResp")]
	public partial class LogoutResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A zero result leaves the body empty, so a LogoutResp with result 0 serializes to zero
		/// bytes.
		/// </summary>
		public LogoutResp() {}
		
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
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrivilegeCodeRequest")]
	public partial class PrivilegeCodeRequest : global::ProtoBuf.IExtensible
	{
		public PrivilegeCodeRequest() {}
		
		/// <summary>
		/// Spelled accid, unlike acc_id elsewhere. Only the field number 1 appears on the wire, so
		/// the spelling affects just the code and the schema name.
		/// </summary>
		private uint _accid = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint accid
		{
			get { return _accid; }
			set { _accid = value; }
		}
		private string _code = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string code
		{
			get { return _code; }
			set { _code = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrivilegeCodeResponse")]
	public partial class PrivilegeCodeResponse : global::ProtoBuf.IExtensible
	{
		public PrivilegeCodeResponse() {}
		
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
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyMultiRewardInfo")]
	public partial class NotifyMultiRewardInfo : global::ProtoBuf.IExtensible
	{
		public NotifyMultiRewardInfo() {}
		
		/// <summary>
		/// Each RewardInfo is written as its own length-delimited element under field 1, in list
		/// order. Because the list has no setter, deserialization fills this same instance, and a
		/// merge appends.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RewardInfo> _rewards = new global::System.Collections.Generic.List<RewardInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RewardInfo> rewards
		{
			get { return _rewards; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardInfo")]
		public partial class RewardInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Nested inside NotifyMultiRewardInfo, so outside code refers to it as
			/// NotifyMultiRewardInfo.RewardInfo. The contract name is just RewardInfo.
			/// </summary>
			public RewardInfo() {}
			
			private uint _start_time = default(uint);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint start_time
			{
				get { return _start_time; }
				set { _start_time = value; }
			}
			/// <summary>
			/// The contract does not check end_time against start_time. For example, start_time 200
			/// with end_time 100 round-trips unchanged, and either value is omitted when zero.
			/// </summary>
			private uint _end_time = default(uint);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint end_time
			{
				get { return _end_time; }
				set { _end_time = value; }
			}
			/// <summary>
			/// Repeated string list, not packed: each entry is written with its own tag 0x1A and a
			/// length prefix. An empty string element is still written with length 0 and keeps its
			/// place in the list.
			/// </summary>
			private readonly global::System.Collections.Generic.List<string> _maps = new global::System.Collections.Generic.List<string>();
			[global::ProtoBuf.ProtoMember(3, Name=@"maps", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<string> maps
			{
				get { return _maps; }
			}
			/// <summary>
			/// RewardCoeffs resolves by its simple name because both nested classes share the same
			/// outer class. A null coeffs omits field 4, and the reader then gets null.
			/// </summary>
			private RewardCoeffs _coeffs = null;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"coeffs", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
			public RewardCoeffs coeffs
			{
				get { return _coeffs; }
				set { _coeffs = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardCoeffs")]
		public partial class RewardCoeffs : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// A second nested contract, separate from RewardInfo. It is serialized only when a
			/// RewardInfo references it through coeffs.
			/// </summary>
			public RewardCoeffs() {}
			
			/// <summary>
			/// Both coefficients are uint varints omitted at zero, so the reader sees a coefficient
			/// of 0 and a missing coefficient as the same value.
			/// </summary>
			private uint _diamond_coeff = default(uint);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond_coeff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint diamond_coeff
			{
				get { return _diamond_coeff; }
				set { _diamond_coeff = value; }
			}
			private uint _honour_coeff = default(uint);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"honour_coeff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint honour_coeff
			{
				get { return _honour_coeff; }
				set { _honour_coeff = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// This extension slot belongs to NotifyMultiRewardInfo itself. RewardInfo and RewardCoeffs
		/// each keep their own, so unknown fields are preserved at the nesting level where they
		/// occur.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SystemNotice")]
	public partial class SystemNotice : global::ProtoBuf.IExtensible
	{
		public SystemNotice() {}
		
		/// <summary>
		/// Sent as a single string. An empty content is omitted, which leaves the body empty.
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
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateCharname")]
	public partial class UpdateCharname : global::ProtoBuf.IExtensible
	{
		public UpdateCharname() {}
		
		private string _charname = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"charname", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string charname
		{
			get { return _charname; }
			set { _charname = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateGold")]
	public partial class UpdateGold : global::ProtoBuf.IExtensible
	{
		public UpdateGold() {}
		
		/// <summary>
		/// gold is a signed int, so a push setting gold to 0 arrives with an empty body and still
		/// reads as 0. A negative value such as -5 costs ten varint bytes.
		/// </summary>
		private int _gold = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateDiamond")]
	public partial class UpdateDiamond : global::ProtoBuf.IExtensible
	{
		public UpdateDiamond() {}
		
		private int _diamond = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateExpLevel")]
	public partial class UpdateExpLevel : global::ProtoBuf.IExtensible
	{
		public UpdateExpLevel() {}
		
		/// <summary>
		/// exp and level are written independently. For example, exp 0 with level 3 sends only the
		/// tag 0x10 and the byte 0x03.
		/// </summary>
		private int _exp = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateHonour")]
	public partial class UpdateHonour : global::ProtoBuf.IExtensible
	{
		public UpdateHonour() {}
		
		/// <summary>
		/// Follows the same single signed-int pattern as UpdateGold: zero is omitted and negatives
		/// take ten bytes.
		/// </summary>
		private int _honour = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"honour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int honour
		{
			get { return _honour; }
			set { _honour = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateCharm")]
	public partial class UpdateCharm : global::ProtoBuf.IExtensible
	{
		public UpdateCharm() {}
		
		private int _charm = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int charm
		{
			get { return _charm; }
			set { _charm = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateHp")]
	public partial class UpdateHp : global::ProtoBuf.IExtensible
	{
		public UpdateHp() {}
		
		/// <summary>
		/// A signed int, so a negative hp is representable and costs ten bytes. A zero hp is sent
		/// as an empty body.
		/// </summary>
		private int _hp = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int hp
		{
			get { return _hp; }
			set { _hp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateSignature")]
	public partial class UpdateSignature : global::ProtoBuf.IExtensible
	{
		public UpdateSignature() {}
		
		private string _signature = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string signature
		{
			get { return _signature; }
			set { _signature = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateMonthCardInfo")]
	public partial class UpdateMonthCardInfo : global::ProtoBuf.IExtensible
	{
		public UpdateMonthCardInfo() {}
		
		/// <summary>
		/// A null monthcard_info writes nothing, so the receiver has to handle an
		/// UpdateMonthCardInfo whose only member is null.
		/// </summary>
		private MonthCardInfo _monthcard_info = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monthcard_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public MonthCardInfo monthcard_info
		{
			get { return _monthcard_info; }
			set { _monthcard_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateSpecialItem")]
	public partial class UpdateSpecialItem : global::ProtoBuf.IExtensible
	{
		public UpdateSpecialItem() {}
		
		/// <summary>
		/// A repeated SpecialItem list with no setter: elements are appended on read, and an empty
		/// list sends an empty body.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SpecialItem> _special_list = new global::System.Collections.Generic.List<SpecialItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"special_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SpecialItem> special_list
		{
			get { return _special_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateRechargeInfo")]
	public partial class UpdateRechargeInfo : global::ProtoBuf.IExtensible
	{
		public UpdateRechargeInfo() {}
		
		/// <summary>
		/// Follows the same pattern as special_list: one length-delimited RechargeInfo per element,
		/// with order preserved.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RechargeInfo> _recharge_list = new global::System.Collections.Generic.List<RechargeInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"recharge_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RechargeInfo> recharge_list
		{
			get { return _recharge_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateChips")]
	public partial class UpdateChips : global::ProtoBuf.IExtensible
	{
		public UpdateChips() {}
		
		/// <summary>
		/// A signed chip count with the usual rules: omitted when zero, and ten bytes when
		/// negative.
		/// </summary>
		private int _chips = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int chips
		{
			get { return _chips; }
			set { _chips = value; }
		}
		/// <summary>
		/// The initializer and DefaultValue both use SYSTEM_OFFER, so that reason is never written
		/// and a message without field 2 reads as SYSTEM_OFFER. Only BUY adds bytes: tag 0x10
		/// followed by 0x02.
		/// </summary>
		private UpdateChipsReason _reason = UpdateChipsReason.SYSTEM_OFFER;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(UpdateChipsReason.SYSTEM_OFFER)]
		public UpdateChipsReason reason
		{
			get { return _reason; }
			set { _reason = value; }
		}
		/// <summary>
		/// Independent of reason. A zero count is omitted, so a BUY message whose count is zero
		/// carries only chips and reason.
		/// </summary>
		private int _cur_offer_times = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cur_offer_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int cur_offer_times
		{
			get { return _cur_offer_times; }
			set { _cur_offer_times = value; }
		}
		
		/// <summary>
		/// No member has the value 0, so default(UpdateChipsReason) is not a named member. The
		/// field initializer avoids that state by starting at SYSTEM_OFFER.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"UpdateChipsReason")]
		public enum UpdateChipsReason
		{
			
			/// <summary>
			/// ProtoEnum ties each name to its wire value. Changing 1 or 2 here would make peers
			/// decode the reason differently.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"SYSTEM_OFFER", Value=1)]
			SYSTEM_OFFER = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"BUY", Value=2)]
			BUY = 2
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdatePlayerProperties")]
	public partial class UpdatePlayerProperties : global::ProtoBuf.IExtensible
	{
		public UpdatePlayerProperties() {}
		
		/// <summary>
		/// final comes first as field 1 and avatar second as field 2, the reverse of their order in
		/// EnterPlatResp. Either may be null if the sender left it out.
		/// </summary>
		private Properties _final = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"final", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Properties final
		{
			get { return _final; }
			set { _final = value; }
		}
		private Properties _avatar = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Properties avatar
		{
			get { return _avatar; }
			set { _avatar = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
