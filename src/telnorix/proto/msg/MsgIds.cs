// Message ids; the values are the MessageIDManager constants of the same messages.
namespace telnorix.proto.msg
{
	/// <summary>
	/// The ProtoContract name is this enum's name in the protobuf-net contract. Each ProtoEnum
	/// Value repeats the C# constant beside it, so a member goes onto the wire as that integer.
	/// Changing one without the other makes the attribute and the constant disagree. The underlying
	/// type is the default int, and no member is 0, so default(MsgType) or an unset field holds an
	/// unnamed value.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MsgType")]
	public enum MsgType
	{
		
		/// <summary>
		/// 0x111 is 273 in decimal, and the first three members run consecutively from 273 to 275.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"QuestCDKeyResp", Value=0x111)]
		QuestCDKeyResp = 0x111,
		[global::ProtoBuf.ProtoEnum(Name=@"EnterServer", Value=0x112)]
		EnterServer = 0x112,
		[global::ProtoBuf.ProtoEnum(Name=@"EnterPlatResp", Value=0x113)]
		EnterPlatResp = 0x113,
		/// <summary>
		/// Values 0x114 through 0x119 have no member. Casting 0x115 to MsgType therefore gives a
		/// value for which Enum.IsDefined returns false.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"Logout", Value=0x11A)]
		Logout = 0x11A,
		[global::ProtoBuf.ProtoEnum(Name=@"LogoutResp", Value=0x11B)]
		LogoutResp = 0x11B,
		/// <summary>
		/// Heartbeat is 0x11D here, which is distinct from C2S_HEARTBEAT_REQUEST at 0x124 in
		/// RankOpcodeType. The two names do not share a value.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"Heartbeat", Value=0x11D)]
		Heartbeat = 0x11D,
		[global::ProtoBuf.ProtoEnum(Name=@"CancelLogin", Value=0x11E)]
		CancelLogin = 0x11E,
		/// <summary>
		/// Each request is followed by its Resp counterpart at the next value, as with 0x120 then
		/// 0x121, and 0x122 then 0x123.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ModifyCharInfo", Value=0x120)]
		ModifyCharInfo = 0x120,
		[global::ProtoBuf.ProtoEnum(Name=@"ModifyCharInfoResp", Value=0x121)]
		ModifyCharInfoResp = 0x121,
		[global::ProtoBuf.ProtoEnum(Name=@"CharNameReq", Value=0x122)]
		CharNameReq = 0x122,
		[global::ProtoBuf.ProtoEnum(Name=@"CharNameResp", Value=0x123)]
		CharNameResp = 0x123,
		/// <summary>
		/// This member name differs in style from its neighbours. The Name in the attribute matches
		/// it exactly, so the protobuf-net contract uses the same spelling.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MT_SET_PLAYER_IS_ADULT", Value=0x151)]
		MT_SET_PLAYER_IS_ADULT = 0x151,
		/// <summary>
		/// 0x207 and 0x20B lie in the same range as MsgID_PlayerLoadEnd at 0x20D, but they belong
		/// to a different enum. Code that receives a raw id must know which enum to cast it to.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CreateGameRsp", Value=0x207)]
		CreateGameRsp = 0x207,
		[global::ProtoBuf.ProtoEnum(Name=@"EnterGameResp", Value=0x20B)]
		EnterGameResp = 0x20B,
		[global::ProtoBuf.ProtoEnum(Name=@"MyLocation", Value=0x420)]
		MyLocation = 0x420,
		/// <summary>
		/// The chat block runs consecutively from 0x810 to 0x816. It holds three request and
		/// response pairs, each response one above its request, followed by a broadcast at 0x816
		/// that has no request of its own.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MSG_ADD_CHAT_PHRASE_REQUEST", Value=0x810)]
		MSG_ADD_CHAT_PHRASE_REQUEST = 0x810,
		[global::ProtoBuf.ProtoEnum(Name=@"MSG_ADD_CHAT_PHRASE_RESPONSE", Value=0x811)]
		MSG_ADD_CHAT_PHRASE_RESPONSE = 0x811,
		[global::ProtoBuf.ProtoEnum(Name=@"MSG_DELETE_CHAT_PHRASE_REQUEST", Value=0x812)]
		MSG_DELETE_CHAT_PHRASE_REQUEST = 0x812,
		[global::ProtoBuf.ProtoEnum(Name=@"MSG_DELETE_CHAT_PHRASE_RESPONSE", Value=0x813)]
		MSG_DELETE_CHAT_PHRASE_RESPONSE = 0x813,
		[global::ProtoBuf.ProtoEnum(Name=@"MSG_CHAT_REQUEST", Value=0x814)]
		MSG_CHAT_REQUEST = 0x814,
		[global::ProtoBuf.ProtoEnum(Name=@"MSG_CHAT_RESPONSE", Value=0x815)]
		MSG_CHAT_RESPONSE = 0x815,
		[global::ProtoBuf.ProtoEnum(Name=@"MSG_CHAT_BROADCAST", Value=0x816)]
		MSG_CHAT_BROADCAST = 0x816,
		/// <summary>
		/// This pair is 0x868 and 0x869, with the request first and the response one higher.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"EXCHANGE_PRIVILEGE_CODE_REQ", Value=0x868)]
		EXCHANGE_PRIVILEGE_CODE_REQ = 0x868,
		[global::ProtoBuf.ProtoEnum(Name=@"PRIVILEGE_CODE_RESPONSE", Value=0x869)]
		PRIVILEGE_CODE_RESPONSE = 0x869
	}
	
