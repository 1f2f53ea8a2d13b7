/*
 * Holds references to the chat window's NGUI widgets so other code can reach them without
 * searching the scene. Initialize fills every field from a fixed hierarchy: it finds the root once
 * by an absolute scene path, then finds each button, input, scroll view, grid or table by a path
 * relative to that root. Nothing in this class assigns the fields except Initialize, so code that
 * reads them, such as AddCustomItemButton opening AddCustomPage, needs Initialize to have run
 * first. Each of the four item panels shares one layout: a scroll view node with a Stretch/Girl
 * child holding the layout component.
 */
using UnityEngine;

/// <summary>
/// UI对象:聊天窗口
/// </summary>
public class ChatUI
{
    /// <summary> UI名称 </summary>
    public static string UIName
    {
        get
        {
            // Evaluates to "ChatUI", so renaming the class changes this name.
            return typeof(ChatUI).Name;
        }
    }
    /// <summary> 对象:UI根对象 </summary>
    public GameObject _uiRoot;
    /// <summary> 组件:根PANEL </summary>
    public UIPanel uiRootPanel;
    /// <summary> 按钮:关闭 </summary>
    public UIButton CloseButton;
    /// <summary> 按钮:清空 </summary>
    public UIButton CleanButton;
    /// <summary> 按钮:发送 </summary>
    public UIButton SendMsg;
    /// <summary> 触发器:消息记录 </summary>
    public UIButton MsgRecordsButton;
    /// <summary> 触发器:表情 </summary>
    public UIButton ExpressionButton;
    /// <summary> 触发器:常用语 </summary>
    public UIButton CommonLanguageButton;
    /// <summary> 触发器:自定义 </summary>
    public UIButton CustomButton;
    /// <summary> 表单 </summary>
    public UIInput InputLabel;
    #region 面板
    #region 常用语
    /// <summary> 常用语项目面板对象 </summary>
    public GameObject CommonLanguagePanel;
    /// <summary> 常用语 </summary>
    public UIScrollView CommonLanguageItemsPn;
    /// <summary> 常用语 </summary>
    public UIGrid CommonLanguageItemsGirl;
    #endregion
    #region 自定义
    /// <summary> 自定义项目面板对象 </summary>
    public GameObject CustomPanel;
    /// <summary> 自定义 </summary>
    public UIScrollView CustomItemsPn;
    /// <summary> 自定义 </summary>
    public UIGrid CustomItemsGirl;
    #endregion
    #region 消息记录
    /// <summary> 消息记录 </summary>
    public UITable MsgRecordsItemsGirl;
    /// <summary> 消息记录项目面板对象 </summary>
    public GameObject MsgDraggablePanel;
    /// <summary> 消息记录 </summary>
    public UIScrollView MsgDraggablePn;
    #endregion
    #region 表情
    /// <summary> 表情项目面板对象 </summary>
    public GameObject ExpressionPanel;
    /// <summary> 表情 </summary>
    public UIScrollView ExpressionItemsPn;
    /// <summary> 表情 </summary>
    public UIGrid ExpressionItemsGirl;
    #endregion
    #endregion
    #region 删除自定义MSG
    /// <summary>
    /// Confirmation page for deleting a custom message item; it is the parent of the enter and
    /// cancel buttons below.
    /// </summary>
    public GameObject DeleteCustomPage;
    /// <summary> 删除项目：确定按钮 </summary>
    public UIButton DeleteEnterButton;
    /// <summary> 删除项目：取消按钮 </summary>
    public UIButton DeleteCancelButton;
    #endregion
    #region 添加自定义MSG
    /// <summary>
    /// Page for adding a custom message item; AddCustomItemButton activates it, and it is the
    /// parent of the input and buttons below.
    /// </summary>
    public GameObject AddCustomPage;
    /// <summary> 添加项目项目：确定按钮 </summary>
    public UIButton AddEnterButton;
    /// <summary> 添加项目项目：取消按钮 </summary>
    public UIButton AddCancelButton;
    /// <summary> 添加项目表单 </summary>
    public UIInput AddInput;
    #endregion
    /// <summary>
    /// 初始化UI
    /// </summary>
    public void Initialize()
    {
        #region 基础UI元素
        // GameObject.Find returns null when no active object matches this absolute path, and the
        // next line would then throw a NullReferenceException.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/ChatUI");
        uiRootPanel = _uiRoot.transform.GetComponent<UIPanel>();
        // Every later lookup is relative to _uiRoot, so it must be assigned first; a missing child
        // makes FindChild return null and GetComponent throw.
        CloseButton = _uiRoot.transform.FindChild("Button/CloseButton").GetComponent<UIButton>();
        CleanButton = _uiRoot.transform.FindChild("Button/CleanButton").GetComponent<UIButton>();
        SendMsg = _uiRoot.transform.FindChild("Button/SendMsg").GetComponent<UIButton>();
        MsgRecordsButton = _uiRoot.transform.FindChild("Toggle/MsgRecords").GetComponent<UIButton>();
        ExpressionButton = _uiRoot.transform.FindChild("Toggle/Expression").GetComponent<UIButton>();
        CommonLanguageButton = _uiRoot.transform.FindChild("Toggle/CommonLanguage").GetComponent<UIButton>();
        CustomButton = _uiRoot.transform.FindChild("Toggle/Custom").GetComponent<UIButton>();
        // The input field sits under Button, not Toggle, next to the send and clean buttons.
        InputLabel = _uiRoot.transform.FindChild("Button/Input").GetComponent<UIInput>();
        
        #region ItemPanel
        #region 常用语
        // The scroll view is on the panel node itself, while its grid is two levels down under
        // Stretch/Girl; CommonLanguagePanel is that same node held as a GameObject.
        CommonLanguageItemsPn = _uiRoot.transform.FindChild("Items/CommonLanguageItems").gameObject.GetComponent<UIScrollView>();
        CommonLanguageItemsGirl = _uiRoot.transform.FindChild("Items/CommonLanguageItems/Stretch/Girl").GetComponent<UIGrid>();
        CommonLanguagePanel = _uiRoot.transform.FindChild("Items/CommonLanguageItems").gameObject;
        #endregion
        #region 自定义
        CustomItemsPn = _uiRoot.transform.FindChild("Items/CustomItems").gameObject.GetComponent<UIScrollView>();
        CustomItemsGirl = _uiRoot.transform.FindChild("Items/CustomItems/Stretch/Girl").GetComponent<UIGrid>();
        CustomPanel = _uiRoot.transform.FindChild("Items/CustomItems").gameObject;
        #endregion
        #region 消息记录
        MsgDraggablePn = _uiRoot.transform.FindChild("Items/MsgRecordsItems").GetComponent<UIScrollView>();
        // Message records use a UITable rather than a UIGrid, unlike the other three panels.
        MsgRecordsItemsGirl = _uiRoot.transform.FindChild("Items/MsgRecordsItems/Stretch/Girl").GetComponent<UITable>();
        MsgDraggablePanel = _uiRoot.transform.FindChild("Items/MsgRecordsItems").gameObject;
        #endregion
        #region 表情
        ExpressionItemsPn = _uiRoot.transform.FindChild("Items/ExpressionItems").gameObject.GetComponent<UIScrollView>();
        ExpressionItemsGirl = _uiRoot.transform.FindChild("Items/ExpressionItems/Stretch/Girl").GetComponent<UIGrid>();
        ExpressionPanel = _uiRoot.transform.FindChild("Items/ExpressionItems").gameObject;
        #endregion
        #endregion
        #region 删除自定义
        // The delete and add pages are only looked up here; Initialize does not change whether
        // they are active.
        DeleteCustomPage = _uiRoot.transform.FindChild("DeleteCustomItem").gameObject;
        DeleteEnterButton = _uiRoot.transform.FindChild("DeleteCustomItem/EnterButton").GetComponent<UIButton>();
        DeleteCancelButton = _uiRoot.transform.FindChild("DeleteCustomItem/CancelButton").GetComponent<UIButton>();
        #endregion
        #region 添加自定义
        AddCustomPage = _uiRoot.transform.FindChild("AddCustomItem").gameObject;
        AddEnterButton = _uiRoot.transform.FindChild("AddCustomItem/EnterButton").GetComponent<UIButton>();
        AddCancelButton = _uiRoot.transform.FindChild("AddCustomItem/CancelButton").GetComponent<UIButton>();
        // AddInput is the text field inside the add page, separate from the chat window's
        // InputLabel.
        AddInput = _uiRoot.transform.FindChild("AddCustomItem/Input").GetComponent<UIInput>();
        #endregion
        #endregion
    }

}
