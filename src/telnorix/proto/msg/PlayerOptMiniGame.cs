/*
 * A protobuf-net message with a required opt from MiniGameOptType and an optional integer
 * opt_value that is omitted when zero. SyncPlayerOptMiniGame uses this same enum type for its own
 * opt field, so any change here changes both messages.
 */
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerOptMiniGame")]
	public partial class PlayerOptMiniGame : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Members are encoded by number, so values 1 to 3 must stay fixed for both ends to read
		/// the same action.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"MiniGameOptType")]
		public enum MiniGameOptType
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"CHOOSE_GAMEBLE", Value=1)]
			CHOOSE_GAMEBLE = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"PLAY_GAME", Value=2)]
			PLAY_GAME = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"STOP_GAME", Value=3)]
			STOP_GAME = 3
		}

		private PlayerOptMiniGame.MiniGameOptType _opt;
		/// <summary>
		/// Required, so opt is written on every serialization, while opt_value below is skipped
		/// when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public PlayerOptMiniGame.MiniGameOptType opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		private int _opt_value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"opt_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int opt_value
		{
			get { return _opt_value; }
			set { _opt_value = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
