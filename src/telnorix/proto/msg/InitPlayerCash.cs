/*
 * Holds a starting cash value and a list of per-player cash and treasure entries as a protobuf-net
 * message. default_init_cash is field 1, and each PlayerCash entry is one item of repeated field
 * 2. PlayerCash is itself a nested message with player_id, cash and treasure as fields 1 to 3.
 * Both types keep fields they do not declare in their extension object, so those fields survive a
 * read followed by a rewrite.
 */
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitPlayerCash")]
	public partial class InitPlayerCash : global::ProtoBuf.IExtensible
	{
		private int _default_init_cash;
		/// <summary>
		/// Optional field 1 with a DefaultValue of 0, so a value of 0 is not written and an absent
		/// field reads back as 0; a receiver cannot tell the two apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"default_init_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int default_init_cash
		{
			get { return _default_init_cash; }
			set { _default_init_cash = value; }
		}
		/// <summary>
		/// The list is created once and exposed without a setter, so protobuf-net appends decoded
		/// entries into it. An empty list puts nothing on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<InitPlayerCash.PlayerCash> _initcash = new global::System.Collections.Generic.List<InitPlayerCash.PlayerCash>();
		[global::ProtoBuf.ProtoMember(2, Name=@"initcash", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<InitPlayerCash.PlayerCash> initcash
		{
			get { return _initcash; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Extension storage is created lazily: while nothing is stored and createIfMissing is
		/// false, the helper hands back the null field unchanged.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerCash")]
		public partial class PlayerCash : global::ProtoBuf.IExtensible
		{
			private global::System.UInt32 _player_id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.UInt32))]
			public global::System.UInt32 player_id
			{
				get { return _player_id; }
				set { _player_id = value; }
			}
			private int _cash;
			/// <summary>
			/// cash and treasure are signed and TwosComplement-encoded, so a negative amount takes
			/// a 10-byte varint. Zero is omitted like the other defaults.
			/// </summary>
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int cash
			{
				get { return _cash; }
				set { _cash = value; }
			}
			private int _treasure;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"treasure", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int treasure
			{
				get { return _treasure; }
				set { _treasure = value; }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

	}
	
}
