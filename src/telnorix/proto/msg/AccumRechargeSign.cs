#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace telnorix.proto.msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccumRechargeSign")]
    public partial class AccumRechargeSign : global::ProtoBuf.IExtensible
    {
        public AccumRechargeSign() {}

        private uint _accum_recharge_1;
        /// <summary>
        /// Field numbers 1 to 4 are what identify these values on the wire. Renaming a property
        /// keeps compatibility, but changing a number breaks reading of data already stored or
        /// sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"accum_recharge_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint accum_recharge_1
        {
            get { return _accum_recharge_1; }
            set { _accum_recharge_1 = value; }
        }
        private uint _accum_recharge_2;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"accum_recharge_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint accum_recharge_2
        {
            get { return _accum_recharge_2; }
            set { _accum_recharge_2 = value; }
        }
        private uint _accum_recharge_3;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"accum_recharge_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint accum_recharge_3
        {
            get { return _accum_recharge_3; }
            set { _accum_recharge_3 = value; }
        }
        private uint _accum_recharge_4;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"accum_recharge_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint accum_recharge_4
        {
            get { return _accum_recharge_4; }
            set { _accum_recharge_4 = value; }
        }
        /// <summary>
        /// Fields whose numbers this class does not declare are kept here on read and written back
        /// on serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
