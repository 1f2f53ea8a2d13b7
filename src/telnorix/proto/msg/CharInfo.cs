/*
 * Defines the top-level character message for protobuf-net: identity and account fields, signed
 * counters, and two nested messages, b_info of type CharExtraInfo and b_friends of type
 * FriendData. Serializing a CharInfo writes its own fields 1 to 17 and recurses into b_info, which
 * in turn writes the nested types declared in the other files here. Every member is optional. A
 * freshly constructed instance therefore serializes to an empty byte sequence, and an empty input
 * deserializes to empty strings, zero numbers and null sub-messages.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace telnorix.proto.msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CharInfo")]
    public partial class CharInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The public parameterless constructor gives protobuf-net a way to create an empty
        /// instance before reading fields into it.
        /// </summary>
        public CharInfo() {}

        /// <summary>
        /// charname and accname both start as the empty string, so an absent name reads back as
        /// empty, not null.
        /// </summary>
        private string _charname = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"charname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string charname
        {
            get { return _charname; }
            set { _charname = value; }
        }
        /// <summary>
        /// charid and accid are separate varint fields 2 and 3. Because a value of 0 is dropped on
        /// write, a stored 0 cannot be told apart from a missing id.
        /// </summary>
        private uint _charid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"charid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint charid
        {
            get { return _charid; }
            set { _charid = value; }
        }
        private uint _accid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint accid
        {
            get { return _accid; }
            set { _accid = value; }
        }
        private string _accname = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"accname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string accname
        {
            get { return _accname; }
            set { _accname = value; }
        }
        private uint _gender;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        /// <summary>
        /// level through hp are signed ints encoded as TwosComplement. A value of 5 takes one byte
        /// after the tag, but -5 is sign-extended to 64 bits and takes ten, so a negative gold or
        /// diamond costs the most space.
        /// </summary>
        private int _level;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _gold;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _diamond;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        private int _honour;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"honour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int honour
        {
            get { return _honour; }
            set { _honour = value; }
        }
        private int _charm;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int charm
        {
            get { return _charm; }
            set { _charm = value; }
        }
        private int _hp;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private string _icon = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// valid is an int rather than a bool, so whatever number is stored is carried as is; no
        /// range check is made here.
        /// </summary>
        private int _valid;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"valid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int valid
        {
            get { return _valid; }
            set { _valid = value; }
        }
        /// <summary>
        /// logout_time is unsigned, so values up to 2^32 - 1 fit. Under varint encoding, anything
        /// of 2^28 or more takes five bytes.
        /// </summary>
        private uint _logout_time;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"logout_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint logout_time
        {
            get { return _logout_time; }
            set { _logout_time = value; }
        }
        /// <summary>
        /// From field 16 onward, tags take two bytes. b_info is written as a length-prefixed
        /// CharExtraInfo and stays null if the field is missing.
        /// </summary>
        private global::telnorix.proto.msg.CharExtraInfo _b_info;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"b_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.CharExtraInfo b_info
        {
            get { return _b_info; }
            set { _b_info = value; }
        }
        /// <summary>
        /// b_friends is read the same way and is also null when absent, so callers must check both
        /// nested members before use.
        /// </summary>
        private global::telnorix.proto.msg.FriendData _b_friends;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"b_friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::telnorix.proto.msg.FriendData b_friends
        {
            get { return _b_friends; }
            set { _b_friends = value; }
        }
        /// <summary>
        /// Any field number not declared here is kept in this buffer when read and rewritten on
        /// serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
