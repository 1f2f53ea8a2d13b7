/*
 * Carries three unsigned values, honour, charm and award_time, as optional varints numbered 1 to
 * 3, and travels inside CharExtraInfo as world_rank. Values equal to zero are omitted, so a reader
 * sees zero both when a value was zero and when it was never sent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace telnorix.proto.msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WorldRankInfo")]
    public partial class WorldRankInfo : global::ProtoBuf.IExtensible
    {
        public WorldRankInfo() {}

        /// <summary>
        /// honour is unsigned, ranging from 0 to 4294967295. For example, 300 encodes as two varint
        /// bytes after a one-byte tag.
        /// </summary>
        private uint _honour;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"honour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint honour
        {
            get { return _honour; }
            set { _honour = value; }
        }
        private uint _charm;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"charm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint charm
        {
            get { return _charm; }
            set { _charm = value; }
        }
        private uint _award_time;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"award_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint award_time
        {
            get { return _award_time; }
            set { _award_time = value; }
        }
        /// <summary>
        /// Fields with undeclared numbers are preserved here across a read and a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
