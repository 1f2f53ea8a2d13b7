// Message ids of the player-data pushes; the values are the MessageIDManager constants.
namespace telnorix.proto.commondata
{
	/// <summary>
	/// Only the numeric values travel on the wire; the Name strings matter for schema output, not
	/// for encoding.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MSGID")]
	public enum MSGID
	{
		
		/// <summary>
		/// Each ProtoEnum Value states the member's C# value a second time; keep the two equal when
		/// editing.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_GAMEPLATFORM_UPDATE", Value=0x51C)]
		MSGID_GAMEPLATFORM_UPDATE = 0x51C,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_CHAT_ANNOUNCE_NTF", Value=0x876)]
		MSGID_CHAT_ANNOUNCE_NTF = 0x876,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_CHARM_UPDATECHARNAME", Value=0x880)]
		MSGID_CHARM_UPDATECHARNAME = 0x880,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_CHARM_UPDATEGOLD", Value=0x881)]
		MSGID_CHARM_UPDATEGOLD = 0x881,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_CHARM_UPDATEDIAMOND", Value=0x882)]
		MSGID_CHARM_UPDATEDIAMOND = 0x882,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_CHARM_UPDATEEXP", Value=0x883)]
		MSGID_CHARM_UPDATEEXP = 0x883,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_CHARM_UPDATEHONOUR", Value=0x884)]
		MSGID_CHARM_UPDATEHONOUR = 0x884,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_CHARM_UPDATECHARM", Value=0x885)]
		MSGID_CHARM_UPDATECHARM = 0x885,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_CHARM_UPDATEHP", Value=0x886)]
		MSGID_CHARM_UPDATEHP = 0x886,
		/// <summary>
		/// Values are sparse and ascending: 0x887 is skipped before this member and 0x889 and 0x88A
		/// after it. A new member needs a value not already used in this list.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_CHARM_UPDATESIGNATURE", Value=0x888)]
		MSGID_CHARM_UPDATESIGNATURE = 0x888,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_CHAT_SETHEADPICTURE_REQ", Value=0x88B)]
		MSGID_CHAT_SETHEADPICTURE_REQ = 0x88B,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_SETMD5ICON_REQ", Value=0x88C)]
		MSGID_SETMD5ICON_REQ = 0x88C,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_PROP_UPDATEMONTHCARDINFO", Value=0x88D)]
		MSGID_PROP_UPDATEMONTHCARDINFO = 0x88D,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_PROP_UPDATESPECIALITEMINFO", Value=0x88E)]
		MSGID_PROP_UPDATESPECIALITEMINFO = 0x88E,
		[global::ProtoBuf.ProtoEnum(Name=@"MSGID_COMMODITY_UPDATE_NTF", Value=0x89E)]
		MSGID_COMMODITY_UPDATE_NTF = 0x89E
	}
	
}
