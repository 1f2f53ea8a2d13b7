/*
 * A protobuf-net message whose accid (tag 1) and scene_schedule (tag 3) are marked required, so
 * they are always written, even when zero. online (tag 2) is optional with a default of 1.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoAddFriendGuideRequest")]
    public class DoAddFriendGuideRequest : global::ProtoBuf.IExtensible
    {
        private uint _accid;
        /// <summary>
        /// Starts at 1 to match DefaultValue(1). A value of 1 is not sent, and a message without
        /// tag 2 reads back as 1, while setting 0 writes the field explicitly.
        /// </summary>
        private int _online = (int)(1);
        private uint _scene_schedule;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"accid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint accid
        {
            get { return _accid; }
            set { _accid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((int)(1))]
        public int online
        {
            get { return _online; }
            set { _online = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"scene_schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_schedule
        {
            get { return _scene_schedule; }
            set { _scene_schedule = value; }
        }
    }
}
