/// <summary>
/// Caches the widgets of the system settings panel: Initialize finds the panel root by absolute
/// scene path and resolves each field from a path under that root, and SetVisible shows or hides
/// the whole panel through the root. Many nodes are fetched several times to pull different NGUI
/// components from the same GameObject, such as the button, sound, scale and toggle on one control.
/// Initialize must run before SetVisible or any field access, because every field starts unassigned
/// and _uiRoot is dereferenced directly.
/// </summary>
public class SystemSettingsUI {

    /// <summary>
    /// Root of the panel; SetVisible toggles it, and every lookup in Initialize is relative to it.
    /// </summary>
    public UnityEngine.GameObject _uiRoot;
	
	public UIPanel SystemSettingsUIUIPanel;
	/// <summary>
	/// The ChangeAccount, PersonalInfo and NewbieGuide groups each hold one node's UIButton,
	/// UIPlaySound and UIButtonScale plus its background sprite and label children.
	/// </summary>
	public UIButton ChangeAccountUIButton;
	public UIPlaySound ChangeAccountUIPlaySound;
	public UIButtonScale ChangeAccountUIButtonScale;
	public UISprite ChangeAccountBGUISprite;
	public UILabel ChangeAccountLBUILabel;
	public UISprite BGshadeUISprite;
	public UIButton PersonalInfoUIButton;
	public UIPlaySound PersonalInfoUIPlaySound;
	public UIButtonScale PersonalInfoUIButtonScale;
	public UISprite PersonalInfoBGUISprite;
	public UILabel PersonalInfoLBUILabel;
	public UISprite lineUISprite;
	public UIButton NewbieGuideUIButton;
	public UIPlaySound NewbieGuideUIPlaySound;
	public UIButtonScale NewbieGuideUIButtonScale;
	public UISprite NewbieGuideBGUISprite;
	public UILabel NewbieGuideLBUILabel;
	public UILabel MusicBGUILabel;
	/// <summary>
	/// Music and sound controls are toggles; each toggle node also carries a button, scale and
	/// sound component, with background and checkmark sprites as children.
	/// </summary>
	public UIButton OpenMusicUIButton;
	public UIButtonScale OpenMusicUIButtonScale;
	public UIPlaySound OpenMusicUIPlaySound;
	public UIToggle OpenMusicUIToggle;
	public UISprite OpenMusicBGUISprite;
	public UISprite OpenMusicCheckmarkUISprite;
	public UILabel OpenMusicSpUILabel;
	public UILabel SoundBGUILabel;
	public UIButton OpenSoundUIButton;
	public UIButtonScale OpenSoundUIButtonScale;
	public UIPlaySound OpenSoundUIPlaySound;
	public UIToggle OpenSoundUIToggle;
	public UISprite OpenSoundBGUISprite;
	public UISprite OpenSoundCheckmarkUISprite;
	/// <summary>
	/// Title bar sprites and the close button, all under the Tite node.
	/// </summary>
	public UISprite TiteUISprite;
	public UIButton CloseBtnUIButton;
	public UIPlaySound CloseBtnUIPlaySound;
	public UIButtonScale CloseBtnUIButtonScale;
	public UISprite CloseBtnBGUISprite;
	public UILabel TiteLBUILabel;
	public UISprite TiteIconUISprite;
	public UISprite TiteLineUISprite;
	/// <summary>
	/// Volume slider with its background, foreground and thumb sprites; SoundValueUILabel is a
	/// separate node beside it.
	/// </summary>
	public UISlider SetSoundValueUISlider;
	public UISprite SetSoundValueBGUISprite;
	public UISprite SetSoundValueFGUISprite;
	public UISprite SoundValueThumbUISprite;
	public UIButtonColor SoundValueThumbUIButtonColor;
	public UILabel SoundValueUILabel;
	public UITexture SettingsBGUITexture;
	/// <summary>
	/// The privilege code fields are looked up under scene paths spelled PrivilegeCode, unlike the
	/// field names.
	/// </summary>
	public UIButton PrivilegedcodeExchange;
	public UnityEngine.GameObject PrivilegedcodeInputBox;
	public UIButton PrivilegedcodeInputSure;
	public UIButton PrivilegedcodeInputClose;
	public UIInput PrivilegedcodeInputUIInput;
	/// <summary>
	/// Feedback page fields: the page GameObject plus its input, two labels and the close and send
	/// buttons.
	/// </summary>
	public UIButton OpenFeedBackButton;
	public UnityEngine.GameObject FeedBackPage;
	public UIInput FeedBackInput;
	public UILabel FeedBackLimitTips;
	public UILabel FeedBackWordsCount;
	public UIButton CloseFeedBackButton;
	public UIButton SendFeedBackButton;

