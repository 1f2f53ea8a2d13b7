// Hall and room: stand-alone games, invitations, start of a match, chips.
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StandAloneGame")]
	public partial class StandAloneGame : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The constructor leaves every field at its initializer, and each initializer matches its
		/// DefaultValue, so a freshly built StandAloneGame serializes to an empty payload until a
		/// field is set to something else.
		/// </summary>
		public StandAloneGame() {}
		
		/// <summary>
		/// _acc_id starts at 0, and the member below declares 0 as its default and is not required.
		/// A value of 0 is left out of the output, and an absent field reads back as 0, so a
		/// receiver cannot tell an explicit 0 from a missing one.
		/// </summary>
		private uint _acc_id = default(uint);
		/// <summary>
		/// Tag 1 with TwosComplement is a plain varint. The key byte is (1 &lt;&lt; 3) | 0 = 0x08,
		/// and acc_id 300 follows as 0xAC 0x02, so the field takes three bytes in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		private uint _level_id = default(uint);
		/// <summary>
		/// level_id uses tag 2, so its key byte is 0x10. The tag number, not the property order,
		/// fixes its place on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level_id
		{
			get { return _level_id; }
			set { _level_id = value; }
		}
		/// <summary>
		/// The empty-string initializer equals the declared default, so an empty map_id is omitted.
		/// A non-empty map_id goes out as a length-delimited UTF-8 field under key (3 &lt;&lt; 3) |
		/// 2 = 0x1A.
		/// </summary>
		private string _map_id = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string map_id
		{
			get { return _map_id; }
			set { _map_id = value; }
		}
		/// <summary>
		/// The extension slot holds tags this contract does not declare, so unknown fields read
		/// from a peer are kept and written back on re-serialization. It stays null until the
		/// library asks for it with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface implementation, so it is reachable only through
		/// IExtensible. Passing false returns whatever is already stored without allocating, which
		/// keeps a message with no unknown fields as small as its declared fields.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterStandAloneGameResp")]
	public partial class EnterStandAloneGameResp : global::ProtoBuf.IExtensible
	{
		public EnterStandAloneGameResp() {}
		
		/// <summary>
		/// result is unsigned here. When it is 0, the whole EnterStandAloneGameResp serializes to
		/// zero bytes, and so does a default-constructed one.
		/// </summary>
		private uint _result = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncClearanceInfo")]
	public partial class SyncClearanceInfo : global::ProtoBuf.IExtensible
	{
		public SyncClearanceInfo() {}
		
		/// <summary>
		/// The list is created once and has no setter. Callers fill it with Add, and the serializer
		/// adds decoded values into this same instance. An empty list writes nothing, and duplicate
		/// values are kept in order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<uint> _clearance_list = new global::System.Collections.Generic.List<uint>();
		/// <summary>
		/// IsPacked is not set, so each element carries its own key: [5, 7] is written as 08 05 08
		/// 07.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"clearance_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> clearance_list
		{
			get { return _clearance_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartGameNotify")]
	public partial class StartGameNotify : global::ProtoBuf.IExtensible
	{
		public StartGameNotify() {}
		
		private string _game_srv_ip = "";
		/// <summary>
		/// game_srv_ip is an unchecked string. Any text, including an empty one, passes through,
		/// and an empty value is not sent at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"game_srv_ip", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string game_srv_ip
		{
			get { return _game_srv_ip; }
			set { _game_srv_ip = value; }
		}
		/// <summary>
		/// The port is a full uint. Nothing here limits it to 16 bits, so a receiver must
		/// range-check it before using it as a socket port, and a port of 0 is never transmitted.
		/// </summary>
		private uint _game_srv_port = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"game_srv_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint game_srv_port
		{
			get { return _game_srv_port; }
			set { _game_srv_port = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BeenInvited")]
	public partial class BeenInvited : global::ProtoBuf.IExtensible
	{
		public BeenInvited() {}
		
		/// <summary>
		/// inviter_name is tag 1 as a string (key 0x0A). In BeenInvited the numeric fields start at
		/// tag 2.
		/// </summary>
		private string _inviter_name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inviter_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string inviter_name
		{
			get { return _inviter_name; }
			set { _inviter_name = value; }
		}
		private uint _inviter_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inviter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint inviter_id
		{
			get { return _inviter_id; }
			set { _inviter_id = value; }
		}
		private uint _inviter_gender = default(uint);
		/// <summary>
		/// inviter_gender, game_difficulty and room_id are bare uints with no enum behind them
		/// here, so any value up to uint.MaxValue decodes without error.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"inviter_gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint inviter_gender
		{
			get { return _inviter_gender; }
			set { _inviter_gender = value; }
		}
		private uint _game_difficulty = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"game_difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint game_difficulty
		{
			get { return _game_difficulty; }
			set { _game_difficulty = value; }
		}
		private uint _room_id = default(uint);
		/// <summary>
		/// room_id is tag 5, key byte (5 &lt;&lt; 3) | 0 = 0x28. In AnswerInvitation the same name
		/// sits at tag 4, so the two messages are not interchangeable on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint room_id
		{
			get { return _room_id; }
			set { _room_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnswerInvitation")]
	public partial class AnswerInvitation : global::ProtoBuf.IExtensible
	{
		public AnswerInvitation() {}
		
		/// <summary>
		/// Here result is unsigned, unlike the int result in AnswerInvitationResp, so it cannot
		/// carry a negative value. A result of 0 is omitted.
		/// </summary>
		private uint _result = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint result
		{
			get { return _result; }
			set { _result = value; }
		}
		private uint _acc_id = default(uint);
		/// <summary>
		/// acc_id moves to tag 2 here because result takes tag 1. Code that reads raw bytes has to
		/// follow each message's own tag layout.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		private uint _game_difficulty = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"game_difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint game_difficulty
		{
			get { return _game_difficulty; }
			set { _game_difficulty = value; }
		}
		private uint _room_id = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint room_id
		{
			get { return _room_id; }
			set { _room_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnswerInvitationResp")]
	public partial class AnswerInvitationResp : global::ProtoBuf.IExtensible
	{
		public AnswerInvitationResp() {}
		
		/// <summary>
		/// result is a signed int written with TwosComplement. A negative value is sign-extended to
		/// 64 bits, so -1 costs ten bytes (FF FF FF FF FF FF FF FF FF 01) after its key, while a
		/// small positive value costs one.
		/// </summary>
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
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtractItemInRoomResponse")]
	public partial class ExtractItemInRoomResponse : global::ProtoBuf.IExtensible
	{
		public ExtractItemInRoomResponse() {}
		
		private int _result = default(int);
		/// <summary>
		/// The signed result at tag 1 and the unsigned item_id at tag 2 are independent. A reply
		/// with only a non-zero item_id still decodes with result 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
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
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeItemInRoom")]
	public partial class ChangeItemInRoom : global::ProtoBuf.IExtensible
	{
		public ChangeItemInRoom() {}
		
		private uint _item_id = default(uint);
		/// <summary>
		/// ChangeItemInRoom carries just item_id at tag 1. An item_id of 0 produces an empty
		/// message that reads back identically.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromptPlayerBuyChips")]
	public partial class PromptPlayerBuyChips : global::ProtoBuf.IExtensible
	{
		public PromptPlayerBuyChips() {}
		
		private uint _chips = default(uint);
		/// <summary>
		/// chips is unsigned while diamond below is signed, so only diamond can go negative. A
		/// negative diamond takes ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint chips
		{
			get { return _chips; }
			set { _chips = value; }
		}
		private int _diamond = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerBuyChipsReq")]
	public partial class PlayerBuyChipsReq : global::ProtoBuf.IExtensible
	{
		public PlayerBuyChipsReq() {}
		
		private uint _chips = default(uint);
		/// <summary>
		/// The request carries only the chip count. A request for 0 chips serializes to nothing and
		/// cannot be told apart from a request that sent no field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint chips
		{
			get { return _chips; }
			set { _chips = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerBuyChipsResp")]
	public partial class PlayerBuyChipsResp : global::ProtoBuf.IExtensible
	{
		public PlayerBuyChipsResp() {}
		
		private int _result = default(int);
		/// <summary>
		/// This is the same signed result layout as the other responses in this file: tag 1, with 0
		/// omitted and negatives sign-extended to ten bytes.
		/// </summary>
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
	
}
