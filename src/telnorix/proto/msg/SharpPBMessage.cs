/*
 * Defines plain data classes that protobuf-net turns into protocol buffer messages and back, one
 * class per message, with no logic of their own. Each property's ProtoMember number is its wire
 * tag, and a message that is read is matched to a property by that number. Optional scalars carry
 * a DefaultValue, and properties typed as other message classes are embedded as nested messages.
 * Repeated fields are exposed as get-only lists that the reader fills in place. Every class keeps
 * a private extension slot where protobuf-net stores fields whose tag the class does not declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace telnorix.proto.msg
{
  /// <summary>
  /// The Name in ProtoContract only labels the message, for example in generated schemas. It does
  /// not appear in the binary encoding, so renaming it keeps wire compatibility. Changing a
  /// ProtoMember number does not.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"SearchFriendRequest")]
  public class SearchFriendRequest : IExtensible
  {
    /// <summary>
    /// Required members are written even when their value is zero, so an accid of 0 still costs a
    /// tag byte and a value byte on the wire. TwosComplement on a uint gives a plain varint, for
    /// example 300 encodes as two bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"accid", DataFormat = DataFormat.TwosComplement)]
    public uint accid { get; set; }
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public uint type { get; set; }
    /// <summary>
    /// Starts as null and is only filled by protobuf-net when it meets an unknown tag while
    /// reading, or when extension data is added, so messages without extra fields carry no
    /// extension object.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the method is reachable only through an IExtensible
    /// reference. Extensible.GetExtensionObject returns the existing slot, or creates one only when
    /// createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// All three members are optional, so a response that holds only defaults encodes as an empty
  /// byte sequence and reads back with the same defaults.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"SearchFriendResponse")]
  public class SearchFriendResponse : IExtensible
  {
    /// <summary>
    /// With DefaultValue set, protobuf-net skips writing result when it equals 0, and a reader that
    /// sees no tag 1 leaves the property at 0. A negative result written as a TwosComplement int32
    /// varint takes ten bytes on the wire.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public int result { get; set; }
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(2, IsRequired = false, Name=@"rType", DataFormat = DataFormat.TwosComplement)]
    public uint rType { get; set; }
    /// <summary>
    /// A null list is not written at all. A non-null one is written as a length-delimited nested
    /// message under tag 3. Despite its name, this member holds a single BaseInfo, not a
    /// collection.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(3, IsRequired = false, Name=@"list", DataFormat = DataFormat.Default)]
    public BaseInfo list { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// The only member is optional with default 0, so a request built with its defaults serializes to
  /// zero bytes.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"GetPlatPlayerListRequest")]
  public class GetPlatPlayerListRequest : IExtensible
  {
    /// <summary>
    /// Kept as an optional int. When left at 0 nothing is written for tag 1.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"unused", DataFormat = DataFormat.TwosComplement)]
    public int unused {get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Pairs an optional result code with a repeated list of BaseInfo nested messages.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"GetPlatPlayerListResponse")]
  public class GetPlatPlayerListResponse : IExtensible
  {
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public int result {get; set; }
    /// <summary>
    /// The list is created with the object and the field is readonly, so callers fill it with Add
    /// instead of assigning it. While reading, protobuf-net appends each decoded element to this
    /// same instance.
    /// </summary>
    private readonly List<BaseInfo> _list = new List<BaseInfo>();
    /// <summary>
    /// Not packed: each BaseInfo is written under its own tag 2 as a separate nested message, and
    /// an empty list writes nothing, so on reading an empty list and a missing field look the same.
    /// </summary>
    [ProtoMember(2, Name=@"list", DataFormat = DataFormat.Default)]
    public List<BaseInfo> list
    {
      get { return _list; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Carries one required account id and nothing else, so its encoding is always one tag byte
  /// followed by the varint of accid.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ClearPlayerCache")]
  public class ClearPlayerCache : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"accid", DataFormat = DataFormat.TwosComplement)]
    public uint accid {get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
/// <summary>
/// Latitude, longitude and a location string are all required, so each is written on every
/// serialization, whatever its value.
/// </summary>
[global::System.Serializable, ProtoContract(Name=@"MyLocation")]
  public class MyLocation : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"latitude", DataFormat = DataFormat.TwosComplement)]
    public double latitude { get; set; }
    [ProtoMember(2, IsRequired = true, Name=@"longitude", DataFormat = DataFormat.TwosComplement)]
    public double longitude { get; set; }
    /// <summary>
    /// A required string member is written as a length-delimited UTF-8 value under tag 3.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"location", DataFormat = DataFormat.Default)]
    public string location { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps one optional CharInfo nested message. A null charinfo is omitted, which leaves an empty
  /// message on the wire.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"CharInfoToGeohashd")]
  public class CharInfoToGeohashd : IExtensible
  {
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(1, IsRequired = false, Name=@"charinfo", DataFormat = DataFormat.Default)]
    public CharInfo charinfo { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same shape as the other list responses, but with CharInfo elements held in nlist under tag 2.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"MyNeighborResponse")]
  public class MyNeighborResponse : IExtensible
  {
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public int result { get; set; }
    /// <summary>
    /// Readonly and pre-created, like the other repeated members, so deserializing into an instance
    /// that already holds entries adds to them rather than replacing them.
    /// </summary>
    private readonly List<CharInfo> _nlist = new List<CharInfo>();
    [ProtoMember(2, Name=@"nlist", DataFormat = DataFormat.Default)]
    public List<CharInfo> nlist
    {
      get { return _nlist; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so an instance encodes as an empty message. Anything received for it lands
  /// only in the extension slot.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"NeighborRequest")]
  public class NeighborRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  
  /// <summary>
  /// Same layout as GetPlatPlayerListResponse: an optional result and a repeated BaseInfo list,
  /// each element tagged 2.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"NeighborResponse")]
  public class NeighborResponse : IExtensible
  {
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public int result { get; set; }
    /// <summary>
    /// Pre-created and exposed without a setter, so population goes through the list itself.
    /// </summary>
    private readonly List<BaseInfo> _list = new List<BaseInfo>();
    [ProtoMember(2, Name=@"list", DataFormat = DataFormat.Default)]
    public List<BaseInfo> list
    {
      get { return _list; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Field-less message: it serializes to zero bytes, and sending it conveys only its type, not any
  /// data.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"DelMyLocation")]
  public class DelMyLocation : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The required accid goes under tag 1 and is written even when it is 0.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"GetSingleNeighborRequest")]
  public class GetSingleNeighborRequest : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"accid", DataFormat = DataFormat.TwosComplement)]
    public uint accid {get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The result code stays at its default of 0 and the nested Friend stays null whenever their tags
  /// are absent from the input.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"GetSingleNeighborResponse")]
  public class GetSingleNeighborResponse : IExtensible
  {
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public int result {get; set; }
    /// <summary>
    /// Optional nested message. It is omitted on write when null, and left null on read when tag 2
    /// is missing.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name=@"neighborinfo", DataFormat = DataFormat.Default)]
    public Friend neighborinfo{get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
  /// <summary>
  /// Both ids are required, so each serialization writes two varint fields, under tags 1 and 2.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"RequestFriendUpdateInfo")]
  public class RequestFriendUpdateInfo : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"accid", DataFormat = DataFormat.TwosComplement)]
    public uint accid { get; set; }
    [ProtoMember(2, IsRequired = true, Name=@"plat_id", DataFormat = DataFormat.TwosComplement)]
    public uint plat_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The required enum is written as the varint of its numeric value, so renumbering GameDifficulty
  /// members changes what this message means on the wire.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ChooseChannel")]
  public class ChooseChannel : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"difficulty", DataFormat = DataFormat.TwosComplement)]
    public GameDifficulty difficulty { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result is a required uint here, unlike the optional int result used in several other
  /// responses.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ChooseChannelResp")]
  public class ChooseChannelResp : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public uint result { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same single required GameDifficulty member as ChooseChannel, but declared under a separate
  /// contract name.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ChooseChannelConfirm")]
  public class ChooseChannelConfirm : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"difficulty", DataFormat = DataFormat.TwosComplement)]
    public GameDifficulty difficulty { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoContract(Name=@"ChooseChannelConfirmResp")]
  public class ChooseChannelConfirmResp : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public uint result { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The first five members are required and are written on every serialization. Only info is
  /// optional.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"GameMatchReq")]
  public class GameMatchReq : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"acc_id", DataFormat = DataFormat.TwosComplement)]
    public uint acc_id { get; set; }
    [ProtoMember(2, IsRequired = true, Name=@"model", DataFormat = DataFormat.TwosComplement)]
    public GameModel model { get; set; }
    [ProtoMember(3, IsRequired = true, Name=@"difficulty", DataFormat = DataFormat.TwosComplement)]
    public GameDifficulty difficulty { get; set; }
    [ProtoMember(4, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public GameType type { get; set; }
    /// <summary>
    /// A required string: it is written as a length-delimited UTF-8 value under tag 5.
    /// </summary>
    [ProtoMember(5, IsRequired = true, Name=@"scene_id", DataFormat = DataFormat.Default)]
    public string scene_id { get; set; }
    /// <summary>
    /// Omitted when null. When set, it is embedded as a CharInfoForOthers nested message under tag
    /// 6.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(6, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
    public CharInfoForOthers info { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Mixes required ids and result, optional enums backed by explicit fields, two repeated lists
  /// and an optional server id.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"GameMatchResp")]
  public class GameMatchResp : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"acc_id", DataFormat = DataFormat.TwosComplement)]
    public uint acc_id { get; set; }
    [ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public int result { get; set; }
    /// <summary>
    /// The field initializer must equal the DefaultValue below. With both at GD_GOLD, a value of
    /// GD_GOLD is not written, and a reader that sees no tag 3 keeps GD_GOLD. If the two differed,
    /// a value equal to the attribute would be skipped on write but read back as the initializer's
    /// value.
    /// </summary>
    private GameDifficulty _difficulty = GameDifficulty.GD_GOLD;
    [global::System.ComponentModel.DefaultValue(GameDifficulty.GD_GOLD)]
    [ProtoMember(3, IsRequired = false, Name=@"difficulty", DataFormat = DataFormat.TwosComplement)]
    public GameDifficulty difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }
    /// <summary>
    /// Same pairing as _difficulty: GT_INSTANT_SINGLE is both the initial value and the
    /// DefaultValue, so an unset type costs no bytes and round-trips unchanged.
    /// </summary>
    private GameType _type = GameType.GT_INSTANT_SINGLE;
    [global::System.ComponentModel.DefaultValue(GameType.GT_INSTANT_SINGLE)]
    [ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public GameType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// One CharInfoForOthers nested message is written per element under tag 5. Entries are
    /// appended in wire order when reading.
    /// </summary>
    private readonly List<CharInfoForOthers> _others_info = new List<CharInfoForOthers>();
    [ProtoMember(5, Name=@"others_info", DataFormat = DataFormat.Default)]
    public List<CharInfoForOthers> others_info
    {
      get { return _others_info; }
    }
  
    /// <summary>
    /// Not packed, so each uint is written as its own tag 6 plus a varint. The order of elements is
    /// kept on the wire.
    /// </summary>
    private readonly List<uint> _room_pos_info = new List<uint>();
    [ProtoMember(6, Name=@"room_pos_info", DataFormat = DataFormat.TwosComplement)]
    public List<uint> room_pos_info
    {
      get { return _room_pos_info; }
    }
  
    /// <summary>
    /// Left at 0 when absent, and not written when 0, so a server_id of 0 and a missing one cannot
    /// be told apart.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(7, IsRequired = false, Name=@"server_id", DataFormat = DataFormat.TwosComplement)]
    public uint server_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a required account id with an optional CharInfoForOthers nested message that is omitted
  /// when null.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"RoommateInfoNotify")]
  public class RoommateInfoNotify : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"acc_id", DataFormat = DataFormat.TwosComplement)]
    public uint acc_id { get; set; }
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
    public CharInfoForOthers info { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Type is a required enum written as a varint. Pos is optional and skipped when it is 0.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"RoomAction")]
  public class RoomAction : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"acc_id", DataFormat = DataFormat.TwosComplement)]
    public uint acc_id { get; set; }
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public ActionType type { get; set; }
    /// <summary>
    /// Because 0 is the DefaultValue, a pos of 0 is never written and reads back as 0 when tag 3 is
    /// missing.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    public uint pos { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The first three members are required. The last four are optional uints that default to 0 and
  /// are omitted from the encoding when they equal 0.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ActionNotify")]
  public class ActionNotify : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"acc_id", DataFormat = DataFormat.TwosComplement)]
    public uint acc_id { get; set; }
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public ActionType type { get; set; }
    [ProtoMember(3, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public int result { get; set; }
    /// <summary>
    /// Pos, can_start, old_pos and will_kick follow the same rule: each is left out when 0 and
    /// restored as 0 when its tag is absent.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(4, IsRequired = false, Name=@"pos", DataFormat = DataFormat.TwosComplement)]
    public uint pos { get; set; }
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(5, IsRequired = false, Name=@"can_start", DataFormat = DataFormat.TwosComplement)]
    public uint can_start { get; set; }
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(6, IsRequired = false, Name=@"old_pos", DataFormat = DataFormat.TwosComplement)]
    public uint old_pos { get; set; }
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(7, IsRequired = false, Name=@"will_kick", DataFormat = DataFormat.TwosComplement)]
    public uint will_kick { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two required uint ids, written as varints under tags 1 and 2.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"InviteFriends")]
  public class InviteFriends : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"acc_id", DataFormat = DataFormat.TwosComplement)]
    public uint acc_id { get; set; }
    [ProtoMember(2, IsRequired = true, Name=@"friend_id", DataFormat = DataFormat.TwosComplement)]
    public uint friend_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Adds an optional room_id to the two required ids of InviteFriends, under its own contract
  /// name.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"InviteFriendsCheck")]
  public class InviteFriendsCheck : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"acc_id", DataFormat = DataFormat.TwosComplement)]
    public uint acc_id { get; set; }
    [ProtoMember(2, IsRequired = true, Name=@"friend_id", DataFormat = DataFormat.TwosComplement)]
    public uint friend_id { get; set; }
    /// <summary>
    /// Omitted from the encoding when it is 0, so a receiver reads 0 both for an unset room and for
    /// an explicit 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name=@"room_id", DataFormat = DataFormat.TwosComplement)]
    public uint room_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Acc_id and result are required, while friend_id and room_id are optional and default to 0.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"InviteFriendsResp")]
  public class InviteFriendsResp : IExtensible
  {
    [ProtoMember(1, IsRequired = true, Name=@"acc_id", DataFormat = DataFormat.TwosComplement)]
    public uint acc_id { get; set; }
    [ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public uint result { get; set; }
    /// <summary>
    /// Like room_id below, this is written only when it is nonzero, and it reads back as 0 when tag
    /// 3 is missing.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name=@"friend_id", DataFormat = DataFormat.TwosComplement)]
    public uint friend_id { get; set; }
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [ProtoMember(4, IsRequired = false, Name=@"room_id", DataFormat = DataFormat.TwosComplement)]
    public uint room_id { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