	/// <summary>
	/// Panel name, the same text as the last segment of the root path.
	/// </summary>
	public static string UIName = "SystemSettingsUI";

    public void Initialize()
    {
       // GameObject.Find skips inactive objects, so the panel must be active here; if it is not
       // found, the next line throws.
       _uiRoot = UnityEngine.GameObject.Find("UIsystem/Camera/Anchor/Panel/SystemSettingsUI");

       // Each FindChild below returns null for a child that isn't found, and the chained
       // .gameObject then throws, stopping Initialize part way with earlier fields already set.
       SystemSettingsUIUIPanel = _uiRoot.gameObject.GetComponent<UIPanel>();

       // GetComponent returns null when the node lacks that component, so a field can be null even
       // though the node lookup succeeded.
       ChangeAccountUIButton = _uiRoot.transform.FindChild("ChangeAccount").gameObject.gameObject.GetComponent<UIButton>();

       ChangeAccountUIPlaySound = _uiRoot.transform.FindChild("ChangeAccount").gameObject.gameObject.GetComponent<UIPlaySound>();

       ChangeAccountUIButtonScale = _uiRoot.transform.FindChild("ChangeAccount").gameObject.gameObject.GetComponent<UIButtonScale>();

       ChangeAccountBGUISprite = _uiRoot.transform.FindChild("ChangeAccount/ChangeAccountBG").gameObject.gameObject.GetComponent<UISprite>();

       ChangeAccountLBUILabel = _uiRoot.transform.FindChild("ChangeAccount/ChangeAccountLB").gameObject.gameObject.GetComponent<UILabel>();

       BGshadeUISprite = _uiRoot.transform.FindChild("BGshade").gameObject.gameObject.GetComponent<UISprite>();

       PersonalInfoUIButton = _uiRoot.transform.FindChild("PersonalInfo").gameObject.gameObject.GetComponent<UIButton>();

       PersonalInfoUIPlaySound = _uiRoot.transform.FindChild("PersonalInfo").gameObject.gameObject.GetComponent<UIPlaySound>();

       PersonalInfoUIButtonScale = _uiRoot.transform.FindChild("PersonalInfo").gameObject.gameObject.GetComponent<UIButtonScale>();

       PersonalInfoBGUISprite = _uiRoot.transform.FindChild("PersonalInfo/PersonalInfoBG").gameObject.gameObject.GetComponent<UISprite>();

       PersonalInfoLBUILabel = _uiRoot.transform.FindChild("PersonalInfo/PersonalInfoLB").gameObject.gameObject.GetComponent<UILabel>();

       lineUISprite = _uiRoot.transform.FindChild("line").gameObject.gameObject.GetComponent<UISprite>();

       NewbieGuideUIButton = _uiRoot.transform.FindChild("NewbieGuide").gameObject.gameObject.GetComponent<UIButton>();

       NewbieGuideUIPlaySound = _uiRoot.transform.FindChild("NewbieGuide").gameObject.gameObject.GetComponent<UIPlaySound>();

       NewbieGuideUIButtonScale = _uiRoot.transform.FindChild("NewbieGuide").gameObject.gameObject.GetComponent<UIButtonScale>();

       NewbieGuideBGUISprite = _uiRoot.transform.FindChild("NewbieGuide/NewbieGuideBG").gameObject.gameObject.GetComponent<UISprite>();

       NewbieGuideLBUILabel = _uiRoot.transform.FindChild("NewbieGuide/NewbieGuideLB").gameObject.gameObject.GetComponent<UILabel>();

       // SetMusic holds a UILabel background and the OpenMusic toggle node; the toggle's sprites
       // are children of that node.
       MusicBGUILabel = _uiRoot.transform.FindChild("SetMusic/MusicBG").gameObject.gameObject.GetComponent<UILabel>();

       OpenMusicUIButton = _uiRoot.transform.FindChild("SetMusic/OpenMusic").gameObject.gameObject.GetComponent<UIButton>();

       OpenMusicUIButtonScale = _uiRoot.transform.FindChild("SetMusic/OpenMusic").gameObject.gameObject.GetComponent<UIButtonScale>();

       OpenMusicUIPlaySound = _uiRoot.transform.FindChild("SetMusic/OpenMusic").gameObject.gameObject.GetComponent<UIPlaySound>();

       OpenMusicUIToggle = _uiRoot.transform.FindChild("SetMusic/OpenMusic").gameObject.gameObject.GetComponent<UIToggle>();

       OpenMusicBGUISprite = _uiRoot.transform.FindChild("SetMusic/OpenMusic/OpenMusicBG").gameObject.gameObject.GetComponent<UISprite>();

       OpenMusicCheckmarkUISprite = _uiRoot.transform.FindChild("SetMusic/OpenMusic/OpenMusicCheckmark").gameObject.gameObject.GetComponent<UISprite>();

       // SetSound mirrors SetMusic with the same child layout.
       SoundBGUILabel = _uiRoot.transform.FindChild("SetSound/SoundBG").gameObject.gameObject.GetComponent<UILabel>();

       OpenSoundUIButton = _uiRoot.transform.FindChild("SetSound/OpenSound").gameObject.gameObject.GetComponent<UIButton>();

       OpenSoundUIButtonScale = _uiRoot.transform.FindChild("SetSound/OpenSound").gameObject.gameObject.GetComponent<UIButtonScale>();

       OpenSoundUIPlaySound = _uiRoot.transform.FindChild("SetSound/OpenSound").gameObject.gameObject.GetComponent<UIPlaySound>();

       OpenSoundUIToggle = _uiRoot.transform.FindChild("SetSound/OpenSound").gameObject.gameObject.GetComponent<UIToggle>();

       OpenSoundBGUISprite = _uiRoot.transform.FindChild("SetSound/OpenSound/OpenSoundBG").gameObject.gameObject.GetComponent<UISprite>();

       OpenSoundCheckmarkUISprite = _uiRoot.transform.FindChild("SetSound/OpenSound/OpenSoundCheckmark").gameObject.gameObject.GetComponent<UISprite>();

       TiteUISprite = _uiRoot.transform.FindChild("Tite").gameObject.gameObject.GetComponent<UISprite>();

       // The close button sits under the title node, at the same relative path the personal-info
       // panel uses.
       CloseBtnUIButton = _uiRoot.transform.FindChild("Tite/CloseBtn").gameObject.gameObject.GetComponent<UIButton>();

       CloseBtnUIPlaySound = _uiRoot.transform.FindChild("Tite/CloseBtn").gameObject.gameObject.GetComponent<UIPlaySound>();

       CloseBtnUIButtonScale = _uiRoot.transform.FindChild("Tite/CloseBtn").gameObject.gameObject.GetComponent<UIButtonScale>();

       CloseBtnBGUISprite = _uiRoot.transform.FindChild("Tite/CloseBtn/CloseBtnBG").gameObject.gameObject.GetComponent<UISprite>();

       TiteLBUILabel = _uiRoot.transform.FindChild("Tite/TiteLB").gameObject.gameObject.GetComponent<UILabel>();

       TiteIconUISprite = _uiRoot.transform.FindChild("Tite/TiteIcon").gameObject.gameObject.GetComponent<UISprite>();

       TiteLineUISprite = _uiRoot.transform.FindChild("Tite/TiteLine").gameObject.gameObject.GetComponent<UISprite>();

       // The slider node itself holds the UISlider; its three sprites are children, and the thumb
       // also carries a UIButtonColor.
       SetSoundValueUISlider = _uiRoot.transform.FindChild("SetSoundValue").gameObject.gameObject.GetComponent<UISlider>();

       SetSoundValueBGUISprite = _uiRoot.transform.FindChild("SetSoundValue/SetSoundValueBG").gameObject.gameObject.GetComponent<UISprite>();

       SetSoundValueFGUISprite = _uiRoot.transform.FindChild("SetSoundValue/SetSoundValueFG").gameObject.gameObject.GetComponent<UISprite>();

       SoundValueThumbUISprite = _uiRoot.transform.FindChild("SetSoundValue/SoundValueThumb").gameObject.gameObject.GetComponent<UISprite>();

       SoundValueThumbUIButtonColor = _uiRoot.transform.FindChild("SetSoundValue/SoundValueThumb").gameObject.gameObject.GetComponent<UIButtonColor>();

       // SoundValue is a sibling of the slider, not a child.
       SoundValueUILabel = _uiRoot.transform.FindChild("SoundValue").gameObject.gameObject.GetComponent<UILabel>();

       SettingsBGUITexture = _uiRoot.transform.FindChild("SettingsBG").gameObject.gameObject.GetComponent<UITexture>();

       PrivilegedcodeExchange = _uiRoot.transform.FindChild("PrivilegeCode").gameObject.gameObject.GetComponent<UIButton>();

       // Kept as a bare GameObject, unlike the button fields; its Sure, Close and
       // PrivilegeCodeInput children are resolved next.
       PrivilegedcodeInputBox = _uiRoot.transform.FindChild("PrivilegeCodeInputBox").gameObject.gameObject;

       PrivilegedcodeInputSure = _uiRoot.transform.FindChild("PrivilegeCodeInputBox/Sure").gameObject.gameObject.GetComponent<UIButton>();

       PrivilegedcodeInputClose = _uiRoot.transform.FindChild("PrivilegeCodeInputBox/Close").gameObject.gameObject.GetComponent<UIButton>();

       PrivilegedcodeInputUIInput = _uiRoot.transform.FindChild("PrivilegeCodeInputBox/PrivilegeCodeInput").gameObject.gameObject.GetComponent<UIInput>();

       OpenFeedBackButton = _uiRoot.transform.FindChild("FeedBack").gameObject.gameObject.GetComponent<UIButton>();

       // Kept as a bare GameObject; the five lookups after it all resolve under it, with the close
       // button one level deeper under its Title node.
       FeedBackPage = _uiRoot.transform.FindChild("FeedBackPage").gameObject.gameObject;

       FeedBackInput = _uiRoot.transform.FindChild("FeedBackPage/Input").gameObject.gameObject.GetComponent<UIInput>();

       FeedBackLimitTips = _uiRoot.transform.FindChild("FeedBackPage/LimitTips").gameObject.gameObject.GetComponent<UILabel>();

       FeedBackWordsCount = _uiRoot.transform.FindChild("FeedBackPage/WordsCount").gameObject.gameObject.GetComponent<UILabel>();

       CloseFeedBackButton = _uiRoot.transform.FindChild("FeedBackPage/Title/CloseBtn").gameObject.gameObject.GetComponent<UIButton>();

       SendFeedBackButton = _uiRoot.transform.FindChild("FeedBackPage/SendBtn").gameObject.gameObject.GetComponent<UIButton>();

    }

    /// <summary>
    /// Releases nothing; cached references stay assigned.
    /// </summary>
    public void Uninitialize()
    {
    }

    /// <summary>
    /// Shows or hides the whole panel by activating or deactivating its root, which requires
    /// Initialize to have run.
    /// </summary>
    public void SetVisible(bool isVisible)
    {
        _uiRoot.SetActive(isVisible);
    }
}
