/*
 * Shows one multiplayer difficulty card and starts that mode when clicked. Initialize must run
 * first: it caches child widgets by fixed paths, hooks Click and fills the card from the
 * EnterGameData row for gameDifficulty. The card shows the starting money and the entry cost. The
 * HP cost row appears only when HpLimit is above zero. A lock with the required level shows while
 * RoleLevel is below LevelLimit. Click checks the level again and, if met, stores multiplayer mode
 * and this difficulty in ChooseGameTypeModule before passing this transform to ChooseGameTypeUI.
 */
using UnityEngine;
using telnorix.proto.msg;

public class PVPGameModelItem : MonoBehaviour {

    #region UI成员
    [HideInInspector]
    public  UIDragScrollView         NormalUIDragScrollView;
    [HideInInspector]
    public  UITexture                backgroundUITexture;
    [HideInInspector]
    public  UILabel                  Lbl_limitUILabel;
    [HideInInspector]
    public  UILabel                  Lbl_chipsNumUILabel;
    [HideInInspector]
    public  UISprite                 Icon_ChipsUISprite;
    [HideInInspector]
    public  UILabel                  Lbl_hpNumUILabel;
    [HideInInspector]
    public  UISprite                 Icon_hpUISprite;
    [HideInInspector]
    public  UISprite                 BottomBGUISprite;
    [HideInInspector]
    public  UISprite                 goldIconUISprite;
    [HideInInspector]
    public  UILabel                  StartMoneyLabelUILabel;
    [HideInInspector]
    public  UILabel                  TipsUILabel;
    [HideInInspector]
    public  UISprite                 LockUISprite;
    [HideInInspector]
    public  UILabel                  PayNumberUILabel;
    [HideInInspector]
    public  UILabel                  TitleLabel;
    [HideInInspector]
    public  UISprite                 TitleBG;
    [HideInInspector]
    public  UISprite                 LabelBG;
    #endregion 

    /// <summary>
    /// 该模式的难度
    /// </summary>
    public GameDifficulty gameDifficulty = GameDifficulty.GD_GOLD;

    /// <summary>
    /// LabelBG heights for no entry-cost line (45) and one line (71); used at the end of
    /// InitUIParameter.
    /// </summary>
    private int oneRowLabelHight = 45;
    private int twoRowLabelHight = 71;

    public static string UIName = "PVPGameModelItem";

    public void Initialize()
    {
        NormalUIDragScrollView  = gameObject.GetComponent<UIDragScrollView>();
        backgroundUITexture     = gameObject.transform.FindChild("background").gameObject.GetComponent<UITexture>();
        Lbl_limitUILabel        = gameObject.transform.FindChild("Cost/CostChips/Lbl_limit").gameObject.GetComponent<UILabel>();
        Lbl_chipsNumUILabel     = gameObject.transform.FindChild("Cost/CostChips/Lbl_chipsNum").gameObject.GetComponent<UILabel>();
        Icon_ChipsUISprite      = gameObject.transform.FindChild("Cost/CostChips/Icon_Chips").gameObject.GetComponent<UISprite>();
        Lbl_hpNumUILabel        = gameObject.transform.FindChild("Cost/CostHp/Lbl_hpNum").gameObject.GetComponent<UILabel>();
        Icon_hpUISprite         = gameObject.transform.FindChild("Cost/CostHp/Icon_hp").gameObject.GetComponent<UISprite>();
        BottomBGUISprite        = gameObject.transform.FindChild("BottomBG").gameObject.GetComponent<UISprite>();
        goldIconUISprite        = gameObject.transform.FindChild("goldIcon").gameObject.GetComponent<UISprite>();
        StartMoneyLabelUILabel  = gameObject.transform.FindChild("StartMoneyLabel").gameObject.GetComponent<UILabel>();
        TipsUILabel             = gameObject.transform.FindChild("LevelTips").gameObject.GetComponent<UILabel>();
        LockUISprite            = gameObject.transform.FindChild("Lock").gameObject.GetComponent<UISprite>();
        PayNumberUILabel        = gameObject.transform.FindChild("PayNumber").gameObject.GetComponent<UILabel>();
        TitleBG                 = gameObject.transform.FindChild("Title/TitleBG").gameObject.GetComponent<UISprite>();
        TitleLabel              = gameObject.transform.FindChild("Title/Lbl_title").gameObject.GetComponent<UILabel>();
        LabelBG                 = gameObject.transform.FindChild("LabelBG").gameObject.GetComponent<UISprite>();

        // Assigning onClick replaces any earlier handler, so calling Initialize again does not
        // stack clicks.
        UIEventListener.Get(gameObject).onClick = Click;

        InitUIParameter();
    }