	/// <summary>
	/// Across all five enums in this namespace, no integer value appears twice. A raw id therefore
	/// matches at most one member of at most one enum. A new member that reuses a value from
	/// another enum here would break that one-to-one match.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MsgID")]
	public enum MsgID
	{
		
		/// <summary>
		/// 0x20D is 525 in decimal. It sits apart from the main run, which starts at 0x300.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerLoadEnd", Value=0x20D)]
		MsgID_PlayerLoadEnd = 0x20D,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_VerifyGameResult", Value=0x21B)]
		MsgID_VerifyGameResult = 0x21B,
		/// <summary>
		/// From 0x300 (768), the ids climb in order through 0x33C (828). The gaps at 0x308, 0x30B,
		/// 0x312, 0x315 and 0x32F have no member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyChooseOrderStart", Value=0x300)]
		MsgID_NotifyChooseOrderStart = 0x300,
		/// <summary>
		/// Actions whose names have a Sync counterpart come as consecutive pairs. For example,
		/// PlayerChooseOrder at 0x301 is followed by SyncPlayerChooseOrder at 0x302.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerChooseOrder", Value=0x301)]
		MsgID_PlayerChooseOrder = 0x301,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_SyncPlayerChooseOrder", Value=0x302)]
		MsgID_SyncPlayerChooseOrder = 0x302,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyChooseOrderResult", Value=0x303)]
		MsgID_NotifyChooseOrderResult = 0x303,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyStartTurn", Value=0x304)]
		MsgID_NotifyStartTurn = 0x304,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerRoll", Value=0x305)]
		MsgID_PlayerRoll = 0x305,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_SyncPlayerRollResult", Value=0x306)]
		MsgID_SyncPlayerRollResult = 0x306,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerOperateLand", Value=0x307)]
		MsgID_PlayerOperateLand = 0x307,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyPlayerStartMiniGame", Value=0x309)]
		MsgID_NotifyPlayerStartMiniGame = 0x309,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyPlayerTriggerEvent", Value=0x30A)]
		MsgID_NotifyPlayerTriggerEvent = 0x30A,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyPlayerMoneyChange", Value=0x30C)]
		MsgID_NotifyPlayerMoneyChange = 0x30C,
		/// <summary>
		/// This is the same pattern: PlayerSetAuto at 0x30D, then SyncPlayerSetAuto at 0x30E.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerSetAuto", Value=0x30D)]
		MsgID_PlayerSetAuto = 0x30D,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_SyncPlayerSetAuto", Value=0x30E)]
		MsgID_SyncPlayerSetAuto = 0x30E,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerStepsToCashStrapped", Value=0x30F)]
		MsgID_PlayerStepsToCashStrapped = 0x30F,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_SyncPlayerStepsToCashStrapped", Value=0x310)]
		MsgID_SyncPlayerStepsToCashStrapped = 0x310,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerJailBreakOpt", Value=0x311)]
		MsgID_PlayerJailBreakOpt = 0x311,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_SyncLandsState", Value=0x313)]
		MsgID_SyncLandsState = 0x313,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerFinishTurn", Value=0x314)]
		MsgID_PlayerFinishTurn = 0x314,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerFlyTo", Value=0x316)]
		MsgID_PlayerFlyTo = 0x316,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyPlayerTreasure", Value=0x317)]
		MsgID_NotifyPlayerTreasure = 0x317,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyShowTips", Value=0x318)]
		MsgID_NotifyShowTips = 0x318,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PromptPlayerOpt", Value=0x319)]
		MsgID_PromptPlayerOpt = 0x319,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyGameResult", Value=0x31A)]
		MsgID_NotifyGameResult = 0x31A,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerMoveToDest", Value=0x31B)]
		MsgID_PlayerMoveToDest = 0x31B,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyPlayerMoveTo", Value=0x31C)]
		MsgID_NotifyPlayerMoveTo = 0x31C,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyPlayerJailBreak", Value=0x31D)]
		MsgID_NotifyPlayerJailBreak = 0x31D,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerOptMiniGame", Value=0x31E)]
		MsgID_PlayerOptMiniGame = 0x31E,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_SyncPlayerOptMiniGame", Value=0x31F)]
		MsgID_SyncPlayerOptMiniGame = 0x31F,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerLeaveGame", Value=0x320)]
		MsgID_PlayerLeaveGame = 0x320,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_InitPlayerCash", Value=0x321)]
		MsgID_InitPlayerCash = 0x321,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifySkillTrigger", Value=0x322)]
		MsgID_NotifySkillTrigger = 0x322,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyPlayerDoubleToll", Value=0x323)]
		MsgID_NotifyPlayerDoubleToll = 0x323,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerEquipCard", Value=0x324)]
		MsgID_PlayerEquipCard = 0x324,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_SyncPlayerEquipCard", Value=0x325)]
		MsgID_SyncPlayerEquipCard = 0x325,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_UpdatePlayerCountdown", Value=0x326)]
		MsgID_UpdatePlayerCountdown = 0x326,
		/// <summary>
		/// PlayerUseCardOpt at 0x327 is followed by SyncPlayerUseCard at 0x328, whose name drops
		/// Opt. The pairing shows in the values, not in identical names.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerUseCardOpt", Value=0x327)]
		MsgID_PlayerUseCardOpt = 0x327,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_SyncPlayerUseCard", Value=0x328)]
		MsgID_SyncPlayerUseCard = 0x328,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerExchangeLand", Value=0x329)]
		MsgID_PlayerExchangeLand = 0x329,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerDisplayEnd", Value=0x32A)]
		MsgID_PlayerDisplayEnd = 0x32A,
		/// <summary>
		/// KeepHonour and KeepHonourResp are 0x32B and 0x32C, with the response one above the
		/// request. The same holds for the leave-game deduct pair at 0x33B and 0x33C.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_KeepHonour", Value=0x32B)]
		MsgID_KeepHonour = 0x32B,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_KeepHonourResp", Value=0x32C)]
		MsgID_KeepHonourResp = 0x32C,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerLoan", Value=0x32D)]
		MsgID_PlayerLoan = 0x32D,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerSellLands", Value=0x32E)]
		MsgID_PlayerSellLands = 0x32E,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyPlayerBankrupt", Value=0x330)]
		MsgID_NotifyPlayerBankrupt = 0x330,
		/// <summary>
		/// MsgID_PlayerChooseOrderResult at 0x331 is a separate member from
		/// MsgID_NotifyChooseOrderResult at 0x303. The two names differ only in their middle word.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerChooseOrderResult", Value=0x331)]
		MsgID_PlayerChooseOrderResult = 0x331,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerCancelOpt", Value=0x332)]
		MsgID_PlayerCancelOpt = 0x332,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_SyncPlayerCancelOpt", Value=0x333)]
		MsgID_SyncPlayerCancelOpt = 0x333,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerSignLand", Value=0x334)]
		MsgID_PlayerSignLand = 0x334,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_SyncPlayerSignLand", Value=0x335)]
		MsgID_SyncPlayerSignLand = 0x335,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerRootOther", Value=0x336)]
		MsgID_PlayerRootOther = 0x336,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_SyncPlayerRooted", Value=0x337)]
		MsgID_SyncPlayerRooted = 0x337,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerRobOther", Value=0x338)]
		MsgID_PlayerRobOther = 0x338,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_NotifyLevelGameResult", Value=0x339)]
		MsgID_NotifyLevelGameResult = 0x339,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_UpdateLevelPassCondition", Value=0x33A)]
		MsgID_UpdateLevelPassCondition = 0x33A,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerLeaveGameDeductReq", Value=0x33B)]
		MsgID_PlayerLeaveGameDeductReq = 0x33B,
		[global::ProtoBuf.ProtoEnum(Name=@"MsgID_PlayerLeaveGameDeductResp", Value=0x33C)]
		MsgID_PlayerLeaveGameDeductResp = 0x33C,
		/// <summary>
		/// The MID_ block starts at 0x506 (1286), well above the 0x3xx run. Its pairs are
		/// 0x506/0x507, 0x514/0x515 and 0x516/0x517, each response one above its request.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MID_AVATAR_RENEW_REQ", Value=0x506)]
		MID_AVATAR_RENEW_REQ = 0x506,
		[global::ProtoBuf.ProtoEnum(Name=@"MID_AVATAR_RENEW_RESP", Value=0x507)]
		MID_AVATAR_RENEW_RESP = 0x507,
		[global::ProtoBuf.ProtoEnum(Name=@"MID_GET_MALL_CO_REQUEST", Value=0x514)]
		MID_GET_MALL_CO_REQUEST = 0x514,
		[global::ProtoBuf.ProtoEnum(Name=@"MID_GET_MALL_CO_RESPONSE", Value=0x515)]
		MID_GET_MALL_CO_RESPONSE = 0x515,
		[global::ProtoBuf.ProtoEnum(Name=@"MID_BUY_COMMODITY_REQUEST", Value=0x516)]
		MID_BUY_COMMODITY_REQUEST = 0x516,
		[global::ProtoBuf.ProtoEnum(Name=@"MID_BUY_COMMODITY_RESPONSE", Value=0x517)]
		MID_BUY_COMMODITY_RESPONSE = 0x517,
		/// <summary>
		/// MID_ADD_AVATAR at 0x818 has no paired response in this enum and is its last member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"MID_ADD_AVATAR", Value=0x818)]
		MID_ADD_AVATAR = 0x818
	}
	
