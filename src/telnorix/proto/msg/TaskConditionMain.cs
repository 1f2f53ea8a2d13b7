/*
 * Holds fifty-eight unsigned counters and limits as one protobuf-net message, each an optional
 * varint field tagged 1 to 58 in declaration order. Every property passes straight through to its
 * backing field, so the class stores values without checking them or relating them to each other.
 * Zero is every field's declared default, and protobuf-net leaves such values off the wire; an
 * absent field reads back as the zero its backing field already holds. Fields this class does not
 * declare survive a read and rewrite through the extension object.
 */
namespace telnorix.proto.msg
{
	/// <summary>
	/// The contract name only affects schema naming. The binary encoding carries field numbers
	/// alone, so existing bytes stay readable if the class or this name is renamed. They do not
	/// stay readable if any tag number below changes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TaskConditionMain")]
	public class TaskConditionMain : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Backing fields have no initializers, so a new instance starts with every counter at 0,
		/// the same value the DefaultValue attributes declare. Keeping the two equal is what lets
		/// an omitted field read back unchanged. If a default were set to 1 without a matching
		/// initializer, a stored 1 would be skipped on write and come back as 0.
		/// </summary>
		private uint _level_reach;
		private uint _honour_reach;
		private uint _charm_reach;
		private uint _friends_reach;
		private uint _sendout_friends_reach;
		private uint _sendout_flower_reach;
		/// <summary>
		/// The next twenty-four fields come in eight threes of round, win and lost counts. Nothing
		/// here ties them together, so a win plus lost total that differs from its round count is
		/// stored as given, and any such rule lives outside this class.
		/// </summary>
		private uint _game_round;
		private uint _game_win_round;
		private uint _game_lost_round;
		private uint _primary_round;
		private uint _primary_win_round;
		private uint _primary_lost_round;
		private uint _middle_round;
		private uint _middle_win_round;
		private uint _middle_lost_round;
		private uint _advanced_round;
		private uint _advanced_win_round;
		private uint _advanced_lost_round;
		private uint _friend_team_round;
		private uint _friend_team_win_round;
		private uint _friend_team_lost_round;
		private uint _friend_single_round;
		private uint _friend_single_win_round;
		private uint _friend_single_lost_round;
		private uint _instant_team_round;
		private uint _instant_team_win_round;
		private uint _instant_team_lost_round;
		private uint _instant_single_round;
		private uint _instant_single_win_round;
		private uint _instant_single_lost_round;
		/// <summary>
		/// Tags 31 to 33 are win counts with no matching round or lost field in this message.
		/// </summary>
		private uint _one_area_win_round;
		private uint _three_colors_win_round;
		private uint _all_parks_win_round;
		/// <summary>
		/// Tags 34 to 51 are eighteen event counters. Like the rest, each is independent, starts at
		/// 0 and is sent only when non-zero.
		/// </summary>
		private uint _olympic_event;
		private uint _imprison_event;
		private uint _air_travel_event;
		private uint _to_olympic_evevnt;
		private uint _exchange_city_event;
		private uint _tollage_event;
		private uint _start_point_event;
		private uint _auctioned_event;
		private uint _earthquake;
		private uint _power_cut_event;
		private uint _sand_storm_event;
		private uint _relief_event;
		private uint _double_tolls_event;
		private uint _donate_city_event;
		private uint _defense_card_event;
		private uint _protect_card_event;
		private uint _discount_card_event;
		private uint _escape_card_event;
		/// <summary>
		/// Tags 52 to 57 are six maximums, stored as given. This class enforces no ordering between
		/// them and no cap against any count.
		/// </summary>
		private uint _d_item_max_num;
		private uint _c_item_max_num;
		private uint _b_item_max_num;
		private uint _a_item_max_num;
		private uint _s_item_max_num;
		private uint _ss_item_max_num;
		private uint _set_picture;
		/// <summary>
		/// Stays null until protobuf-net or a caller requests it with createIfMissing true, for
		/// example when a read meets a field number this class does not declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// protobuf-net builds instances through this parameterless constructor before assigning
		/// the members it reads, so the field defaults alone decide the starting state.
		/// </summary>
		public TaskConditionMain()
		{
		}

		/// <summary>
		/// Tag 1 encodes its key as the single byte 0x08 (field 1, wire type 0). A value of 300
		/// then adds 0xAC 0x02, making three bytes in all, while a value of 0 adds nothing because
		/// the field is skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="level_reach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint level_reach
		{
			get
			{
				return this._level_reach;
			}
			// Setters store the value with no range check, change notification or locking, so
			// concurrent writers on one instance need their own synchronization.
			set
			{
				this._level_reach = value;
			}
		}
		
