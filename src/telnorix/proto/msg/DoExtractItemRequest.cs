/*
 * A protobuf-net message with an optional unsigned extracttype at tag 1, which is omitted when 0,
 * and a required scene_schedule at tag 2, which is always written.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoExtractItemRequest")]
    public class DoExtractItemRequest : global::ProtoBuf.IExtensible
    {
        private uint _extracttype;
        private uint _scene_schedule;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"extracttype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint extracttype
        {
            get { return _extracttype; }
            set { _extracttype = value; }
        }

        /// <summary>
        /// IsRequired puts this field on the wire even at 0, so the receiver gets an explicit
        /// value. No DefaultValue attribute is given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"scene_schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_schedule
        {
            get { return _scene_schedule; }
            set { _scene_schedule = value; }
        }
    }
}