    public void InitUIParameter()
    {
        // Counts how many of DiamondLimit, GoldLimit and ChipsLimit are above zero; the count
        // picks the label layout at the end.
        int tmp = 0;
        // The difficulty enum is cast to int and used as the config key.
        EnterGameData enterGameData = Boot.Instance.EnterGameConfigData.GetDate((int)this.gameDifficulty);

        // The cost icon and text start cleared and are filled only by the limit checks below.
        Icon_ChipsUISprite.gameObject.SetActive(false);
        this.Lbl_limitUILabel.text = string.Empty;
        // Starting money is shown in units of 10000 (万): a Gamemoney of 50000 shows 初始资产5万.
        StartMoneyLabelUILabel.text = string.Format("初始资产{0}万", enterGameData.Gamemoney / 10000);
        Lbl_hpNumUILabel.text = string.Format("消耗{0}个", enterGameData.HpLimit);

        // Locked only when the required level exceeds the player's; equal levels unlock. Click
        // repeats this test.
        if (enterGameData.LevelLimit > Singleton<MainPlayer>.Instance.RoleLevel)
        {
            LockUISprite.gameObject.SetActive(true);
            TipsUILabel.gameObject.SetActive(true);
            TipsUILabel.text = string.Format("{0}级      解锁", enterGameData.LevelLimit);

        }
        else
        {
            TipsUILabel.gameObject.SetActive(false);
            LockUISprite.gameObject.SetActive(false);
        }

        // The three cost checks run in turn, and each later one overwrites the icon and text. With
        // several limits set, the card shows chips over gold over diamond.
        if (enterGameData.DiamondLimit > 0)
        {
            Icon_ChipsUISprite.gameObject.SetActive(true);
            Icon_ChipsUISprite.spriteName = "diamond";
            this.Lbl_limitUILabel.text = string.Format("{0}即可入场", enterGameData.DiamondLimit);
            tmp++;
        }

        if (enterGameData.GoldLimit > 0)
        {
            Icon_ChipsUISprite.gameObject.SetActive(true);
            Icon_ChipsUISprite.spriteName = "gold";
            this.Lbl_limitUILabel.text = string.Format("{0}即可入场", enterGameData.GoldLimit);
            tmp++;
        }

        if (enterGameData.ChipsLimit > 0)
        {
            Icon_ChipsUISprite.gameObject.SetActive(true);
            Icon_ChipsUISprite.spriteName = "caidou";
            this.Lbl_limitUILabel.text = string.Format("{0}即可入场", enterGameData.ChipsLimit);
            tmp++;
        }

        // The HP cost group (the label's parent) and the bottom background are shown or hidden
        // together.
        if (enterGameData.HpLimit > 0)
        {
            this.Lbl_hpNumUILabel.transform.parent.gameObject.SetActive(true);
            BottomBGUISprite.gameObject.SetActive(true);
            this.Lbl_hpNumUILabel.text = string.Format("消耗{0}个", enterGameData.HpLimit);
        }
        else
        {
            this.Lbl_hpNumUILabel.transform.parent.gameObject.SetActive(false);
            BottomBGUISprite.gameObject.SetActive(false);
        }


        // With no cost line the background is 45 tall and the money label sits at y -87. With one
        // line the background is 71 and the label moves up to -57. With two or three costs the
        // layout is left as it was.
        if (tmp == 0)
        {
            LabelBG.height = oneRowLabelHight;
            StartMoneyLabelUILabel.transform.localPosition = new Vector3(0, -87, 0);
        }
        else if (tmp == 1)
        {
            LabelBG.height = twoRowLabelHight;
            StartMoneyLabelUILabel.transform.localPosition = new Vector3(0, -57, 0);
        }
    }

    private void Click(GameObject go)
    {
        // The config row is read again here, so the check uses the player's current RoleLevel
        // rather than the level when the card was drawn.
        if (Boot.Instance.EnterGameConfigData.GetDate((int)this.gameDifficulty).LevelLimit > Singleton<MainPlayer>.Instance.RoleLevel)
        {
            // Shows a hint with the required level and stops before ChooseGameTypeModule is
            // changed.
            MonoSingleton<HintManager>.Instance.AddHintStr(string.Format("该模式等级需要达到{0}级！", Boot.Instance.EnterGameConfigData.GetDate((int)this.gameDifficulty).LevelLimit));
            return;
        }
        // Mode and difficulty are stored first, then the card's transform is handed to
        // ChooseGameTypeUI.
        Singleton<ChooseGameTypeModule>.Instance.MainGameModel = GameModel.GM_MULTIPLAYER;
        Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty = this.gameDifficulty;
        Singleton<UISystem>.Instance.ChooseGameTypeUI.ChoosedMultiplayerGame(this.transform);
    }
}
