/*
 * Describes one NPC record as a protobuf-net contract of twenty optional fields: an account id,
 * name and look, unsigned numbers for level, honour rank, probabilities and discount ratios, and
 * strings for dialogue, AI, skills and starting items. Each field has a DefaultValue equal to its
 * initializer, so zero and empty values are not written and come back as the same defaults. The
 * probability and discount fields are plain uints to which the class applies no scale and no upper
 * bound. Unknown fields are held in the extension store and kept across a re-encode.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace telnorix.proto.config {

  #region Messages
  /// <summary>
  /// NPC表
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PVENpcConfig")]
  [global::System.Serializable]
  public class PVENpcConfig : global::ProtoBuf.IExtensible {
    public PVENpcConfig() {}

    /// <summary>
    /// A zero accid is omitted on write and decodes as zero, exactly like a record with no accid at
    /// all.
    /// </summary>
    private uint _accid = default(uint);
    /// <summary>
    /// 账号id
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint accid {
      get { return _accid; }
      set { _accid = value; }
    }
    /// <summary>
    /// charname travels as length-prefixed UTF-8; an empty name is not written and decodes back as
    /// empty.
    /// </summary>
    private string _charname = string.Empty;
    /// <summary>
    /// 昵称
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"charname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string charname {
      get { return _charname; }
      set { _charname = value; }
    }
    /// <summary>
    /// gender is an unconstrained uint, so values outside the listed ones decode without error, and
    /// an unset gender reads as zero, which is neither listed value.
    /// </summary>
    private uint _gender = default(uint);
    /// <summary>
    /// 性别 1：男 2：女
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint gender {
      get { return _gender; }
      set { _gender = value; }
    }
    private uint _level = default(uint);
    /// <summary>
    /// 等级
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }
    private uint _honor_rank = default(uint);
    /// <summary>
    /// 荣誉等级
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"honor_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint honor_rank {
      get { return _honor_rank; }
      set { _honor_rank = value; }
    }
    private string _signature = string.Empty;
    /// <summary>
    /// 签名
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string signature {
      get { return _signature; }
      set { _signature = value; }
    }
    private string _avatar = string.Empty;
    /// <summary>
    /// 形象
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string avatar {
      get { return _avatar; }
      set { _avatar = value; }
    }
    /// <summary>
    /// escape_prob, goodcards_prob and the discount ratios carry no unit in the code, so their
    /// scale must be known by whoever reads them, and being unsigned they cannot hold a negative
    /// value.
    /// </summary>
    private uint _escape_prob = default(uint);
    /// <summary>
    /// 逃跑概率
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"escape_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint escape_prob {
      get { return _escape_prob; }
      set { _escape_prob = value; }
    }
    private uint _increase_honor = default(uint);
    /// <summary>
    /// 触发奸商特殊事件时，荣誉增加
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"increase_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint increase_honor {
      get { return _increase_honor; }
      set { _increase_honor = value; }
    }
    /// <summary>
    /// roll_precision and the other tuning numbers default to zero when omitted, so a record
    /// missing them acts as if each were set to zero.
    /// </summary>
    private uint _roll_precision = default(uint);
    /// <summary>
    /// Npc投色子精度
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"roll_precision", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint roll_precision {
      get { return _roll_precision; }
      set { _roll_precision = value; }
    }
    private uint _build_discount = default(uint);
    /// <summary>
    /// NPC商人造建筑优惠比率
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"build_discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint build_discount {
      get { return _build_discount; }
      set { _build_discount = value; }
    }
    private uint _buy_discount = default(uint);
    /// <summary>
    /// NPC商人购买地皮优惠比率
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"buy_discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint buy_discount {
      get { return _buy_discount; }
      set { _buy_discount = value; }
    }
    private uint _goodcards_prob = default(uint);
    /// <summary>
    /// Npc得到好牌的概率
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"goodcards_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint goodcards_prob {
      get { return _goodcards_prob; }
      set { _goodcards_prob = value; }
    }
    private uint _discount_special_fee = default(uint);
    /// <summary>
    /// 触发购买建筑，升级建筑，造建筑时有几率奸商事件   payoff增加时，收取建筑升级，购买费用减免
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"discount_special_fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint discount_special_fee {
      get { return _discount_special_fee; }
      set { _discount_special_fee = value; }
    }
    /// <summary>
    /// npc_dialogue and npc_ai are stored as strings rather than numeric ids, so any list or
    /// reference format inside them is left to the reader.
    /// </summary>
    private string _npc_dialogue = string.Empty;
    /// <summary>
    /// npc对话ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"npc_dialogue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string npc_dialogue {
      get { return _npc_dialogue; }
      set { _npc_dialogue = value; }
    }
    private string _npc_ai = string.Empty;
    /// <summary>
    /// npcAI
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"npc_ai", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string npc_ai {
      get { return _npc_ai; }
      set { _npc_ai = value; }
    }
    /// <summary>
    /// init_item keeps the whole semicolon- and bar-separated list in one string; the class does
    /// not split, count or validate entries, so a malformed entry decodes without error.
    /// </summary>
    private string _init_item = string.Empty;
    /// <summary>
    /// 初始物品 格式：{物品ID|数量|是否准备;物品ID|数量|是否准备},多个以分号“;”分割，单个以“|”分割
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"init_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string init_item {
      get { return _init_item; }
      set { _init_item = value; }
    }
    /// <summary>
    /// skills is one string rather than a repeated field, so adding or removing a single skill
    /// means rewriting the whole text.
    /// </summary>
    private string _skills = string.Empty;
    /// <summary>
    /// 已学习技能ID
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string skills {
      get { return _skills; }
      set { _skills = value; }
    }
    /// <summary>
    /// init_item_inroom's key is 19&lt;&lt;3|2 = 154 and icon's is 20&lt;&lt;3|0 = 160; both exceed
    /// 127, so each needs a two-byte varint key, as fields 16 to 18 do.
    /// </summary>
    private string _init_item_inroom = string.Empty;
    /// <summary>
    /// 初始化时物品格式：物品1|数量|是否准备;物品2|数量|是否准备   是否准备，1为已使用，0和其他值是未使用
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"init_item_inroom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string init_item_inroom {
      get { return _init_item_inroom; }
      set { _init_item_inroom = value; }
    }
    /// <summary>
    /// icon here is a uint, unlike the string icon of the level record, so the two cannot share one
    /// value without conversion.
    /// </summary>
    private uint _icon = default(uint);
    /// <summary>
    /// 头像
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint icon {
      get { return _icon; }
      set { _icon = value; }
    }

    /// <summary>
    /// Holds fields with numbers this class does not declare; the store is created only when
    /// GetExtensionObject is asked to create it, so decoded unknown data is written back on
    /// re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021, 8981
#endregion
