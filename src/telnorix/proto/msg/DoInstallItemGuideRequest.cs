/*
 * A protobuf-net message with an optional unsigned 64-bit uuid at tag 1 and a required
 * scene_schedule at tag 2. Tags it does not know are kept by the extension object.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoInstallItemGuideRequest")]
    public class DoInstallItemGuideRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Varint-encoded and skipped when 0. Values up to 127 take one byte, while a value using
        /// the top bit, such as ulong.MaxValue, takes ten.
        /// </summary>
        private ulong _uuid = default(ulong);
        private uint _scene_schedule;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"scene_schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_schedule
        {
            get { return _scene_schedule; }
            set { _scene_schedule = value; }
        }
    }
}
