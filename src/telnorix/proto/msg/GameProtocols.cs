// Game connection: one match, from EnterGameResp to the result.
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterGameResp")]
	public partial class EnterGameResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// This is the snapshot a client gets on entering a match: scalar settings in fields 1 to
		/// 14, then repeated lists of turn orders, players and lands in 15 to 17. Every scalar is
		/// optional and is left out on write when it equals its DefaultValue. A reader therefore
		/// cannot tell a 0 that was sent from a field that was never sent.
		/// </summary>
		public EnterGameResp() {}
		
		/// <summary>
		/// TwosComplement writes an int as a plain varint. A small non-negative value takes one or
		/// two bytes, while any negative value takes ten. This holds for every int field with that
		/// format in these messages.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The initializer and the DefaultValue are the same empty string. A scene_id left empty is
		/// not written, and a missing field reads back as that empty string, not as null.
		/// </summary>
		private string _scene_id = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string scene_id
		{
			get { return _scene_id; }
			set { _scene_id = value; }
		}
		private int _level_id = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int level_id
		{
			get { return _level_id; }
			set { _level_id = value; }
		}
		/// <summary>
		/// max_bout is carried as sent; nothing in this class checks bout against it or limits
		/// either value.
		/// </summary>
		private int _max_bout = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max_bout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int max_bout
		{
			get { return _max_bout; }
			set { _max_bout = value; }
		}
		/// <summary>
		/// With DataFormat.Default, a float is written as a fixed 32-bit value.
		/// NotifyStartTurn.remain_time is a uint varint instead, so the two remain_time fields have
		/// different wire types and cannot be copied between each other without conversion.
		/// </summary>
		private float _max_time = default(float);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"max_time", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(float))]
		public float max_time
		{
			get { return _max_time; }
			set { _max_time = value; }
		}
		private float _remain_time = default(float);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(float))]
		public float remain_time
		{
			get { return _remain_time; }
			set { _remain_time = value; }
		}
		private int _bout = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int bout
		{
			get { return _bout; }
			set { _bout = value; }
		}
		/// <summary>
		/// Enum fields start at their first member rather than at default(T), because 0 is not a
		/// GameModel member. The DefaultValue has the same value, so a stand-alone game is sent
		/// without field 8, and a reader that finds no field 8 gets GM_STAND_ALONE.
		/// </summary>
		private GameModel _model = GameModel.GM_STAND_ALONE;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"model", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(GameModel.GM_STAND_ALONE)]
		public GameModel model
		{
			get { return _model; }
			set { _model = value; }
		}
		/// <summary>
		/// difficulty starts at GD_GOLD, and type below starts at GT_INSTANT_SINGLE. For both
		/// fields, the first member is the one value that never appears on the wire.
		/// </summary>
		private GameDifficulty _difficulty = GameDifficulty.GD_GOLD;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(GameDifficulty.GD_GOLD)]
		public GameDifficulty difficulty
		{
			get { return _difficulty; }
			set { _difficulty = value; }
		}
		private GameType _type = GameType.GT_INSTANT_SINGLE;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(GameType.GT_INSTANT_SINGLE)]
		public GameType type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// is_reconnect is a uint rather than a bool. A 0 is omitted on write, so a reader sees 0
		/// both when the field was absent and when it was sent as 0.
		/// </summary>
		private uint _is_reconnect = default(uint);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"is_reconnect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint is_reconnect
		{
			get { return _is_reconnect; }
			set { _is_reconnect = value; }
		}
		private int _default_init_cash = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"default_init_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int default_init_cash
		{
			get { return _default_init_cash; }
			set { _default_init_cash = value; }
		}
		private int _playing_order = default(int);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"playing_order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int playing_order
		{
			get { return _playing_order; }
			set { _playing_order = value; }
		}
		private int _olympic_city = default(int);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"olympic_city", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int olympic_city
		{
			get { return _olympic_city; }
			set { _olympic_city = value; }
		}
		/// <summary>
		/// Repeated members have no setter. The list is created with the message, and protobuf-net
		/// adds decoded elements to it, so deserializing into an instance that already has items
		/// appends to them. Without IsPacked, each element goes out under its own field-15 tag.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Order> _orders = new global::System.Collections.Generic.List<Order>();
		[global::ProtoBuf.ProtoMember(15, Name=@"orders", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Order> orders
		{
			get { return _orders; }
		}
		/// <summary>
		/// An empty players list writes nothing, so a message with no players and one that lost the
		/// field decode alike, as an empty list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PlayerInfo> _players = new global::System.Collections.Generic.List<PlayerInfo>();
		[global::ProtoBuf.ProtoMember(16, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerInfo> players
		{
			get { return _players; }
		}
		/// <summary>
		/// lands holds instances of the nested LandState class declared below. That is a different
		/// type from the LandState enum nested in SyncLandsState.UpdateLand, and the two cannot be
		/// assigned to each other.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LandState> _lands = new global::System.Collections.Generic.List<LandState>();
		[global::ProtoBuf.ProtoMember(17, Name=@"lands", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LandState> lands
		{
			get { return _lands; }
		}
		
		/// <summary>
		/// ReliefType numbers SANDSTORM as 1 and POWER_OUTAGES as 2, the reverse order of
		/// LandOptType (7 for outages, 8 for sandstorm). Converting between them takes an explicit
		/// mapping, not a cast.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ReliefType")]
		public enum ReliefType
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"SANDSTORM", Value=1)]
			SANDSTORM = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"POWER_OUTAGES", Value=2)]
			POWER_OUTAGES = 2
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Order")]
		public partial class Order : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Order pairs a turn slot with a player: order_id is field 1 and player_id is field 2.
			/// NotifyChooseOrderResult.Order uses the reverse numbering, so bytes written by one
			/// class decode into the other with the two values swapped.
			/// </summary>
			public Order() {}
			
			private int _order_id = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int order_id
			{
				get { return _order_id; }
				set { _order_id = value; }
			}
			private uint _player_id = default(uint);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint player_id
			{
				get { return _player_id; }
				set { _player_id = value; }
			}
			/// <summary>
			/// Each message class keeps this store private and reaches it only through the explicit
			/// IExtensible method, so it is invisible from the public API. Unknown fields a newer
			/// peer sends survive a read and a rewrite through the store.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInfo")]
		public partial class PlayerInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// PlayerInfo is one player's state at entry. It holds cash, treasure, loan, position,
			/// jail term and bout counters as ints, and bankrupt, auto and double_toll as uints.
			/// Each of these is 0, and left out on write, when unset.
			/// </summary>
			public PlayerInfo() {}
			
			private uint _accid = default(uint);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint accid
			{
				get { return _accid; }
				set { _accid = value; }
			}
			private int _cash = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int cash
			{
				get { return _cash; }
				set { _cash = value; }
			}
			private int _treasure = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"treasure", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int treasure
			{
				get { return _treasure; }
				set { _treasure = value; }
			}
			/// <summary>
			/// member_info is a nested GameMemberInfo message. It starts as null, and null is its
			/// DefaultValue, so it is written only after it is assigned. A reader must test it for
			/// null before use.
			/// </summary>
			private GameMemberInfo _member_info = null;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"member_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
			public GameMemberInfo member_info
			{
				get { return _member_info; }
				set { _member_info = value; }
			}
			/// <summary>
			/// This bout is a per-player int and sits beside EnterGameResp.bout at the message
			/// level. No code here relates the two.
			/// </summary>
			private int _bout = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int bout
			{
				get { return _bout; }
				set { _bout = value; }
			}
			private uint _bankrupt = default(uint);
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bankrupt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint bankrupt
			{
				get { return _bankrupt; }
				set { _bankrupt = value; }
			}
			private uint _auto = default(uint);
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"auto", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint auto
			{
				get { return _auto; }
				set { _auto = value; }
			}
			/// <summary>
			/// double_toll here is a bare uint. NotifyPlayerDoubleToll carries its own enum with
			/// VALID 1 and INVALID 2, and no conversion between the two is shown.
			/// </summary>
			private uint _double_toll = default(uint);
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"double_toll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint double_toll
			{
				get { return _double_toll; }
				set { _double_toll = value; }
			}
			private int _loan = default(int);
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"loan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int loan
			{
				get { return _loan; }
				set { _loan = value; }
			}
			private int _pos = default(int);
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int pos
			{
				get { return _pos; }
				set { _pos = value; }
			}
			private int _jail_term = default(int);
			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"jail_term", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int jail_term
			{
				get { return _jail_term; }
				set { _jail_term = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LandState")]
		public partial class LandState : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// LandState is one square's state at entry. owner is a uint player id, and an absent
			/// owner field reads as 0. The three coefficients, the city list, park level and relief
			/// details follow.
			/// </summary>
			public LandState() {}
			
			private int _land_id = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"land_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int land_id
			{
				get { return _land_id; }
				set { _land_id = value; }
			}
			private uint _owner = default(uint);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"owner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint owner
			{
				get { return _owner; }
				set { _owner = value; }
			}
			/// <summary>
			/// init_coeff, chained_coeff and total_coeff each arrive as their own int. This class
			/// derives none of them from the others, so total_coeff is whatever the sender put
			/// there.
			/// </summary>
			private int _init_coeff = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"init_coeff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int init_coeff
			{
				get { return _init_coeff; }
				set { _init_coeff = value; }
			}
			private int _chained_coeff = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chained_coeff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int chained_coeff
			{
				get { return _chained_coeff; }
				set { _chained_coeff = value; }
			}
			private int _total_coeff = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_coeff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int total_coeff
			{
				get { return _total_coeff; }
				set { _total_coeff = value; }
			}
			/// <summary>
			/// cities is a repeated int, with each element written as a tag-6 varint. An empty list
			/// writes nothing, and decoding into a reused instance appends to its old entries.
			/// </summary>
			private readonly global::System.Collections.Generic.List<int> _cities = new global::System.Collections.Generic.List<int>();
			[global::ProtoBuf.ProtoMember(6, Name=@"cities", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public global::System.Collections.Generic.List<int> cities
			{
				get { return _cities; }
			}
			private int _park_lv = default(int);
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"park_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int park_lv
			{
				get { return _park_lv; }
				set { _park_lv = value; }
			}
			private int _relief_term = default(int);
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"relief_term", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int relief_term
			{
				get { return _relief_term; }
				set { _relief_term = value; }
			}
			/// <summary>
			/// relief_type starts at SANDSTORM, which is also its DefaultValue. A square whose
			/// relief_type was never set therefore reads exactly like one set to SANDSTORM, and the
			/// field alone cannot tell them apart.
			/// </summary>
			private ReliefType _relief_type = ReliefType.SANDSTORM;
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"relief_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(ReliefType.SANDSTORM)]
			public ReliefType relief_type
			{
				get { return _relief_type; }
				set { _relief_type = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerLoadEnd")]
	public partial class PlayerLoadEnd : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerLoadEnd has no fields and serializes to an empty payload. Its whole meaning is
		/// which message type it is.
		/// </summary>
		public PlayerLoadEnd() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerChooseOrder")]
	public partial class PlayerChooseOrder : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerChooseOrder carries a single card_id. Because 0 is both the default and omitted on
		/// write, choosing a card numbered 0 sends an empty message, which reads back as card 0.
		/// </summary>
		public PlayerChooseOrder() {}
		
		private int _card_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int card_id
		{
			get { return _card_id; }
			set { _card_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPlayerChooseOrder")]
	public partial class SyncPlayerChooseOrder : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// This message carries the same card_id as PlayerChooseOrder but at field 2, with
		/// player_id taking field 1. The two messages are therefore not byte-compatible.
		/// </summary>
		public SyncPlayerChooseOrder() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _card_id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int card_id
		{
			get { return _card_id; }
			set { _card_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyChooseOrderResult")]
	public partial class NotifyChooseOrderResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// NotifyChooseOrderResult carries the chosen card, the first player and the full order
		/// list. first_player is a signed int while Order.player_id is a uint, so comparing them
		/// needs a cast on one side.
		/// </summary>
		public NotifyChooseOrderResult() {}
		
		private int _card_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int card_id
		{
			get { return _card_id; }
			set { _card_id = value; }
		}
		private int _first_player = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"first_player", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int first_player
		{
			get { return _first_player; }
			set { _first_player = value; }
		}
		/// <summary>
		/// orders uses the Order class nested just below, not EnterGameResp.Order. The two share a
		/// name but number their fields differently.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Order> _orders = new global::System.Collections.Generic.List<Order>();
		[global::ProtoBuf.ProtoMember(3, Name=@"orders", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Order> orders
		{
			get { return _orders; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Order")]
		public partial class Order : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Here player_id is field 1 and order_id is field 2, the reverse of
			/// EnterGameResp.Order.
			/// </summary>
			public Order() {}
			
			private uint _player_id = default(uint);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint player_id
			{
				get { return _player_id; }
				set { _player_id = value; }
			}
			private int _order_id = default(int);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int order_id
			{
				get { return _order_id; }
				set { _order_id = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyStartTurn")]
	public partial class NotifyStartTurn : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// NotifyStartTurn announces whose turn starts, with its bout and remaining time.
		/// player_id, bout and remain_time are uints and roll_same_times is an int. remain_time is
		/// a uint varint here, unlike the float remain_time in EnterGameResp.
		/// </summary>
		public NotifyStartTurn() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private uint _bout = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint bout
		{
			get { return _bout; }
			set { _bout = value; }
		}
		private uint _remain_time = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint remain_time
		{
			get { return _remain_time; }
			set { _remain_time = value; }
		}
		private int _roll_same_times = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roll_same_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int roll_same_times
		{
			get { return _roll_same_times; }
			set { _roll_same_times = value; }
		}
		/// <summary>
		/// type starts at NORMAL, which is also its DefaultValue, so only a ROOTED start puts field
		/// 5 on the wire.
		/// </summary>
		private StartTurnType _type = StartTurnType.NORMAL;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(StartTurnType.NORMAL)]
		public StartTurnType type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"StartTurnType")]
		public enum StartTurnType
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=1)]
			NORMAL = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"ROOTED", Value=2)]
			ROOTED = 2
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerRoll")]
	public partial class PlayerRoll : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerRoll is a roll request or result. roll_type defaults to ROLL_UNDEF, which is 1,
		/// not 0, so leaving it unset sends no field 1 and the reader sees ROLL_UNDEF.
		/// </summary>
		public PlayerRoll() {}
		
		private PlayerRollType _roll_type = PlayerRollType.ROLL_UNDEF;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roll_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(PlayerRollType.ROLL_UNDEF)]
		public PlayerRollType roll_type
		{
			get { return _roll_type; }
			set { _roll_type = value; }
		}
		/// <summary>
		/// value_range, roll_value1 and roll_value2 are separate ints. This class enforces no
		/// relation between the roll values and value_range.
		/// </summary>
		private int _value_range = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value_range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int value_range
		{
			get { return _value_range; }
			set { _value_range = value; }
		}
		private int _roll_value1 = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roll_value1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int roll_value1
		{
			get { return _roll_value1; }
			set { _roll_value1 = value; }
		}
		private int _roll_value2 = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roll_value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int roll_value2
		{
			get { return _roll_value2; }
			set { _roll_value2 = value; }
		}
		
		/// <summary>
		/// PlayerRollType starts at 1, so no member maps to 0. An int cast of 0 gives an unnamed
		/// value.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"PlayerRollType")]
		public enum PlayerRollType
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"ROLL_UNDEF", Value=1)]
			ROLL_UNDEF = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"ROLL_ODD", Value=2)]
			ROLL_ODD = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"ROLL_EVEN", Value=3)]
			ROLL_EVEN = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"ROLL_GM", Value=4)]
			ROLL_GM = 4
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPlayerRollResult")]
	public partial class SyncPlayerRollResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// SyncPlayerRollResult reports a player's two roll values and how the roll was taken. type
		/// defaults to NORMAL_ROLL, so only the three JAIL_ kinds write field 4.
		/// </summary>
		public SyncPlayerRollResult() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _roll_value1 = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roll_value1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int roll_value1
		{
			get { return _roll_value1; }
			set { _roll_value1 = value; }
		}
		private int _roll_value2 = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roll_value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int roll_value2
		{
			get { return _roll_value2; }
			set { _roll_value2 = value; }
		}
		private RollResultType _type = RollResultType.NORMAL_ROLL;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(RollResultType.NORMAL_ROLL)]
		public RollResultType type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		/// <summary>
		/// Here JAIL_CARD is 3 and JAIL_MONEY is 4, while JailBreakType has JB_CARD at 2 and
		/// JB_CASH at 1. Translating between the two enums takes an explicit mapping.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"RollResultType")]
		public enum RollResultType
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NORMAL_ROLL", Value=1)]
			NORMAL_ROLL = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"JAIL_ROLL", Value=2)]
			JAIL_ROLL = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"JAIL_CARD", Value=3)]
			JAIL_CARD = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"JAIL_MONEY", Value=4)]
			JAIL_MONEY = 4
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPlayerMoveTo")]
	public partial class NotifyPlayerMoveTo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// NotifyPlayerMoveTo names a player, the bout and the destination land_id, plus how the
		/// move happened. An absent type field reads as NORAMAL.
		/// </summary>
		public NotifyPlayerMoveTo() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _bout = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int bout
		{
			get { return _bout; }
			set { _bout = value; }
		}
		private int _land_id = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"land_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int land_id
		{
			get { return _land_id; }
			set { _land_id = value; }
		}
		private MoveType _type = MoveType.NORAMAL;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MoveType.NORAMAL)]
		public MoveType type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		/// <summary>
		/// NORAMAL has this spelling in both the C# name and the ProtoEnum Name, and every
		/// reference must match it. Only the number 1 crosses the wire.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"MoveType")]
		public enum MoveType
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NORAMAL", Value=1)]
			NORAMAL = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"EVENT", Value=2)]
			EVENT = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"FLY", Value=3)]
			FLY = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"LUCKY_TO_PRISON", Value=4)]
			LUCKY_TO_PRISON = 4,
			[global::ProtoBuf.ProtoEnum(Name=@"EVENT_TO_PRISON", Value=5)]
			EVENT_TO_PRISON = 5
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerMoveToDest")]
	public partial class PlayerMoveToDest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerMoveToDest carries a player_id and nothing else. An id of 0 makes the whole
		/// message empty on the wire.
		/// </summary>
		public PlayerMoveToDest() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerOperateLand")]
	public partial class PlayerOperateLand : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerOperateLand is one land action. type defaults to BUY, so a buy request carries no
		/// field 1. recipient stays 0, and unwritten, unless it is assigned.
		/// </summary>
		public PlayerOperateLand() {}
		
		private LandOptType _type = LandOptType.BUY;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(LandOptType.BUY)]
		public LandOptType type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _land_id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"land_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int land_id
		{
			get { return _land_id; }
			set { _land_id = value; }
		}
		/// <summary>
		/// land_level is a list rather than a single int. Each element is its own tag-3 varint, and
		/// decoding into a reused instance appends to what it held.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _land_level = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"land_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> land_level
		{
			get { return _land_level; }
		}
		private uint _recipient = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"recipient", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint recipient
		{
			get { return _recipient; }
			set { _recipient = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncLandsState")]
	public partial class SyncLandsState : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// SyncLandsState is a batch of UpdateLand entries, each naming one land id with a state.
		/// An empty batch writes zero bytes.
		/// </summary>
		public SyncLandsState() {}
		
		private readonly global::System.Collections.Generic.List<UpdateLand> _lands = new global::System.Collections.Generic.List<UpdateLand>();
		[global::ProtoBuf.ProtoMember(1, Name=@"lands", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<UpdateLand> lands
		{
			get { return _lands; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateLand")]
		public partial class UpdateLand : global::ProtoBuf.IExtensible
		{
			public UpdateLand() {}
			
			private int _id = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
			/// <summary>
			/// Inside UpdateLand, the name LandState resolves to the enum nested just below, not to
			/// the EnterGameResp.LandState class. Its default INIT (1) is omitted on write.
			/// </summary>
			private LandState _state = LandState.INIT;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(LandState.INIT)]
			public LandState state
			{
				get { return _state; }
				set { _state = value; }
			}
			private uint _owner = default(uint);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"owner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint owner
			{
				get { return _owner; }
				set { _owner = value; }
			}
			/// <summary>
			/// level is a list of ints, each written under its own tag 4. A fresh UpdateLand starts
			/// with it empty.
			/// </summary>
			private readonly global::System.Collections.Generic.List<int> _level = new global::System.Collections.Generic.List<int>();
			[global::ProtoBuf.ProtoMember(4, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public global::System.Collections.Generic.List<int> level
			{
				get { return _level; }
			}
			/// <summary>
			/// coefficient is a single int, where EnterGameResp.LandState carries three separate
			/// coefficient fields.
			/// </summary>
			private int _coefficient = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"coefficient", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int coefficient
			{
				get { return _coefficient; }
				set { _coefficient = value; }
			}
			private int _remain_bout = default(int);
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"remain_bout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int remain_bout
			{
				get { return _remain_bout; }
				set { _remain_bout = value; }
			}
			/// <summary>
			/// donator, exchanged_id and exchanged_owner default to 0 and are omitted when 0. An
			/// update that leaves them at 0 therefore writes none of them, and a reader sees 0 for
			/// each.
			/// </summary>
			private uint _donator = default(uint);
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"donator", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint donator
			{
				get { return _donator; }
				set { _donator = value; }
			}
			private int _exchanged_id = default(int);
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"exchanged_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int exchanged_id
			{
				get { return _exchanged_id; }
				set { _exchanged_id = value; }
			}
			private uint _exchanged_owner = default(uint);
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"exchanged_owner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint exchanged_owner
			{
				get { return _exchanged_owner; }
				set { _exchanged_owner = value; }
			}
			
			/// <summary>
			/// The numbers here differ from LandOptType for the same words. PREEMPT is 11 here but
			/// 2 there, EARTHQUAKE is 9 against 5, and AUCTION is 15 against 4. CANCEL_CHARINED
			/// keeps its spelling in both the C# name and the ProtoEnum Name.
			/// </summary>
			[global::ProtoBuf.ProtoContract(Name=@"LandState")]
			public enum LandState
			{
				
				[global::ProtoBuf.ProtoEnum(Name=@"INIT", Value=1)]
				INIT = 1,
				[global::ProtoBuf.ProtoEnum(Name=@"CHAINED", Value=2)]
				CHAINED = 2,
				[global::ProtoBuf.ProtoEnum(Name=@"CANCEL_CHARINED", Value=3)]
				CANCEL_CHARINED = 3,
				[global::ProtoBuf.ProtoEnum(Name=@"PARK_LEVEL_UP", Value=4)]
				PARK_LEVEL_UP = 4,
				[global::ProtoBuf.ProtoEnum(Name=@"HOLD_OLYMPIC", Value=5)]
				HOLD_OLYMPIC = 5,
				[global::ProtoBuf.ProtoEnum(Name=@"CANCEL_OLYMPIC", Value=6)]
				CANCEL_OLYMPIC = 6,
				[global::ProtoBuf.ProtoEnum(Name=@"BOUGHT", Value=7)]
				BOUGHT = 7,
				[global::ProtoBuf.ProtoEnum(Name=@"SOLD", Value=8)]
				SOLD = 8,
				[global::ProtoBuf.ProtoEnum(Name=@"EARTHQUAKE", Value=9)]
				EARTHQUAKE = 9,
				[global::ProtoBuf.ProtoEnum(Name=@"DONATED", Value=10)]
				DONATED = 10,
				[global::ProtoBuf.ProtoEnum(Name=@"PREEMPT", Value=11)]
				PREEMPT = 11,
				[global::ProtoBuf.ProtoEnum(Name=@"POWER_OUTAGES", Value=12)]
				POWER_OUTAGES = 12,
				[global::ProtoBuf.ProtoEnum(Name=@"SANDSTORM", Value=13)]
				SANDSTORM = 13,
				[global::ProtoBuf.ProtoEnum(Name=@"EXCHANGED", Value=14)]
				EXCHANGED = 14,
				[global::ProtoBuf.ProtoEnum(Name=@"AUCTION", Value=15)]
				AUCTION = 15
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPlayerMoneyChange")]
	public partial class NotifyPlayerMoneyChange : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// NotifyPlayerMoneyChange names a payer and a payee, each side's cash figure, the amount
		/// changed and a reason. Each id and amount is left out when 0, so a message with no payee
		/// set reads payee as 0.
		/// </summary>
		public NotifyPlayerMoneyChange() {}
		
		private uint _payer = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint payer
		{
			get { return _payer; }
			set { _payer = value; }
		}
		private uint _payee = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"payee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint payee
		{
			get { return _payee; }
			set { _payee = value; }
		}
		private int _payer_cash = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"payer_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int payer_cash
		{
			get { return _payer_cash; }
			set { _payer_cash = value; }
		}
		private int _payee_cash = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"payee_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int payee_cash
		{
			get { return _payee_cash; }
			set { _payee_cash = value; }
		}
		/// <summary>
		/// change_cash is a signed int held apart from payer_cash and payee_cash. Nothing in this
		/// class checks that the three agree.
		/// </summary>
		private int _change_cash = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"change_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int change_cash
		{
			get { return _change_cash; }
			set { _change_cash = value; }
		}
		/// <summary>
		/// reason starts at START, which is also its DefaultValue, so a START change sends no field
		/// 6.
		/// </summary>
		private ChangeReason _reason = ChangeReason.START;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(ChangeReason.START)]
		public ChangeReason reason
		{
			get { return _reason; }
			set { _reason = value; }
		}
		
		/// <summary>
		/// The seventeen reasons run from 1 to 17 with no gaps. EARTHQUARKE keeps this spelling in
		/// both the C# name and the ProtoEnum Name, and code must use it as written.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ChangeReason")]
		public enum ChangeReason
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"START", Value=1)]
			START = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"PAY_TOLL", Value=2)]
			PAY_TOLL = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"BUY_LAND", Value=3)]
			BUY_LAND = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"LEVEL_UP_LAND", Value=4)]
			LEVEL_UP_LAND = 4,
			[global::ProtoBuf.ProtoEnum(Name=@"PAY_TAX", Value=5)]
			PAY_TAX = 5,
			[global::ProtoBuf.ProtoEnum(Name=@"JAIL_BREAK", Value=6)]
			JAIL_BREAK = 6,
			[global::ProtoBuf.ProtoEnum(Name=@"FLY_TO", Value=7)]
			FLY_TO = 7,
			[global::ProtoBuf.ProtoEnum(Name=@"HOLD_OLYMPIC", Value=8)]
			HOLD_OLYMPIC = 8,
			[global::ProtoBuf.ProtoEnum(Name=@"AUCTION", Value=9)]
			AUCTION = 9,
			[global::ProtoBuf.ProtoEnum(Name=@"EARTHQUARKE", Value=10)]
			EARTHQUARKE = 10,
			[global::ProtoBuf.ProtoEnum(Name=@"EXCHANGE_CITY", Value=11)]
			EXCHANGE_CITY = 11,
			[global::ProtoBuf.ProtoEnum(Name=@"LOAN", Value=12)]
			LOAN = 12,
			[global::ProtoBuf.ProtoEnum(Name=@"MINIGAME_ENTRANCE_FEE", Value=13)]
			MINIGAME_ENTRANCE_FEE = 13,
			[global::ProtoBuf.ProtoEnum(Name=@"MINIGAME_REWARD", Value=14)]
			MINIGAME_REWARD = 14,
			[global::ProtoBuf.ProtoEnum(Name=@"RELIEF", Value=15)]
			RELIEF = 15,
			[global::ProtoBuf.ProtoEnum(Name=@"ROB", Value=16)]
			ROB = 16,
			[global::ProtoBuf.ProtoEnum(Name=@"SELL_LAND", Value=17)]
			SELL_LAND = 17
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPlayerTreasure")]
	public partial class NotifyPlayerTreasure : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// NotifyPlayerTreasure pairs a uint player_id with a signed int treasure. Both are left
		/// out when 0.
		/// </summary>
		public NotifyPlayerTreasure() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _treasure = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"treasure", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int treasure
		{
			get { return _treasure; }
			set { _treasure = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPlayerJailBreak")]
	public partial class NotifyPlayerJailBreak : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// This is the broadcast form of PlayerJailBreakOpt. It adds player_id at field 1, which
		/// pushes opt to field 2, so the two messages do not share bytes.
		/// </summary>
		public NotifyPlayerJailBreak() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private JailBreakType _opt = JailBreakType.JB_CASH;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(JailBreakType.JB_CASH)]
		public JailBreakType opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerJailBreakOpt")]
	public partial class PlayerJailBreakOpt : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Here opt sits at field 1 and defaults to JB_CASH, so a cash choice is sent as an empty
		/// message.
		/// </summary>
		public PlayerJailBreakOpt() {}
		
		private JailBreakType _opt = JailBreakType.JB_CASH;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(JailBreakType.JB_CASH)]
		public JailBreakType opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerFinishTurn")]
	public partial class PlayerFinishTurn : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Unlike the other player_id fields in this file, this one is a signed int, so assigning a
		/// uint id needs a cast. For non-negative values the varint bytes are the same either way.
		/// </summary>
		public PlayerFinishTurn() {}
		
		private int _player_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _bout = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int bout
		{
			get { return _bout; }
			set { _bout = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerSetAuto")]
	public partial class PlayerSetAuto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerSetAuto has type default to ENABLE_AUTO, so a request to enable is empty on the
		/// wire and only DISABLE_AUTO writes field 1.
		/// </summary>
		public PlayerSetAuto() {}
		
		private PlayerSetAutoType _type = PlayerSetAutoType.ENABLE_AUTO;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(PlayerSetAutoType.ENABLE_AUTO)]
		public PlayerSetAutoType type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPlayerSetAuto")]
	public partial class SyncPlayerSetAuto : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// SyncPlayerSetAuto is the same choice as PlayerSetAuto with player_id added at field 1
		/// and type moved to field 2.
		/// </summary>
		public SyncPlayerSetAuto() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private PlayerSetAutoType _type = PlayerSetAutoType.ENABLE_AUTO;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(PlayerSetAutoType.ENABLE_AUTO)]
		public PlayerSetAutoType type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerStepsToCashStrapped")]
	public partial class PlayerStepsToCashStrapped : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// step defaults to REQUEST_SELL_LAND, so only the other three steps put field 1 on the
		/// wire.
		/// </summary>
		public PlayerStepsToCashStrapped() {}
		
		private StepsToCashStrapped _step = StepsToCashStrapped.REQUEST_SELL_LAND;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(StepsToCashStrapped.REQUEST_SELL_LAND)]
		public StepsToCashStrapped step
		{
			get { return _step; }
			set { _step = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPlayerStepsToCashStrapped")]
	public partial class SyncPlayerStepsToCashStrapped : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// SyncPlayerStepsToCashStrapped adds player_id and a signed lack_cash ahead of the step,
		/// which moves step to field 3.
		/// </summary>
		public SyncPlayerStepsToCashStrapped() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _lack_cash = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lack_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int lack_cash
		{
			get { return _lack_cash; }
			set { _lack_cash = value; }
		}
		private StepsToCashStrapped _step = StepsToCashStrapped.REQUEST_SELL_LAND;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(StepsToCashStrapped.REQUEST_SELL_LAND)]
		public StepsToCashStrapped step
		{
			get { return _step; }
			set { _step = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerLoan")]
	public partial class PlayerLoan : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerLoan has loan_type default to GOLD_LOAN, and loan_value is a uint, so it cannot
		/// hold a negative amount. A gold loan of 0 writes no fields at all.
		/// </summary>
		public PlayerLoan() {}
		
		private LoanType _loan_type = LoanType.GOLD_LOAN;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loan_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(LoanType.GOLD_LOAN)]
		public LoanType loan_type
		{
			get { return _loan_type; }
			set { _loan_type = value; }
		}
		private uint _loan_value = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loan_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint loan_value
		{
			get { return _loan_value; }
			set { _loan_value = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerSellLands")]
	public partial class PlayerSellLands : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// sell_lands lists land ids as repeated varints under tag 1. An empty list sends an empty
		/// message.
		/// </summary>
		public PlayerSellLands() {}
		
		private readonly global::System.Collections.Generic.List<int> _sell_lands = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"sell_lands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> sell_lands
		{
			get { return _sell_lands; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPlayerBankrupt")]
	public partial class NotifyPlayerBankrupt : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// NotifyPlayerBankrupt carries one uint player_id; a value of 0 leaves the message empty.
		/// </summary>
		public NotifyPlayerBankrupt() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerCancelOpt")]
	public partial class PlayerCancelOpt : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerCancelOpt has opt default to CL_FLY_TO, so cancelling a fly-to is sent as an empty
		/// message.
		/// </summary>
		public PlayerCancelOpt() {}
		
		private CancelOpt _opt = CancelOpt.CL_FLY_TO;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(CancelOpt.CL_FLY_TO)]
		public CancelOpt opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPlayerCancelOpt")]
	public partial class SyncPlayerCancelOpt : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// SyncPlayerCancelOpt is the broadcast form, with player_id at field 1 and opt at field 2.
		/// </summary>
		public SyncPlayerCancelOpt() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private CancelOpt _opt = CancelOpt.CL_FLY_TO;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(CancelOpt.CL_FLY_TO)]
		public CancelOpt opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerSignLand")]
	public partial class PlayerSignLand : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerSignLand carries only a land_id, and a land_id of 0 is omitted.
		/// </summary>
		public PlayerSignLand() {}
		
		private int _land_id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"land_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int land_id
		{
			get { return _land_id; }
			set { _land_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPlayerSignLand")]
	public partial class SyncPlayerSignLand : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// SyncPlayerSignLand is PlayerSignLand with player_id at field 1 and land_id moved to
		/// field 2.
		/// </summary>
		public SyncPlayerSignLand() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _land_id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"land_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int land_id
		{
			get { return _land_id; }
			set { _land_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerRootOther")]
	public partial class PlayerRootOther : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerRootOther has the same shape as PlayerRobOther: one uint victim_id at field 1. The
		/// two encode to identical bytes, and only the message type tells them apart.
		/// </summary>
		public PlayerRootOther() {}
		
		private uint _victim_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"victim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint victim_id
		{
			get { return _victim_id; }
			set { _victim_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerRobOther")]
	public partial class PlayerRobOther : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerRobOther names its target by victim_id alone. The sender is not in the message.
		/// </summary>
		public PlayerRobOther() {}
		
		private uint _victim_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"victim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint victim_id
		{
			get { return _victim_id; }
			set { _victim_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPlayerRooted")]
	public partial class SyncPlayerRooted : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// SyncPlayerRooted has state default to RS_VALID, so only RS_INVALID writes field 3.
		/// victim_id and attacker_id are uints omitted when 0.
		/// </summary>
		public SyncPlayerRooted() {}
		
		private uint _victim_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"victim_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint victim_id
		{
			get { return _victim_id; }
			set { _victim_id = value; }
		}
		private uint _attacker_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attacker_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint attacker_id
		{
			get { return _attacker_id; }
			set { _attacker_id = value; }
		}
		private RootedState _state = RootedState.RS_VALID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(RootedState.RS_VALID)]
		public RootedState state
		{
			get { return _state; }
			set { _state = value; }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"RootedState")]
		public enum RootedState
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"RS_VALID", Value=1)]
			RS_VALID = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"RS_INVALID", Value=2)]
			RS_INVALID = 2
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerUseCardOpt")]
	public partial class PlayerUseCardOpt : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerUseCardOpt has opt default to USE_CARD, so a use request is empty on the wire and
		/// only CANCEL_CARD writes field 1.
		/// </summary>
		public PlayerUseCardOpt() {}
		
		private UseCardOpt _opt = UseCardOpt.USE_CARD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(UseCardOpt.USE_CARD)]
		public UseCardOpt opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"UseCardOpt")]
		public enum UseCardOpt
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"USE_CARD", Value=1)]
			USE_CARD = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"CANCEL_CARD", Value=2)]
			CANCEL_CARD = 2
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPlayerUseCard")]
	public partial class SyncPlayerUseCard : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// SyncPlayerUseCard reports the item and the target land_id for a player's card use. Each
		/// field is left out when 0.
		/// </summary>
		public SyncPlayerUseCard() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _item_id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}
		private int _land_id = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"land_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int land_id
		{
			get { return _land_id; }
			set { _land_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerEquipCard")]
	public partial class PlayerEquipCard : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerEquipCard has no fields. Like PlayerLoadEnd, it serializes to an empty payload and
		/// is told apart only by its type.
		/// </summary>
		public PlayerEquipCard() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPlayerEquipCard")]
	public partial class SyncPlayerEquipCard : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// SyncPlayerEquipCard pairs a player with an item_id, and both are omitted when 0.
		/// </summary>
		public SyncPlayerEquipCard() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _item_id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerExchangeLand")]
	public partial class PlayerExchangeLand : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerExchangeLand holds myland and enemyland as two land ids at fields 1 and 2.
		/// Swapping them swaps the sides of the exchange on the wire.
		/// </summary>
		public PlayerExchangeLand() {}
		
		private int _myland = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"myland", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int myland
		{
			get { return _myland; }
			set { _myland = value; }
		}
		private int _enemyland = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enemyland", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int enemyland
		{
			get { return _enemyland; }
			set { _enemyland = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerDisplayEnd")]
	public partial class PlayerDisplayEnd : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerDisplayEnd has type default to PREEMPT, so ending that display sends only land_id.
		/// START here is 4, whereas ChangeReason.START is 1.
		/// </summary>
		public PlayerDisplayEnd() {}
		
		private DisplayType _type = DisplayType.PREEMPT;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(DisplayType.PREEMPT)]
		public DisplayType type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _land_id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"land_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int land_id
		{
			get { return _land_id; }
			set { _land_id = value; }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"DisplayType")]
		public enum DisplayType
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"PREEMPT", Value=1)]
			PREEMPT = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"TAX", Value=2)]
			TAX = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"EVENT", Value=3)]
			EVENT = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"START", Value=4)]
			START = 4
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdatePlayerCountdown")]
	public partial class UpdatePlayerCountdown : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// UpdatePlayerCountdown carries countdown as a signed int, so a negative value is legal to
		/// send and takes ten bytes.
		/// </summary>
		public UpdatePlayerCountdown() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _countdown = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"countdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int countdown
		{
			get { return _countdown; }
			set { _countdown = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPlayerDoubleToll")]
	public partial class NotifyPlayerDoubleToll : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// NotifyPlayerDoubleToll has double_toll default to VALID, so only INVALID writes field 2.
		/// PlayerInfo.double_toll is a bare uint instead, and this code shows no conversion between
		/// the two.
		/// </summary>
		public NotifyPlayerDoubleToll() {}
		
		private uint _player_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private DoubleToll _double_toll = DoubleToll.VALID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"double_toll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(DoubleToll.VALID)]
		public DoubleToll double_toll
		{
			get { return _double_toll; }
			set { _double_toll = value; }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"DoubleToll")]
		public enum DoubleToll
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"VALID", Value=1)]
			VALID = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"INVALID", Value=2)]
			INVALID = 2
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyGameResult")]
	public partial class NotifyGameResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// NotifyGameResult is the end-of-match message: one WinType and a MemberResult per member.
		/// wintype defaults to OCCUPY_THREE_COLOR, so that outcome is sent without field 1.
		/// </summary>
		public NotifyGameResult() {}
		
		private WinType _wintype = WinType.OCCUPY_THREE_COLOR;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"wintype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(WinType.OCCUPY_THREE_COLOR)]
		public WinType wintype
		{
			get { return _wintype; }
			set { _wintype = value; }
		}
		/// <summary>
		/// result is a list with one entry per MemberResult, written as a tag-2 submessage each. An
		/// empty list sends only the win type.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MemberResult> _result = new global::System.Collections.Generic.List<MemberResult>();
		[global::ProtoBuf.ProtoMember(2, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MemberResult> result
		{
			get { return _result; }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"WinType")]
		public enum WinType
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"OCCUPY_THREE_COLOR", Value=1)]
			OCCUPY_THREE_COLOR = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"OCCUPY_ONE_AREA", Value=2)]
			OCCUPY_ONE_AREA = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"OCCUPY_ALL_PARKS", Value=3)]
			OCCUPY_ALL_PARKS = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"MORE_TREASURE", Value=4)]
			MORE_TREASURE = 4,
			[global::ProtoBuf.ProtoEnum(Name=@"BANKRUPT", Value=5)]
			BANKRUPT = 5
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemberResult")]
		public partial class MemberResult : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// res defaults to WIN. A losing result must therefore carry field 2 as 2, while a
			/// winning one leaves it out; a MemberResult with only accid set reads as a win.
			/// </summary>
			public MemberResult() {}
			
			private uint _accid = default(uint);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint accid
			{
				get { return _accid; }
				set { _accid = value; }
			}
			private GameResult _res = GameResult.WIN;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"res", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(GameResult.WIN)]
			public GameResult res
			{
				get { return _res; }
				set { _res = value; }
			}
			private int _rank = default(int);
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int rank
			{
				get { return _rank; }
				set { _rank = value; }
			}
			private int _gold = default(int);
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int gold
			{
				get { return _gold; }
				set { _gold = value; }
			}
			private int _chips = default(int);
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"chips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int chips
			{
				get { return _chips; }
				set { _chips = value; }
			}
			private int _honour = default(int);
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"honour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int honour
			{
				get { return _honour; }
				set { _honour = value; }
			}
			/// <summary>
			/// gold_coeff, honour_coeff and honour_gold travel beside gold and honour as plain
			/// ints. This class computes none of them from the others.
			/// </summary>
			private int _gold_coeff = default(int);
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"gold_coeff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int gold_coeff
			{
				get { return _gold_coeff; }
				set { _gold_coeff = value; }
			}
			private int _honour_coeff = default(int);
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"honour_coeff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int honour_coeff
			{
				get { return _honour_coeff; }
				set { _honour_coeff = value; }
			}
			private int _honour_gold = default(int);
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"honour_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int honour_gold
			{
				get { return _honour_gold; }
				set { _honour_gold = value; }
			}
			
			[global::ProtoBuf.ProtoContract(Name=@"GameResult")]
			public enum GameResult
			{
				
				[global::ProtoBuf.ProtoEnum(Name=@"WIN", Value=1)]
				WIN = 1,
				[global::ProtoBuf.ProtoEnum(Name=@"LOSE", Value=2)]
				LOSE = 2
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyLevelGameResult")]
	public partial class NotifyLevelGameResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// NotifyLevelGameResult holds wintype as a bare uint rather than a WinType, so no enum
		/// mapping is applied on read. winner is a signed int, not the uint used for player ids
		/// elsewhere.
		/// </summary>
		public NotifyLevelGameResult() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _winner = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"winner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int winner
		{
			get { return _winner; }
			set { _winner = value; }
		}
		private uint _wintype = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"wintype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint wintype
		{
			get { return _wintype; }
			set { _wintype = value; }
		}
		private int _level_id = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int level_id
		{
			get { return _level_id; }
			set { _level_id = value; }
		}
		private int _gold_reward = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gold_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int gold_reward
		{
			get { return _gold_reward; }
			set { _gold_reward = value; }
		}
		private int _honour_reward = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"honour_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int honour_reward
		{
			get { return _honour_reward; }
			set { _honour_reward = value; }
		}
		private int _chip_reward = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"chip_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int chip_reward
		{
			get { return _chip_reward; }
			set { _chip_reward = value; }
		}
		/// <summary>
		/// drop_item starts as null, and null is its DefaultValue. It is written only when
		/// assigned, so readers must check it before use.
		/// </summary>
		private DropItemInfo _drop_item = null;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"drop_item", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public DropItemInfo drop_item
		{
			get { return _drop_item; }
			set { _drop_item = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateLevelPassCondition")]
	public partial class UpdateLevelPassCondition : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// UpdateLevelPassCondition carries a list of condition and pass pairs. An empty list
		/// writes zero bytes.
		/// </summary>
		public UpdateLevelPassCondition() {}
		
		private readonly global::System.Collections.Generic.List<LevelPassCondition> _conds = new global::System.Collections.Generic.List<LevelPassCondition>();
		[global::ProtoBuf.ProtoMember(1, Name=@"conds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<LevelPassCondition> conds
		{
			get { return _conds; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelPassCondition")]
		public partial class LevelPassCondition : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// condition is a signed int and pass a uint. Both are omitted when 0, so a condition 0
			/// with pass 0 is written as an empty submessage.
			/// </summary>
			public LevelPassCondition() {}
			
			private int _condition = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int condition
			{
				get { return _condition; }
				set { _condition = value; }
			}
			private uint _pass = default(uint);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint pass
			{
				get { return _pass; }
				set { _pass = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerLeaveGame")]
	public partial class PlayerLeaveGame : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerLeaveGame has model default to GM_STAND_ALONE, so leaving a stand-alone game sends
		/// an empty message and only GM_MULTIPLAYER writes field 1.
		/// </summary>
		public PlayerLeaveGame() {}
		
		private GameModel _model = GameModel.GM_STAND_ALONE;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"model", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(GameModel.GM_STAND_ALONE)]
		public GameModel model
		{
			get { return _model; }
			set { _model = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerLeaveGameDeductReq")]
	public partial class PlayerLeaveGameDeductReq : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerLeaveGameDeductReq has no fields and is an empty payload known only by its type.
		/// </summary>
		public PlayerLeaveGameDeductReq() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerLeaveGameDeductResp")]
	public partial class PlayerLeaveGameDeductResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// PlayerLeaveGameDeductResp holds gold, honour and chips as signed ints, so each may be
		/// negative. Any of them at 0 is not written.
		/// </summary>
		public PlayerLeaveGameDeductResp() {}
		
		private int _gold = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private int _honour = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"honour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int honour
		{
			get { return _honour; }
			set { _honour = value; }
		}
		private int _chips = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int chips
		{
			get { return _chips; }
			set { _chips = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KeepHonour")]
	public partial class KeepHonour : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// KeepHonour has option default to OK, so choosing OK sends an empty message and only
		/// CANCEL writes field 1.
		/// </summary>
		public KeepHonour() {}
		
		private ChooseResult _option = ChooseResult.OK;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(ChooseResult.OK)]
		public ChooseResult option
		{
			get { return _option; }
			set { _option = value; }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"ChooseResult")]
		public enum ChooseResult
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"OK", Value=1)]
			OK = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"CANCEL", Value=2)]
			CANCEL = 2
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KeepHonourResp")]
	public partial class KeepHonourResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// KeepHonourResp returns result as a plain int with no enum mapping, and a 0 result is not
		/// written.
		/// </summary>
		public KeepHonourResp() {}
		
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
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VerifyGameResult")]
	public partial class VerifyGameResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// VerifyGameResult holds opt_type as a bare uint with no enum. A value of 0 leaves the
		/// message empty.
		/// </summary>
		public VerifyGameResult() {}
		
		private uint _opt_type = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint opt_type
		{
			get { return _opt_type; }
			set { _opt_type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
