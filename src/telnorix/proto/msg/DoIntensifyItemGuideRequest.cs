/*
 * A protobuf-net message naming one 64-bit id at tag 1, a repeated list of 64-bit ids at tag 2 and
 * a required scene_schedule at tag 3. The single id is omitted when 0, and the required field is
 * always written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoIntensifyItemGuideRequest")]
    public class DoIntensifyItemGuideRequest : global::ProtoBuf.IExtensible
    {
        private ulong _intensify_uuid = default(ulong);
        /// <summary>
        /// The list is never replaced, only filled: deserialization appends each tag-2 entry here.
        /// IsPacked is not set, so each id is written as a separate tag-2 field, and three ids
        /// become three entries.
        /// </summary>
        private readonly List<ulong> _consume_uuid_list = new List<ulong>();
        private uint _scene_schedule;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"intensify_uuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong intensify_uuid
        {
            get { return _intensify_uuid; }
            set { _intensify_uuid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"consume_uuid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<ulong> consume_uuid_list
        {
            get { return _consume_uuid_list; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"scene_schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_schedule
        {
            get { return _scene_schedule; }
            set { _scene_schedule = value; }
        }
    }
}
