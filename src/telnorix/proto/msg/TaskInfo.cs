/*
 * Declares ten protobuf-net message contracts. TaskInfo nests an optional TaskConditionDaily of
 * twelve counters, a second optional nested message and a repeated TaskData list. TaskInfoResp
 * carries a TaskData list and a repeated UnclaimedInfo list. Six messages hold only required
 * unsigned integers, and all of them except UnclaimedInfo start with acc_id at tag 1, as
 * TaskInfoResp does. Several share leading tags in pairs, such as TaskInfoReq with TaskInfoResp
 * and GetTaskAward with GetTaskAwardResult. Required members are always written even when zero,
 * optional ones are skipped while at their defaults, and each instance keeps unrecognized fields
 * in its own extension object.
 */
namespace telnorix.proto.msg
{
    #region Messages

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TaskConditionDaily")]
    public partial class TaskConditionDaily : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TaskConditionDaily is a flat record of twelve optional unsigned counters under tags 1 to
        /// 12. Each counter is dropped from the output while it is zero, so a freshly created
        /// instance serializes to zero bytes.
        /// </summary>
        public TaskConditionDaily() {}
        
        /// <summary>
        /// Each counter is a varint keyed by its tag; for example, sendout_flower_reach = 5 writes
        /// 0x08 0x05. The setter stores the value as given, with no bounds check or clamping.
        /// </summary>
        private uint _sendout_flower_reach;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="sendout_flower_reach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sendout_flower_reach
        {
            get { return _sendout_flower_reach; }
            set { _sendout_flower_reach = value; }
        }
        private uint _item_upgrade_reach;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="item_upgrade_reach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_upgrade_reach
        {
            get { return _item_upgrade_reach; }
            set { _item_upgrade_reach = value; }
        }
        private uint _instant_team_round;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="instant_team_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint instant_team_round
        {
            get { return _instant_team_round; }
            set { _instant_team_round = value; }
        }
        private uint _friend_team_round;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="friend_team_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint friend_team_round
        {
            get { return _friend_team_round; }
            set { _friend_team_round = value; }
        }
        private uint _instant_single_round;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="instant_single_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint instant_single_round
        {
            get { return _instant_single_round; }
            set { _instant_single_round = value; }
        }
        private uint _friend_single_round;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="friend_single_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint friend_single_round
        {
            get { return _friend_single_round; }
            set { _friend_single_round = value; }
        }
        private uint _one_area_win_round;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="one_area_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint one_area_win_round
        {
            get { return _one_area_win_round; }
            set { _one_area_win_round = value; }
        }
        private uint _three_colors_win_round;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="three_colors_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint three_colors_win_round
        {
            get { return _three_colors_win_round; }
            set { _three_colors_win_round = value; }
        }
        private uint _game_win_round;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="game_win_round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint game_win_round
        {
            get { return _game_win_round; }
            set { _game_win_round = value; }
        }
        /// <summary>
        /// Tags 10 to 12 continue the same pattern. New counters need fresh tag numbers above 12,
        /// so that readers without them treat them as unknown fields instead of misreading them.
        /// </summary>
        private uint _sendout_hp_reach;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="sendout_hp_reach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sendout_hp_reach
        {
            get { return _sendout_hp_reach; }
            set { _sendout_hp_reach = value; }
        }
        private uint _item_diamond_upgrade_reach;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="item_diamond_upgrade_reach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_diamond_upgrade_reach
        {
            get { return _item_diamond_upgrade_reach; }
            set { _item_diamond_upgrade_reach = value; }
        }
        private uint _buy_hp_reach;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="buy_hp_reach", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint buy_hp_reach
        {
            get { return _buy_hp_reach; }
            set { _buy_hp_reach = value; }
        }
        /// <summary>
        /// Unknown tags read into a TaskConditionDaily are kept here, so an instance nested inside
        /// TaskInfo keeps them when the outer message is written back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TaskSignNotify")]
    public partial class TaskSignNotify : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TaskSignNotify has three required members. IsRequired = true makes protobuf-net write
        /// each tag even when its value is 0, so the smallest encoding is six bytes: 0x08 0x00 0x10
        /// 0x00 0x18 0x00.
        /// </summary>
        public TaskSignNotify() {}
        
