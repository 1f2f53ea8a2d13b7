/*
 * A protobuf-net message of two required fields, a GuideType enum at tag 1 and a signed
 * next_schedule at tag 2, both always written.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoGuideResponse")]
    public class DoGuideResponse : global::ProtoBuf.IExtensible
    {
        private GuideType _type;
        /// <summary>
        /// Signed and sent as a plain varint, so a negative value such as -1 takes ten bytes, while
        /// small non-negative values take one.
        /// </summary>
        private int _next_schedule;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GuideType type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"next_schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int next_schedule
        {
            get { return _next_schedule; }
            set { _next_schedule = value; }
        }
    }
}
