/*
 * Names a player, a mini game, a gameble_id and a times count as a protobuf-net message of four
 * optional integer fields numbered 1 to 4. Each field is omitted when zero and reads back as zero
 * when absent. Fields the class does not declare are kept in the extension object.
 */
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPlayerStartMiniGame")]
	public partial class NotifyPlayerStartMiniGame : global::ProtoBuf.IExtensible
	{
		private global::System.UInt32 _player_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.UInt32))]
		public global::System.UInt32 player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _game_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"game_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int game_id
		{
			get { return _game_id; }
			set { _game_id = value; }
		}
		private int _gameble_id;
		/// <summary>
		/// Tag 3 is what identifies this field on the wire. Renaming the C# property leaves the
		/// encoding unchanged, but changing the tag number breaks agreement with existing senders
		/// and readers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gameble_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int gameble_id
		{
			get { return _gameble_id; }
			set { _gameble_id = value; }
		}
		private int _times;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
