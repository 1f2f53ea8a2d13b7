/*
 * Describes one entry of CharExtraInfo.activity_list as three optional unsigned varints, id,
 * get_award_num and cond_curt, numbered 1 to 3. A zero value is left off the wire. An entry whose
 * three values are all zero therefore has an empty body, yet it still counts as one list element,
 * because the parent writes each element with its own tag and length.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace telnorix.proto.msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ActivityInfo")]
    public partial class ActivityInfo : global::ProtoBuf.IExtensible
    {
        public ActivityInfo() {}

        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _get_award_num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"get_award_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint get_award_num
        {
            get { return _get_award_num; }
            set { _get_award_num = value; }
        }
        private uint _cond_curt;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cond_curt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cond_curt
        {
            get { return _cond_curt; }
            set { _cond_curt = value; }
        }
        /// <summary>
        /// Fields with numbers not declared here are parked in this object while reading and
        /// written out again, so a read-then-write round trip keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
