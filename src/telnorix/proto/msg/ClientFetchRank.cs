/*
 * Defines protobuf-net message contracts for ranking lookups. ClientFetchRankRequest asks for one
 * page of a ranking, selected by rank type, account and page number. ClientFetchRankResponse sends
 * back that page as a list of RankCharDetail entries, together with the page count and a result
 * code. GetRankSingleRoleInfoRequest and GetRankSingleRoleInfoResponse ask for one account's role
 * data by account id. Each class only holds data and enforces no call order; protobuf-net reads
 * the attributes to encode and decode it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace telnorix.proto.msg
{
  /// <summary>
  /// One character's entry in a rank page: its place in the ranking, two nested messages, and two
  /// repeated Item lists.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RankCharDetail")]
  public class RankCharDetail : IExtensible
  {
    public RankCharDetail() {}
    
    private uint _currank = default(uint);
    /// <summary>
    /// Zero is the declared default, so protobuf-net leaves a zero rank off the wire, and a reader
    /// cannot tell rank 0 from a missing field.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"currank", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint currank
    {
      get { return _currank; }
      set { _currank = value; }
    }

    private BaseInfo _baseInfo = null;
    /// <summary>
    /// Null means field 2 is not written at all, so code that reads this member must check for null
    /// before using it.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"baseInfo", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute(null)]
    public BaseInfo baseInfo
    {
      get { return _baseInfo; }
      set { _baseInfo = value; }
    }

    private Properties _native = null;
    [ProtoMember(3, IsRequired = false, Name=@"native", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute(null)]
    public Properties native
    {
      get { return _native; }
      set { _native = value; }
    }
    private readonly List<Item> _b_wardrobe = new List<Item>();
    /// <summary>
    /// The list is readonly and created with the object, so it is never null; deserialization adds
    /// decoded items to it, and an empty list writes nothing.
    /// </summary>
    [ProtoMember(4, Name=@"b_wardrobe", DataFormat = DataFormat.Default)]
    public List<Item> b_wardrobe
    {
      get { return _b_wardrobe; }
    }
    private readonly List<Item> _b_cardset = new List<Item>();
    [ProtoMember(5, Name=@"b_cardset", DataFormat = DataFormat.Default)]
    public List<Item> b_cardset
    {
      get { return _b_cardset; }
    }
    /// <summary>
    /// Holds fields that this contract does not know, so a message that is read and then written
    /// again keeps them; Extensible creates it only when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"ClientFetchRankRequest")]
  public class ClientFetchRankRequest : IExtensible
  {
    public ClientFetchRankRequest() {}
    
    private RankType _rtype;
    /// <summary>
    /// The DefaultValue attribute makes RANK_WORLD the value that protobuf-net leaves off the wire
    /// for this field.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"rtype", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(RankType.RANK_WORLD)]
    public RankType rtype
    {
      get { return _rtype; }
      set { _rtype = value; }
    }

    private uint _accid = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"accid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint accid
    {
      get { return _accid; }
      set { _accid = value; }
    }

    private uint _pageid = default(uint);
    /// <summary>
    /// Page zero matches the default and is not serialized.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"pageid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pageid
    {
      get { return _pageid; }
      set { _pageid = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"ClientFetchRankResponse")]
  public class ClientFetchRankResponse : IExtensible
  {
    public ClientFetchRankResponse() {}
    
    private RankType _rtype;
    [ProtoMember(1, IsRequired = false, Name=@"rtype", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(RankType.RANK_WORLD)]
    public RankType rtype
    {
      get { return _rtype; }
      set { _rtype = value; }
    }

    private uint _pageid = default(uint);
    [ProtoMember(2, IsRequired = false, Name=@"pageid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint pageid
    {
      get { return _pageid; }
      set { _pageid = value; }
    }
    private readonly List<RankCharDetail> _chardetaillist = new List<RankCharDetail>();
    /// <summary>
    /// Each entry is written as its own length-delimited field 3, in list order, so list order is
    /// the order of the page.
    /// </summary>
    [ProtoMember(3, Name=@"chardetaillist", DataFormat = DataFormat.Default)]
    public List<RankCharDetail> chardetaillist
    {
      get { return _chardetaillist; }
    }

    private uint _maxpage = default(uint);
    /// <summary>
    /// Zero is omitted on the wire, like every other optional uint in this file.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"maxpage", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint maxpage
    {
      get { return _maxpage; }
      set { _maxpage = value; }
    }

    private uint _result = default(uint);
    [ProtoMember(5, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(uint))]
    public uint result
    {
      get { return _result; }
      set { _result = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"GetRankSingleRoleInfoRequest")]
  public class GetRankSingleRoleInfoRequest : IExtensible
  {
    public GetRankSingleRoleInfoRequest() {}
    
    private uint _accid;
    /// <summary>
    /// Because the field is required, it is written even when it is zero.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"accid", DataFormat = DataFormat.TwosComplement)]
    public uint accid
    {
      get { return _accid; }
      set { _accid = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"GetRankSingleRoleInfoResponse")]
  public class GetRankSingleRoleInfoResponse : IExtensible
  {
    public GetRankSingleRoleInfoResponse() {}
    
    private int _result = default(int);
    /// <summary>
    /// This result is a signed int, unlike the uint result in ClientFetchRankResponse; with
    /// two's-complement varint encoding, a negative value takes ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    private Friend _roleinfo = null;
    [ProtoMember(2, IsRequired = false, Name=@"roleinfo", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValueAttribute(null)]
    public Friend roleinfo
    {
      get { return _roleinfo; }
      set { _roleinfo = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
