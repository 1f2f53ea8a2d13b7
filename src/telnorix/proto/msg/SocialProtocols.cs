// Friends, chat phrases and mail.
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendRequest")]
	public partial class AddFriendRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The request carries three independent optional scalars: the account number, an online
		/// flag as uint, and a ulong mail_id. Any of them left at 0 is omitted, so the smallest
		/// non-empty message is a single field.
		/// </summary>
		public AddFriendRequest() {}
		
		private uint _accid = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint accid
		{
			get { return _accid; }
			set { _accid = value; }
		}
		private uint _online = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint online
		{
			get { return _online; }
			set { _online = value; }
		}
		/// <summary>
		/// mail_id is a ulong varint. Values up to 127 take one byte, and the largest ulong takes
		/// ten. The same field number 3 and type appear in AddFriendResponse, so a reply can carry
		/// back the id it was given.
		/// </summary>
		private ulong _mail_id = default(ulong);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong mail_id
		{
			get { return _mail_id; }
			set { _mail_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendResponse")]
	public partial class AddFriendResponse : global::ProtoBuf.IExtensible
	{
		public AddFriendResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The nested BaseInfo defaults to null and is written only when it is assigned. A receiver
		/// that reads b_info without a null check fails whenever the sender left it out, for
		/// example on an error result.
		/// </summary>
		private BaseInfo _b_info = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"b_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public BaseInfo b_info
		{
			get { return _b_info; }
			set { _b_info = value; }
		}
		/// <summary>
		/// mail_id is echoed as field 3, so the response can be matched to the request that named
		/// the same mail_id.
		/// </summary>
		private ulong _mail_id = default(ulong);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong mail_id
		{
			get { return _mail_id; }
			set { _mail_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DelFriendRequest")]
	public partial class DelFriendRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The only field is the target accid. An instance with accid 0 encodes to an empty
		/// message.
		/// </summary>
		public DelFriendRequest() {}
		
		private uint _accid = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint accid
		{
			get { return _accid; }
			set { _accid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DelFriendResponse")]
	public partial class DelFriendResponse : global::ProtoBuf.IExtensible
	{
		public DelFriendResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// DelFriendResponse returns accid alongside result, so the handler can tell which friend
		/// the result refers to without keeping request state.
		/// </summary>
		private uint _accid = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint accid
		{
			get { return _accid; }
			set { _accid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSingleFriendInfoRequest")]
	public partial class GetSingleFriendInfoRequest : global::ProtoBuf.IExtensible
	{
		public GetSingleFriendInfoRequest() {}
		
		private uint _accid = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint accid
		{
			get { return _accid; }
			set { _accid = value; }
		}
		/// <summary>
		/// version is a signed int. A negative value pays the ten-byte varint cost described above,
		/// and 0 is omitted.
		/// </summary>
		private int _version = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int version
		{
			get { return _version; }
			set { _version = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSingleFriendInfoResponse")]
	public partial class GetSingleFriendInfoResponse : global::ProtoBuf.IExtensible
	{
		public GetSingleFriendInfoResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// friendinfo is the Friend message and stays null when absent, so callers must check it
		/// before use regardless of result.
		/// </summary>
		private Friend _friendinfo = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendinfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Friend friendinfo
		{
			get { return _friendinfo; }
			set { _friendinfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFriendListRequest")]
	public partial class GetFriendListRequest : global::ProtoBuf.IExtensible
	{
		public GetFriendListRequest() {}
		
		/// <summary>
		/// page here is an int, while the mall request uses a uint page. Values from one cannot be
		/// assigned to the other without a cast.
		/// </summary>
		private int _page = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int page
		{
			get { return _page; }
			set { _page = value; }
		}
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFriendListResponse")]
	public partial class GetFriendListResponse : global::ProtoBuf.IExtensible
	{
		public GetFriendListResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The friend list is wrapped in a nested FriendList object instead of sitting directly on
		/// the response. A null friends writes nothing and decodes back as null. A non-null but
		/// empty FriendList is still written as tag 0x12 with length 0, so it decodes as a present,
		/// empty wrapper.
		/// </summary>
		private FriendList _friends = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FriendList friends
		{
			get { return _friends; }
			set { _friends = value; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendList")]
		public partial class FriendList : global::ProtoBuf.IExtensible
		{
			public FriendList() {}
			
			/// <summary>
			/// b_infos is a getter-only repeated BaseInfo field inside the wrapper, so reaching an
			/// entry takes response.friends.b_infos after checking that friends is not null.
			/// </summary>
			private readonly global::System.Collections.Generic.List<BaseInfo> _b_infos = new global::System.Collections.Generic.List<BaseInfo>();
			[global::ProtoBuf.ProtoMember(1, Name=@"b_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<BaseInfo> b_infos
			{
				get { return _b_infos; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		/// <summary>
		/// This is the response's own extension store, separate from the one inside FriendList.
		/// Unknown fields are kept at the nesting level where they were read.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddChatPhraseRequest")]
	public partial class AddChatPhraseRequest : global::ProtoBuf.IExtensible
	{
		public AddChatPhraseRequest() {}
		
		/// <summary>
		/// The phrase text is sent as-is. This request has no id field: the id comes back on
		/// AddChatPhraseResponse.phrase as a Phrase object.
		/// </summary>
		private string _phrase = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"phrase", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string phrase
		{
			get { return _phrase; }
			set { _phrase = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddChatPhraseResponse")]
	public partial class AddChatPhraseResponse : global::ProtoBuf.IExtensible
	{
		public AddChatPhraseResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// phrase is a nested Phrase message that defaults to null and is omitted when unset. It
		/// shares the property name with the string field of AddChatPhraseRequest but has a
		/// different type.
		/// </summary>
		private Phrase _phrase = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"phrase", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Phrase phrase
		{
			get { return _phrase; }
			set { _phrase = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteChatPhraseRequest")]
	public partial class DeleteChatPhraseRequest : global::ProtoBuf.IExtensible
	{
		public DeleteChatPhraseRequest() {}
		
		/// <summary>
		/// Phrases are deleted by a ulong uuid. A uuid of 0 is not transmitted and decodes as 0 on
		/// the other side.
		/// </summary>
		private ulong _uuid = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteChatPhraseResponse")]
	public partial class DeleteChatPhraseResponse : global::ProtoBuf.IExtensible
	{
		public DeleteChatPhraseResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The deleted uuid is returned as field 2, so the caller can remove the matching local
		/// entry when the response arrives.
		/// </summary>
		private ulong _uuid = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatRequest")]
	public partial class ChatRequest : global::ProtoBuf.IExtensible
	{
		public ChatRequest() {}
		
		/// <summary>
		/// ChatRequest carries only the phrase string. Sender identity is not part of this message,
		/// whereas ChatBroadcast carries an accid.
		/// </summary>
		private string _phrase = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"phrase", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string phrase
		{
			get { return _phrase; }
			set { _phrase = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatResponse")]
	public partial class ChatResponse : global::ProtoBuf.IExtensible
	{
		public ChatResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatBroadcast")]
	public partial class ChatBroadcast : global::ProtoBuf.IExtensible
	{
		public ChatBroadcast() {}
		
		/// <summary>
		/// The broadcast adds the sender accid (field 1) and a uint type (field 3) to the phrase
		/// (field 2). If all three are at their defaults, the broadcast encodes to zero bytes.
		/// </summary>
		private uint _accid = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint accid
		{
			get { return _accid; }
			set { _accid = value; }
		}
		private string _phrase = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"phrase", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string phrase
		{
			get { return _phrase; }
			set { _phrase = value; }
		}
		private uint _type = default(uint);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendMailRequest")]
	public partial class SendMailRequest : global::ProtoBuf.IExtensible
	{
		public SendMailRequest() {}
		
		/// <summary>
		/// The enum default is SYSTEM_NOTICE_MAIL rather than the zero member, so protobuf-net
		/// omits the field exactly when type equals SYSTEM_NOTICE_MAIL. Any other value is written
		/// as its underlying integer varint, and a missing field 1 decodes as SYSTEM_NOTICE_MAIL.
		/// </summary>
		private MailType.Type _type = MailType.Type.SYSTEM_NOTICE_MAIL;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MailType.Type.SYSTEM_NOTICE_MAIL)]
		public MailType.Type type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// receiver_id is a uint account number. When it is 0 it is not sent.
		/// </summary>
		private uint _receiver_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"receiver_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint receiver_id
		{
			get { return _receiver_id; }
			set { _receiver_id = value; }
		}
		/// <summary>
		/// Every field of SendMailRequest is optional, so the message is valid even with only some
		/// of its values set.
		/// </summary>
		private ulong _mail_id = default(ulong);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong mail_id
		{
			get { return _mail_id; }
			set { _mail_id = value; }
		}
		private string _title = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
		private string _body = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string body
		{
			get { return _body; }
			set { _body = value; }
		}
		/// <summary>
		/// attachment is a nested Attachment message, omitted when null. A mail with no attachment
		/// therefore costs no bytes for field 6.
		/// </summary>
		private Attachment _attachment = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"attachment", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public Attachment attachment
		{
			get { return _attachment; }
			set { _attachment = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendMailResponse")]
	public partial class SendMailResponse : global::ProtoBuf.IExtensible
	{
		public SendMailResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The response repeats the mail type under field 2 with the same SYSTEM_NOTICE_MAIL
		/// default. When that value is returned, nothing is written for the field.
		/// </summary>
		private MailType.Type _type = MailType.Type.SYSTEM_NOTICE_MAIL;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MailType.Type.SYSTEM_NOTICE_MAIL)]
		public MailType.Type type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailListRequest")]
	public partial class MailListRequest : global::ProtoBuf.IExtensible
	{
		public MailListRequest() {}
		
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		/// <summary>
		/// ask_count is a signed int with no bound checked here. How many entries come back is
		/// whatever the responder puts into MailListResponse.
		/// </summary>
		private int _ask_count = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ask_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int ask_count
		{
			get { return _ask_count; }
			set { _ask_count = value; }
		}
		/// <summary>
		/// mail_kind defaults to MailType.MailKind.SYSTEM, which is omitted on the wire. A request
		/// that leaves it unset and one that sets SYSTEM explicitly are byte-identical. The same
		/// default is used by every mail_kind field below.
		/// </summary>
		private MailType.MailKind _mail_kind = MailType.MailKind.SYSTEM;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mail_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MailType.MailKind.SYSTEM)]
		public MailType.MailKind mail_kind
		{
			get { return _mail_kind; }
			set { _mail_kind = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailListResponse")]
	public partial class MailListResponse : global::ProtoBuf.IExtensible
	{
		public MailListResponse() {}
		
		/// <summary>
		/// mail_count is a separate field 1 and is not derived from mail_list. Nothing in this
		/// class keeps the two equal, so a reader should not assume mail_count == mail_list.Count.
		/// </summary>
		private int _mail_count = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mail_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int mail_count
		{
			get { return _mail_count; }
			set { _mail_count = value; }
		}
		/// <summary>
		/// mail_list appends each decoded MailInfo in wire order and is never null. With no mail,
		/// the list is empty and field 2 does not appear.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MailInfo> _mail_list = new global::System.Collections.Generic.List<MailInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"mail_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MailInfo> mail_list
		{
			get { return _mail_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FetchMailAttachmentRequest")]
	public partial class FetchMailAttachmentRequest : global::ProtoBuf.IExtensible
	{
		public FetchMailAttachmentRequest() {}
		
		/// <summary>
		/// The attachment is addressed by mail_id together with acc_id and mail_kind. Leaving
		/// mail_kind unset means SYSTEM, as shown by the field default.
		/// </summary>
		private ulong _mail_id = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong mail_id
		{
			get { return _mail_id; }
			set { _mail_id = value; }
		}
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		private MailType.MailKind _mail_kind = MailType.MailKind.SYSTEM;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mail_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MailType.MailKind.SYSTEM)]
		public MailType.MailKind mail_kind
		{
			get { return _mail_kind; }
			set { _mail_kind = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FetchMailAttachmentResponse")]
	public partial class FetchMailAttachmentResponse : global::ProtoBuf.IExtensible
	{
		public FetchMailAttachmentResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private ulong _mail_id = default(ulong);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong mail_id
		{
			get { return _mail_id; }
			set { _mail_id = value; }
		}
		/// <summary>
		/// The response reports the fetched mail's type under field 3, with the same omitted
		/// default as the other MailType.Type fields.
		/// </summary>
		private MailType.Type _type = MailType.Type.SYSTEM_NOTICE_MAIL;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MailType.Type.SYSTEM_NOTICE_MAIL)]
		public MailType.Type type
		{
			get { return _type; }
			set { _type = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteMailRequest")]
	public partial class DeleteMailRequest : global::ProtoBuf.IExtensible
	{
		public DeleteMailRequest() {}
		
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		/// <summary>
		/// This repeated ulong field is not marked packed, so each id gets its own tag. For
		/// example, {5, 300} is written as 10 05 10 AC 02, which is five bytes. An empty list
		/// writes nothing. Duplicate ids stay as separate elements.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ulong> _mail_id_list = new global::System.Collections.Generic.List<ulong>();
		[global::ProtoBuf.ProtoMember(2, Name=@"mail_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<ulong> mail_id_list
		{
			get { return _mail_id_list; }
		}
		private MailType.MailKind _mail_kind = MailType.MailKind.SYSTEM;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mail_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MailType.MailKind.SYSTEM)]
		public MailType.MailKind mail_kind
		{
			get { return _mail_kind; }
			set { _mail_kind = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteMailResponse")]
	public partial class DeleteMailResponse : global::ProtoBuf.IExtensible
	{
		public DeleteMailResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// The response list uses the same unpacked field-2 encoding as the request. It is filled
		/// by appending, so its order follows the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ulong> _mail_id_list = new global::System.Collections.Generic.List<ulong>();
		[global::ProtoBuf.ProtoMember(2, Name=@"mail_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<ulong> mail_id_list
		{
			get { return _mail_id_list; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailAllReadRequest")]
	public partial class MailAllReadRequest : global::ProtoBuf.IExtensible
	{
		public MailAllReadRequest() {}
		
		/// <summary>
		/// MailAllReadRequest names only the account and the mail kind, with no id list. Any
		/// selection of mails is left to the receiver.
		/// </summary>
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		private MailType.MailKind _mail_kind = MailType.MailKind.SYSTEM;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mail_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MailType.MailKind.SYSTEM)]
		public MailType.MailKind mail_kind
		{
			get { return _mail_kind; }
			set { _mail_kind = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailClearReq")]
	public partial class MailClearReq : global::ProtoBuf.IExtensible
	{
		public MailClearReq() {}
		
		/// <summary>
		/// MailClearReq has the same two fields and field numbers as MailAllReadRequest. The two
		/// can only be told apart by the contract type chosen when decoding, not by their bytes.
		/// </summary>
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		private MailType.MailKind _mail_kind = MailType.MailKind.SYSTEM;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mail_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MailType.MailKind.SYSTEM)]
		public MailType.MailKind mail_kind
		{
			get { return _mail_kind; }
			set { _mail_kind = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleChatRecordRequest")]
	public partial class SingleChatRecordRequest : global::ProtoBuf.IExtensible
	{
		public SingleChatRecordRequest() {}
		
		/// <summary>
		/// One record is addressed by mail_id plus mail_kind, and both default to values that are
		/// not written.
		/// </summary>
		private ulong _mail_id = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong mail_id
		{
			get { return _mail_id; }
			set { _mail_id = value; }
		}
		private MailType.MailKind _mail_kind = MailType.MailKind.SYSTEM;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mail_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MailType.MailKind.SYSTEM)]
		public MailType.MailKind mail_kind
		{
			get { return _mail_kind; }
			set { _mail_kind = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleChatRecordResponse")]
	public partial class SingleChatRecordResponse : global::ProtoBuf.IExtensible
	{
		public SingleChatRecordResponse() {}
		
		/// <summary>
		/// This response carries only a result code. Any change in the record must be fetched again
		/// through the list request.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatRecordListRequest")]
	public partial class ChatRecordListRequest : global::ProtoBuf.IExtensible
	{
		public ChatRecordListRequest() {}
		
		private ulong _mail_id = default(ulong);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong mail_id
		{
			get { return _mail_id; }
			set { _mail_id = value; }
		}
		private MailType.MailKind _mail_kind = MailType.MailKind.SYSTEM;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mail_kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MailType.MailKind.SYSTEM)]
		public MailType.MailKind mail_kind
		{
			get { return _mail_kind; }
			set { _mail_kind = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatRecordListResponse")]
	public partial class ChatRecordListResponse : global::ProtoBuf.IExtensible
	{
		public ChatRecordListResponse() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// chat_record_list is the getter-only repeated ChatRecord field. It is returned in the
		/// order the sender added the entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ChatRecord> _chat_record_list = new global::System.Collections.Generic.List<ChatRecord>();
		[global::ProtoBuf.ProtoMember(2, Name=@"chat_record_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ChatRecord> chat_record_list
		{
			get { return _chat_record_list; }
		}
		/// <summary>
		/// reply_name is a plain string, and when it is empty it is indistinguishable from an
		/// omitted field 3.
		/// </summary>
		private string _reply_name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reply_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string reply_name
		{
			get { return _reply_name; }
			set { _reply_name = value; }
		}
		/// <summary>
		/// flower_sender_info is a nested FlowerSenderInfo that stays null when field 4 is absent.
		/// </summary>
		private FlowerSenderInfo _flower_sender_info = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"flower_sender_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
		public FlowerSenderInfo flower_sender_info
		{
			get { return _flower_sender_info; }
			set { _flower_sender_info = value; }
		}
		
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FlowerSenderInfo")]
		public partial class FlowerSenderInfo : global::ProtoBuf.IExtensible
		{
			public FlowerSenderInfo() {}
			
			/// <summary>
			/// The wire Name here is camelCase, unlike the snake_case names elsewhere. These Name
			/// values only label the schema. Binary encoding matches by field number, so renaming
			/// does not change the bytes.
			/// </summary>
			private int _flowerNum = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"flowerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
			public int flowerNum
			{
				get { return _flowerNum; }
				set { _flowerNum = value; }
			}
			/// <summary>
			/// acc_id inside FlowerSenderInfo is a uint, matching the other account fields, and is
			/// omitted at 0.
			/// </summary>
			private uint _acc_id = default(uint);
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
			public uint acc_id
			{
				get { return _acc_id; }
				set { _acc_id = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailCountNotice")]
	public partial class MailCountNotice : global::ProtoBuf.IExtensible
	{
		public MailCountNotice() {}
		
		/// <summary>
		/// The notice carries a single uint count. A count of 0 encodes to an empty message.
		/// </summary>
		private uint _count = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateHpTime")]
	public partial class UpdateHpTime : global::ProtoBuf.IExtensible
	{
		public UpdateHpTime() {}
		
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		/// <summary>
		/// hp_sentdate is a signed 64-bit value passed through without conversion. Negative values
		/// take ten varint bytes, and 0 is omitted.
		/// </summary>
		private long _hp_sentdate = default(long);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hp_sentdate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
		public long hp_sentdate
		{
			get { return _hp_sentdate; }
			set { _hp_sentdate = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MallFlowerReq")]
	public partial class MallFlowerReq : global::ProtoBuf.IExtensible
	{
		public MallFlowerReq() {}
		
		private uint _acc_id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint acc_id
		{
			get { return _acc_id; }
			set { _acc_id = value; }
		}
		/// <summary>
		/// flower_num is a uint here, while FlowerSenderInfo.flowerNum is an int, so moving a value
		/// between them needs a cast.
		/// </summary>
		private uint _flower_num = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"flower_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
		public uint flower_num
		{
			get { return _flower_num; }
			set { _flower_num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MallFlowerResp")]
	public partial class MallFlowerResp : global::ProtoBuf.IExtensible
	{
		public MallFlowerResp() {}
		
		/// <summary>
		/// MallFlowerResp returns only the result code. Neither the sent count nor the recipient is
		/// echoed back.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The extension store keeps unknown fields for this response, as in every other message in
		/// this file, and is created only when requested.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
