/*
 * Defines protobuf-net message contracts for player state. UpdatePlayerData carries a list of
 * DataInfo records, each with a uint name, a value type, and an int or a string value. The other
 * classes are small single-purpose messages: a request and a response with task and mail counters,
 * a request and a response with a character name and signature, a lookup from account ids to
 * platform ids matched by uuid, and notices for flower count, head picture, icon, addiction state,
 * adult flag, HP restore time and score. The classes enforce no call order; each one stores
 * unknown fields through its extension object so they survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace telnorix.proto.msg
{
  /// <summary>
  /// One changed value in UpdatePlayerData: a numeric name, a type tag, and two value slots.
  /// </summary>
  [Serializable, ProtoContract(Name=@"DataInfo")]
  public class DataInfo : IExtensible
  {
    public DataInfo() {}
    
    private uint _name;
    /// <summary>
    /// Required, so the name is always encoded, including zero.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = DataFormat.TwosComplement)]
    public uint name
    {
      get { return _name; }
      set { _name = value; }
    }

    private DataInfo.ValueType _value_type;
    /// <summary>
    /// Required, and the enum has no member with value 0, while 0 is what a new instance holds
    /// until this is assigned.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"value_type", DataFormat = DataFormat.TwosComplement)]
    public DataInfo.ValueType value_type
    {
      get { return _value_type; }
      set { _value_type = value; }
    }

    private int _value_int = default(int);
    /// <summary>
    /// The class does not check value_int or value_str against value_type, so both can be set at
    /// once, and each is written only when it differs from its default.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"value_int", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(int))]
    public int value_int
    {
      get { return _value_int; }
      set { _value_int = value; }
    }

    private string _value_str = "";
    /// <summary>
    /// Starts as the same value as its DefaultValue attribute, so an untouched string is not
    /// serialized.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"value_str", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string value_str
    {
      get { return _value_str; }
      set { _value_str = value; }
    }
    private IExtension extensionObject;

    /// <summary>
    /// Named values from 1 to 10; the name member is a plain uint, and nothing in this class
    /// converts between it and DataType.
    /// </summary>
    [ProtoContract(Name=@"DataType")]
    public enum DataType
    {
            
      [ProtoEnum(Name=@"NAME", Value=1)]
      NAME = 1,
            
      [ProtoEnum(Name=@"GENDER", Value=2)]
      GENDER = 2,
            
      [ProtoEnum(Name=@"GOLD", Value=3)]
      GOLD = 3,
            
      [ProtoEnum(Name=@"DIAMOND", Value=4)]
      DIAMOND = 4,
            
      [ProtoEnum(Name=@"HONOUR", Value=5)]
      HONOUR = 5,
            
      [ProtoEnum(Name=@"LEVEL", Value=6)]
      LEVEL = 6,
            
      [ProtoEnum(Name=@"EXP", Value=7)]
      EXP = 7,
            
      [ProtoEnum(Name=@"ICON", Value=8)]
      ICON = 8,
            
      [ProtoEnum(Name=@"CHARM", Value=9)]
      CHARM = 9,
            
      [ProtoEnum(Name=@"HP", Value=10)]
      HP = 10
    }
  
    /// <summary>
    /// The two kinds of value that value_type can name.
    /// </summary>
    [ProtoContract(Name=@"ValueType")]
    public enum ValueType
    {
            
      [ProtoEnum(Name=@"VT_INT32", Value=1)]
      VT_INT32 = 1,
            
      [ProtoEnum(Name=@"VT_STRING", Value=2)]
      VT_STRING = 2
    }
  
    /// <summary>
    /// Implemented explicitly, so it is reached only through an IExtensible reference, which is how
    /// protobuf-net calls it.
    /// </summary>
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"UpdatePlayerData")]
  public class UpdatePlayerData : IExtensible
  {
    public UpdatePlayerData() {}
    
    private readonly List<DataInfo> _data_list = new List<DataInfo>();
    /// <summary>
    /// Repeated field 1; each DataInfo is encoded separately, in list order, and an empty list
    /// sends no fields.
    /// </summary>
    [ProtoMember(1, Name=@"data_list", DataFormat = DataFormat.Default)]
    public List<DataInfo> data_list
    {
      get { return _data_list; }
    }
    private IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has no members, so unless extension data was kept, it encodes to an empty message.
  /// </summary>
  [Serializable, ProtoContract(Name=@"TaskAndMailReq")]
  public class TaskAndMailReq : IExtensible
  {
    public TaskAndMailReq() {}
    private IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"TaskAndMailResp")]
  public class TaskAndMailResp : IExtensible
  {
    public TaskAndMailResp() {}
    
    private uint _unread_mails;
    /// <summary>
    /// Both counters are required uints and are always written, even when they are zero.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"unread_mails", DataFormat = DataFormat.TwosComplement)]
    public uint unread_mails
    {
      get { return _unread_mails; }
      set { _unread_mails = value; }
    }

    private uint _unclaimed_tasks;
    [ProtoMember(2, IsRequired = true, Name=@"unclaimed_tasks", DataFormat = DataFormat.TwosComplement)]
    public uint unclaimed_tasks
    {
      get { return _unclaimed_tasks; }
      set { _unclaimed_tasks = value; }
    }
    private IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"ChargeCharInfoDataReq")]
  public class ChargeCharInfoDataReq : IExtensible
  {
    public ChargeCharInfoDataReq() {}
    
    /// <summary>
    /// All three fields are optional, and each is omitted when it equals its default: 0 for acc_id,
    /// an empty string for the strings.
    /// </summary>
    private uint _acc_id = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint acc_id
    {
      get { return _acc_id; }
      set { _acc_id = value; }
    }

    private string _char_name = "";
    [ProtoMember(2, IsRequired = false, Name=@"char_name", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }

    private string _signature = "";
    [ProtoMember(3, IsRequired = false, Name=@"signature", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string signature
    {
      get { return _signature; }
      set { _signature = value; }
    }
    private IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has the same char_name and signature fields as ChargeCharInfoDataReq, under the same tags,
  /// plus a uint result at tag 1.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ChargeCharInfoDataResp")]
  public class ChargeCharInfoDataResp : IExtensible
  {
    public ChargeCharInfoDataResp() {}
    
    private uint _result = default(uint);
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }

    private string _char_name = "";
    [ProtoMember(2, IsRequired = false, Name=@"char_name", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string char_name
    {
      get { return _char_name; }
      set { _char_name = value; }
    }

    private string _signature = "";
    [ProtoMember(3, IsRequired = false, Name=@"signature", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute("")]
    public string signature
    {
      get { return _signature; }
      set { _signature = value; }
    }
    private IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"QueryPlayersPlatIDReq")]
  public class QueryPlayersPlatIDReq : IExtensible
  {
    public QueryPlayersPlatIDReq() {}
    
    private uint _uuid;
    /// <summary>
    /// Required in both QueryPlayersPlatIDReq and QueryPlayersPlatIDResp, at tag 1 in each.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"uuid", DataFormat = DataFormat.TwosComplement)]
    public uint uuid
    {
      get { return _uuid; }
      set { _uuid = value; }
    }
    private readonly List<uint> _acc_ids = new List<uint>();
    /// <summary>
    /// Not marked packed, so each account id is written as a separate tag and varint; duplicates
    /// are kept as they are.
    /// </summary>
    [ProtoMember(2, Name=@"acc_ids", DataFormat = DataFormat.TwosComplement)]
    public List<uint> acc_ids
    {
      get { return _acc_ids; }
    }
    private IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"QueryPlayersPlatIDResp")]
  public class QueryPlayersPlatIDResp : IExtensible
  {
    public QueryPlayersPlatIDResp() {}
    
    private uint _uuid;
    [ProtoMember(1, IsRequired = true, Name=@"uuid", DataFormat = DataFormat.TwosComplement)]
    public uint uuid
    {
      get { return _uuid; }
      set { _uuid = value; }
    }

    private uint _result;
    [ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }
    private readonly List<QueryPlayersPlatIDResp.PlayerPlatInfo> _info = new List<QueryPlayersPlatIDResp.PlayerPlatInfo>();
    /// <summary>
    /// Repeated nested messages; each PlayerPlatInfo is encoded as its own field 3 entry.
    /// </summary>
    [ProtoMember(3, Name=@"info", DataFormat = DataFormat.Default)]
    public List<QueryPlayersPlatIDResp.PlayerPlatInfo> info
    {
      get { return _info; }
    }
    private IExtension extensionObject;
  
    /// <summary>
    /// Nested type; its contract name is just PlayerPlatInfo, and it keeps its own extension object
    /// apart from the outer message.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PlayerPlatInfo")]
    public class PlayerPlatInfo : IExtensible
    {
      public PlayerPlatInfo() {}
      
      private uint _acc_id;
      /// <summary>
      /// The field has no initializer, but a uint starts at 0, which matches the DefaultValue, so
      /// an unset id is left off the wire.
      /// </summary>
      [ProtoMember(1, IsRequired = false, Name=@"acc_id", DataFormat = DataFormat.TwosComplement)]
      [System.ComponentModel.DefaultValueAttribute(default(uint))]
      public uint acc_id
      {
        get { return _acc_id; }
        set { _acc_id = value; }
      }

      private uint _plat_id;
      [ProtoMember(2, IsRequired = false, Name=@"plat_id", DataFormat = DataFormat.TwosComplement)]
      [System.ComponentModel.DefaultValueAttribute(default(uint))]
      public uint plat_id
      {
        get { return _plat_id; }
        set { _plat_id = value; }
      }
      private IExtension extensionObject;

      IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"UpdateViableFlowerCount")]
  public class UpdateViableFlowerCount : IExtensible
  {
    public UpdateViableFlowerCount() {}
    
    private uint _viable_flower_count = default(uint);
    /// <summary>
    /// Optional; a count of zero is not transmitted.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"viable_flower_count", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint viable_flower_count
    {
      get { return _viable_flower_count; }
      set { _viable_flower_count = value; }
    }
    private IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"SetHeadPicture")]
  public class SetHeadPicture : IExtensible
  {
    public SetHeadPicture() {}
    
    private uint _acc_id;
    /// <summary>
    /// Required account id; this is the only data the message carries.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"acc_id", DataFormat = DataFormat.TwosComplement)]
    public uint acc_id
    {
      get { return _acc_id; }
      set { _acc_id = value; }
    }
    private IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"SetMd5IconReq")]
  public class SetMd5IconReq : IExtensible
  {
    public SetMd5IconReq() {}
    
    private string _icon;
    /// <summary>
    /// A required string with no initializer, so it is null until assigned.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"icon", DataFormat = DataFormat.Default)]
    public string icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"NotifyPlayerAddiction")]
  public class NotifyPlayerAddiction : IExtensible
  {
    public NotifyPlayerAddiction() {}
    
    private NotifyPlayerAddiction.AddictionState _state;
    /// <summary>
    /// Required enum field; a new instance holds 0 until state is assigned.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    public NotifyPlayerAddiction.AddictionState state
    {
      get { return _state; }
      set { _state = value; }
    }
    private IExtension extensionObject;
  
    [ProtoContract(Name=@"AddictionState")]
    public enum AddictionState
    {
            
      [ProtoEnum(Name=@"UNLIMITED", Value=1)]
      UNLIMITED = 1,
            
      [ProtoEnum(Name=@"MILD_ADDICTION", Value=2)]
      MILD_ADDICTION = 2,
            
      [ProtoEnum(Name=@"SEVERE_ADDICTION", Value=3)]
      SEVERE_ADDICTION = 3
    }
  
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"SetPlayerIsAdult")]
  public class SetPlayerIsAdult : IExtensible
  {
    public SetPlayerIsAdult() {}
    
    private uint _is_adult;
    /// <summary>
    /// A plain uint; nothing here limits it to 0 or 1.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"is_adult", DataFormat = DataFormat.TwosComplement)]
    public uint is_adult
    {
      get { return _is_adult; }
      set { _is_adult = value; }
    }
    private IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"UpdateHpRestoreTime")]
  public class UpdateHpRestoreTime : IExtensible
  {
    public UpdateHpRestoreTime() {}
    
    private uint _time = default(uint);
    /// <summary>
    /// Optional; zero matches the default and is not written.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint time
    {
      get { return _time; }
      set { _time = value; }
    }
    private IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"UpdatePlayerScore")]
  public class UpdatePlayerScore : IExtensible
  {
    public UpdatePlayerScore() {}
    
    private int _score = default(int);
    /// <summary>
    /// A signed score; a negative value is encoded as a ten-byte varint under two's complement.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private IExtension extensionObject;

    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
