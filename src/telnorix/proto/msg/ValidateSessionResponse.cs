/*
 * Carries ten optional values as a protobuf-net message: six ints, two strings and two floats.
 * Every member is a plain stored value, and each is skipped on the wire while it equals its
 * declared default, so only changed values cost bytes. Unknown incoming fields are kept in the
 * extension object.
 */
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ValidateSessionResponse")]
	public class ValidateSessionResponse : global::ProtoBuf.IExtensible
	{
		private int _result;
		/// <summary>
		/// The strings start as string.Empty to match DefaultValue(""), so an untouched name or ip
		/// is omitted and reads back empty rather than null. A null assigned later is also left off
		/// the wire.
		/// </summary>
		private string _user_name = string.Empty;
		private int _session_id;
		private string _ip = string.Empty;
		private int _adult;
		private float _rate;
		private float _enterzonetype;
		private int _charid;
		private int _platid;
		private int _vipLevel;
		private global::ProtoBuf.IExtension extensionObject;
		
		public ValidateSessionResponse()
		{
		}
		
		/// <summary>
		/// A negative result under TwosComplement is sent as a ten-byte varint, while 0 is not sent
		/// at all and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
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
		
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string user_name
		{
			get
			{
				return this._user_name;
			}
			set
			{
				this._user_name = value;
			}
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string ip
		{
			get
			{
				return this._ip;
			}
			set
			{
				this._ip = value;
			}
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="adult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int adult
		{
			get
			{
				return this._adult;
			}
			set
			{
				this._adult = value;
			}
		}
		/// <summary>
		/// FixedSize floats use wire type 5. Tag 6 keys as 0x35 followed by four bytes, five in all
		/// for any non-zero value, and tag 7 below keys as 0x3D.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float rate
		{
			get
			{
				return this._rate;
			}
			set
			{
				this._rate = value;
			}
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="enterzonetype", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float enterzonetype
		{
			get
			{
				return this._enterzonetype;
			}
			set
			{
				this._enterzonetype = value;
			}
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="charid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int charid
		{
			get
			{
				return this._charid;
			}
			set
			{
				this._charid = value;
			}
		}
		/// <summary>
		/// Tag 9 is not declared here, so charid at tag 8 is followed by tag 10. A field 9 sent by
		/// a peer goes into the extension object instead of being dropped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired=false, Name="platid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int platid
		{
			get
			{
				return this._platid;
			}
			set
			{
				this._platid = value;
			}
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired=false, Name="vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int vipLevel
		{
			get
			{
				return this._vipLevel;
			}
			set
			{
				this._vipLevel = value;
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
