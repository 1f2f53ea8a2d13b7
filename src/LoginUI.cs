/*
 * Collects references to the login screen's widgets across three sub-panels. These are the sign-in
 * form, the account registration form, and the character setup page with sex, head and clothing
 * choices, name entry and a random-name button. Initialize finds the root by absolute path, then
 * each sub-panel, then their children, so a parent field must be set before any lookup that starts
 * from it. Nothing here attaches handlers, and fields stay null until Initialize runs.
 */
using UnityEngine;

public class LoginUI
{
    /// <summary>
    /// Unlike the other fields, this root is private, so callers reach the panels only through
    /// Login1, Login2 and ChooseModelUI.
    /// </summary>
    GameObject _uiRoot;
    public GameObject Login1;
    public UIButton StartGame;//开始游戏
    public UIButton QuickEnter;//一键入驻
    public UIButton CreatAccount;//注册账号
    /// <summary>
    /// These are the input fields of the sign-in form. Login2 has children with the same names, so
    /// the lookup parent decides which pair is meant.
    /// </summary>
    public UIInput LabAccount;
    public UIInput LabPassword;

    public GameObject Login2;
    public UIInput AccountInput;
    public UIInput PasswordInput;
    public UIInput AgainPasswordInput;
    public UIButton Confirm;//确定
    public UIButton Cancel;//取消

    public GameObject ChooseModelUI;
    //性别选择
    public UIButton ChooseBoy;
    public UIButton ChooseGril;//性别
    //选择形象
    public UIButton ChooseHead1;
    public UIButton ChooseHead2;
    public UIButton ChooseHead3;
    public UIButton ChooseHead4;

    public UIButton ChooseClothing1;
    public UIButton ChooseClothing2;
    public UIButton ChooseClothing3;
    public UIButton ChooseClothing4;
    //开始游戏
    public UIButton EnterGame;//进入游戏
    public UIInput InputName;//输入名字

    public GameObject UIBackground1;//背景

    public UITexture Head1;
    public UITexture Head2;
    public UITexture Head3;
    public UITexture Head4;

    public UITexture Clothing1;
    public UITexture Clothing2;
    public UITexture Clothing3;
    public UITexture Clothing4;

    public UIToggle Head1tog;
    public UIToggle Clothing1tog;

    public UITexture BoyTexture;//男生头像
    public UITexture GirlTexture;//女生头像
    public UIButton BoyTextureBox;
    public UIButton GirlTextureBox;

    public UIButton RandomName;
    public static string UIName { get { return typeof(LoginUI).Name; } }

