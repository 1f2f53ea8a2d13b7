/*
 * A protobuf-net message whose three fields are all required: a GuideType at tag 1, an unsigned
 * restart at tag 2 and an unsigned scene_schedule at tag 3. Even an instance with every field at
 * zero writes all three tags.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoNormalGuideRequest")]
    public class DoNormalGuideRequest : global::ProtoBuf.IExtensible
    {
        private GuideType _type;
        /// <summary>
        /// Has no initializer and no DefaultValue, so it starts at 0. Because it is required, 0 is
        /// still written as the tag-2 key followed by a zero byte.
        /// </summary>
        private uint _restart;
        private uint _scene_schedule;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GuideType type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"restart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint restart
        {
            get { return _restart; }
            set { _restart = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"scene_schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_schedule
        {
            get { return _scene_schedule; }
            set { _scene_schedule = value; }
        }
    }
}
