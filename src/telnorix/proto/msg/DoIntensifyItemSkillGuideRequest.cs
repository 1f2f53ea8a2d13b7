/*
 * A protobuf-net message with a 64-bit item_uuid and a 32-bit skill_id as optional tags 1 and 2,
 * plus a required scene_schedule at tag 3. The optional pair is left off the wire when 0, so a
 * receiver cannot tell 0 from absent.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoIntensifyItemSkillGuideRequest")]
    public class DoIntensifyItemSkillGuideRequest : global::ProtoBuf.IExtensible
    {
        private ulong _item_uuid = default(ulong);
        private uint _skill_id = default(uint);
        private uint _scene_schedule;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong item_uuid
        {
            get { return _item_uuid; }
            set { _item_uuid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }

        /// <summary>
        /// Marked required, so it is serialized even at 0. A message with only this field set
        /// encodes to its key byte followed by a single zero byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"scene_schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_schedule
        {
            get { return _scene_schedule; }
            set { _scene_schedule = value; }
        }
    }
}
