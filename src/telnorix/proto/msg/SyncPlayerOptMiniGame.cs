/*
 * Carries a player's mini-game action and its outcome. The action type reuses
 * PlayerOptMiniGame.MiniGameOptType and is the one required field, followed by optional player_id,
 * result, opt_value, times and income. result is an enum that defaults to WIN, not zero. The
 * integer fields are skipped when zero, so the encoded message stays small when most values are
 * unset.
 */
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPlayerOptMiniGame")]
	public partial class SyncPlayerOptMiniGame : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// WIN is 1 and LOSE is 2 on the wire; there is no member with the value 0.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"GameResult")]
		public enum GameResult
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"WIN", Value=1)]
			WIN = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"LOSE", Value=2)]
			LOSE = 2
		}

		private PlayerOptMiniGame.MiniGameOptType _opt;
		/// <summary>
		/// Required field 1, written every time whatever its value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public PlayerOptMiniGame.MiniGameOptType opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		private global::System.UInt32 _player_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.UInt32))]
		public global::System.UInt32 player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private SyncPlayerOptMiniGame.GameResult _result = SyncPlayerOptMiniGame.GameResult.WIN;
		/// <summary>
		/// WIN is both the initializer and the DefaultValue, so a WIN result is never written and a
		/// missing field 3 decodes as WIN. A reader therefore cannot tell a reported win from an
		/// omitted result.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(SyncPlayerOptMiniGame.GameResult.WIN)]
		public SyncPlayerOptMiniGame.GameResult result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _opt_value;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"opt_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int opt_value
		{
			get { return _opt_value; }
			set { _opt_value = value; }
		}
		private int _times;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		private int _income;
		/// <summary>
		/// income is signed, so a negative amount is accepted and sent as a 10-byte varint; an
		/// income of 0 is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"income", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int income
		{
			get { return _income; }
			set { _income = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
