/*
 * Carries a single land id as protobuf-net field 1. Because 0 equals the default, a land id of 0
 * is not written and an empty message decodes to land_id 0.
 */
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerFlyTo")]
	public partial class PlayerFlyTo : global::ProtoBuf.IExtensible
	{
		private int _land_id;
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
	
}
