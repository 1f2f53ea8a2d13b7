/*
 * A protobuf-net message with no fields of its own. It encodes to zero bytes unless unknown tags
 * were read into its extension object.
 */
using System;
using ProtoBuf;

namespace telnorix.proto.msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LevelGuideListRequest")]
    public class LevelGuideListRequest : global::ProtoBuf.IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

    }
}
