/*
 * A protobuf-net message of three required fields at tags 1 to 3: an unsigned acc_id, a
 * GameDifficulty enum and an unsigned scene_schedule, each written even when zero.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoStandAloneRequest")]
    public class DoStandAloneRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only the tag number 1 affects the binary encoding, not the Name string in the attribute.
        /// </summary>
        private uint _acc_id;
        /// <summary>
        /// Sent as the varint of the enum's numeric value. With IsRequired set and no DefaultValue,
        /// a numeric value of 0 is still serialized.
        /// </summary>
        private GameDifficulty _difficulty;
        private uint _scene_schedule;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"acc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint acc_id
        {
            get { return _acc_id; }
            set { _acc_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameDifficulty difficulty
        {
            get { return _difficulty; }
            set { _difficulty = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"scene_schedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint scene_schedule
        {
            get { return _scene_schedule; }
            set { _scene_schedule = value; }
        }
    }
}