		/// <summary>
		/// TwosComplement on a uint writes a plain varint. Values up to 127 take one byte, 128
		/// takes two (0x80 0x01), and the largest uint, 4294967295, takes five.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="honour_reach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint honour_reach
		{
			get
			{
				return this._honour_reach;
			}
			set
			{
				this._honour_reach = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="charm_reach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint charm_reach
		{
			get
			{
				return this._charm_reach;
			}
			set
			{
				this._charm_reach = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="friends_reach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint friends_reach
		{
			get
			{
				return this._friends_reach;
			}
			set
			{
				this._friends_reach = value;
			}
		}

  		/// <summary>
  		/// Tags 1 to 15 keep a one-byte key. Tag 5 here is 0x28, and tag 15 at middle_lost_round is
  		/// 0x78, the last key that stays below 0x80.
  		/// </summary>
  		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="sendout_friends_reach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint sendout_friends_reach
		{
			get
			{
				return this._sendout_friends_reach;
			}
			set
			{
				this._sendout_friends_reach = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="sendout_flower_reach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint sendout_flower_reach
		{
			get
			{
				return this._sendout_flower_reach;
			}
			set
			{
				this._sendout_flower_reach = value;
			}
		}

		/// <summary>
		/// Tag 7 keys as 0x38. A message whose only non-zero member is game_round = 1 encodes as
		/// just 0x38 0x01, because every zero field is left out.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="game_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint game_round
		{
			get
			{
				return this._game_round;
			}
			set
			{
				this._game_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="game_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint game_win_round
		{
			get
			{
				return this._game_win_round;
			}
			set
			{
				this._game_win_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(9, IsRequired=false, Name="game_lost_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint game_lost_round
		{
			get
			{
				return this._game_lost_round;
			}
			set
			{
				this._game_lost_round = value;
			}
		}
		
		/// <summary>
		/// Moving these properties around in source leaves the encoding unchanged, since
		/// protobuf-net matches members by the tag number in ProtoMember, not by their position.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired=false, Name="primary_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint primary_round
		{
			get
			{
				return this._primary_round;
			}
			set
			{
				this._primary_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(11, IsRequired=false, Name="primary_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint primary_win_round
		{
			get
			{
				return this._primary_win_round;
			}
			set
			{
				this._primary_win_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(12, IsRequired=false, Name="primary_lost_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint primary_lost_round
		{
			get
			{
				return this._primary_lost_round;
			}
			set
			{
				this._primary_lost_round = value;
			}
		}
		
		/// <summary>
		/// Tag 13 keys as 0x68. A value of 16384 needs three value bytes, 0x80 0x80 0x01, because
		/// two varint bytes hold at most 16383.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired=false, Name="middle_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint middle_round
		{
			get
			{
				return this._middle_round;
			}
			set
			{
				this._middle_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(14, IsRequired=false, Name="middle_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint middle_win_round
		{
			get
			{
				return this._middle_win_round;
			}
			set
			{
				this._middle_win_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(15, IsRequired=false, Name="middle_lost_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint middle_lost_round
		{
			get
			{
				return this._middle_lost_round;
			}
			set
			{
				this._middle_lost_round = value;
			}
		}
		
		/// <summary>
		/// From tag 16 onward every key needs two bytes. 16 shifted left three bits is 128, written
		/// 0x80 0x01, so each non-zero field from here costs at least three bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired=false, Name="advanced_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint advanced_round
		{
			get
			{
				return this._advanced_round;
			}
			set
			{
				this._advanced_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(17, IsRequired=false, Name="advanced_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint advanced_win_round
		{
			get
			{
				return this._advanced_win_round;
			}
			set
			{
				this._advanced_win_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(18, IsRequired=false, Name="advanced_lost_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint advanced_lost_round
		{
			get
			{
				return this._advanced_lost_round;
			}
			set
			{
				this._advanced_lost_round = value;
			}
		}
		
		/// <summary>
		/// Tag 19 keys as 0x98 0x01, because 19 × 8 = 152 = 128 + 24.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired=false, Name="friend_team_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint friend_team_round
		{
			get
			{
				return this._friend_team_round;
			}
			set
			{
				this._friend_team_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(20, IsRequired=false, Name="friend_team_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint friend_team_win_round
		{
			get
			{
				return this._friend_team_win_round;
			}
			set
			{
				this._friend_team_win_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(21, IsRequired=false, Name="friend_team_lost_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint friend_team_lost_round
		{
			get
			{
				return this._friend_team_lost_round;
			}
			set
			{
				this._friend_team_lost_round = value;
			}
		}
		
		/// <summary>
		/// Tag 22 keys as 0xB0 0x01, because 22 × 8 = 176 = 128 + 48.
		/// </summary>
		[global::ProtoBuf.ProtoMember(22, IsRequired=false, Name="friend_single_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint friend_single_round
		{
			get
			{
				return this._friend_single_round;
			}
			set
			{
				this._friend_single_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(23, IsRequired=false, Name="friend_single_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint friend_single_win_round
		{
			get
			{
				return this._friend_single_win_round;
			}
			set
			{
				this._friend_single_win_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(24, IsRequired=false, Name="friend_single_lost_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint friend_single_lost_round
		{
			get
			{
				return this._friend_single_lost_round;
			}
			set
			{
				this._friend_single_lost_round = value;
			}
		}
		
		/// <summary>
		/// Tag 25 keys as 0xC8 0x01. A value that wrapped below zero in unchecked uint arithmetic,
		/// such as 0 - 1, arrives here as 4294967295 and serializes as five value bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(25, IsRequired=false, Name="instant_team_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint instant_team_round
		{
			get
			{
				return this._instant_team_round;
			}
			set
			{
				this._instant_team_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(26, IsRequired=false, Name="instant_team_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint instant_team_win_round
		{
			get
			{
				return this._instant_team_win_round;
			}
			set
			{
				this._instant_team_win_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(27, IsRequired=false, Name="instant_team_lost_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint instant_team_lost_round
		{
			get
			{
				return this._instant_team_lost_round;
			}
			set
			{
				this._instant_team_lost_round = value;
			}
		}
		
		/// <summary>
		/// Tag 28 keys as 0xE0 0x01, because 28 × 8 = 224 = 128 + 96.
		/// </summary>
		[global::ProtoBuf.ProtoMember(28, IsRequired=false, Name="instant_single_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint instant_single_round
		{
			get
			{
				return this._instant_single_round;
			}
			set
			{
				this._instant_single_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(29, IsRequired=false, Name="instant_single_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint instant_single_win_round
		{
			get
			{
				return this._instant_single_win_round;
			}
			set
			{
				this._instant_single_win_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(30, IsRequired=false, Name="instant_single_lost_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint instant_single_lost_round
		{
			get
			{
				return this._instant_single_lost_round;
			}
			set
			{
				this._instant_single_lost_round = value;
			}
		}
		
		/// <summary>
		/// Tag 31 keys as 0xF8 0x01. From tag 32 the second key byte becomes 0x02, since 32 × 8 =
		/// 256.
		/// </summary>
		[global::ProtoBuf.ProtoMember(31, IsRequired=false, Name="one_area_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint one_area_win_round
		{
			get
			{
				return this._one_area_win_round;
			}
			set
			{
				this._one_area_win_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(32, IsRequired=false, Name="three_colors_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint three_colors_win_round
		{
			get
			{
				return this._three_colors_win_round;
			}
			set
			{
				this._three_colors_win_round = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(33, IsRequired=false, Name="all_parks_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint all_parks_win_round
		{
			get
			{
				return this._all_parks_win_round;
			}
			set
			{
				this._all_parks_win_round = value;
			}
		}
		
		/// <summary>
		/// Tag 34 keys as 0x90 0x02, because 34 × 8 = 272 = 2 × 128 + 16.
		/// </summary>
		[global::ProtoBuf.ProtoMember(34, IsRequired=false, Name="olympic_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint olympic_event
		{
			get
			{
				return this._olympic_event;
			}
			set
			{
				this._olympic_event = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(35, IsRequired=false, Name="imprison_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint imprison_event
		{
			get
			{
				return this._imprison_event;
			}
			set
			{
				this._imprison_event = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(36, IsRequired=false, Name="air_travel_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint air_travel_event
		{
			get
			{
				return this._air_travel_event;
			}
			set
			{
				this._air_travel_event = value;
			}
		}
		
		/// <summary>
		/// When no extension data is held, an instance with every field at zero serializes to an
		/// empty byte sequence. A reader therefore cannot tell an untouched message from one
		/// explicitly set to all zeros.
		/// </summary>
		[global::ProtoBuf.ProtoMember(37, IsRequired=false, Name="to_olympic_evevnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint to_olympic_evevnt
		{
			get
			{
				return this._to_olympic_evevnt;
			}
			set
			{
				this._to_olympic_evevnt = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(38, IsRequired=false, Name="exchange_city_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint exchange_city_event
		{
			get
			{
				return this._exchange_city_event;
			}
			set
			{
				this._exchange_city_event = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(39, IsRequired=false, Name="tollage_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint tollage_event
		{
			get
			{
				return this._tollage_event;
			}
			set
			{
				this._tollage_event = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(40, IsRequired=false, Name="start_point_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint start_point_event
		{
			get
			{
				return this._start_point_event;
			}
			set
			{
				this._start_point_event = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(41, IsRequired=false, Name="auctioned_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint auctioned_event
		{
			get
			{
				return this._auctioned_event;
			}
			set
			{
				this._auctioned_event = value;
			}
		}
		
		/// <summary>
		/// Tag 42 keys as 0xD0 0x02, because 42 × 8 = 336 = 2 × 128 + 80.
		/// </summary>
		[global::ProtoBuf.ProtoMember(42, IsRequired=false, Name="earthquake", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint earthquake
		{
			get
			{
				return this._earthquake;
			}
			set
			{
				this._earthquake = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(43, IsRequired=false, Name="power_cut_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint power_cut_event
		{
			get
			{
				return this._power_cut_event;
			}
			set
			{
				this._power_cut_event = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(44, IsRequired=false, Name="sand_storm_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint sand_storm_event
		{
			get
			{
				return this._sand_storm_event;
			}
			set
			{
				this._sand_storm_event = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(45, IsRequired=false, Name="relief_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint relief_event
		{
			get
			{
				return this._relief_event;
			}
			set
			{
				this._relief_event = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(46, IsRequired=false, Name="double_tolls_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint double_tolls_event
		{
			get
			{
				return this._double_tolls_event;
			}
			set
			{
				this._double_tolls_event = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(47, IsRequired=false, Name="donate_city_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint donate_city_event
		{
			get
			{
				return this._donate_city_event;
			}
			set
			{
				this._donate_city_event = value;
			}
		}
		
		/// <summary>
		/// Tag 48 keys as 0x80 0x03, because 48 × 8 = 384 = 3 × 128 exactly.
		/// </summary>
		[global::ProtoBuf.ProtoMember(48, IsRequired=false, Name="defense_card_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint defense_card_event
		{
			get
			{
				return this._defense_card_event;
			}
			set
			{
				this._defense_card_event = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(49, IsRequired=false, Name="protect_card_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint protect_card_event
		{
			get
			{
				return this._protect_card_event;
			}
			set
			{
				this._protect_card_event = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(50, IsRequired=false, Name="discount_card_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint discount_card_event
		{
			get
			{
				return this._discount_card_event;
			}
			set
			{
				this._discount_card_event = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(51, IsRequired=false, Name="escape_card_event", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint escape_card_event
		{
			get
			{
				return this._escape_card_event;
			}
			set
			{
				this._escape_card_event = value;
			}
		}
		
		/// <summary>
		/// Tag 52 keys as 0xA0 0x03, because 52 × 8 = 416 = 3 × 128 + 32.
		/// </summary>
		[global::ProtoBuf.ProtoMember(52, IsRequired=false, Name="d_item_max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint d_item_max_num
		{
			get
			{
				return this._d_item_max_num;
			}
			set
			{
				this._d_item_max_num = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(53, IsRequired=false, Name="c_item_max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint c_item_max_num
		{
			get
			{
				return this._c_item_max_num;
			}
			set
			{
				this._c_item_max_num = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(54, IsRequired=false, Name="b_item_max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint b_item_max_num
		{
			get
			{
				return this._b_item_max_num;
			}
			set
			{
				this._b_item_max_num = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(55, IsRequired=false, Name="a_item_max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint a_item_max_num
		{
			get
			{
				return this._a_item_max_num;
			}
			set
			{
				this._a_item_max_num = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(56, IsRequired=false, Name="s_item_max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint s_item_max_num
		{
			get
			{
				return this._s_item_max_num;
			}
			set
			{
				this._s_item_max_num = value;
			}
		}
		
		/// <summary>
		/// Tag 57 keys as 0xC8 0x03, because 57 × 8 = 456 = 3 × 128 + 72.
		/// </summary>
		[global::ProtoBuf.ProtoMember(57, IsRequired=false, Name="ss_item_max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint ss_item_max_num
		{
			get
			{
				return this._ss_item_max_num;
			}
			set
			{
				this._ss_item_max_num = value;
			}
		}
		
		/// <summary>
		/// Tag 58 is the highest and keys as 0xD0 0x03 (58 × 8 = 464). The worst-case message has
		/// every field at the largest uint: 15 one-byte keys, 43 two-byte keys and 58 five-byte
		/// values, for 391 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(58, IsRequired=false, Name="set_picture", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint set_picture
		{
			get
			{
				return this._set_picture;
			}
			set
			{
				this._set_picture = value;
			}
		}
		/// <summary>
		/// This is an explicit interface implementation, so it is reachable only through an
		/// IExtensible reference. protobuf-net calls it to store and replay unknown fields, and
		/// with createIfMissing false it returns null while nothing has been stored.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Passing the field by ref lets the helper create the extension object lazily and keep
			// it on this instance, so later calls reuse the same object.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
