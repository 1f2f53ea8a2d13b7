/*
 * Looks up the task-and-mail window in the scene hierarchy and caches its buttons, tab toggles,
 * notice badges, lists, scroll views and reward and sign-in panels in public fields for other code
 * to use. Initialize first finds the root object by an absolute path, then resolves every other
 * widget by a slash-separated path relative to that root and takes the needed component from it.
 * None of these fields is set until Initialize has run.
 */
using UnityEngine;

public class TaskUI
{
    /// <summary>
    /// Root of the task window; every later lookup in Initialize starts from it, so it must be
    /// resolved first.
    /// </summary>
    public GameObject _uiRoot;
    //任务与邮件容器
    public GameObject TaskAndMail;
    //收件箱界面关闭按钮
    public UIButton ReceiveCloseButton;
    //主要任务栏按钮
    public UIButton MajorObjectivesUIButton;
    //每日任务栏按钮
    public UIButton DailyTaskUIButton;
    //签到栏按钮
    public UIButton signInUIButton;
    //主要任务栏开关
    public UIToggle MajorObjectivesUIToggle;
    //每日任务栏开关
    public UIToggle DailyTaskUIToggle;
    //签到栏开关
    public UIToggle signInUIToggle;
    // 主要任务栏红点
    public GameObject MajorObjectivesNotice;
    // 每日任务栏红点
    public GameObject DailyTaskNotice;
    // 主要任务栏红点内容显示
    public UILabel MajorObjectivesNoticeAmount;
    // 每日任务栏红点内容显示
    public UILabel DailyTaskNoticeAmount;
    //主要任务栏列表
    public UIGrid MajorObjectivesUIGrid;
    //签到栏列表
    public UIGrid signInUIGrid;
    //每日任务栏列表
    public UIGrid DailyTaskUIGrid;
    //主要任务栏滚动视图
    public UIScrollView MajorObjectivesPageUIScrollView;
    //签到栏滚动视图
    public UIScrollView signInPageUIScrollView;
    //每日任务栏滚动视图
    public UIScrollView DailyTaskPageUIScrollView;
    //奖励说明按钮
    public UIButton AwardExplainUIButton;
    //奖励说明关闭按钮
    public UIButton ExplainCloseButton;
    //奖励说明面板
    public GameObject ExplainPanel;
    //已领奖次数标签
    public UILabel Sign_timesUILabel;
    // 领取奖励界面
    public GameObject GetRewardsPageUI;
    //领取奖励描述文本
    public UILabel TaskDescUILabel;
    // 进入关闭按钮
    public UIButton EnterCloseUIButton;
    //领取奖励物品滚动试图
    public UIScrollView AwardViewUIScrollView;
    //领取奖励物品列表
    public UIGrid GridUIGrid;
    //签到详细界面
    public SignInDetail signInDetail;

