/*
 * Keeps one prefab instance and one control object per screen name. Each screen is in one of three
 * states: not loaded; shown (listed in OpeningUI, active, control initialized); or closed (object
 * kept inactive in _UIObj). ShowGameUI loads a screen on first use and stacks each shown screen
 * above the others by panel depth, and CloseGameUI undoes a show. DelGameUI also destroys the
 * object, so the next show loads the prefab again. Initialize must run first because every screen
 * is parented under parentTran. GetUI creates controls on demand from UIControlTypes, and they
 * stay in _UIControl from then on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面管理。界面预制体从Prefabs_UI/UIScene/&lt;界面名&gt;加载，放在UIsystem/Camera/Anchor/Panel下并以界面名命名；
/// 每个界面有一个控制类对象（创建后一直保留），显示时调用其Initialize，关闭时调用Uninitialize并隐藏界面，
/// 删除时调用Destroy并销毁界面对象。
/// </summary>
public class UISystem : Singleton<UISystem>
{
    /// <summary>
    /// 界面名 → 控制类
    /// </summary>
    private static readonly Dictionary<string, Type> UIControlTypes = new Dictionary<string, Type>
    {
        { GlobalConst.DIR_UINAME_LOGOUI, typeof(LogoUIControl) },
        { GlobalConst.DIR_UINAME_CHECHUPDATEUI, typeof(CheckUpdateUIControl) },
        { GlobalConst.DIR_UINAME_LOGINUI, typeof(LoginUIControl) },
        { GlobalConst.DIR_UINAME_LOADINGUI, typeof(LoadingUIControl) },
        { GlobalConst.DIR_UINAME_HALLUI, typeof(HallUIControl) },
        { GlobalConst.DIR_UINAME_ROOMUI, typeof(RoomUIControl) },
        { GlobalConst.DIR_UINAME_SHADE, typeof(ShadeUIControl) },
        { GlobalConst.DIR_UINAME_LEVELUP, typeof(LevelUpUIControl) },
        { GlobalConst.DIR_UINAME_GAMEUI, typeof(GameUIControl) },
        { GlobalConst.DIR_UINAME_FRIENDUI, typeof(FriendUIControl) },
        { GlobalConst.DIR_UINAME_FASHIONUI, typeof(FashionUIControl) },
        { GlobalConst.DIR_UINAME_PROPUI, typeof(PropUIControl) },
        { GlobalConst.DIR_UINAME_CHOOSEGAMETYPEUI, typeof(ChooseGameTypeUIControl) },
        { GlobalConst.DIR_UINAME_CHATUI, typeof(ChatUIControl) },
        { GlobalConst.DIR_UINAME_ROLEMESSAGEUI, typeof(MainPlayerMessageUIControl) },
        { GlobalConst.DIR_UINAME_EMAILUI, typeof(TaskAndMailUIControl) },
        { GlobalConst.DIR_UINAME_SETTINGSUI, typeof(SystemSettingsUIControl) },
        { GlobalConst.DIR_UINAME_SETTINGINFO, typeof(PersonalInfoSettingUIControl) },
        { GlobalConst.DIR_UINAME_STOREUI, typeof(StoreUIControl) },
        { GlobalConst.DIR_UINAME_MESSAGEBOX, typeof(MessageBoxUIControl) },
        { GlobalConst.DIR_UINAME_MESSAGETWOCHOOSEBOX, typeof(MessageTwochooseUIControl) },
        { GlobalConst.DIR_UINAME_EQUIPDUEUI, typeof(EquipDueUIControl) },
        { GlobalConst.DIR_UINAME_NOTICEUI, typeof(NoticeUIControl) },
        { GlobalConst.DIR_UINAME_HEADPROTRAITS, typeof(HeadPortraitsUIControl) },
        { GlobalConst.DIR_UINAME_HEALTHYUI, typeof(HealthyUIControl) },
        { GlobalConst.DIR_UINAME_TASKUI, typeof(TaskUIControl) },
        { GlobalConst.DIR_UINAME_NEWEMAILUI, typeof(NewEmailUIControl) },
        { GlobalConst.DIR_UINAME_ACTIVITYUI, typeof(ActivityUIControl) },
        { GlobalConst.DIR_UINAME_PICTURENOTICEUI, typeof(PictureNoticeUIControl) },
        { GlobalConst.DIR_UINAME_WAITUI, typeof(WaitUIControl) },
        { GlobalConst.DIR_UINAME_SERVERISOPEN, typeof(ServerIsOpenControl) },
        { GlobalConst.DIR_UINAME_PVEUI, typeof(PVEUIControl) },
        { GlobalConst.DIR_UINAME_PVEHELPUI, typeof(PVEHelpControl) },
    };

    /// <summary>
    /// 当前打开的界面
    /// </summary>
    public List<string> OpeningUI = new List<string>();

    /// <summary>
    /// 加载过的界面
    /// </summary>
    public List<string> openedUI = new List<string>();

    /// <summary>
    /// 加载过的界面对象，关闭的界面隐藏在这里，再次显示时不重新加载
    /// </summary>
    public Dictionary<string, GameObject> _UIObj = new Dictionary<string, GameObject>();

    /// <summary>
    /// GetUI adds entries here and nothing removes them, so a control that DelGameUI destroyed is
    /// initialized again on the next show.
    /// </summary>
    private Dictionary<string, UIBase> _UIControl = new Dictionary<string, UIBase>();

    public GameObject UISystemBG;

    /// <summary>
    /// 界面的父节点 UIsystem/Camera/Anchor/Panel
    /// </summary>
    public Transform parentTran;

    /// <summary>
    /// 下一个显示的界面所用的面板层次，每显示一个界面加一
    /// </summary>
    public int mCurrentPanelCount = 1;

    #region 界面控制
    /// <summary>
    /// Each accessor goes through GetUI, so reading one creates the control even if its screen was
    /// never shown. The table pairs each of these names with exactly the type cast here.
    /// </summary>
    public GameUIControl GameUI { get { return (GameUIControl)GetUI(GlobalConst.DIR_UINAME_GAMEUI); } }
    public PropUIControl PropUI { get { return (PropUIControl)GetUI(GlobalConst.DIR_UINAME_PROPUI); } }
    public RoomUIControl RoomUI { get { return (RoomUIControl)GetUI(GlobalConst.DIR_UINAME_ROOMUI); } }
    public MessageBoxUIControl MessageBoxUI { get { return (MessageBoxUIControl)GetUI(GlobalConst.DIR_UINAME_MESSAGEBOX); } }
    public HallUIControl HallUI { get { return (HallUIControl)GetUI(GlobalConst.DIR_UINAME_HALLUI); } }
    public FashionUIControl FashionUI { get { return (FashionUIControl)GetUI(GlobalConst.DIR_UINAME_FASHIONUI); } }
    public MainPlayerMessageUIControl MainPlayerMessageUI { get { return (MainPlayerMessageUIControl)GetUI(GlobalConst.DIR_UINAME_ROLEMESSAGEUI); } }
    public ShadeUIControl ShadeUI { get { return (ShadeUIControl)GetUI(GlobalConst.DIR_UINAME_SHADE); } }
    public FriendUIControl FriendUI { get { return (FriendUIControl)GetUI(GlobalConst.DIR_UINAME_FRIENDUI); } }
    public MessageTwochooseUIControl MessageTwoChooseBoxUI { get { return (MessageTwochooseUIControl)GetUI(GlobalConst.DIR_UINAME_MESSAGETWOCHOOSEBOX); } }
    public NewEmailUIControl EmailUI { get { return (NewEmailUIControl)GetUI(GlobalConst.DIR_UINAME_NEWEMAILUI); } }
    public TaskAndMailUIControl TaskAndMailUI { get { return (TaskAndMailUIControl)GetUI(GlobalConst.DIR_UINAME_EMAILUI); } }
    public LoginUIControl LoginUI { get { return (LoginUIControl)GetUI(GlobalConst.DIR_UINAME_LOGINUI); } }
    public ChatUIControl ChatUI { get { return (ChatUIControl)GetUI(GlobalConst.DIR_UINAME_CHATUI); } }
    public StoreUIControl StoreUI { get { return (StoreUIControl)GetUI(GlobalConst.DIR_UINAME_STOREUI); } }
    public ChooseGameTypeUIControl ChooseGameTypeUI { get { return (ChooseGameTypeUIControl)GetUI(GlobalConst.DIR_UINAME_CHOOSEGAMETYPEUI); } }
    public PVEUIControl PVEUI { get { return (PVEUIControl)GetUI(GlobalConst.DIR_UINAME_PVEUI); } }
    public CheckUpdateUIControl CheckUpdateUI { get { return (CheckUpdateUIControl)GetUI(GlobalConst.DIR_UINAME_CHECHUPDATEUI); } }
    public TaskUIControl TaskUI { get { return (TaskUIControl)GetUI(GlobalConst.DIR_UINAME_TASKUI); } }
    public LevelUpUIControl LevelUpUI { get { return (LevelUpUIControl)GetUI(GlobalConst.DIR_UINAME_LEVELUP); } }
    public HeadPortraitsUIControl HeadPortraitsUI { get { return (HeadPortraitsUIControl)GetUI(GlobalConst.DIR_UINAME_HEADPROTRAITS); } }
    public SystemSettingsUIControl SystemSettingsUI { get { return (SystemSettingsUIControl)GetUI(GlobalConst.DIR_UINAME_SETTINGSUI); } }
    public LogoUIControl LogoUI { get { return (LogoUIControl)GetUI(GlobalConst.DIR_UINAME_LOGOUI); } }
    public WaitUIControl WaitUI { get { return (WaitUIControl)GetUI(GlobalConst.DIR_UINAME_WAITUI); } }
    public EquipDueUIControl EquipDueUI { get { return (EquipDueUIControl)GetUI(GlobalConst.DIR_UINAME_EQUIPDUEUI); } }
    public NoticeUIControl NoticeUI { get { return (NoticeUIControl)GetUI(GlobalConst.DIR_UINAME_NOTICEUI); } }
    #endregion

    /// <summary>
    /// 创建界面根节点UIsystem
    /// </summary>
    public void Initialize()
    {
        // The prefab must contain Camera/Anchor/Panel with a UISystemBG child. The root is renamed
        // before the path lookup below so that lookup resolves, and it is kept across scene loads
        // so loaded screens survive them.
        GameObject root = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(GlobalConst.DIR_UI_UISYSTEM));
        root.name = "UIsystem";
        UnityEngine.Object.DontDestroyOnLoad(root);
        // GameObject.Find by path only returns active objects, so this chain must be active when
        // Initialize runs.
        parentTran = GameObject.Find("UIsystem/Camera/Anchor/Panel").transform;
        UISystemBG = parentTran.FindChild("UISystemBG").gameObject;
    }

    public void Uninitialize()
    {
        // Only screens are deleted: the UIsystem root, and objects whose names have no control
        // type, stay.
        DelAllUI();
    }

    /// <summary>
    /// 取界面控制类，第一次取时创建；没有控制类的名字返回null
    /// </summary>
    private UIBase GetUI(string name)
    {
        // The first request for a listed name builds its control with the parameterless
        // constructor; later requests return that same object.
        UIBase ui;
        if (!_UIControl.TryGetValue(name, out ui))
        {
            Type type;
            if (!UIControlTypes.TryGetValue(name, out type))
            {
                // A name outside UIControlTypes gets no control. ShowGameUI and CloseGameUI still
                // load, show and hide such a screen, only without Initialize or Uninitialize.
                return null;
            }
            ui = (UIBase)Activator.CreateInstance(type);
            _UIControl.Add(name, ui);
        }
        return ui;
    }

    /// <summary>
    /// 显示界面。已打开的界面不再处理；关闭过的界面重新显示，不重新加载。
    /// </summary>
    public void ShowGameUI(string name)
    {
        // A repeated show is ignored, so Initialize runs once per opening and the depth counter
        // does not grow.
        if (OpeningUI.Contains(name))
        {
            return;
        }
        GameObject obj;
        // A screen is loaded once per name from DIR_UI_PREFABS plus the name. The instance is
        // renamed to the screen name so that path lookups such as the one in WaitUI.Initialize
        // find it.
        if (!_UIObj.TryGetValue(name, out obj))
        {
            GameObject prefab = Resources.Load(GlobalConst.DIR_UI_PREFABS + name) as GameObject;
            obj = CommonFunction.InstantiateObject(prefab, parentTran);
            obj.name = name;
            _UIObj.Add(name, obj);
        }
        // openedUI holds each loaded name once, and only DelGameUI takes names out.
        if (!openedUI.Contains(name))
        {
            openedUI.Add(name);
        }
        obj.SetActive(true);
        // A newly shown screen sorts above those already open.
        obj.GetComponent<UIPanel>().depth = mCurrentPanelCount;
        // The counter only grows until DelAllUI. Show A (depth 1) and B (2), close A, then show A
        // again: A gets 3 and sits above B.
        mCurrentPanelCount++;
        // Recorded before Initialize, so a show of the same screen from inside it does nothing.
        OpeningUI.Add(name);
        // Initialize runs after the object is active and layered; WaitUI.Initialize, for one, uses
        // GameObject.Find, which needs the object active.
        UIBase ui = GetUI(name);
        if (ui != null)
        {
            ui.Initialize();
        }
    }

    /// <summary>
    /// 关闭界面：反初始化并隐藏。未打开的界面不处理。
    /// </summary>
    public void CloseGameUI(string name)
    {
        // Uninitialize only runs for a name that ShowGameUI put in OpeningUI; closing a screen
        // that is not open does nothing.
        if (!OpeningUI.Contains(name))
        {
            return;
        }
        // The name is removed before Uninitialize, so a close of the same screen from inside
        // Uninitialize stops at the check above.
        OpeningUI.Remove(name);
        UIBase ui = GetUI(name);
        if (ui != null)
        {
            ui.Uninitialize();
        }
        GameObject obj;
        // The null test also catches an object Unity has already destroyed, whose reference
        // compares equal to null.
        if (_UIObj.TryGetValue(name, out obj) && obj != null)
        {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// 删除界面：关闭后调用控制类的Destroy，并销毁界面对象，下次显示时重新加载。
    /// </summary>
    public void DelGameUI(string name)
    {
        // The screen is closed first, so Uninitialize runs before Destroy when the screen was
        // open.
        CloseGameUI(name);
        UIBase ui;
        // Destroy runs for any control already created, even one whose screen was never shown,
        // since a property read alone creates it.
        if (_UIControl.TryGetValue(name, out ui))
        {
            ui.Destroy();
        }
        GameObject obj;
        if (_UIObj.TryGetValue(name, out obj))
        {
            UnityEngine.Object.Destroy(obj);
            // Removing the entry makes the next ShowGameUI load the prefab again, while the
            // control in _UIControl is reused.
            _UIObj.Remove(name);
        }
        openedUI.Remove(name);
    }

    /// <summary>
    /// 删除所有界面。没有控制类的对象（LogoState登记的时装模型）保留。
    /// </summary>
    public void DelAllUI()
    {
        // The loop walks a copy of the keys because DelGameUI removes entries from _UIObj, and
        // changing a dictionary during its own enumeration throws.
        foreach (string name in new List<string>(_UIObj.Keys))
        {
            // Only names with a control type are deleted; other objects keep their _UIObj entries
            // and stay loaded.
            if (UIControlTypes.ContainsKey(name))
            {
                DelGameUI(name);
            }
        }
        // Depth numbering restarts, so the next screen shown gets panel depth 1.
        mCurrentPanelCount = 1;
    }

    /// <summary>
    /// 关闭除时装模型外的所有界面（进入游戏）
    /// </summary>
    public void CloseAllUIBUTONE()
    {
        CloseAllUIBut(GlobalConst.DIR_UINAME_FASHIONMODEL);
    }

    /// <summary>
    /// 关闭除时装模型和玩家信息栏外的所有界面
    /// </summary>
    public void CloseAllUIBUTTWO()
    {
        CloseAllUIBut(GlobalConst.DIR_UINAME_FASHIONMODEL, GlobalConst.DIR_UINAME_ROLEMESSAGEUI);
    }

    private void CloseAllUIBut(params string[] keep)
    {
        // The loop walks a copy because CloseGameUI removes names from OpeningUI. Names are
        // matched against keep by string equality, and the others close in the order they were
        // opened.
        foreach (string name in new List<string>(OpeningUI))
        {
            if (Array.IndexOf(keep, name) < 0)
            {
                CloseGameUI(name);
            }
        }
    }

    /// <summary>
    /// Reads OpeningUI only, so a screen that is loaded but closed reports false.
    /// </summary>
    public bool UIIsOpen(string name)
    {
        return OpeningUI.Contains(name);
    }
}
