/*
 * Holds two unsigned counts, send_num and recv_num, as optional varint fields 1 and 2;
 * CharExtraInfo embeds it as hp_mail_limit. With both counts at zero the message body is empty,
 * but a non-null reference still writes its tag and a zero length in the parent.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace telnorix.proto.msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HpMailNumLimit")]
    public partial class HpMailNumLimit : global::ProtoBuf.IExtensible
    {
        public HpMailNumLimit() {}

        /// <summary>
        /// Each count up to 127 costs one byte plus a one-byte tag, and a zero count costs nothing.
        /// </summary>
        private uint _send_num;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"send_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint send_num
        {
            get { return _send_num; }
            set { _send_num = value; }
        }
        private uint _recv_num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"recv_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint recv_num
        {
            get { return _recv_num; }
            set { _recv_num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
