/*
 * A protobuf-net message with a repeated list of unsigned 64-bit ids at tag 1 and a required
 * scene_schedule at tag 2, which is written even when zero.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoEquipAvatarRequest")]
    public class DoEquipAvatarRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The field is readonly and has no setter, so deserialization appends to this same list.
        /// Each element is written as its own tag-1 entry, and an empty list writes nothing.
        /// </summary>
        private readonly List<ulong> _ava_uuid_list = new List<ulong>();
        private uint _scene_schedule;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, Name = @"ava_uuid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<ulong> ava_uuid_list
        {
            get { return _ava_uuid_list; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"scene_schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_schedule
        {
            get { return _scene_schedule; }
            set { _scene_schedule = value; }
        }
    }
}
