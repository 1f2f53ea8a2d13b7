/*
 * Declares protobuf-net messages for avatars: a price record, a per-avatar record that embeds that
 * price, request/response pairs for loading, unloading and renewing, and notices carrying avatar
 * or Item lists. AvatarInfo is the shared building block: five messages hold it in repeated lists,
 * and it nests avatarPriceInfo as a length-prefixed sub-message. Repeated members are read-only
 * lists created with the object, so the serializer fills them by adding elements rather than
 * replacing the list. Every class keeps an extension object for tags it does not recognize, so
 * they survive a round trip.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace telnorix.proto.msg
{
  /// <summary>
  /// All three members are optional uint varints defaulting to 0. A zero discount is therefore not
  /// written and cannot be told apart from an absent one.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"avatarPriceInfo")]
  public class avatarPriceInfo : global::ProtoBuf.IExtensible
  {
    private uint _type;
    private uint _money;
    private uint _discount;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint money
    {
      get { return _money; }
      set { _money = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint discount
    {
      get { return _discount; }
      set { _discount = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AvatarInfo")]
  public class AvatarInfo : global::ProtoBuf.IExtensible
  {
    private uint _result;
    private ulong _ava_uuid;
    private uint _ava_id;
    private uint _is_clear;
    /// <summary>
    /// Starts null and is not written while null, so a receiver gets null here when no price was
    /// sent. Check for null before reading type, money or discount.
    /// </summary>
    private avatarPriceInfo _ava_price = null;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// This result is a uint, while LoadAvatarResponse and UnloadAvatarResponse use int for their
    /// results.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Required and without a DefaultValue, so it is written even when 0: a zero uuid still
    /// produces the key 0x10 ((2&lt;&lt;3)|0) followed by 0x00. A ulong at or above 2^63 takes ten
    /// varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ava_uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ava_uuid
    {
      get { return _ava_uuid; }
      set { _ava_uuid = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ava_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint ava_id
    {
      get { return _ava_id; }
      set { _ava_id = value; }
    }

    /// <summary>
    /// Stored as a uint rather than a bool, so values other than 0 and 1 pass through unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"is_clear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint is_clear
    {
      get { return _is_clear; }
      set { _is_clear = value; }
    }

    /// <summary>
    /// Written as a length-prefixed nested message under tag 5, with a (5&lt;&lt;3)|2 = 0x2A key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"ava_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public avatarPriceInfo ava_price
    {
      get { return _ava_price; }
      set { _ava_price = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoadAvatarRequest")]
  public class LoadAvatarRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A repeated ulong with no packing, so each element carries its own key. For example, three
    /// uuids are written as three 0x08 keys, each followed by a varint, and an empty list writes
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _ava_uuid_list = new global::System.Collections.Generic.List<ulong>();

    [global::ProtoBuf.ProtoMember(1, Name = @"ava_uuid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> ava_uuid_list
    {
      // Getter only: the list comes from the field initializer, so deserializing into an instance
      // that already has entries appends to them instead of clearing them.
      get { return _ava_uuid_list; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoadAvatarResponse")]
  public class LoadAvatarResponse : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<AvatarInfo> _avatar_list = new global::System.Collections.Generic.List<AvatarInfo>();

    /// <summary>
    /// Required, so it is written even when 0. It is an auto-property, unlike the explicit backing
    /// fields elsewhere.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result { get; set; }

    /// <summary>
    /// Each element is a length-prefixed AvatarInfo, and each one carries its required ava_uuid.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"avatar_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AvatarInfo> avatar_list
    {
      get { return _avatar_list; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UnloadAvatarRequest")]
  public class UnloadAvatarRequest : global::ProtoBuf.IExtensible
  {
    private ulong _uuid;
    private uint _ava_id;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Optional with default 0, so a zero uuid is omitted here, unlike the required
    /// AvatarInfo.ava_uuid.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    public ulong uuid
    {
      get { return _uuid; }
      set { _uuid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ava_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint ava_id
    {
      get { return _ava_id; }
      set { _ava_id = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UnloadAvatarResponse")]
  public class UnloadAvatarResponse : global::ProtoBuf.IExtensible
  {
    private ulong _uuid;
    private uint _ava_id;
    private int _result;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
    public ulong uuid
    {
      get { return _uuid; }
      set { _uuid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ava_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint ava_id
    {
      get { return _ava_id; }
      set { _ava_id = value; }
    }

    /// <summary>
    /// A signed int that is omitted when 0. A negative result takes ten bytes under TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AddAvatar")]
  public class AddAvatar : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds Item records under tag 1; the list follows the same append-on-read rule as the other
    /// read-only lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Item> _itemlist = new global::System.Collections.Generic.List<Item>();

    [global::ProtoBuf.ProtoMember(1, Name = @"itemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Item> itemlist
    {
      get { return _itemlist; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EquipDueNotice")]
  public class EquipDueNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This count is separate from avatar_list.Count, and nothing here keeps the two equal.
    /// </summary>
    private uint _due_count;
    private readonly global::System.Collections.Generic.List<AvatarInfo> _avatar_list = new global::System.Collections.Generic.List<AvatarInfo>();
    /// <summary>
    /// Declared after the list but written at tag 3: field order in the class does not affect the
    /// wire, only the tag numbers do.
    /// </summary>
    private uint _first_send;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"due_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint due_count
    {
      get { return _due_count; }
      set { _due_count = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name = @"avatar_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AvatarInfo> avatar_list
    {
      get { return _avatar_list; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"first_send", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint first_send
    {
      get { return _first_send; }
      set { _first_send = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateAvatarEquipOn")]
  public class UpdateAvatarEquipOn : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A single repeated AvatarInfo list at tag 1, with no other members besides the extension
    /// holder.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AvatarInfo> _avatar_list = new global::System.Collections.Generic.List<AvatarInfo>();
    [global::ProtoBuf.ProtoMember(1, Name = @"avatar_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AvatarInfo> avatar_list
    {
      get { return _avatar_list; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AvatarRenewReq")]
  public class AvatarRenewReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The same shape as UpdateAvatarEquipOn; only the contract name differs.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AvatarInfo> _avatar_list = new global::System.Collections.Generic.List<AvatarInfo>();

    [global::ProtoBuf.ProtoMember(1, Name = @"avatar_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AvatarInfo> avatar_list
    {
      get { return _avatar_list; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name = @"AvatarRenewResp")]
  public class AvatarRenewResp : IExtensible
  {
    /// <summary>
    /// An optional uint at tag 1, so a zero result is not written. This differs from
    /// LoadAvatarResponse, where result is a required int.
    /// </summary>
    private uint _result;
    private readonly List<AvatarInfo> _avatar_list = new List<AvatarInfo>();
    /// <summary>
    /// Item records at tag 3, kept separate from the AvatarInfo records at tag 2. Each list fills
    /// independently on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Item> _load_list = new global::System.Collections.Generic.List<Item>();
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }

    [ProtoMember(2, Name = @"avatar_list", DataFormat = DataFormat.Default)]
    public List<AvatarInfo> avatar_list
    {
      get { return _avatar_list; }
    }

    [global::ProtoBuf.ProtoMember(3, Name = @"load_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Item> load_list
    {
      get { return _load_list; }
    }

    /// <summary>
    /// Uses the short type names imported by the ProtoBuf using and resolves to the same Extensible
    /// call as the fully qualified form in the other classes.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
