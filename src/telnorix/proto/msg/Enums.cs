// Value enums shared by several messages.
namespace telnorix.proto.msg
{
	/// <summary>
	/// ProtoEnum writes each member as its number, never its name. Renaming a member leaves the
	/// bytes unchanged, but changing a Value changes them, so every Value must stay equal to its C#
	/// constant. default(GameModel) is 0, and no member has that value. Message fields of this type
	/// therefore start at GM_STAND_ALONE through their own initializer rather than through
	/// default(T).
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"GameModel")]
	public enum GameModel
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"GM_STAND_ALONE", Value=1)]
		GM_STAND_ALONE = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"GM_MULTIPLAYER", Value=2)]
		GM_MULTIPLAYER = 2
	}
	
	/// <summary>
	/// Message fields of this type start at GD_GOLD (1) and declare that value as their
	/// DefaultValue. protobuf-net leaves out an optional member that equals its DefaultValue, so a
	/// GD_GOLD difficulty is never written, and a reader that finds no field gets GD_GOLD back.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"GameDifficulty")]
	public enum GameDifficulty
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"GD_GOLD", Value=1)]
		GD_GOLD = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"GD_CHIPS_PRIMARY", Value=2)]
		GD_CHIPS_PRIMARY = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"GD_CHIPS_MIDDLE", Value=3)]
		GD_CHIPS_MIDDLE = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"GD_CHIPS_ADVANCED", Value=4)]
		GD_CHIPS_ADVANCED = 4
	}
	
	/// <summary>
	/// The four members run 1 to 4 with no gaps. EnterGameResp.type starts at GT_INSTANT_SINGLE, so
	/// that value travels as an absent field rather than as a written 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"GameType")]
	public enum GameType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"GT_INSTANT_SINGLE", Value=1)]
		GT_INSTANT_SINGLE = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"GT_INSTANT_TEAM", Value=2)]
		GT_INSTANT_TEAM = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"GT_FRIEND_SINGLE", Value=3)]
		GT_FRIEND_SINGLE = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"GT_FRIEND_TEAM", Value=4)]
		GT_FRIEND_TEAM = 4
	}
	
	/// <summary>
	/// Ten members are numbered densely from 1 to 10. Only the number crosses the wire, so a new
	/// member needs a number that no peer already reads with another meaning.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ActionType")]
	public enum ActionType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"AT_START", Value=1)]
		AT_START = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"AT_READY", Value=2)]
		AT_READY = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"AT_CANCEL", Value=3)]
		AT_CANCEL = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"AT_LEAVE", Value=4)]
		AT_LEAVE = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"AT_EXIT", Value=5)]
		AT_EXIT = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"AT_KICK", Value=6)]
		AT_KICK = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"AT_CHANGE_ROOM", Value=7)]
		AT_CHANGE_ROOM = 7,
		[global::ProtoBuf.ProtoEnum(Name=@"AT_CLOSE", Value=8)]
		AT_CLOSE = 8,
		[global::ProtoBuf.ProtoEnum(Name=@"AT_OPEN", Value=9)]
		AT_OPEN = 9,
		[global::ProtoBuf.ProtoEnum(Name=@"AT_CHANGE_POS", Value=10)]
		AT_CHANGE_POS = 10
	}
	
	/// <summary>
	/// The numbers skip 1, 2 and 5, so casting an int from one of those gaps gives a GuideType with
	/// no name. GT_GAMEPLAY_REPEAT is the member equal to 0, so it is what default(GuideType)
	/// yields.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"GuideType")]
	public enum GuideType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"GT_GAMEPLAY_REPEAT", Value=0)]
		GT_GAMEPLAY_REPEAT = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"GT_ITEM", Value=3)]
		GT_ITEM = 3,
		/// <summary>
		/// ITEM_CARD and GT_ITEM are both 3, which makes them the same enum value. Either name
		/// compares equal to a decoded 3, and Enum.ToString on that value returns only one of the
		/// two names.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"ITEM_CARD", Value=3)]
		ITEM_CARD = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"GT_SEND_FLOWER", Value=4)]
		GT_SEND_FLOWER = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"GT_WELCOME", Value=6)]
		GT_WELCOME = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"GT_TASK", Value=7)]
		GT_TASK = 7,
		[global::ProtoBuf.ProtoEnum(Name=@"GT_SKILL_INTENSIVE", Value=8)]
		GT_SKILL_INTENSIVE = 8,
		[global::ProtoBuf.ProtoEnum(Name=@"GT_PVE", Value=9)]
		GT_PVE = 9
	}
	
	/// <summary>
	/// The only member is 5, so default(GuideStateType), which is 0, is not GTS_PVE_GIFT.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"GuideStateType")]
	public enum GuideStateType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"GTS_PVE_GIFT", Value=5)]
		GTS_PVE_GIFT = 5
	}
	
	/// <summary>
	/// Only 4 and 12 are named here. Casting any other int gives a GuideStep value that has no name
	/// and that no switch over these members will match.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"GuideStep")]
	public enum GuideStep
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"GUIDE_PLAY_PVE", Value=4)]
		GUIDE_PLAY_PVE = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"GUIDE_STRENGTH2", Value=12)]
		GUIDE_STRENGTH2 = 12
	}
	
	/// <summary>
	/// MAX_LEVEL_GUIDE is one greater than the last other member, SPECIAL_LAND (5). The five rule
	/// members therefore run from 1 to 5 below it.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"LevelGuideType")]
	public enum LevelGuideType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"BASE_GAME_RULE", Value=1)]
		BASE_GAME_RULE = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"OCCUPY_THREE_COLORS", Value=2)]
		OCCUPY_THREE_COLORS = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"OCCUPY_ONE_AREA", Value=3)]
		OCCUPY_ONE_AREA = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"OCCUPY_ALL_PARKS", Value=4)]
		OCCUPY_ALL_PARKS = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"SPECIAL_LAND", Value=5)]
		SPECIAL_LAND = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"MAX_LEVEL_GUIDE", Value=6)]
		MAX_LEVEL_GUIDE = 6
	}
	
	/// <summary>
	/// PlayerLoan.loan_type starts at GOLD_LOAN, so a request left at that value sends no field 1.
	/// CANNOT_LOAN (3) shares the number space with the two currency kinds.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"LoanType")]
	public enum LoanType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"GOLD_LOAN", Value=1)]
		GOLD_LOAN = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"DIAMOND_LOAN", Value=2)]
		DIAMOND_LOAN = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"CANNOT_LOAN", Value=3)]
		CANNOT_LOAN = 3
	}
	
	/// <summary>
	/// The same words carry different numbers in other enums. Here POWER_OUTAGES is 7 and SANDSTORM
	/// is 8. EnterGameResp.ReliefType uses 2 and 1, and UpdateLand.LandState uses 12 and 13. A
	/// plain cast between these types therefore lands on the wrong member.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"LandOptType")]
	public enum LandOptType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"BUY", Value=1)]
		BUY = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"PREEMPT", Value=2)]
		PREEMPT = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"HOLD_OLYMPIC", Value=3)]
		HOLD_OLYMPIC = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"AUCTION", Value=4)]
		AUCTION = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"EARTHQUAKE", Value=5)]
		EARTHQUAKE = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"DONATE_CITY", Value=6)]
		DONATE_CITY = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"POWER_OUTAGES", Value=7)]
		POWER_OUTAGES = 7,
		[global::ProtoBuf.ProtoEnum(Name=@"SANDSTORM", Value=8)]
		SANDSTORM = 8
	}
	
	/// <summary>
	/// PlayerJailBreakOpt and NotifyPlayerJailBreak both use this enum and both default to JB_CASH,
	/// so the two messages agree on every number. SyncPlayerRollResult.RollResultType numbers its
	/// card and money cases differently: 3 and 4, not 2 and 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"JailBreakType")]
	public enum JailBreakType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"JB_CASH", Value=1)]
		JB_CASH = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"JB_CARD", Value=2)]
		JB_CARD = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"JB_ROLL", Value=3)]
		JB_ROLL = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"JB_RELEASE", Value=4)]
		JB_RELEASE = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"JB_EVENT", Value=5)]
		JB_EVENT = 5
	}
	
	/// <summary>
	/// PlayerStepsToCashStrapped and SyncPlayerStepsToCashStrapped both use this enum. Both default
	/// to REQUEST_SELL_LAND, which is never written because it equals their DefaultValue.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"StepsToCashStrapped")]
	public enum StepsToCashStrapped
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"REQUEST_SELL_LAND", Value=1)]
		REQUEST_SELL_LAND = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"REQUEST_LOAN", Value=2)]
		REQUEST_LOAN = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"REQUEST_BANKRUPT", Value=3)]
		REQUEST_BANKRUPT = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"REQUEST_CANCEL", Value=4)]
		REQUEST_CANCEL = 4
	}
	
	/// <summary>
	/// CL_HOLD_OLMPIC has the same spelling in the C# name and the ProtoEnum Name. Only the value 2
	/// is sent, so changing the spelling would alter no bytes but would break every reference in
	/// code.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CancelOpt")]
	public enum CancelOpt
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"CL_FLY_TO", Value=1)]
		CL_FLY_TO = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"CL_HOLD_OLMPIC", Value=2)]
		CL_HOLD_OLMPIC = 2
	}
	
	/// <summary>
	/// The two values are 1 and 2, and 0 is not a member. Compare a value against ENABLE_AUTO or
	/// DISABLE_AUTO rather than treating it as a zero-or-nonzero flag.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"PlayerSetAutoType")]
	public enum PlayerSetAutoType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"ENABLE_AUTO", Value=1)]
		ENABLE_AUTO = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"DISABLE_AUTO", Value=2)]
		DISABLE_AUTO = 2
	}
	
	/// <summary>
	/// Apart from GuideType, this is the only enum here with a member at 0, so default(RankType) is
	/// None. RANK_WORLD (1) and RankWorld (9) are different values despite their near-identical
	/// names.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RankType")]
	public enum RankType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"None", Value=0)]
		None = 0,
		[global::ProtoBuf.ProtoEnum(Name=@"RANK_WORLD", Value=1)]
		RANK_WORLD = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"RANKWORLD_HONOUR", Value=2)]
		RANKWORLD_HONOUR = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"RANKWORLD_CHARM", Value=3)]
		RANKWORLD_CHARM = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"RANKWORLD_SCORE", Value=4)]
		RANKWORLD_SCORE = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"RANK_CHARGE", Value=5)]
		RANK_CHARGE = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"RankFriend", Value=6)]
		RankFriend = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"RankNearBy", Value=7)]
		RankNearBy = 7,
		[global::ProtoBuf.ProtoEnum(Name=@"RankIntegral", Value=8)]
		RankIntegral = 8,
		[global::ProtoBuf.ProtoEnum(Name=@"RankWorld", Value=9)]
		RankWorld = 9
	}
	
	/// <summary>
	/// Ten keys are numbered 1 to 10 with no gaps, and 0 is not one of them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"AttList")]
	public enum AttList
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"ATTLIST_CHARNAME", Value=1)]
		ATTLIST_CHARNAME = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"ATTLIST_GENDER", Value=2)]
		ATTLIST_GENDER = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"ATTLIST_GOLD", Value=3)]
		ATTLIST_GOLD = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"ATTLIST_DIAMOND", Value=4)]
		ATTLIST_DIAMOND = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"ATTLIST_HONOUR", Value=5)]
		ATTLIST_HONOUR = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"ATTLIST_LEVEL", Value=6)]
		ATTLIST_LEVEL = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"ATTLIST_EXP", Value=7)]
		ATTLIST_EXP = 7,
		[global::ProtoBuf.ProtoEnum(Name=@"ATTLIST_CONTRIBUTIONVALUE", Value=8)]
		ATTLIST_CONTRIBUTIONVALUE = 8,
		[global::ProtoBuf.ProtoEnum(Name=@"ATTLIST_CHARM", Value=9)]
		ATTLIST_CHARM = 9,
		[global::ProtoBuf.ProtoEnum(Name=@"ATTLIST_HP", Value=10)]
		ATTLIST_HP = 10
	}
	
	/// <summary>
	/// The four kinds run 1 to 4. default(TaskType) is 0, which names none of them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"TaskType")]
	public enum TaskType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"NEWBIE_TASK", Value=1)]
		NEWBIE_TASK = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"MAIN_TASK", Value=2)]
		MAIN_TASK = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"DAILY_TASK", Value=3)]
		DAILY_TASK = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_TASK", Value=4)]
		ACTIVITY_TASK = 4
	}
	
	/// <summary>
	/// RANK_TYPE_MAX is one above RANK_TYPE_SCORE (6), so six named kinds lie below it from 1 to 6.
	/// Its numbers do not line up with RankType, where 1 is RANK_WORLD and 2 is RANKWORLD_HONOUR.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"RANK_TYPE")]
	public enum RANK_TYPE
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"RANK_TYPE_WORLD_HONOUR", Value=1)]
		RANK_TYPE_WORLD_HONOUR = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"RANK_TYPE_WORLD_CHARM", Value=2)]
		RANK_TYPE_WORLD_CHARM = 2,
		[global::ProtoBuf.ProtoEnum(Name=@"RANK_TYPE_FRIENDS_COIN", Value=3)]
		RANK_TYPE_FRIENDS_COIN = 3,
		[global::ProtoBuf.ProtoEnum(Name=@"RANK_TYPE_FRIENDS_MONEY", Value=4)]
		RANK_TYPE_FRIENDS_MONEY = 4,
		[global::ProtoBuf.ProtoEnum(Name=@"RANK_TYPE_LEVEL", Value=5)]
		RANK_TYPE_LEVEL = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"RANK_TYPE_SCORE", Value=6)]
		RANK_TYPE_SCORE = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"RANK_TYPE_MAX", Value=7)]
		RANK_TYPE_MAX = 7
	}
	
	/// <summary>
	/// MT_GOLD and MT_DIAMOND have the same numbers as GOLD_LOAN and DIAMOND_LOAN in LoanType. They
	/// are separate types, though, and moving a value between them needs an explicit cast.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"MoneyType")]
	public enum MoneyType
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"MT_GOLD", Value=1)]
		MT_GOLD = 1,
		[global::ProtoBuf.ProtoEnum(Name=@"MT_DIAMOND", Value=2)]
		MT_DIAMOND = 2
	}
	
	/// <summary>
	/// Only 5, 6 and 17 are named. An unnamed number between them is still a valid AvatarPart after
	/// a cast, but it matches none of these members.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"AvatarPart")]
	public enum AvatarPart
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"AP_BODY_SKIN", Value=5)]
		AP_BODY_SKIN = 5,
		[global::ProtoBuf.ProtoEnum(Name=@"AP_FACE_SKIN", Value=6)]
		AP_FACE_SKIN = 6,
		[global::ProtoBuf.ProtoEnum(Name=@"AP_POSE", Value=17)]
		AP_POSE = 17
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailType")]
	public partial class MailType : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// MailType has no fields of its own and only scopes the Type and MailKind enums. An
		/// instance therefore serializes to nothing beyond whatever unknown fields its extension
		/// store kept.
		/// </summary>
		public MailType() {}
		
		
		/// <summary>
		/// Type names eleven kinds of mail numbered 1 to 11. MailKind below names four broader
		/// kinds, and no code here maps one enum to the other.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"Type")]
		public enum Type
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"SYSTEM_NOTICE_MAIL", Value=1)]
			SYSTEM_NOTICE_MAIL = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"SYSTEM_GOLD_MAIL", Value=2)]
			SYSTEM_GOLD_MAIL = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"SYSTEM_DIAMOND_MAIL", Value=3)]
			SYSTEM_DIAMOND_MAIL = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"SYSTEM_CARD_MAIL", Value=4)]
			SYSTEM_CARD_MAIL = 4,
			[global::ProtoBuf.ProtoEnum(Name=@"SYSTEM_AVATAR_MAIL", Value=5)]
			SYSTEM_AVATAR_MAIL = 5,
			[global::ProtoBuf.ProtoEnum(Name=@"SYSTEM_BOTH_MAIL", Value=6)]
			SYSTEM_BOTH_MAIL = 6,
			[global::ProtoBuf.ProtoEnum(Name=@"SYSTEM_CHIP_MAIL", Value=7)]
			SYSTEM_CHIP_MAIL = 7,
			[global::ProtoBuf.ProtoEnum(Name=@"FRIEND_MAIL", Value=8)]
			FRIEND_MAIL = 8,
			[global::ProtoBuf.ProtoEnum(Name=@"REPLY_MAIL", Value=9)]
			REPLY_MAIL = 9,
			[global::ProtoBuf.ProtoEnum(Name=@"FLOWER_MAIL", Value=10)]
			FLOWER_MAIL = 10,
			[global::ProtoBuf.ProtoEnum(Name=@"HP_MAIL", Value=11)]
			HP_MAIL = 11
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"MailKind")]
		public enum MailKind
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"SYSTEM", Value=1)]
			SYSTEM = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"FRIEND", Value=2)]
			FRIEND = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"CHAT", Value=3)]
			CHAT = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"HP", Value=4)]
			HP = 4
		}
		/// <summary>
		/// This store holds fields read from the wire that the contract has no member for, so they
		/// are written back out on the next serialize instead of being dropped. It stays null until
		/// protobuf-net asks for it with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The call hands the field by ref to Extensible.GetExtensionObject. That method creates
		/// the store on first need when createIfMissing is true and otherwise can return null;
		/// every message class below repeats this same pair.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
