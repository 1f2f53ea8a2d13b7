/*
 * Records a player, an event id, a land id and an item id as a protobuf-net message of optional
 * fields numbered 1 to 4. Zero values are not written, so a reader sees 0 both for anything the
 * sender left unset and for anything it set to 0.
 */
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyPlayerTriggerEvent")]
	public partial class NotifyPlayerTriggerEvent : global::ProtoBuf.IExtensible
	{
		private global::System.UInt32 _player_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.UInt32))]
		public global::System.UInt32 player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _event_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int event_id
		{
			get { return _event_id; }
			set { _event_id = value; }
		}
		private int _land_id;
		/// <summary>
		/// land_id and item_id use the same int/TwosComplement encoding as event_id. A negative id
		/// is sent as a 10-byte varint, not rejected.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"land_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int land_id
		{
			get { return _land_id; }
			set { _land_id = value; }
		}
		private int _item_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}

		/// <summary>
		/// Unknown fields met while reading are stored here and written back out when the object is
		/// serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
