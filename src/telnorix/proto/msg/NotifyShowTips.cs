/*
 * Names a tip from the ShowTips enum, optionally tied to a player id and a list of land ids. tips
 * is the only required field and is written on each serialization. player_id is optional and
 * skipped when zero. lands is a repeated field that adds nothing to the output when empty.
 */
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyShowTips")]
	public partial class NotifyShowTips : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Enum members travel as their numbers 1 to 11, so an existing number must not be reused
		/// or renumbered. No member has the value 0.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ShowTips")]
		public enum ShowTips
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"ROLL_AGAIN", Value=1)]
			ROLL_AGAIN = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"LACK_OF_CASH", Value=2)]
			LACK_OF_CASH = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"NO_LAND", Value=3)]
			NO_LAND = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"JAIL_BREAK_FAIL", Value=4)]
			JAIL_BREAK_FAIL = 4,
			[global::ProtoBuf.ProtoEnum(Name=@"READY_THREE_COLORS", Value=5)]
			READY_THREE_COLORS = 5,
			[global::ProtoBuf.ProtoEnum(Name=@"READY_ONE_AREA", Value=6)]
			READY_ONE_AREA = 6,
			[global::ProtoBuf.ProtoEnum(Name=@"READY_ALL_PARKS", Value=7)]
			READY_ALL_PARKS = 7,
			[global::ProtoBuf.ProtoEnum(Name=@"REMAIN_THREE_BOUT", Value=8)]
			REMAIN_THREE_BOUT = 8,
			[global::ProtoBuf.ProtoEnum(Name=@"ROLL_PRECISION", Value=9)]
			ROLL_PRECISION = 9,
			[global::ProtoBuf.ProtoEnum(Name=@"CANNOT_BUILD", Value=10)]
			CANNOT_BUILD = 10,
			[global::ProtoBuf.ProtoEnum(Name=@"NOT_OLYMPIC", Value=11)]
			NOT_OLYMPIC = 11
		}

		private NotifyShowTips.ShowTips _tips;
		/// <summary>
		/// Marked required and given no DefaultValue, so protobuf-net writes this field on every
		/// serialization, unlike the optional fields below.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public NotifyShowTips.ShowTips tips
		{
			get { return _tips; }
			set { _tips = value; }
		}
		private global::System.UInt32 _player_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.UInt32))]
		public global::System.UInt32 player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		/// <summary>
		/// A readonly list that is filled in place: callers add to lands instead of assigning it,
		/// and decoded ids are appended in the order they arrive on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _lands = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"lands", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> lands
		{
			get { return _lands; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
