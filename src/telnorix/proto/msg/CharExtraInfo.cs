/*
 * Groups a character's extended state into one protobuf-net message that CharInfo carries as its
 * b_info field. Seven repeated fields (6, 12, 13, 18, 28, 30, 36) are read-only lists that
 * deserialization fills by appending. The rest are optional scalars, strings and nested messages
 * whose default values are omitted on write. AccumRechargeSign, HpMailNumLimit, WorldRankInfo and
 * ActivityInfo are written inside this message as length-prefixed sub-messages, so serializing a
 * CharInfo reaches them through here. Field numbers 1 to 39 are each used exactly once, and the
 * wire layout depends only on those numbers, not on where a property sits in the class.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace telnorix.proto.msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CharExtraInfo")]
    public partial class CharExtraInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The public parameterless constructor gives protobuf-net a way to create an empty
        /// instance before reading fields into it. At that point every list is empty and every
        /// nested message is null.
        /// </summary>
        public CharExtraInfo() {}

        /// <summary>
        /// The list is created once and never replaced, because the property has no setter. A
        /// deserializer adds decoded elements to this same instance, so reading into an object that
        /// already has entries appends to them rather than overwriting them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _guide_schedule = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Repeated uint written without packing: every element carries its own one-byte tag (field
        /// 6 is below 16) followed by its varint. For example, elements 1, 2 and 300 take 2 + 2 + 3
        /// = 7 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"guide_schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> guide_schedule
        {
            get { return _guide_schedule; }
        }

        /// <summary>
        /// Like guide_schedule, an empty sys_mail_list writes nothing at all, so a reader cannot
        /// tell an empty list from an absent field.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _sys_mail_list = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(12, Name = @"sys_mail_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> sys_mail_list
        {
            get { return _sys_mail_list; }
        }

        /// <summary>
        /// Each FriendHpTime element is a length-prefixed sub-message written in list order, and a
        /// reader rebuilds the elements in that same order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::telnorix.proto.msg.FriendHpTime> _hp_time_list = new global::System.Collections.Generic.List<global::telnorix.proto.msg.FriendHpTime>();
        [global::ProtoBuf.ProtoMember(13, Name = @"hp_time_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::telnorix.proto.msg.FriendHpTime> hp_time_list
        {
            get { return _hp_time_list; }
        }

        private readonly global::System.Collections.Generic.List<uint> _sendout_friend_id = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Field numbers from 16 up need a two-byte tag. Here (18 &lt;&lt; 3) | 0 = 144, which is
        /// over 127 and so spills into a second varint byte, making each element at least three
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, Name = @"sendout_friend_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> sendout_friend_id
        {
            get { return _sendout_friend_id; }
        }

        /// <summary>
        /// Field 28 also needs a two-byte tag per element, so a list of n values, each under 128,
        /// costs 3n bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _clearance_list = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(28, Name = @"clearance_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> clearance_list
        {
            get { return _clearance_list; }
        }

        /// <summary>
        /// Element order and duplicates are kept exactly as written; entries that share an
        /// ActivityInfo id are not merged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::telnorix.proto.msg.ActivityInfo> _activity_list = new global::System.Collections.Generic.List<global::telnorix.proto.msg.ActivityInfo>();
        [global::ProtoBuf.ProtoMember(30, Name = @"activity_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::telnorix.proto.msg.ActivityInfo> activity_list
        {
            get { return _activity_list; }
        }

        /// <summary>
        /// List&lt;int&gt; under TwosComplement: a negative element such as -1 is sign-extended to
        /// 64 bits and takes ten varint bytes. Non-negative elements below 128 take one.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _level_guide = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(36, Name = @"level_guide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> level_guide
        {
            get { return _level_guide; }
        }

        /// <summary>
        /// Nested messages start null and stay null when their field is absent from the stream.
        /// Callers must check b_wardrobe and the other message-typed members before reading through
        /// them.
        /// </summary>
        private global::telnorix.proto.msg.ItemInventory _b_wardrobe;
        /// <summary>
        /// With DefaultValue(null) and IsRequired = false, a null reference is simply not written.
        /// Assigning an empty ItemInventory instead writes the tag followed by a zero length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"b_wardrobe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.ItemInventory b_wardrobe
        {
            get { return _b_wardrobe; }
            set { _b_wardrobe = value; }
        }
        /// <summary>
        /// b_cardset shares the ItemInventory type with b_wardrobe; on the wire the two are told
        /// apart only by field numbers 1 and 2.
        /// </summary>
        private global::telnorix.proto.msg.ItemInventory _b_cardset;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"b_cardset", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.ItemInventory b_cardset
        {
            get { return _b_cardset; }
            set { _b_cardset = value; }
        }
        private global::telnorix.proto.msg.Properties _b_offline_prop;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"b_offline_prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.Properties b_offline_prop
        {
            get { return _b_offline_prop; }
            set { _b_offline_prop = value; }
        }
        private global::telnorix.proto.msg.ChatPhrase _b_phraseset;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"b_phraseset", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.ChatPhrase b_phraseset
        {
            get { return _b_phraseset; }
            set { _b_phraseset = value; }
        }
        private global::telnorix.proto.msg.ItemInRoom _item_inroom;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"item_inroom", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.ItemInRoom item_inroom
        {
            get { return _item_inroom; }
            set { _item_inroom = value; }
        }
        /// <summary>
        /// Scalar pattern used throughout: a value equal to its DefaultValue, here 0, is skipped
        /// when writing. When the field is missing on read, the backing field's own default
        /// supplies 0 again.
        /// </summary>
        private uint _primary_ticket;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"primary_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint primary_ticket
        {
            get { return _primary_ticket; }
            set { _primary_ticket = value; }
        }
        private uint _middle_ticket;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"middle_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint middle_ticket
        {
            get { return _middle_ticket; }
            set { _middle_ticket = value; }
        }
        private uint _advanced_ticket;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"advanced_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint advanced_ticket
        {
            get { return _advanced_ticket; }
            set { _advanced_ticket = value; }
        }
        /// <summary>
        /// The backing string starts as empty, matching DefaultValue(""). An absent signature
        /// therefore reads back as empty rather than null, and an empty value is not put on the
        /// wire.
        /// </summary>
        private string _signature = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        /// <summary>
        /// task_info, anti_addiction, top_up_info, month_card, world_rank and
        /// suggestion_feedback_info follow the same null-when-absent rule as b_wardrobe.
        /// </summary>
        private global::telnorix.proto.msg.TaskInfo _task_info;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"task_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.TaskInfo task_info
        {
            get { return _task_info; }
            set { _task_info = value; }
        }
        /// <summary>
        /// With DefaultValue 0.0, a latitude of exactly zero is omitted and reads back as zero, so
        /// zero cannot be told apart from never having been set.
        /// </summary>
        private double _latitude;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }
        /// <summary>
        /// longitude is its own field 15, written independently of latitude, so one may be present
        /// on the wire without the other.
        /// </summary>
        private double _longitude;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }
        /// <summary>
        /// Field 16 is the first scalar here whose tag needs two bytes. A zero last_hp_restore_time
        /// is still skipped entirely.
        /// </summary>
        private uint _last_hp_restore_time;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"last_hp_restore_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_hp_restore_time
        {
            get { return _last_hp_restore_time; }
            set { _last_hp_restore_time = value; }
        }
        private uint _vip_level;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint vip_level
        {
            get { return _vip_level; }
            set { _vip_level = value; }
        }
        private uint _viable_flower_count;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"viable_flower_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint viable_flower_count
        {
            get { return _viable_flower_count; }
            set { _viable_flower_count = value; }
        }
        private uint _modify_status;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"modify_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint modify_status
        {
            get { return _modify_status; }
            set { _modify_status = value; }
        }
        private global::telnorix.proto.msg.PlayerAntiAddictionInfo _anti_addiction;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"anti_addiction", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.PlayerAntiAddictionInfo anti_addiction
        {
            get { return _anti_addiction; }
            set { _anti_addiction = value; }
        }
        private string _location = "";
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string location
        {
            get { return _location; }
            set { _location = value; }
        }
        /// <summary>
        /// is_guide_finish is a uint, not a bool, so any value, not only 0 and 1, survives a round
        /// trip unchanged.
        /// </summary>
        private uint _is_guide_finish;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"is_guide_finish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint is_guide_finish
        {
            get { return _is_guide_finish; }
            set { _is_guide_finish = value; }
        }
        private global::telnorix.proto.msg.TopUpInfo _top_up_info;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"top_up_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.TopUpInfo top_up_info
        {
            get { return _top_up_info; }
            set { _top_up_info = value; }
        }
        private global::telnorix.proto.msg.MonthCardInfo _month_card;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"month_card", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.MonthCardInfo month_card
        {
            get { return _month_card; }
            set { _month_card = value; }
        }
        private uint _sdk_type;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"sdk_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sdk_type
        {
            get { return _sdk_type; }
            set { _sdk_type = value; }
        }
        /// <summary>
        /// AccumRechargeSign is embedded as a length-prefixed sub-message. Even if all four of its
        /// values are zero, a non-null reference still costs three bytes: a two-byte tag ((27
        /// &lt;&lt; 3) | 2 = 218) plus one zero-length byte.
        /// </summary>
        private global::telnorix.proto.msg.AccumRechargeSign _accumrecharge_sign;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"accumrecharge_sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.AccumRechargeSign accumrecharge_sign
        {
            get { return _accumrecharge_sign; }
            set { _accumrecharge_sign = value; }
        }
        /// <summary>
        /// HpMailNumLimit is embedded the same way. If field 29 is missing, this stays null rather
        /// than becoming a limit with zero counts.
        /// </summary>
        private global::telnorix.proto.msg.HpMailNumLimit _hp_mail_limit;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"hp_mail_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.HpMailNumLimit hp_mail_limit
        {
            get { return _hp_mail_limit; }
            set { _hp_mail_limit = value; }
        }
        private uint _chips;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"chips", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint chips
        {
            get { return _chips; }
            set { _chips = value; }
        }
        /// <summary>
        /// WorldRankInfo keeps its own honour and charm as uint, separate from the int honour and
        /// charm on CharInfo; nothing here copies one to the other.
        /// </summary>
        private global::telnorix.proto.msg.WorldRankInfo _world_rank;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"world_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.WorldRankInfo world_rank
        {
            get { return _world_rank; }
            set { _world_rank = value; }
        }
        private uint _offer_chips_times;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"offer_chips_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint offer_chips_times
        {
            get { return _offer_chips_times; }
            set { _offer_chips_times = value; }
        }
        private uint _offer_chips_tick;
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"offer_chips_tick", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint offer_chips_tick
        {
            get { return _offer_chips_tick; }
            set { _offer_chips_tick = value; }
        }
        private global::telnorix.proto.msg.SuggestionFeedbackInfo _suggestion_feedback_info;
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"suggestion_feedback_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.SuggestionFeedbackInfo suggestion_feedback_info
        {
            get { return _suggestion_feedback_info; }
            set { _suggestion_feedback_info = value; }
        }
        private uint _score;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// prev_score_time is signed. Under TwosComplement a negative value is sign-extended and
        /// takes ten bytes, while any non-negative value up to int.MaxValue fits in at most five.
        /// </summary>
        private int _prev_score_time;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"prev_score_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int prev_score_time
        {
            get { return _prev_score_time; }
            set { _prev_score_time = value; }
        }
        private uint _score_switch;
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"score_switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint score_switch
        {
            get { return _score_switch; }
            set { _score_switch = value; }
        }
        /// <summary>
        /// Holds fields whose numbers this class does not declare. GetExtensionObject creates this
        /// storage through the ref on first demand when createIfMissing is true, so unknown data
        /// survives a read-then-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
