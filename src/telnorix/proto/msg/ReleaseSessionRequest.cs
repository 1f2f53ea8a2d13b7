/*
 * Carries an int session id and a string user name as a protobuf-net message. Both members are
 * marked required, and the extension object keeps any incoming fields this class does not declare.
 */
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReleaseSessionRequest")]
	public class ReleaseSessionRequest : global::ProtoBuf.IExtensible
	{
		private int _session_id;
		private string _username;
		private global::ProtoBuf.IExtension extensionObject;
		
		public ReleaseSessionRequest()
		{
		}
		
		/// <summary>
		/// A negative id is sent as a ten-byte varint because TwosComplement sign-extends int to 64
		/// bits. An id of 1 encodes as key 0x08 followed by 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int session_id
		{
			get
			{
				return this._session_id;
			}
			set
			{
				this._session_id = value;
			}
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string username
		{
			get
			{
				return this._username;
			}
			set
			{
				this._username = value;
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
