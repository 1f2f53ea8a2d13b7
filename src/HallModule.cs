/*
 * Singleton hub for the hall screen. Initialize creates the HallNetwork and registers its
 * messages. The Jump methods switch or open hall sub-screens (friends, fashion, props).
 * ChooseGameType hands control to the boot state machine, and TaskNotice forwards task data to the
 * hall UI's notice counter. The four rank lists are static, so every instance shares them.
 */
using telnorix.proto.msg;
using Assets.Script.Common;
using Assets.Script.Common.StateMachine;
using System.Collections.Generic;
public class HallModule: Singleton<HallModule>
{
	///<summary>
	/// 该模块的网络处理类
	///</summary>
	public HallNetwork Hallnetwork;
	public SetUnReadTaskAndMail _SetUnReadTaskAndMailView = null;
	public delegate void SetUnReadTaskAndMail();

	///<summary>
	/// 模块的初始化函数
	///</summary>
	public void Initialize()
	{	
		// Each call replaces any earlier HallNetwork and registers its messages again.
		Hallnetwork = new HallNetwork();
		Hallnetwork.RegisterMsg();
	}
    /// <summary>
    /// Static rank caches, shared across the program and not filled anywhere in this class.
    /// </summary>
    public static List<BaseInfo> rankMyFriend = new List<BaseInfo>();
    public static List<BaseInfo> rankNearBy = new List<BaseInfo>();
    public static List<BaseInfo> rankWorld = new List<BaseInfo>();
    public static List<BaseInfo> rankRecharge = new List<BaseInfo>();

    /// <summary>
    /// Closes the hall before opening the friend screen, then selects the MyFriend tab type.
    /// </summary>
    public void JumpFriend()
    {
        Singleton<UISystem>.Instance.CloseGameUI("HallUI");
        Singleton<UISystem>.Instance.ShowGameUI("FriendUI");
        Singleton<FriendModule>.Instance.Friendtype = FriendModule.FriendType.MyFriend;
    }


    public void JumpFashion()
    {
        Singleton<UISystem>.Instance.ShowGameUI("FashionUI");
        // The fashion screen's texture is set to the hall UI's render texture, so both screens
        // display the same rendered image.
        Singleton<UISystem>.Instance.FashionUI._ui.GetUITexture().mainTexture=Singleton<UISystem>.Instance.HallUI._ui.GetrenderTexture();
    }

    public void JumpProp()
    {
        Singleton<UISystem>.Instance.PropUI.GoToSwitch(Singleton<UISystem>.Instance.PropUI.itemPrefabs);//前往道具界面       
        // Three cases on Guide_schedule[3]. At 0, a guide request is sent with that value. From 1
        // to 17, the shade guide resumes at that step, e.g. 5 gives PropNewguid(5). At 18 or
        // above, no guide step runs.
        if (Singleton<MainPlayer>.Instance.Guide_schedule[3] == 0u)//道具进度==0
        {
            Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_ITEM, Singleton<MainPlayer>.Instance.Guide_schedule[3]);//新手引导进行，可选择新手
        }
        //道具<18 >0
        else if (Singleton<MainPlayer>.Instance.Guide_schedule[3] < 18u && Singleton<MainPlayer>.Instance.Guide_schedule[3] > 0u)
        {
                Singleton<UISystem>.Instance.ShadeUI.PropNewguid((int)Singleton<MainPlayer>.Instance.Guide_schedule[3]);//新手引导进行，从上次退出的时候开始
                if (Singleton<UISystem>.Instance.PropUI.delegateUpdateShow != null)//性质相同的道具会引起变动
                {
                    Singleton<UISystem>.Instance.PropUI.delegateUpdateShow();
                }
        }
        // Runs in all three guide cases.
        Singleton<UISystem>.Instance.PropUI.AutoRefreshRowOfBag();//表格式背包所有道具刷新

    }

    public void ChooseGameType()
    {
        // Switches Boot's state machine to ChooseGameTypeState, whose Enter shows the game-type
        // screen unless PropUI is open.
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(ChooseGameTypeState.StateName);
    }

    public void TaskNotice(TaskInfoResp data)
    {
        Singleton<UISystem>.Instance.HallUI.UpdateNoticeAmount(data);
    }
}
