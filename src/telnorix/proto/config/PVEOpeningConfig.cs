/*
 * Describes the starting setup of one PVE match as a protobuf-net contract: an id, a cash amount,
 * and six strings listing participants, roll order, money, seats, buildings and doubled tolls in
 * the delimiter formats noted on each field. The class stores those strings as given and never
 * parses them, so their formats are upheld only by the data itself and by whatever reads it.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace telnorix.proto.config {

  #region Messages
  /// <summary>
  /// PVE开局信息
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PVEOpeningConfig")]
  [global::System.Serializable]
  public class PVEOpeningConfig : global::ProtoBuf.IExtensible {
    public PVEOpeningConfig() {}

    /// <summary>
    /// A zero id equals the default and is not written, so it decodes the same as an id that was
    /// never set.
    /// </summary>
    private uint _id = default(uint);
    /// <summary>
    /// 开局ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The 0 standing for the player is text inside this string and is unrelated to the field
    /// default; an empty accids string is the default and is not written.
    /// </summary>
    private string _accids = string.Empty;
    /// <summary>
    /// 账号列表 0表示玩家，其他为npcid
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"accids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string accids {
      get { return _accids; }
      set { _accids = value; }
    }
    private string _roll_order = string.Empty;
    /// <summary>
    /// 玩家ID/初始投骰子的值   格式：accid(0表示玩家)|投骰子的值
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roll_order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string roll_order {
      get { return _roll_order; }
      set { _roll_order = value; }
    }
    private string _init_money = string.Empty;
    /// <summary>
    /// 初始资金，为0则默认  单位人名币，格式为：玩家ID/资金数，资金数为大于0的整数
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"init_money", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string init_money {
      get { return _init_money; }
      set { _init_money = value; }
    }
    private string _init_seat = string.Empty;
    /// <summary>
    /// 初始位置格式：玩家ID|位置
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"init_seat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string init_seat {
      get { return _init_seat; }
      set { _init_seat = value; }
    }
    private string _init_building = string.Empty;
    /// <summary>
    /// 初始建筑   格式：accid|位置|等级
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"init_building", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string init_building {
      get { return _init_building; }
      set { _init_building = value; }
    }
    private string _double_building = string.Empty;
    /// <summary>
    /// 过路费双倍    格式：accid|位置
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"double_building", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string double_building {
      get { return _double_building; }
      set { _double_building = value; }
    }
    /// <summary>
    /// initcash is a signed int written as a TwosComplement varint, so a negative amount takes ten
    /// bytes on the wire, while zero equals the default, is omitted and decodes back as zero.
    /// </summary>
    private int _initcash = default(int);
    /// <summary>
    /// 初始化金钱（优先PVE开局信息的初始三个NPC）
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"initcash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int initcash {
      get { return _initcash; }
      set { _initcash = value; }
    }

    /// <summary>
    /// Unknown field numbers read during decode are kept here, created on demand through
    /// GetExtensionObject, so they are written back rather than lost on re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021, 8981
#endregion
