/*
 * A protobuf-net message with a repeated signed-integer list at tag 1 and a required
 * LevelGuideType at tag 2, which is always written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LevelGuideListResp")]
    public class LevelGuideListResp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Get-only and readonly, so deserialization appends to this list. Each entry is an
        /// unpacked tag-1 varint, and a negative entry takes ten bytes.
        /// </summary>
        private readonly List<int> _info = new List<int>();
        private LevelGuideType _new_pass;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> info
        {
            get { return _info; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"new_pass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LevelGuideType new_pass
        {
            get { return _new_pass; }
            set { _new_pass = value; }
        }
    }
}
