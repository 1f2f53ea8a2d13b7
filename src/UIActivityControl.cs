/*
 * Shows the latest-activities list and a detail popup for a chosen activity. On Initialize the
 * control subscribes UpdateLatestActivityItem to TaskAndMailMoudle's view delegate and asks that
 * module for the activity list, so the grid is rebuilt whenever the module raises the delegate.
 * Clicking an item fills the detail popup, and its enter button opens the UI named by that
 * activity. Item objects are tracked in LatestActivityItemObj and destroyed together by
 * DeleteAllLatestActivity.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Script.Common;
using Assets.Script.Common.StateMachine;

public class ActivityUI
{
    public GameObject _uiRoot;
    public GameObject TaskAndMail;
    public UIButton ReceiveCloseButton;

    public UIGrid LatestActivityUIGrid;
    public UIScrollView LatestActivityPageUIScrollView;

    public GameObject EventDetails;
    public UIPanel EventDetailsPanel;
    public UILabel EventTittle;
    public UIButton CloseEventButton;
    public UIPanel ContentPanel;
    public UIButton ContentEnterBtn;
    public UILabel ContentDesc;
    public UITexture ContentTex;
    /// <summary>
    /// Needs the ActivityUI root to be active when called, since GameObject.Find skips inactive
    /// objects. EventDetails is fetched both as a GameObject and for its UIPanel.
    /// </summary>
    public void Initialize()
    {
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/ActivityUI");
        TaskAndMail = _uiRoot.transform.FindChild("TaskAndMail").gameObject;
        EventDetails = _uiRoot.transform.FindChild("TaskAndMail/EventDetails").gameObject;
        EventDetailsPanel = _uiRoot.transform.FindChild("TaskAndMail/EventDetails").gameObject.GetComponent<UIPanel>();
        EventTittle = _uiRoot.transform.FindChild("TaskAndMail/EventDetails/Tittle").gameObject.GetComponent<UILabel>();
        CloseEventButton = _uiRoot.transform.FindChild("TaskAndMail/EventDetails/CloseEventButton").gameObject.GetComponent<UIButton>();
        ContentPanel = _uiRoot.transform.FindChild("TaskAndMail/EventDetails/Content").gameObject.GetComponent<UIPanel>();
        ContentEnterBtn = _uiRoot.transform.FindChild("TaskAndMail/EventDetails/EnterBtn").gameObject.GetComponent<UIButton>();
        ContentDesc = _uiRoot.transform.FindChild("TaskAndMail/EventDetails/Content/Desc").gameObject.GetComponent<UILabel>();
        ContentTex = _uiRoot.transform.FindChild("TaskAndMail/EventDetails/Content/Texture").gameObject.GetComponent<UITexture>();

        ReceiveCloseButton = _uiRoot.transform.FindChild("TaskAndMail/MyEmail/CloseButton").GetComponent<UIButton>();
        LatestActivityUIGrid = _uiRoot.transform.FindChild("TaskAndMail/Items/LatestActivityPage/UIGrid").gameObject.GetComponent<UIGrid>();
        LatestActivityPageUIScrollView = _uiRoot.transform.FindChild("TaskAndMail/Items/LatestActivityPage").gameObject.GetComponent<UIScrollView>();
    }
}
public class ActivityUIControl : UIBase
{
    public ActivityUI _ui;
    public GameObject LatestActivityItem;

    public List<GameObject> LatestActivityItemObj = new List<GameObject>();

    /// <summary>
    /// UI name of the activity whose details are open. It is trimmed on click and reset to empty at
    /// the end of EnterActivityUI.
    /// </summary>
    private string activityUIName = string.Empty;

    /// <summary>
    /// Rebuilding the grid clones LatestActivityItem, so the prefab is loaded before the
    /// subscription and before the list request.
    /// </summary>
    public override void Initialize()
    {
        if (_ui == null)
        {
            _ui = new ActivityUI();
        }
        _ui.Initialize();
        LoadInitRes();
        AddEventListener();
        AddDelegate();
        LatestActivityUIButtonPage();
    }
    /// <summary>
    /// Removes the subscription that AddDelegate adds; each Initialize adds one, so these calls
    /// must stay paired. ClearObjList only forgets the item objects without destroying them.
    /// </summary>
    public override void Uninitialize()
    {
        Singleton<TaskAndMailMoudle>.Instance._dUpdatelatestactivityView -= UpdateLatestActivityItem;
        ClearObjList();
    }

    /// <summary>
    /// 加载资源
    /// </summary>
    public void LoadInitRes()
    {
        if (LatestActivityItem == null)
        {
            LatestActivityItem = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/LatestActivityItem", true) as GameObject;
        }

    }

    /// <summary>
    /// 增加事件监听
    /// </summary>
    public void AddEventListener()
    {
        UIEventListener.Get(_ui.ReceiveCloseButton.gameObject).onClick = ReceiveClose;
        UIEventListener.Get(_ui.CloseEventButton.gameObject).onClick = CloseEventPage;
    }
    public void AddDelegate()
    {
        Singleton<TaskAndMailMoudle>.Instance._dUpdatelatestactivityView += UpdateLatestActivityItem;
    }
    /// <summary>
    /// 清空
    /// </summary>
    public void ClearObjList()
    {
        LatestActivityItemObj.Clear();
    }
    /// <summary>
    /// 更新UI
    /// </summary>
    public void UpdateLatestActivityItem()
    {
        // Old rows are destroyed first, so repeated updates do not stack rows. One row is cloned
        // per id in TaskInfoFestivalIdList, in list order. An id missing from TaskInfoFestival
        // still gets a row and a click handler but no SetInfo.
        DeleteAllLatestActivity();

        for (int i = 0, maxCount = Singleton<TaskAndMailMoudle>.Instance.TaskInfoFestivalIdList.Count; i < maxCount; i++)
        {
            GameObject go = CommonFunction.InstantiateObject(LatestActivityItem, _ui.LatestActivityUIGrid.transform);
            LatestActivityUIItem item = go.GetComponent<LatestActivityUIItem>();


            int key = Singleton<TaskAndMailMoudle>.Instance.TaskInfoFestivalIdList[i];

            if (Singleton<TaskAndMailMoudle>.Instance.TaskInfoFestival.ContainsKey(key))
            {
                item.SetInfo(Singleton<TaskAndMailMoudle>.Instance.TaskInfoFestival[key]);
            }
            UIEventListener.Get(item.gameObject).onClick = OnClickViewDetailsButton;
            LatestActivityItemObj.Add(go);
        }

        // Lays out the new rows immediately and puts the scroll view back at its start.
        _ui.LatestActivityUIGrid.Reposition();
        _ui.LatestActivityPageUIScrollView.ResetPosition();
    }

    //点击最新活动列表里的“查看详情”按钮
    public void OnClickViewDetailsButton(GameObject go)
    {
        // FindInParents checks the object and its parents, so a click on any child of the row
        // still finds the item.
        LatestActivityUIItem item = NGUITools.FindInParents<LatestActivityUIItem>(go);

        _ui.EventTittle.text = item.mAvtiveFileData.Tittle;
        // Each @ becomes a line break, so "a@b" shows as two lines.
        _ui.ContentDesc.text = item.mAvtiveFileData.Description.Replace("@", "\n"); ;
        activityUIName = item.mAvtiveFileData.UIName.Trim();
        _ui.EventDetails.SetActive(true);
        // An empty UI name shows the disabled sprite and disables the button; otherwise the button
        // is enabled and its click handler is replaced with EnterActivityUI.
        if (activityUIName == string.Empty)
        {
            _ui.ContentEnterBtn.GetComponentInChildren<UISprite>().spriteName = "buttonE0";
            CommonFunction.SetBtnEnabled(_ui.ContentEnterBtn, false);
        }
        else
        {
            _ui.ContentEnterBtn.GetComponentInChildren<UISprite>().spriteName = "buttonE";
            CommonFunction.SetBtnEnabled(_ui.ContentEnterBtn, true);
            UIEventListener.Get(_ui.ContentEnterBtn.gameObject).onClick = EnterActivityUI;
        }
        // Stacks the popup above the list: with a list panel at depth 5, the details go to 6 and
        // the content to 7.
        _ui.EventDetailsPanel.depth = _ui.LatestActivityPageUIScrollView.gameObject.GetComponent<UIPanel>().depth + 1;
        _ui.ContentPanel.depth = _ui.EventDetailsPanel.depth + 1;
    }

    public void SetDetailsTexture(Texture2D tex)
    {
        _ui.ContentTex.mainTexture = tex;
    }

    /// <summary>
    /// Unless the target is StoreUI, the list is destroyed and ActivityUI is closed first, so the
    /// store opens above a still-open activity page. PropUI is shown and then jumped to.
    /// ChooseGameTypeUI is reached by a state change rather than by showing a UI, and any other
    /// name is shown directly.
    /// </summary>
    public void EnterActivityUI(GameObject btn)
    {
        _ui.EventDetails.SetActive(false);

        // 大厅开业送钻石活动 页面不关闭
        if (activityUIName != "StoreUI")
        {
            DeleteAllLatestActivity();
            Singleton<UISystem>.Instance.CloseGameUI("ActivityUI");
        }

        if (activityUIName == "PropUI")
        {
            Singleton<UISystem>.Instance.ShowGameUI(activityUIName);
            Singleton<HallModule>.Instance.JumpProp();
        }
        else if (activityUIName == "ChooseGameTypeUI")
        {
            Boot.Instance.StateMachine.ChangeState(ChooseGameTypeState.StateName);
        }
        else
        {
            Singleton<UISystem>.Instance.ShowGameUI(activityUIName);
        }
        // A pending equipment due notice is shown once and then cleared, so later calls do not
        // repeat it.
        if (Singleton<MyChestModule>.Instance.Avatarnetwork.equipDueNotice != null)
        {
            Singleton<MyChestModule>.Instance.EquipDueNotice(Singleton<MyChestModule>.Instance.Avatarnetwork.equipDueNotice);
            Singleton<MyChestModule>.Instance.Avatarnetwork.equipDueNotice = null;
        }
        activityUIName = string.Empty;
    }

    public void CloseEventPage(GameObject go)
    {
        _ui.EventDetails.SetActive(false);
    }
    /// <summary>
    /// 删除活动图片
    /// </summary>
    public void DeleteAllLatestActivity()
    {
        // Reads the count once. Each item is hidden, told to uninitialize, then destroyed, and the
        // list is emptied after the loop.
        for (int i = 0, count = LatestActivityItemObj.Count; i < count; i++)
        {
            LatestActivityItemObj[i].SetActive(false);
            LatestActivityItemObj[i].GetComponent<LatestActivityUIItem>().Unitialize();
            GameObject.Destroy(LatestActivityItemObj[i]);
        }
        LatestActivityItemObj.Clear();
    }

    /// <summary>
    /// Looks up the sign-in reward text for signNum and shows it in a message box with no callback;
    /// the overload below uses the module's sign_times instead.
    /// </summary>
    public void AwardHint(uint signNum)
    {
        string hintInfo = string.Format("奖励{0}", Boot.Instance.TaskSignConfigData.GetTaskSignData(signNum).Sign_award_desc);
        Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
        Singleton<UISystem>.Instance.MessageBoxUI.SetInfo(hintInfo, "签到奖励", string.Empty, null, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
    }

    public void AwardHint()
    {
        string hintInfo = string.Format("奖励{0}", Boot.Instance.TaskSignConfigData.GetTaskSignData(Singleton<TaskAndMailMoudle>.Instance.sign_times).Sign_award_desc);
        Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
        Singleton<UISystem>.Instance.MessageBoxUI.SetInfo(hintInfo, "签到奖励", string.Empty, null, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
    }

    /// <summary>
    /// Destroys the list rows before closing ActivityUI, then shows HallUI.
    /// </summary>
    public void ReceiveClose(GameObject go)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        DeleteAllLatestActivity();
        Singleton<UISystem>.Instance.CloseGameUI("ActivityUI");
        Singleton<UISystem>.Instance.ShowGameUI("HallUI");
    }

    /// <summary>
    /// Sends the task info request with argument 1, then asks the module to add its latest activity
    /// list. The grid itself is filled by the delegate set in AddDelegate.
    /// </summary>
    private void LatestActivityUIButtonPage()
    {
        //请求后台活动任务列表
        Singleton<TaskAndMailMoudle>.Instance.TaskAndMailnetwork.SendTaskInfoReq((uint)1);
        Singleton<TaskAndMailMoudle>.Instance.AddLatestActivityList();
    }

}
