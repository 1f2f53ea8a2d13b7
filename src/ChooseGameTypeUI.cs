/*
 * Finds the game-type selection screen by scene path and caches the widgets its control class
 * wires and toggles: back buttons, the difficulty panel with its price labels, the single-player
 * difficulty panel, the friend-game type popup and the map reward hint. It also collects the four
 * PVP mode items, which the control initializes after this runs. Every lookup uses a fixed child
 * path and uses the result at once, so the scene hierarchy must match these paths or Initialize
 * throws.
 */
using UnityEngine;
using Assets.Script.Common;
using telnorix.proto.msg;
using System.Collections.Generic;
public class ChooseGameTypeUI
{
    public GameObject _uiRoot;
    public GameObject SinglePlayer;

    public GameObject GameDiffculty;
    public GameObject Easy;
    public UIButton _btnBack1;
    public UIButton _btnBack2;
    public GameObject SingleGameType;
    public UIButton SingleEasy;
    public UIButton SingleNormal;
    public UIButton SingleHard;
    /// <summary>
    /// These three read the PayNumber labels under the LevelPanel entries.
    /// </summary>
    public UILabel EasypayNo;
    public UILabel HardpayNo;
    public UILabel NormalpayNo;
    public UILabel SigleEasypayNo;
    public UILabel SigleHardpayNo;
    public UILabel SigleNormalpayNo;
    //---new design-----
    public GameObject NewChooseDifficulty;
    public GameObject NewChooseGameType;
    public UIButton NewIndividualGame;
    public UIButton NewTeamGame;

    /// <summary>
    /// Filled by Initialize in a fixed order: Normal, Hard, Hard1, Hard2. The Easy entry is not in
    /// this list and is kept as a plain GameObject instead.
    /// </summary>
    public List<PVPGameModelItem> PvpGameModelItems = new List<PVPGameModelItem>();

    //场次奖励提示
    public GameObject MapRewardsHintObj;
    public GameObject LevelPanelDragBg;
    public UILabel mApRewardsHintLB;

   
    public static string UIName { get { return typeof(ChooseGameTypeUI).Name; ; } }

    public void Initialize()
    {

        _uiRoot = GameObject.Find("UIsystem/Camera/Anchor/Panel/ChooseGameTypeUI");
        LevelPanelDragBg = _uiRoot.transform.FindChild("GameDiffculty/LevelPanelDragBg").gameObject;

        _btnBack1 = _uiRoot.transform.FindChild("Back1").GetComponent<UIButton>();
        _btnBack2 = _uiRoot.transform.FindChild("Back2").GetComponent<UIButton>();

        GameDiffculty = _uiRoot.transform.FindChild("GameDiffculty").gameObject;

        SinglePlayer = _uiRoot.transform.FindChild("GameDiffculty/SinglePlayer").gameObject;

        Easy = _uiRoot.transform.FindChild("GameDiffculty/LevelPanel/Easy").gameObject;


        SingleGameType = _uiRoot.transform.FindChild("SingleGameType").gameObject;
        SingleEasy = SingleGameType.transform.FindChild("Easy").GetComponent<UIButton>();
        SingleHard = SingleGameType.transform.FindChild("Hard").GetComponent<UIButton>();
        SingleNormal = SingleGameType.transform.FindChild("Normal").GetComponent<UIButton>();

        EasypayNo = GameDiffculty.transform.FindChild("LevelPanel/Easy/PayNumber").GetComponent<UILabel>();
        HardpayNo = GameDiffculty.transform.FindChild("LevelPanel/Hard/PayNumber").GetComponent<UILabel>();
        NormalpayNo = GameDiffculty.transform.FindChild("LevelPanel/Normal/PayNumber").GetComponent<UILabel>();

        // Unlike the PayNumber labels above, the single-player labels point at each button's Tips
        // child.
        SigleEasypayNo = _uiRoot.transform.FindChild("SingleGameType/Easy/Tips").GetComponent<UILabel>();

        SigleHardpayNo = _uiRoot.transform.FindChild("SingleGameType/Hard/Tips").GetComponent<UILabel>();

        SigleNormalpayNo = _uiRoot.transform.FindChild("SingleGameType/Normal/Tips").GetComponent<UILabel>();

        //--------------new design  选场 and 选玩法---------
        NewChooseDifficulty = _uiRoot.transform.FindChild("NewChooseDifficulty").gameObject;
        // The type popup sits under GameDiffculty/LevelPanel, so it is hidden whenever the
        // difficulty panel is, while NewChooseDifficulty hangs directly off the root.
        NewChooseGameType = _uiRoot.transform.FindChild("GameDiffculty/LevelPanel/ChooseGametype").gameObject;
        MapRewardsHintObj = NewChooseDifficulty.transform.FindChild("MapRewardHint").gameObject;
        mApRewardsHintLB = MapRewardsHintObj.transform.FindChild("MapRewardHintLB").GetComponent<UILabel>();

        NewIndividualGame = NewChooseGameType.transform.FindChild("IndividualGame").GetComponent<UIButton>();
        NewTeamGame = NewChooseGameType.transform.FindChild("TeamGame").GetComponent<UIButton>();


        // Cleared first so that a second Initialize replaces the entries rather than appending
        // another set of four.
        PvpGameModelItems.Clear();
        PvpGameModelItems.Add(_uiRoot.transform.FindChild("GameDiffculty/LevelPanel/Normal").GetComponent<PVPGameModelItem>());
        PvpGameModelItems.Add(_uiRoot.transform.FindChild("GameDiffculty/LevelPanel/Hard").GetComponent<PVPGameModelItem>());
        PvpGameModelItems.Add(_uiRoot.transform.FindChild("GameDiffculty/LevelPanel/Hard1").GetComponent<PVPGameModelItem>());
        PvpGameModelItems.Add(_uiRoot.transform.FindChild("GameDiffculty/LevelPanel/Hard2").GetComponent<PVPGameModelItem>());


    }
    public void Uninitialize()
    {
    }

}
