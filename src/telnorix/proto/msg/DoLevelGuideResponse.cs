/*
 * A protobuf-net message returning a LevelGuideType at tag 1 and a signed next_schedule at tag 2.
 * Both are required and always serialized, and tags it does not know go to the extension object.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoLevelGuideResponse")]
    public class DoLevelGuideResponse : global::ProtoBuf.IExtensible
    {
        private LevelGuideType _type;
        /// <summary>
        /// A plain-varint int: 3 encodes as one byte, but -1 is sign-extended to ten bytes.
        /// </summary>
        private int _next_schedule;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LevelGuideType type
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
