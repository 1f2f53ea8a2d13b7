/*
 * Network handler for the hall module; RegisterMsg registers no handlers.
 */
using Assets.Script.Common;
using telnorix.proto.msg;
public class HallNetwork
{

	#region 回包（NTF）

	///<summary>
	///注册网络包
	///</summary>
	public void RegisterMsg()
	{ 
	}

	#endregion

}
