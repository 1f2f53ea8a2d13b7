/*
 * Pairs a player id with a card id in a protobuf-net message; both are optional fields (1 and 2)
 * that are left off the wire when zero.
 */
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPlayerGetCard")]
	public partial class NotifyPlayerGetCard : global::ProtoBuf.IExtensible
	{
		private global::System.UInt32 _player_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.UInt32))]
		public global::System.UInt32 player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _card_id;
		/// <summary>
		/// card_id is a signed varint with a default of 0, so a card id of 0 cannot be told apart
		/// from an unset card id by the receiver.
		/// </summary>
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
	
}
