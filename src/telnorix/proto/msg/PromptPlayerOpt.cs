/*
 * A protobuf-net message whose required PromptOpt field names the kind of prompt. It carries
 * optional figures: two cash amounts, a land id, a discount, an olympic_coeff, two groups of loan
 * fields, an optimal_land_id and a list of land levels. All fields but opt are optional, and each
 * scalar one carries a DefaultValue, so only values that differ from their defaults are written.
 * The two loan type fields default to LoanType.GOLD_LOAN, not zero. Fields are numbered 1 to 15.
 */
namespace telnorix.proto.msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromptPlayerOpt")]
	public partial class PromptPlayerOpt : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Values 1 to 21 are what crosses the wire. A new prompt needs a new number, because
		/// reusing or changing one would make peers read a different prompt.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"PromptOpt")]
		public enum PromptOpt
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"PREEMPT_LAND", Value=1)]
			PREEMPT_LAND = 1,
			[global::ProtoBuf.ProtoEnum(Name=@"USE_CARD", Value=2)]
			USE_CARD = 2,
			[global::ProtoBuf.ProtoEnum(Name=@"CHOOSE_JAIL_BREAK", Value=3)]
			CHOOSE_JAIL_BREAK = 3,
			[global::ProtoBuf.ProtoEnum(Name=@"HOLD_OLYMPIC", Value=4)]
			HOLD_OLYMPIC = 4,
			[global::ProtoBuf.ProtoEnum(Name=@"BUY_LAND", Value=5)]
			BUY_LAND = 5,
			[global::ProtoBuf.ProtoEnum(Name=@"PAY_TOLL", Value=6)]
			PAY_TOLL = 6,
			[global::ProtoBuf.ProtoEnum(Name=@"ENTER_START", Value=7)]
			ENTER_START = 7,
			[global::ProtoBuf.ProtoEnum(Name=@"PAY_TAX", Value=8)]
			PAY_TAX = 8,
			[global::ProtoBuf.ProtoEnum(Name=@"CASH_STRAPPED", Value=9)]
			CASH_STRAPPED = 9,
			[global::ProtoBuf.ProtoEnum(Name=@"EXCHANGE_CITY", Value=10)]
			EXCHANGE_CITY = 10,
			[global::ProtoBuf.ProtoEnum(Name=@"AUCTION", Value=11)]
			AUCTION = 11,
			[global::ProtoBuf.ProtoEnum(Name=@"EARTHQUAKE", Value=12)]
			EARTHQUAKE = 12,
			[global::ProtoBuf.ProtoEnum(Name=@"POWER_OUTAGES", Value=13)]
			POWER_OUTAGES = 13,
			[global::ProtoBuf.ProtoEnum(Name=@"SANDSTORM", Value=14)]
			SANDSTORM = 14,
			[global::ProtoBuf.ProtoEnum(Name=@"DONATION_CITY", Value=15)]
			DONATION_CITY = 15,
			[global::ProtoBuf.ProtoEnum(Name=@"BUY_PARK", Value=16)]
			BUY_PARK = 16,
			[global::ProtoBuf.ProtoEnum(Name=@"FLY_TO", Value=17)]
			FLY_TO = 17,
			[global::ProtoBuf.ProtoEnum(Name=@"ENTER_PRISON", Value=18)]
			ENTER_PRISON = 18,
			[global::ProtoBuf.ProtoEnum(Name=@"ENTER_AIRPORT", Value=19)]
			ENTER_AIRPORT = 19,
			[global::ProtoBuf.ProtoEnum(Name=@"ROOT", Value=20)]
			ROOT = 20,
			[global::ProtoBuf.ProtoEnum(Name=@"ROB", Value=21)]
			ROB = 21
		}

		private PromptPlayerOpt.PromptOpt _opt;
		/// <summary>
		/// Required, so written on every serialization regardless of value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public PromptPlayerOpt.PromptOpt opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
		private global::System.UInt32 _player_id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(global::System.UInt32))]
		public global::System.UInt32 player_id
		{
			get { return _player_id; }
			set { _player_id = value; }
		}
		private int _list_cash;
		/// <summary>
		/// list_cash and strike_cash are separate signed amounts sent as fields 3 and 4; each is
		/// left out when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"list_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int list_cash
		{
			get { return _list_cash; }
			set { _list_cash = value; }
		}
		private int _strike_cash;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strike_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int strike_cash
		{
			get { return _strike_cash; }
			set { _strike_cash = value; }
		}
		private int _land_id;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"land_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int land_id
		{
			get { return _land_id; }
			set { _land_id = value; }
		}
		private int _discount;
		/// <summary>
		/// discount and olympic_coeff are raw integers. This class applies no scaling or range
		/// check, and 0 is not transmitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int discount
		{
			get { return _discount; }
			set { _discount = value; }
		}
		private int _olympic_coeff;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"olympic_coeff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int olympic_coeff
		{
			get { return _olympic_coeff; }
			set { _olympic_coeff = value; }
		}
		/// <summary>
		/// The field initializer and DefaultValue must agree. Both say GOLD_LOAN, so a fresh object
		/// holds GOLD_LOAN, that value is never written, and a message without field 8 also reads
		/// as GOLD_LOAN. If only one of the two were changed, an unset value would be written, or a
		/// GOLD_LOAN that was left off the wire would be read back as the initializer's value.
		/// </summary>
		private LoanType _loan_type = LoanType.GOLD_LOAN;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"loan_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(LoanType.GOLD_LOAN)]
		public LoanType loan_type
		{
			get { return _loan_type; }
			set { _loan_type = value; }
		}
		private uint _loan_value = default(uint);
		/// <summary>
		/// loan_value and loan_cash are unsigned. Their default(uint) initializers give 0, matching
		/// the DefaultValue, so zero is omitted. A negative number cannot be stored here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"loan_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint loan_value
		{
			get { return _loan_value; }
			set { _loan_value = value; }
		}
		private uint _loan_cash = default(uint);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"loan_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint loan_cash
		{
			get { return _loan_cash; }
			set { _loan_cash = value; }
		}
		private LoanType _double_loan_type = LoanType.GOLD_LOAN;
		/// <summary>
		/// Fields 11 to 13 mirror fields 8 to 10 under the double_ prefix. They have the same
		/// GOLD_LOAN and zero defaults and the same rule that the initializer and DefaultValue stay
		/// equal.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"double_loan_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement),
		global::System.ComponentModel.DefaultValue(LoanType.GOLD_LOAN)]
		public LoanType double_loan_type
		{
			get { return _double_loan_type; }
			set { _double_loan_type = value; }
		}
		private uint _double_loan_value = default(uint);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"double_loan_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint double_loan_value
		{
			get { return _double_loan_value; }
			set { _double_loan_value = value; }
		}
		private uint _double_loan_cash = default(uint);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"double_loan_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint double_loan_cash
		{
			get { return _double_loan_cash; }
			set { _double_loan_cash = value; }
		}
		private int _optimal_land_id;
		/// <summary>
		/// optimal_land_id is optional field 14; to a reader, 0 means absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"optimal_land_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int optimal_land_id
		{
			get { return _optimal_land_id; }
			set { _optimal_land_id = value; }
		}
		private readonly global::System.Collections.Generic.List<int> _land_lvs = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Repeated int field 15, filled in place through the getter. An empty list adds no bytes,
		/// and decoding appends entries in the order received.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, Name=@"land_lvs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> land_lvs
		{
			get { return _land_lvs; }
		}

		/// <summary>
		/// Holds any field number this class does not declare, such as tags above 15, so those
		/// fields are kept when the message is rewritten.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
