/*
 * Describes one PVE level record as a protobuf-net contract of twenty-eight optional fields
 * numbered 1 to 28: unsigned ids and limits, signed reward amounts, and free-form strings for
 * name, map, cost, conditions and script. Each field carries a DefaultValue equal to its
 * initializer, so zero and empty values are left off the wire and absent fields decode back to
 * those same values. Fields that point at other records, such as chapter, dungeon_id, drop_id,
 * pre_id and follow_id, hold only numbers, and the class does no lookup of what they name. Fields
 * it does not know are kept in the extension store and written back on re-encode.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace telnorix.proto.config {

  #region Messages
  /// <summary>
  /// PVE关卡
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PVELevelConfig")]
  [global::System.Serializable]
  public class PVELevelConfig : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The public parameterless constructor leaves every field at its initializer, which is the
    /// state the decoder starts from before it applies the fields present on the wire.
    /// </summary>
    public PVELevelConfig() {}

    /// <summary>
    /// The uint fields without an initializer start at zero just as those written with
    /// default(uint) do, so both forms agree with the DefaultValue of zero.
    /// </summary>
    private uint _id;
    /// <summary>
    /// 关卡ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// A null assigned to a string property is not written on encode, and after decode that field
    /// is string.Empty again because the initializer supplies it.
    /// </summary>
    private string _name = string.Empty;
    /// <summary>
    /// 关卡名称
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// type is a bare number with no enum behind it, so any uint value decodes without a range
    /// check.
    /// </summary>
    private uint _type;
    /// <summary>
    /// 关卡类型ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint type {
      get { return _type; }
      set { _type = value; }
    }
    private uint _chapter;
    /// <summary>
    /// 章节ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint chapter {
      get { return _chapter; }
      set { _chapter = value; }
    }
    private string _icon = string.Empty;
    /// <summary>
    /// 图标
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string icon {
      get { return _icon; }
      set { _icon = value; }
    }
    private uint _dungeon_id;
    /// <summary>
    /// 副本ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint dungeon_id {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private string _description = string.Empty;
    /// <summary>
    /// 关卡描述
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string description {
      get { return _description; }
      set { _description = value; }
    }
    private string _map = string.Empty;
    /// <summary>
    /// 地图
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"map", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string map {
      get { return _map; }
      set { _map = value; }
    }
    /// <summary>
    /// The level and level-id requirements sit in one string that the class never parses or
    /// validates, so a malformed value decodes without error.
    /// </summary>
    private string _limit = string.Empty;
    /// <summary>
    /// 关卡限制： 等级等，关卡ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string limit {
      get { return _limit; }
      set { _limit = value; }
    }
    private string _cost = string.Empty;
    /// <summary>
    /// 挑战消耗
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string cost {
      get { return _cost; }
      set { _cost = value; }
    }
    private uint _switch = default(uint);
    /// <summary>
    /// 开关设置
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"switch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint @switch {
      get { return _switch; }
      set { _switch = value; }
    }
    /// <summary>
    /// script, pass_condition and assess are opaque to this class and travel as length-prefixed
    /// UTF-8, so any text round-trips unchanged, with an empty one simply omitted and restored as
    /// empty.
    /// </summary>
    private string _script = string.Empty;
    /// <summary>
    /// 战斗脚本
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"script", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string script {
      get { return _script; }
      set { _script = value; }
    }
    private string _pass_condition = string.Empty;
    /// <summary>
    /// 通关条件
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"pass_condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string pass_condition {
      get { return _pass_condition; }
      set { _pass_condition = value; }
    }
    private string _assess = string.Empty;
    /// <summary>
    /// 评价
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"assess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string assess {
      get { return _assess; }
      set { _assess = value; }
    }
    private uint _index;
    /// <summary>
    /// 层数
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint index {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// From this field onward each key needs two bytes: field 15 gives 15&lt;&lt;3 = 120, which
    /// fits in one varint byte, but field 16 gives 16&lt;&lt;3 = 128, which needs two.
    /// </summary>
    private uint _init_info_id = default(uint);
    /// <summary>
    /// 初始化信息ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"init_info_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint init_info_id {
      get { return _init_info_id; }
      set { _init_info_id = value; }
    }
    /// <summary>
    /// Both limits are unsigned, so a zero limit reads the same as one that was never set, and the
    /// class gives zero no meaning of its own.
    /// </summary>
    private uint _limit_bout;
    /// <summary>
    /// 关卡限制回合数
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"limit_bout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint limit_bout {
      get { return _limit_bout; }
      set { _limit_bout = value; }
    }
    private uint _limit_time;
    /// <summary>
    /// 关卡限制时间
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"limit_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint limit_time {
      get { return _limit_time; }
      set { _limit_time = value; }
    }
    private uint _flag = default(uint);
    /// <summary>
    /// 标记位
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint flag {
      get { return _flag; }
      set { _flag = value; }
    }
    /// <summary>
    /// pre_id and follow_id chain levels by number only; the class does not check that they name
    /// existing levels or that the chain is free of loops.
    /// </summary>
    private uint _pre_id = default(uint);
    /// <summary>
    /// 前置关卡标记
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"pre_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pre_id {
      get { return _pre_id; }
      set { _pre_id = value; }
    }
    private uint _follow_id = default(uint);
    /// <summary>
    /// 后置关卡标记
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"follow_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint follow_id {
      get { return _follow_id; }
      set { _follow_id = value; }
    }
    private uint _drop_id = default(uint);
    /// <summary>
    /// 奖励ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"drop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint drop_id {
      get { return _drop_id; }
      set { _drop_id = value; }
    }
    /// <summary>
    /// The rewards are signed ints written as TwosComplement varints: an amount such as 100 takes
    /// one byte, but -1 is sign-extended to 64 bits and takes ten bytes, where ZigZag encoding
    /// would take one.
    /// </summary>
    private int _gold_reward = default(int);
    /// <summary>
    /// 金币奖励
    /// </summary>
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"gold_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int gold_reward {
      get { return _gold_reward; }
      set { _gold_reward = value; }
    }
    private int _diamond_reward = default(int);
    /// <summary>
    /// 钻石奖励
    /// </summary>
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"diamond_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int diamond_reward {
      get { return _diamond_reward; }
      set { _diamond_reward = value; }
    }
    private int _honour_reward = default(int);
    /// <summary>
    /// 荣誉奖励
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"honour_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int honour_reward {
      get { return _honour_reward; }
      set { _honour_reward = value; }
    }
    private int _chip_reward = default(int);
    /// <summary>
    /// 碎片奖励
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"chip_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int chip_reward {
      get { return _chip_reward; }
      set { _chip_reward = value; }
    }
    private int _exp_reward = default(int);
    /// <summary>
    /// 经验奖励
    /// </summary>
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"exp_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int exp_reward {
      get { return _exp_reward; }
      set { _exp_reward = value; }
    }
    /// <summary>
    /// background is the highest field number, 28; a new field needs an unused number above it,
    /// because reusing or renumbering an existing number makes previously encoded data decode into
    /// the wrong property.
    /// </summary>
    private string _background = string.Empty;
    /// <summary>
    /// 地图背景信息
    /// </summary>
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"background", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string background {
      get { return _background; }
      set { _background = value; }
    }

    /// <summary>
    /// Unknown field numbers read from the wire land in this store, created on demand when
    /// GetExtensionObject is called with createIfMissing true, so data from a wider schema is
    /// written back rather than dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021, 8981
#endregion