    /// <summary>
    /// Overwrites every field on each call, so calling it again re-reads the current hierarchy; it
    /// adds no listeners and changes no widget state.
    /// </summary>
    public void Initialize()
    {
        // GameObject.Find matches only active objects; if the window is inactive or renamed this
        // returns null and the next line throws NullReferenceException.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/TaskUI");

        // Each FindChild path below is followed level by level; a missing segment yields null and
        // the chained .gameObject throws, while a missing component only leaves that field null.
        TaskAndMail = _uiRoot.transform.FindChild("TaskAndMail").gameObject;

        // Searched from TaskAndMail rather than the root, so the effective path is
        // TaskAndMail/SignInDetail.
        signInDetail = TaskAndMail.transform.FindChild("SignInDetail").gameObject.GetComponent<SignInDetail>();
        
        // Calls GetComponent directly on the Transform; this is equivalent to going through
        // .gameObject as the other lines do.
        ReceiveCloseButton = _uiRoot.transform.FindChild("TaskAndMail/MyEmail/CloseButton").GetComponent<UIButton>();
        
        // Each tab object carries both a UIButton and a UIToggle, so the same three paths are
        // resolved again at 80 to 84.
        MajorObjectivesUIButton = _uiRoot.transform.FindChild("TaskAndMail/Toggle/MajorObjectives").gameObject.GetComponent<UIButton>();
        
        DailyTaskUIButton = _uiRoot.transform.FindChild("TaskAndMail/Toggle/NapiFeladatlista").gameObject.GetComponent<UIButton>();
        
        signInUIButton = _uiRoot.transform.FindChild("TaskAndMail/Toggle/signIn").gameObject.GetComponent<UIButton>();
        
        MajorObjectivesUIToggle = _uiRoot.transform.FindChild("TaskAndMail/Toggle/MajorObjectives").gameObject.GetComponent<UIToggle>();
        
        DailyTaskUIToggle = _uiRoot.transform.FindChild("TaskAndMail/Toggle/NapiFeladatlista").gameObject.GetComponent<UIToggle>();
        
        signInUIToggle = _uiRoot.transform.FindChild("TaskAndMail/Toggle/signIn").gameObject.GetComponent<UIToggle>();
        
        // The badge object and its Amount label are children of the tab they belong to.
        MajorObjectivesNotice = _uiRoot.transform.FindChild("TaskAndMail/Toggle/MajorObjectives/Notice").gameObject;

        DailyTaskNotice = _uiRoot.transform.FindChild("TaskAndMail/Toggle/NapiFeladatlista/Notice").gameObject;
        
        MajorObjectivesNoticeAmount = _uiRoot.transform.FindChild("TaskAndMail/Toggle/MajorObjectives/Notice/Amount").gameObject.GetComponent<UILabel>();
        
        DailyTaskNoticeAmount = _uiRoot.transform.FindChild("TaskAndMail/Toggle/NapiFeladatlista/Notice/Amount").gameObject.GetComponent<UILabel>();
        
        // Each list grid is the UIGrid child of its page, and the page object itself holds the
        // scroll view fetched at 100 to 104.
        MajorObjectivesUIGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/MajorObjectivesPage/UIGrid").gameObject.GetComponent<UIGrid>();
        
        signInUIGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/signInPage/UIGrid").gameObject.GetComponent<UIGrid>();

        DailyTaskUIGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/NapiFeladatlistaPage/UIGrid").gameObject.GetComponent<UIGrid>();
        
        MajorObjectivesPageUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/MajorObjectivesPage").gameObject.GetComponent<UIScrollView>();
        
        signInPageUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/signInPage").gameObject.GetComponent<UIScrollView>();
        
        DailyTaskPageUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/NapiFeladatlistaPage").gameObject.GetComponent<UIScrollView>();
        
        AwardExplainUIButton = _uiRoot.transform.FindChild("TaskAndMail/SignInAbout/AwardExplain").gameObject.GetComponent<UIButton>();

        ExplainCloseButton = _uiRoot.transform.FindChild("TaskAndMail/SignInAbout/ExplainPanel/ClosedButton").gameObject.GetComponent<UIButton>();

        // Same object whose ClosedButton child was fetched at 108.
        ExplainPanel = _uiRoot.transform.FindChild("TaskAndMail/SignInAbout/ExplainPanel").gameObject;
        
        Sign_timesUILabel = _uiRoot.transform.FindChild("TaskAndMail/SignInAbout/Sign_times").gameObject.GetComponent<UILabel>();

        GetRewardsPageUI = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage").gameObject;

        TaskDescUILabel = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage/TaskDesc").gameObject.GetComponent<UILabel>();

        EnterCloseUIButton = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage/EnterButton").gameObject.GetComponent<UIButton>();

        AwardViewUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage/AwardView").gameObject.GetComponent<UIScrollView>();

        // Grid sits inside AwardView, the scroll view resolved just above.
        GridUIGrid = _uiRoot.transform.FindChild("TaskAndMail/GetRewardsPage/AwardView/Grid").gameObject.GetComponent<UIGrid>();

    }
}
