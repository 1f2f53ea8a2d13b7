// Module ids passed to TNetWork.SendMsg as ftType (not sent on the wire).
namespace telnorix.proto.NetBus
{
	[global::ProtoBuf.ProtoContract(Name=@"MODULE_ID")]
	public enum MODULE_ID
	{
		
		[global::ProtoBuf.ProtoEnum(Name=@"GAME_ID", Value=1)]
		GAME_ID = 1
	}
	
}
