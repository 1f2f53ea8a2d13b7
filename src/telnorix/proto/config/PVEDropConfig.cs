/*
 * Holds one reward-drop record as a protobuf-net contract of an unsigned id and five text fields,
 * each bound to a fixed field number, with fields this class does not declare kept in an extension
 * slot so they survive a decode and re-encode.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace telnorix.proto.config {

  #region Messages
  /// <summary>
  /// 奖励掉落
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PVEDropConfig")]
  [global::System.Serializable]
  public class PVEDropConfig : global::ProtoBuf.IExtensible {
    public PVEDropConfig() {}

    /// <summary>
    /// The id is written as a plain varint, and under the DefaultValue attribute a zero id is not
    /// written at all, so a zero id and a missing id decode to the same value.
    /// </summary>
    private uint _id = default(uint);
    /// <summary>
    /// 掉落ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Each string starts as string.Empty to match its DefaultValue of "", so a field left off the
    /// wire decodes to the same empty value a new instance holds.
    /// </summary>
    private string _gold = string.Empty;
    /// <summary>
    /// 金币
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string gold {
      get { return _gold; }
      set { _gold = value; }
    }
    private string _diamond = string.Empty;
    /// <summary>
    /// 钻石
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string diamond {
      get { return _diamond; }
      set { _diamond = value; }
    }
    /// <summary>
    /// The class keeps the whole bar- and comma-separated list as one string and never splits or
    /// checks it, so a malformed list decodes without error.
    /// </summary>
    private string _item = string.Empty;
    /// <summary>
    /// 掉落物品格式：物品1,数量|物品2,数量
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string item {
      get { return _item; }
      set { _item = value; }
    }
    private string _male_avatar = string.Empty;
    /// <summary>
    /// 男角色形象
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"male_avatar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string male_avatar {
      get { return _male_avatar; }
      set { _male_avatar = value; }
    }
    private string _female_avatar = string.Empty;
    /// <summary>
    /// 女角色形象
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"female_avatar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string female_avatar {
      get { return _female_avatar; }
      set { _female_avatar = value; }
    }

    /// <summary>
    /// Receives fields whose numbers this class does not declare; GetExtensionObject creates the
    /// store only when createIfMissing is true and otherwise returns whatever is already held.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021, 8981
#endregion
