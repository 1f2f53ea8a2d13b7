/// <summary>
/// 消息头:16字节,四个uint32依次为 MessageID, AccountID, Length(包体长度), Type,
/// 每个字段按网络字节序(大端)存放。TNetWork 收发都用它,服务端也必须按同样的格式。
/// </summary>
public class MessageHeader
{
    /// <summary>
    /// Four 4-byte fields: bytes 0-3 MessageID, 4-7 AccountID, 8-11 Length, 12-15 Type.
    /// </summary>
    public const int HeaderLength = 16;

    public uint MessageID;
    public uint AccountID;
    public uint Length;
    public uint Type;

    public byte[] ToByteArray()
    {
        byte[] bytes = new byte[HeaderLength];
        PutUInt(bytes, 0, MessageID);
        PutUInt(bytes, 4, AccountID);
        PutUInt(bytes, 8, Length);
        PutUInt(bytes, 12, Type);
        return bytes;
    }

    /// <summary>
    /// The readers use only the passed array, never this instance's fields, and read fixed offsets,
    /// so the array needs at least 16 bytes from index 0.
    /// </summary>
    public uint GetMsgIDFromBytes(byte[] bytes)
    {
        return GetUInt(bytes, 0);
    }

    public uint GetAccountFromBytes(byte[] bytes)
    {
        return GetUInt(bytes, 4);
    }

    public uint GetLengthFromBytes(byte[] bytes)
    {
        return GetUInt(bytes, 8);
    }

    public uint GetTypeFromBytes(byte[] bytes)
    {
        return GetUInt(bytes, 12);
    }

    private static void PutUInt(byte[] bytes, int offset, uint value)
    {
        // Most significant byte first: 0x01020304 is written as 01 02 03 04 at offset through
        // offset + 3.
        bytes[offset] = (byte)(value >> 24);
        bytes[offset + 1] = (byte)(value >> 16);
        bytes[offset + 2] = (byte)(value >> 8);
        bytes[offset + 3] = (byte)value;
    }

    private static uint GetUInt(byte[] bytes, int offset)
    {
        // Casting each byte to uint before shifting keeps the whole expression uint; reading 01 02
        // 03 04 gives 0x01020304, the exact inverse of PutUInt.
        return ((uint)bytes[offset] << 24) | ((uint)bytes[offset + 1] << 16) | ((uint)bytes[offset + 2] << 8) | bytes[offset + 3];
    }
}