	/// <summary>
	/// Names here begin with C2S or S2C. In the 0x800 run, each C2S request is followed by its S2C
	/// response at the next value. The exceptions are S2C_ADD_ITEM at 0x809 and S2C_SEND_ITEM_INFO
	/// at 0x80A, which stand alone.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ItemOpcodeType")]
	public enum ItemOpcodeType
	{
		
		/// <summary>
		/// The guide requests sit below 0x800, at 0x444, 0x445 and 0x449. None of them has an S2C
		/// member in this enum.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_DO_INSTALL_ITEM_GUIDE_REQUEST", Value=0x444)]
		C2S_DO_INSTALL_ITEM_GUIDE_REQUEST = 0x444,
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_DO_INTENSIFY_ITEM_GUIDE_REQUEST", Value=0x445)]
		C2S_DO_INTENSIFY_ITEM_GUIDE_REQUEST = 0x445,
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_DO_EXTRACT_ITEM_REQUEST", Value=0x449)]
		C2S_DO_EXTRACT_ITEM_REQUEST = 0x449,
		/// <summary>
		/// This member at 0x550 is separate from C2S_INTENSIFY_ITEM_SKILL_REQUEST at 0x874. Only
		/// the latter has a response, at 0x875.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_INTENSIFY_ITEM_SKILL_GUID_REQUEST", Value=0x550)]
		C2S_INTENSIFY_ITEM_SKILL_GUID_REQUEST = 0x550,
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_INSTALL_ITEM_REQUEST", Value=0x800)]
		C2S_INSTALL_ITEM_REQUEST = 0x800,
		[global::ProtoBuf.ProtoEnum(Name=@"S2C_INSTALL_ITEM_RESPONSE", Value=0x801)]
		S2C_INSTALL_ITEM_RESPONSE = 0x801,
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_UNINSTALL_ITEM_REQUEST", Value=0x802)]
		C2S_UNINSTALL_ITEM_REQUEST = 0x802,
		[global::ProtoBuf.ProtoEnum(Name=@"S2C_UNINSTALL_ITEM_RESPONSE", Value=0x803)]
		S2C_UNINSTALL_ITEM_RESPONSE = 0x803,
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_INTENSIFY_ITEM_REQUEST", Value=0x804)]
		C2S_INTENSIFY_ITEM_REQUEST = 0x804,
		[global::ProtoBuf.ProtoEnum(Name=@"S2C_INTENSIFY_ITEM_RESPONSE", Value=0x805)]
		S2C_INTENSIFY_ITEM_RESPONSE = 0x805,
		/// <summary>
		/// C2S_EXTRACT_ITEM_REQUEST at 0x806 is distinct from C2S_DO_EXTRACT_ITEM_REQUEST at 0x449.
		/// Only this one has an S2C response, at 0x807.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_EXTRACT_ITEM_REQUEST", Value=0x806)]
		C2S_EXTRACT_ITEM_REQUEST = 0x806,
		[global::ProtoBuf.ProtoEnum(Name=@"S2C_EXTRACT_ITEM_RESPONSE", Value=0x807)]
		S2C_EXTRACT_ITEM_RESPONSE = 0x807,
		[global::ProtoBuf.ProtoEnum(Name=@"S2C_ADD_ITEM", Value=0x809)]
		S2C_ADD_ITEM = 0x809,
		[global::ProtoBuf.ProtoEnum(Name=@"S2C_SEND_ITEM_INFO", Value=0x80A)]
		S2C_SEND_ITEM_INFO = 0x80A,
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_GET_EXTRACT_ITEM_INFO_REQUEST", Value=0x80B)]
		C2S_GET_EXTRACT_ITEM_INFO_REQUEST = 0x80B,
		[global::ProtoBuf.ProtoEnum(Name=@"S2C_GET_EXTRACT_ITEM_INFO_RESPONSE", Value=0x80C)]
		S2C_GET_EXTRACT_ITEM_INFO_RESPONSE = 0x80C,
		/// <summary>
		/// SOLTS is spelled the same way in the member and in its ProtoEnum Name, so the contract
		/// string carries that spelling. Renaming one without the other would make them differ.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_ITEM_SOLTS_UNLOCK_REQUEST", Value=0x80D)]
		C2S_ITEM_SOLTS_UNLOCK_REQUEST = 0x80D,
		[global::ProtoBuf.ProtoEnum(Name=@"S2C_ITEM_SOLTS_UNLOCK_RESPONSE", Value=0x80E)]
		S2C_ITEM_SOLTS_UNLOCK_RESPONSE = 0x80E,
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_ITEM_INFO_NOTIFY_REQUEST", Value=0x81A)]
		C2S_ITEM_INFO_NOTIFY_REQUEST = 0x81A,
		[global::ProtoBuf.ProtoEnum(Name=@"S2C_ITEM_INFO_NOTIFY_RESPONSE", Value=0x81B)]
		S2C_ITEM_INFO_NOTIFY_RESPONSE = 0x81B,
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_INTENSIFY_ITEM_SKILL_REQUEST", Value=0x874)]
		C2S_INTENSIFY_ITEM_SKILL_REQUEST = 0x874,
		[global::ProtoBuf.ProtoEnum(Name=@"S2C_INTENSIFY_ITEM_SKILL_RESPONSE", Value=0x875)]
		S2C_INTENSIFY_ITEM_SKILL_RESPONSE = 0x875
	}
	
