/*
 * A protobuf-net message with two required fields, a LevelGuideType enum at tag 1 and an unsigned
 * scene_schedule at tag 2, each always written.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoLevelGuideRequest")]
    public class DoLevelGuideRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An enum member is encoded as the varint of its numeric value. Because it is required, it
        /// is sent even when that value is 0.
        /// </summary>
        private LevelGuideType _type;
        private uint _scene_schedule;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LevelGuideType type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"scene_schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_schedule
        {
            get { return _scene_schedule; }
            set { _scene_schedule = value; }
        }
    }
}
