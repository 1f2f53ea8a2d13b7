/// <summary>
/// Holds references to the widgets of the personal-info panel and fills them in one pass.
/// Initialize finds the panel root by its absolute scene path, then resolves every other field by a
/// path relative to that root. Several fields hold a bare GameObject instead of a component, and a
/// few nodes are cached twice, once as a GameObject and once as a component. Initialize must run
/// before any field is read, because nothing is assigned at construction.
/// </summary>
public class PersonalInfoSettingUI  {

    /// <summary>
    /// Root of the panel; every FindChild lookup in Initialize starts from here.
    /// </summary>
    public UnityEngine.GameObject _uiRoot;
	
	public UIPanel PersonalInfoSettingUIUIPanel;
	public UIButton EnterBtnUIButton;
	/// <summary>
	/// The seven option entries and their seven sprites are kept as GameObjects; callers fetch the
	/// UILabel themselves when they need the text.
	/// </summary>
	public UnityEngine.GameObject Option1UILabel;
	public UnityEngine.GameObject Option2UILabel;
	public UnityEngine.GameObject Option3UILabel;
	public UnityEngine.GameObject Option4UILabel;
	public UnityEngine.GameObject Option5UILabel;
	public UnityEngine.GameObject Option6UILabel;
	public UnityEngine.GameObject Option7UILabel;
	public UnityEngine.GameObject Item1UISprite;
	public UnityEngine.GameObject Item2UISprite;
	public UnityEngine.GameObject Item3UISprite;
	public UnityEngine.GameObject Item4UISprite;
	public UnityEngine.GameObject Item5UISprite;
	public UnityEngine.GameObject Item6UISprite;
	public UnityEngine.GameObject Item7UISprite;
	/// <summary>
	/// Background box under the StateOptions node, a child of the node held in StateOptionsGO.
	/// </summary>
	public UnityEngine.GameObject StateOptionsBGBoxUISprite;
	public UnityEngine.GameObject IconTex;
	public UITexture IconTexUITexture;
	public UIInput InputUIInput;
	public UILabel genderUILabel;
	public UILabel InputLabelUILabel;
	public UILabel statelabelUILabel;
	public UnityEngine.GameObject statelabelUI;
	public UISprite SpriteUISprite;
    public UIButton CloseBtnUIButton;
	public UnityEngine.GameObject StateOptionsGO;

	/// <summary>
	/// Same text the control passes to CloseGameUI for this panel.
	/// </summary>
	public static string UIName = "PersonalInfoSettingUI";

    public void Initialize()
    {
       // GameObject.Find returns only active objects, so the panel must be active when this runs;
       // a null result makes every following line throw.
       _uiRoot = UnityEngine.GameObject.Find("UIsystem/Camera/Anchor/Panel/PersonalInfoSettingUI");

       PersonalInfoSettingUIUIPanel = _uiRoot.gameObject.GetComponent<UIPanel>();

       EnterBtnUIButton = _uiRoot.transform.FindChild("EnterBtn").gameObject.gameObject.GetComponent<UIButton>();

       Option1UILabel = _uiRoot.transform.FindChild("StateOptions/Item1/Option1").gameObject.gameObject;

       Option2UILabel = _uiRoot.transform.FindChild("StateOptions/Item2/Option2").gameObject.gameObject;

       Option3UILabel = _uiRoot.transform.FindChild("StateOptions/Item3/Option3").gameObject.gameObject;

       Option4UILabel = _uiRoot.transform.FindChild("StateOptions/Item4/Option4").gameObject.gameObject;

       Option5UILabel = _uiRoot.transform.FindChild("StateOptions/Item5/Option5").gameObject.gameObject;

       Option6UILabel = _uiRoot.transform.FindChild("StateOptions/Item6/Option6").gameObject.gameObject;

       Option7UILabel = _uiRoot.transform.FindChild("StateOptions/Item7/Option7").gameObject.gameObject;

       Item1UISprite = _uiRoot.transform.FindChild("StateOptions/Item1/Sprite").gameObject.gameObject;

       Item2UISprite = _uiRoot.transform.FindChild("StateOptions/Item2/Sprite").gameObject.gameObject;

       Item3UISprite = _uiRoot.transform.FindChild("StateOptions/Item3/Sprite").gameObject.gameObject;

       Item4UISprite = _uiRoot.transform.FindChild("StateOptions/Item4/Sprite").gameObject.gameObject;

       Item5UISprite = _uiRoot.transform.FindChild("StateOptions/Item5/Sprite").gameObject.gameObject;

       Item6UISprite = _uiRoot.transform.FindChild("StateOptions/Item6/Sprite").gameObject.gameObject;

       Item7UISprite = _uiRoot.transform.FindChild("StateOptions/Item7/Sprite").gameObject.gameObject;

       StateOptionsBGBoxUISprite = _uiRoot.transform.FindChild("StateOptions/StateOptionsBGBox").gameObject.gameObject;

       // IconTex and IconTexUITexture point at the same node: the control wires clicks on the
       // GameObject and draws the avatar through the UITexture.
       IconTex = _uiRoot.transform.FindChild("Icon/IconTex").gameObject.gameObject;

       IconTexUITexture = _uiRoot.transform.FindChild("Icon/IconTex").gameObject.gameObject.GetComponent<UITexture>();

       InputUIInput = _uiRoot.transform.FindChild("Name/Input").gameObject.gameObject.GetComponent<UIInput>();

       InputLabelUILabel = _uiRoot.transform.FindChild("Name/Input/Label").gameObject.gameObject.GetComponent<UILabel>();

       genderUILabel = _uiRoot.transform.FindChild("Gender/gender").gameObject.gameObject.GetComponent<UILabel>();

       SpriteUISprite = _uiRoot.transform.FindChild("Gender/Sprite").gameObject.gameObject.GetComponent<UISprite>();

       // Same node as statelabelUI below; one reference supplies the text, the other the click
       // target.
       statelabelUILabel = _uiRoot.transform.FindChild("State/statelabel").gameObject.gameObject.GetComponent<UILabel>();

       statelabelUI = _uiRoot.transform.FindChild("State/statelabel").gameObject.gameObject;

       CloseBtnUIButton = _uiRoot.transform.FindChild("Tite/CloseBtn").gameObject.gameObject.GetComponent<UIButton>();

       // Parent of all option items; toggling it shows or hides the whole picker.
       StateOptionsGO = _uiRoot.transform.FindChild("StateOptions").gameObject.gameObject;

    }

    /// <summary>
    /// Releases nothing; the cached references stay assigned.
    /// </summary>
    public void Uninitialize()
    {
    }
}