	/// <summary>
	/// This enum holds two unpaired members: one C2S at 0x441 and one S2C at 0x850.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"NormalOpcodeType")]
	public enum NormalOpcodeType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_DO_NORMAL_GUIDE_REQUEST", Value=0x441)]
		C2S_DO_NORMAL_GUIDE_REQUEST = 0x441,
		[global::ProtoBuf.ProtoEnum(Name=@"S2C_OPERATE_LEVEL_ITEM", Value=0x850)]
		S2C_OPERATE_LEVEL_ITEM = 0x850
	}
	
	/// <summary>
	/// Values here span from 0x124 (292) to 0x1004 (4100). 0x1003 and 0x1004 are the only values
	/// above 0xFFF in this namespace, and they are still far within int range.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RankOpcodeType")]
	public enum RankOpcodeType
	{
		
		/// <summary>
		/// This id, 0x124, is one above MsgType.CharNameResp at 0x123, yet it lives in a different
		/// enum.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_HEARTBEAT_REQUEST", Value=0x124)]
		C2S_HEARTBEAT_REQUEST = 0x124,
		/// <summary>
		/// The fetch-rank request at 0x1003 is followed by its response at 0x1004.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"C2S_CLIENT_FETCH_RANK_REQUEST", Value=0x1003)]
		C2S_CLIENT_FETCH_RANK_REQUEST = 0x1003,
		[global::ProtoBuf.ProtoEnum(Name=@"S2C_CLIENT_FETCH_RANK_RESPONSE", Value=0x1004)]
		S2C_CLIENT_FETCH_RANK_RESPONSE = 0x1004
	}
	
}