    public void Initialize()
    {
        // If this path or any child path below is absent, the lookup yields null and the next
        // member access throws. Initialize then stops part way, leaving later fields unset.
        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/LoginUI");

        Login1 = _uiRoot.transform.FindChild("Login1").gameObject;
        StartGame = Login1.transform.FindChild("StartGame").GetComponent<UIButton>();
        QuickEnter = Login1.transform.FindChild("QuickEnter").GetComponent<UIButton>();
        CreatAccount = Login1.transform.FindChild("CreatAccount").GetComponent<UIButton>();
        LabAccount = Login1.transform.FindChild("AccountInput").GetComponent<UIInput>();
        LabPassword = Login1.transform.FindChild("PasswordInput").GetComponent<UIInput>();

        Login2 = _uiRoot.transform.FindChild("Login2").gameObject;
        AccountInput = Login2.transform.FindChild("AccountInput").GetComponent<UIInput>();
        PasswordInput = Login2.transform.FindChild("PasswordInput").GetComponent<UIInput>();
        AgainPasswordInput = Login2.transform.FindChild("AgainPasswordInput").GetComponent<UIInput>();
        Confirm = Login2.transform.FindChild("Confirm").GetComponent<UIButton>();
        Cancel = Login2.transform.FindChild("Cancel").GetComponent<UIButton>();

        // The sex, head and clothing buttons all sit under this page, with heads and clothing
        // sharing the ChooseAvatar node.
        ChooseModelUI = _uiRoot.transform.FindChild("ChooseModelUI").gameObject;
        ChooseBoy = ChooseModelUI.transform.FindChild("ChangeSex/Boy").GetComponent<UIButton>();
        ChooseGril = ChooseModelUI.transform.FindChild("ChangeSex/Gril").GetComponent<UIButton>();
        ChooseHead1 = ChooseModelUI.transform.FindChild("ChooseAvatar/Head1").GetComponent<UIButton>();
        ChooseHead2 = ChooseModelUI.transform.FindChild("ChooseAvatar/Head2").GetComponent<UIButton>();
        ChooseHead3 = ChooseModelUI.transform.FindChild("ChooseAvatar/Head3").GetComponent<UIButton>();
        ChooseHead4 = ChooseModelUI.transform.FindChild("ChooseAvatar/Head4").GetComponent<UIButton>();

        ChooseClothing1 = ChooseModelUI.transform.FindChild("ChooseAvatar/Clothing1").GetComponent<UIButton>();
        ChooseClothing2 = ChooseModelUI.transform.FindChild("ChooseAvatar/Clothing2").GetComponent<UIButton>();
        ChooseClothing3 = ChooseModelUI.transform.FindChild("ChooseAvatar/Clothing3").GetComponent<UIButton>();
        ChooseClothing4 = ChooseModelUI.transform.FindChild("ChooseAvatar/Clothing4").GetComponent<UIButton>();

        EnterGame = ChooseModelUI.transform.FindChild("EnterGame").GetComponent<UIButton>();
        InputName = ChooseModelUI.transform.FindChild("Inputname").GetComponent<UIInput>();

        // This is found directly under the root, not inside a sub-panel.
        UIBackground1 = _uiRoot.transform.FindChild("UIBackGround1").gameObject;
        // Each head and clothing preview texture is the Avataricon child of its button, so these
        // lines must follow the button lookups above.
        Head1 = ChooseHead1.transform.FindChild("Avataricon").GetComponent<UITexture>();//头像01
        Head2 = ChooseHead2.transform.FindChild("Avataricon").GetComponent<UITexture>();//头像02
        Head3 = ChooseHead3.transform.FindChild("Avataricon").GetComponent<UITexture>();//头像03
        Head4 = ChooseHead4.transform.FindChild("Avataricon").GetComponent<UITexture>();//头像04

        Clothing1 = ChooseClothing1.transform.FindChild("Avataricon").GetComponent<UITexture>();//服装01
        Clothing2 = ChooseClothing2.transform.FindChild("Avataricon").GetComponent<UITexture>();//服装02
        Clothing3 = ChooseClothing3.transform.FindChild("Avataricon").GetComponent<UITexture>();//服装03
        Clothing4 = ChooseClothing4.transform.FindChild("Avataricon").GetComponent<UITexture>();//服装04

        // These toggles sit on the same objects as ChooseHead1 and ChooseClothing1 and give access
        // to the checked state of the first head and clothing choices.
        Head1tog = ChooseModelUI.transform.FindChild("ChooseAvatar/Head1").GetComponent<UIToggle>();
        Clothing1tog = ChooseModelUI.transform.FindChild("ChooseAvatar/Clothing1").GetComponent<UIToggle>();

        BoyTexture = ChooseModelUI.transform.FindChild("Texture/BoyTexture").GetComponent<UITexture>();
        GirlTexture = ChooseModelUI.transform.FindChild("Texture/GirlTexture").GetComponent<UITexture>();
        // The clickable boxes are the Sprite children of the two portrait textures, which must be
        // found first.
        BoyTextureBox = BoyTexture.transform.FindChild("Sprite").GetComponent<UIButton>();
        GirlTextureBox = GirlTexture.transform.FindChild("Sprite").GetComponent<UIButton>();

        RandomName = ChooseModelUI.transform.FindChild("RandomName").GetComponent<UIButton>();
    }

    /// <summary>
    /// Releases nothing; references remain set after this call.
    /// </summary>
    public void Uninitialize() { }
}
