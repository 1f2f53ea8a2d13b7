/*
 * Defines a protobuf-net message contract for one map record of twenty-one optional fields under
 * tags 1 to 21: twelve unsigned integers, two signed integers and seven strings. Each public
 * property only reads and writes its private backing field. The attributes give protobuf-net the
 * tag, wire name and encoding of each member. Every member is optional with a declared default, so
 * a member equal to that default is left out when writing, and it keeps its default when the
 * incoming data lacks it. Fields this class does not declare are kept in the extension object, so
 * they survive a read-and-write round trip.
 */
namespace telnorix.proto.config {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MapInfo")]
    public partial class MapInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// By default protobuf-net creates instances through this parameterless constructor before
        /// filling in decoded fields, and the field initializers run first, so the string members
        /// start non-null.
        /// </summary>
        public MapInfo() {}
        
        /// <summary>
        /// Tag 1 is a varint. The key byte is 0x08 (tag 1 shifted left three, wire type 0),
        /// followed by the value in 7-bit groups, so id 300 goes out as 0x08 0xAC 0x02, and the
        /// full uint range fits in at most five value bytes. Tag numbers are the wire identity, so
        /// renumbering any member breaks reading data written before.
        /// </summary>
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The initializer and the DefaultValue attribute must agree; when they do, an instance
        /// whose name was never set writes nothing for tag 2.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private uint _area_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="area_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint area_id
        {
            get { return _area_id; }
            set { _area_id = value; }
        }
        /// <summary>
        /// Tags 4 through 13 hold ten unsigned members in the same pattern as tag 1. Zero is their
        /// default, so a zero value is not written, and a missing tag reads back as zero.
        /// </summary>
        private uint _land_price;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="land_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint land_price
        {
            get { return _land_price; }
            set { _land_price = value; }
        }
        private uint _land_toll;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="land_toll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint land_toll
        {
            get { return _land_toll; }
            set { _land_toll = value; }
        }
        private uint _landlv1_price;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="landlv1_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint landlv1_price
        {
            get { return _landlv1_price; }
            set { _landlv1_price = value; }
        }
        private uint _landlv1_toll;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="landlv1_toll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint landlv1_toll
        {
            get { return _landlv1_toll; }
            set { _landlv1_toll = value; }
        }
        private uint _landlv2_price;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="landlv2_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint landlv2_price
        {
            get { return _landlv2_price; }
            set { _landlv2_price = value; }
        }
        private uint _landlv2_toll;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="landlv2_toll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint landlv2_toll
        {
            get { return _landlv2_toll; }
            set { _landlv2_toll = value; }
        }
        private uint _landlv3_price;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="landlv3_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint landlv3_price
        {
            get { return _landlv3_price; }
            set { _landlv3_price = value; }
        }
        private uint _landlv3_toll;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="landlv3_toll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint landlv3_toll
        {
            get { return _landlv3_toll; }
            set { _landlv3_toll = value; }
        }
        private uint _landmark_price;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="landmark_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint landmark_price
        {
            get { return _landmark_price; }
            set { _landmark_price = value; }
        }
        private uint _landmark_toll;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="landmark_toll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint landmark_toll
        {
            get { return _landmark_toll; }
            set { _landmark_toll = value; }
        }
        /// <summary>
        /// color is a signed int encoded as TwosComplement. A negative value is sign-extended to 64
        /// bits and takes ten varint bytes, while 0 to 127 take one. For example, -1 writes as key
        /// 0x70 followed by nine 0xFF bytes and a final 0x01.
        /// </summary>
        private int _color;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int color
        {
            get { return _color; }
            set { _color = value; }
        }
        /// <summary>
        /// land_type uses the same encoding as color under tag 15. This is the last tag whose key
        /// still fits in one byte, since 15 shifted left three is 120.
        /// </summary>
        private int _land_type;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="land_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int land_type
        {
            get { return _land_type; }
            set { _land_type = value; }
        }
        /// <summary>
        /// From tag 16 on, the key needs two bytes: tag 16 with wire type 2 gives 130, written 0x82
        /// 0x01. The key is followed by the UTF-8 byte length and then the bytes. Tags 16 to 20
        /// repeat this string pattern.
        /// </summary>
        private string _buildinglv0 = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="buildinglv0", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string buildinglv0
        {
            get { return _buildinglv0; }
            set { _buildinglv0 = value; }
        }
        private string _buildinglv1 = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="buildinglv1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string buildinglv1
        {
            get { return _buildinglv1; }
            set { _buildinglv1 = value; }
        }
        private string _buildinglv2 = "";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name="buildinglv2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string buildinglv2
        {
            get { return _buildinglv2; }
            set { _buildinglv2 = value; }
        }
        private string _buildinglv3 = "";
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name="buildinglv3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string buildinglv3
        {
            get { return _buildinglv3; }
            set { _buildinglv3 = value; }
        }
        private string _buildinglandmark = "";
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name="buildinglandmark", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string buildinglandmark
        {
            get { return _buildinglandmark; }
            set { _buildinglandmark = value; }
        }
        /// <summary>
        /// event_items travels as one opaque string under tag 21 (key 170, two bytes). Nothing in
        /// this class splits or checks its contents.
        /// </summary>
        private string _event_items = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name="event_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string event_items
        {
            get { return _event_items; }
            set { _event_items = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare. GetExtensionObject with
        /// createIfMissing true allocates the object on first use, so protobuf-net can keep those
        /// fields and write them back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