        /// <summary>
        /// Required members carry no DefaultValue attribute because they are always emitted. acc_id
        /// is tag 1 here and in every other message below that has it.
        /// </summary>
        private uint _acc_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint acc_id
        {
            get { return _acc_id; }
            set { _acc_id = value; }
        }
        private uint _sign_times;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="sign_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint sign_times
        {
            get { return _sign_times; }
            set { _sign_times = value; }
        }
        private uint _first_sign;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="first_sign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint first_sign
        {
            get { return _first_sign; }
            set { _first_sign = value; }
        }
        /// <summary>
        /// Each message instance keeps its own extension object, so unknown tags are preserved per
        /// instance and never shared between messages.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TaskInfoReq")]
    public partial class TaskInfoReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TaskInfoReq and TaskInfoResp use the same tags 1 and 2 for acc_id and type, so both
        /// encode those two values with identical bytes.
        /// </summary>
        public TaskInfoReq() {}
        
        private uint _acc_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint acc_id
        {
            get { return _acc_id; }
            set { _acc_id = value; }
        }
        private uint _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TaskInfo")]
    public partial class TaskInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TaskInfo combines three optional uints, two optional nested messages and a repeated
        /// TaskData list. Only members that differ from their defaults, non-null nested messages
        /// and existing list entries are written.
        /// </summary>
        public TaskInfo() {}
        
