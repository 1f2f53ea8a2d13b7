/*
 * Records a player id, skill id, bonus amount and item id as a protobuf-net message of four
 * optional int-encoded fields numbered 1 to 4. Each field is dropped from the output when zero and
 * defaults to zero when missing on input. Undeclared fields are preserved through the extension
 * object.
 */
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifySkillTrigger")]
	public partial class NotifySkillTrigger : global::ProtoBuf.IExtensible
	{
		private global::System.UInt32 _player_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.UInt32))]
		public global::System.UInt32 player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _skill_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int skill_id
		{
			get { return _skill_id; }
			set { _skill_id = value; }
		}
		private int _add_bonus;
		/// <summary>
		/// add_bonus is signed, so a negative bonus is sent as it is, encoded as a 10-byte varint;
		/// a bonus of 0 is not sent at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"add_bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int add_bonus
		{
			get { return _add_bonus; }
			set { _add_bonus = value; }
		}
		private int _item_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