        private uint _sign_times;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="sign_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sign_times
        {
            get { return _sign_times; }
            set { _sign_times = value; }
        }
        /// <summary>
        /// last_sign_time and last_daily_time are plain uints with no unit fixed by this class.
        /// Zero is their default and is not written.
        /// </summary>
        private uint _last_sign_time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="last_sign_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_sign_time
        {
            get { return _last_sign_time; }
            set { _last_sign_time = value; }
        }
        private uint _last_daily_time;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="last_daily_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_daily_time
        {
            get { return _last_daily_time; }
            set { _last_daily_time = value; }
        }
        /// <summary>
        /// Nested messages default to null, matching DefaultValue(null), so they are skipped when
        /// unset. When tag 4 is present on reading, protobuf-net builds a TaskConditionDaily and
        /// fills it, and if the tag appears more than once the later data merges into the same
        /// instance. Code reading the counters must check for null first.
        /// </summary>
        private TaskConditionDaily _daily_info = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="daily_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TaskConditionDaily daily_info
        {
            get { return _daily_info; }
            set { _daily_info = value; }
        }
        /// <summary>
        /// main_info follows the same null-default and merge rules as daily_info, under tag 5.
        /// </summary>
        private TaskConditionMain _main_info = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="main_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TaskConditionMain main_info
        {
            get { return _main_info; }
            set { _main_info = value; }
        }
        /// <summary>
        /// The list is created once and exposed without a setter. protobuf-net adds each decoded
        /// element to it, so deserializing into an instance that already holds items appends rather
        /// than replaces, and a reused object needs Clear() first to drop old entries. An empty
        /// list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TaskData> _task_list = new global::System.Collections.Generic.List<TaskData>();
        /// <summary>
        /// Each element goes out as its own length-delimited record with key 0x32 (tag 6 shifted
        /// three, wire type 2), one record per TaskData.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name="task_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskData> task_list
        {
            get { return _task_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TaskData")]
    public partial class TaskData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TaskData requires id, ttype and state and makes awarded, cond_need and cond_curt
        /// optional. An all-zero entry in TaskInfo.task_list therefore costs eight bytes: key 0x32,
        /// length 0x06 and the six-byte body of three zero-valued required fields.
        /// </summary>
        public TaskData() {}
        
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _ttype;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="ttype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ttype
        {
            get { return _ttype; }
            set { _ttype = value; }
        }
        /// <summary>
        /// state is required, so a value of 0 is sent explicitly rather than inferred from a
        /// missing field. The setter accepts any uint.
        /// </summary>
        private uint _state;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// awarded is optional with default 0, so a zero value is omitted, and a reader that finds
        /// tag 4 missing sees 0.
        /// </summary>
        private uint _awarded;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="awarded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint awarded
        {
            get { return _awarded; }
            set { _awarded = value; }
        }
        /// <summary>
        /// cond_need and cond_curt are stored independently; no code here compares them or keeps
        /// one below the other.
        /// </summary>
        private uint _cond_need;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="cond_need", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cond_need
        {
            get { return _cond_need; }
            set { _cond_need = value; }
        }
        private uint _cond_curt;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="cond_curt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cond_curt
        {
            get { return _cond_curt; }
            set { _cond_curt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UnclaimedInfo")]
    public partial class UnclaimedInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// UnclaimedInfo pairs two required uints, type and num. Both are always written, giving at
        /// least four bytes per record.
        /// </summary>
        public UnclaimedInfo() {}
        
        private uint _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        private uint _num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint num
        {
            get { return _num; }
            set { _num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="TaskInfoResp")]
    public partial class TaskInfoResp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TaskInfoResp carries two repeated lists under tags 3 and 4 beside its required acc_id
        /// and type. The lists follow the same append-on-read rule as TaskInfo.task_list.
        /// </summary>
        public TaskInfoResp() {}
        
        private uint _acc_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint acc_id
        {
            get { return _acc_id; }
            set { _acc_id = value; }
        }
        private uint _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// task_list sits at tag 3 here and at tag 6 in TaskInfo. The encoded lists therefore
        /// differ in their key bytes (0x1A versus 0x32) even when the TaskData contents are
        /// identical.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TaskData> _task_list = new global::System.Collections.Generic.List<TaskData>();
        [global::ProtoBuf.ProtoMember(3, Name="task_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TaskData> task_list
        {
            get { return _task_list; }
        }
        
        /// <summary>
        /// unclaimed_list elements are UnclaimedInfo records keyed 0x22 (tag 4, wire type 2).
        /// Entries with duplicate type values are kept as separate items, since a List neither
        /// merges nor rejects them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UnclaimedInfo> _unclaimed_list = new global::System.Collections.Generic.List<UnclaimedInfo>();
        [global::ProtoBuf.ProtoMember(4, Name="unclaimed_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnclaimedInfo> unclaimed_list
        {
            get { return _unclaimed_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetTaskAward")]
    public partial class GetTaskAward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// GetTaskAward holds only the two required uints acc_id and id. GetTaskAwardResult repeats
        /// them under the same tags 1 and 2 and adds result and type at tags 3 and 4.
        /// </summary>
        public GetTaskAward() {}
        
        private uint _acc_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint acc_id
        {
            get { return _acc_id; }
            set { _acc_id = value; }
        }
        private uint _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GetTaskAwardResult")]
    public partial class GetTaskAwardResult : global::ProtoBuf.IExtensible
    {
        public GetTaskAwardResult() {}
        
        private uint _acc_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint acc_id
        {
            get { return _acc_id; }
            set { _acc_id = value; }
        }
        private uint _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// result is an unrestricted uint; this class gives no meaning to particular values. A
        /// result of 0 is still written because the member is required.
        /// </summary>
        private uint _result;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// type sits at tag 4 here, whereas TaskInfoReq and TaskInfoResp put it at tag 2.
        /// </summary>
        private uint _type;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UnclaimedTaskNumNotify")]
    public partial class UnclaimedTaskNumNotify : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// UnclaimedTaskNumNotify carries a single count beside acc_id, and both are required. The
        /// count is a uint, so it cannot be negative, and its largest value, 4294967295, encodes in
        /// five varint bytes.
        /// </summary>
        public UnclaimedTaskNumNotify() {}
        
        private uint _acc_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint acc_id
        {
            get { return _acc_id; }
            set { _acc_id = value; }
        }
        private uint _num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint num
        {
            get { return _num; }
            set { _num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    #endregion
}
