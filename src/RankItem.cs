/*
 * Fills one row of a ranking list for a player and keeps its HP gift countdown ticking. SetInfo
 * chooses which buttons show for the player's own row, a friend or a stranger. It then loads the
 * head photo, colours the title labels, and sets the rank, honour/charm or score, gender, sort
 * badge and name. For a friend whose gift time has not passed, SetCountDownTime starts a
 * one-second repeating Scheduler timer. OnTimer counts _second down and, at zero, swaps the
 * countdown for the gift button and removes the timer. Clicking the head opens HeadPortraitsUI
 * with the row's texture.
 */
using UnityEngine;
using telnorix.proto.msg;
using Assets.Script.Common;

public class RankItem : MonoBehaviour
{
    #region 组件
    /// <summary>
    /// 姓名
    /// </summary>
    public UILabel mNameLB;

    /// <summary>
    /// //头像
    /// </summary>
    public UITexture mHeadTex;

    /// <summary>
    /// 头像背景
    /// </summary>
    public UISprite mHeadTexBG;
    /// <summary>
    /// 排名显示
    /// </summary>
    public UISprite mRankLvSP;

    /// <summary>
    /// 排名文字
    /// </summary>
    public UILabel mRankLvLB;
    /// <summary>
    /// 性别
    /// </summary>
    public UISprite mSexSP;

    /// <summary>
    /// 倒计时文字
    /// </summary>
    public UILabel mCountTimeLB;

    /// <summary>
    /// 加好友背景图片
    /// </summary>
    public UISprite mAddfriendBtnBG;

    /// <summary>
    /// 排名显示角标
    /// </summary>
    public GameObject RankObj;

    /// <summary>
    /// 加好友按钮回调
    /// </summary>
    public GameObject mAddfriendBtn;

    /// <summary>
    /// 查看排名礼包投放按钮
    /// </summary>
    public GameObject mGiftObj;

    /// <summary>
    /// 发邮件
    /// </summary>
    public GameObject mMailBtn;

    /// <summary>
    /// 送体力按钮
    /// </summary>
    public GameObject mGiveawayHPOBJ;

    /// <summary>
    /// 倒计时
    /// </summary>
    public GameObject mCountTime;

    /// <summary>
    /// 魅力值查看角标
    /// </summary>
    public GameObject CharmObj;

    /// <summary>
    /// 荣誉值查看角标
    /// </summary>
    public GameObject HonourObj;
    /// <summary>
    /// 得分查看角标
    /// </summary>
    public GameObject IntegralObj;

    /// <summary>
    /// 得分显示
    /// </summary>
    public UILabel mIntegralLB;

    /// <summary>
    /// 魅力数据
    /// </summary>
    public UILabel mCharmBG;

    /// <summary>
    /// 魅力值
    /// </summary>
    public UILabel mCharmLB;

    /// <summary>
    /// 荣誉数据
    /// </summary>
    public UILabel mHonourBG;

    /// <summary>
    /// 荣誉值
    /// </summary>
    public UILabel mHonourLB;

    /// <summary>
    /// Seconds left on the countdown; OnTimer lowers it by one per tick and clamps it at 0.
    /// </summary>
    public long _second;

    public UIButton mGiftBtn;

    public UIButton mGiveawayHPBtn;

    /// <summary>
    /// Colour channels are written as 0–255 values divided by 255, because Color takes 0 to 1;
    /// SetLBColor picks a top and bottom pair by rank.
    /// </summary>
    Color FirstColorTop = new Color(255f / 255f, 255f / 255f, 159f / 255f, 255f / 255f);
    Color FirstColorBottom = new Color(255f / 255f, 186f / 255f, 52f / 255f, 255f / 255f);
    Color SecondColorTop = new Color(235f / 255f, 234f / 255f, 255f / 255f, 255f / 255f);
    Color SecondColorBottom = new Color(132f / 255f, 132f / 255f, 203f / 255f, 255f / 255f);
    Color ThirdColorTop = new Color(248f / 255f, 200f / 255f, 141f / 255f, 255f / 255f);
    Color ThirdColorBottom = new Color(199f / 255f, 143f / 255f, 66f / 255f, 255f / 255f);

    Color FourthColorTop = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
    Color FourthColorBottom = new Color(128f / 255f, 116f / 255f, 221f / 255f, 255f / 255f);
    #endregion

    /// <summary>
    /// SetInfo sets this before SetCharm and the photo callback run, because both read the gender
    /// from it.
    /// </summary>
    private BaseInfo _data;

    public BaseInfo mPlayerData
    {
        get
        {
            return _data;
        }
    }

    /// <summary>
    /// This is kept so SetCountDownTime shows the gift button at zero only for a friend.
    /// </summary>
    private bool _isFrend;
    /// <summary>
    /// Guards against adding the repeating timer twice when SetCountDownTime is called again while
    /// it runs; SetInfo removes the timer and clears it.
    /// </summary>
    private bool isBeginCountDown=false;
    /// <summary>
    /// 设置信息
    /// </summary>
    public void SetInfo(BaseInfo vDta, int vRankNum,bool isFriend, bool vIsMySelf = false, RankSortType type = RankSortType.SortHonour,RankType _rankType = RankType.RankFriend)
    {
        // Rows are reused, so the running timer is removed and the flag cleared here, and a new
        // countdown can start for the new player.
        Scheduler.Instance.RemoveTimer(OnTimer);
        isBeginCountDown = false;
        _isFrend = isFriend;
        // On the player's own row only the gift view shows, with no mail, add-friend, HP or
        // countdown controls.
        if (vIsMySelf)
        {
            mGiftObj.SetActive(true);
            mMailBtn.SetActive(false);
            mAddfriendBtn.SetActive(false);
            mGiveawayHPOBJ.SetActive(false);
            mCountTime.SetActive(false);
        }
        else
        {
            mGiftObj.SetActive(false);
            mMailBtn.SetActive(true);
            if (isFriend)
            {
                mAddfriendBtn.SetActive(false);
                // Past the end time the gift button shows.
                if (CommonFunction.IsEndTime(vDta.hp_sentdate))
                {
                    mGiveawayHPOBJ.SetActive(true);
                    mCountTime.SetActive(false);
                }
                else
                {
                    // The countdown starts and the gift button stays hidden until OnTimer reaches
                    // zero.
                    SetCountDownTime(vDta.hp_sentdate);
                    mGiveawayHPOBJ.SetActive(false);
                }
            }
            else
            {
                // Non-friends never get the HP gift or countdown, only the add-friend button.
                mCountTime.SetActive(false);
                mAddfriendBtn.SetActive(true);
                mGiveawayHPOBJ.SetActive(false);
            }
        }

        // _data is stored before LoadPhoto, SetCharm and SetHonour because they read its gender
        // through mPlayerData or _data. Setting it later would make them read the previous row's
        // player, or null on first use.
        _data = vDta;
        MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(vDta.accid.ToString(), SetHeadTex, vDta.icon);
        SetLBColor(vRankNum);
        SetRank(vRankNum);

        // World ranks use the rank_honour and rank_charm fields. Integral ranks show only the
        // score and move RankObj down 13 units. Other rank types use honour and charm.
        if (_rankType == RankType.RankWorld)
        {
            SetHonour((int)vDta.rank_honour);
            SetCharm((int)vDta.rank_charm);
            RankObj.transform.localPosition = Vector3.zero;
        }
        else if (_rankType == RankType.RankIntegral)
        {
            RankObj.transform.localPosition = new Vector3(0, -13, 0);
            SetIntegral((int)vDta.score);
        }
        else
        {
            RankObj.transform.localPosition = Vector3.zero;
             SetHonour(vDta.honour);
             SetCharm(vDta.charm);
        }
        

        SetSex(vDta.gender);
        SetHonourOrCharm(type);

        mNameLB.text = vDta.charname;
    }

    /// <summary>
    /// Ranks 1, 2 and 3 each get their own gradient on the charm and honour title labels; every
    /// other rank, including 0 or a negative value, gets the fourth pair.
    /// </summary>
    public void SetLBColor(int rankNumber)
    {
        switch (rankNumber)
        {
	        case 1:
                mCharmBG.gradientTop = FirstColorTop;
                mCharmBG.gradientBottom = FirstColorBottom;
                mHonourBG.gradientTop = FirstColorTop;
                mHonourBG.gradientBottom = FirstColorBottom;
    		    break;
	        case 2:
                mCharmBG.gradientTop = SecondColorTop;
                mCharmBG.gradientBottom = SecondColorBottom;
                mHonourBG.gradientTop = SecondColorTop;
                mHonourBG.gradientBottom = SecondColorBottom;
    		    break;
	        case 3:
                mCharmBG.gradientTop = ThirdColorTop;
                mCharmBG.gradientBottom = SecondColorBottom;
                mHonourBG.gradientTop = ThirdColorTop;
                mHonourBG.gradientBottom = SecondColorBottom;
    		    break;
	        default:
                mCharmBG.gradientTop = FourthColorTop;
                mCharmBG.gradientBottom = FourthColorBottom;
                mHonourBG.gradientTop = FourthColorTop;
                mHonourBG.gradientBottom = FourthColorBottom;
    		    break;
        }
    }

    public void SetName()
    {
        mNameLB.text = Singleton<MainPlayer>.Instance.CharName;
    }

    /// <summary>
    /// 设置魅力值还是荣誉值 显示
    /// </summary>
    public void SetHonourOrCharm(RankSortType type)
    {
        // Shows the one badge that matches the sort; any other enum value leaves the badges as
        // they were.
        switch (type)
        {
            case RankSortType.SortCharm:
                CharmObj.SetActive(true);
                HonourObj.SetActive(false);
                IntegralObj.SetActive(false);
                break;
            case RankSortType.SortHonour:
                CharmObj.SetActive(false);
                HonourObj.SetActive(true);
                IntegralObj.SetActive(false);
                break;
            case RankSortType.SortIntegral:
                IntegralObj.SetActive(true);
                CharmObj.SetActive(false);
                HonourObj.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// 设置倒计时时间
    /// </summary>
    public void SetCountDownTime(long vTime)
    {
        // Example: 90 seconds left starts the timer with the label at 90. A value of 0 or less
        // shows the gift button at once for a friend and starts no timer.
        _second = CommonFunction.GetLfetTime(vTime);
        if (_second <= 0)
        {
            _second = 0;
            if (_isFrend)
            {
                mGiveawayHPOBJ.SetActive(true);
                mCountTime.SetActive(false);
            }
            return;
        }
        else
        {
            if (mGiveawayHPOBJ.activeSelf)
            {
                mGiveawayHPOBJ.SetActive(false);
            }
            if (!mCountTime.activeSelf)
            {
                mCountTime.SetActive(true);
            }
            // Only the first call while no countdown is running adds the timer. A later call just
            // replaces _second, and the running timer keeps counting from the new value.
            if (!isBeginCountDown)
            {
                SetCountDownInfo(_second);
                isBeginCountDown = true;
                Scheduler.Instance.AddTimer(1.0f, true, OnTimer);
            }
        }
    }

    /// <summary>
    /// Example: _second 2 ticks to 1, then 0. On that tick the gift button shows, the countdown
    /// hides, the timer is removed and the flag is cleared. The label still gets a final update to
    /// 0.
    /// </summary>
    void OnTimer()
    {
        _second--;
        if (_second <= 0)
        {
            _second = 0;
            mGiveawayHPOBJ.SetActive(true);
            mCountTime.SetActive(false);
            Scheduler.Instance.RemoveTimer(OnTimer);
            isBeginCountDown = false;
        }
            SetCountDownInfo(_second);

    }

    /// <summary>
    /// 设置倒计时文字显示
    /// </summary>
    public void SetCountDownInfo(long vTime)
    {
        mCountTimeLB.text = CommonFunction.GetLeftTimeStr(vTime);
    }

    /// <summary>
    /// 设置性别
    /// </summary>
    public void SetSex(int vSexType)
    {
        // 0 gives the girl icon and 1 the boy icon; any other value keeps the current sprite.
        switch (vSexType)
        {
            case 0:
                mSexSP.spriteName = "iconGirl";
                break;
            case 1:
                mSexSP.spriteName = "iconBoy";
                break;
        }
    }

    /// <summary>
    /// 设置排名
    /// </summary>
    public void SetRank(int vRankNum)
    {
        // The text is cleared first so medal ranks 1 to 3 show no number; other ranks hide the
        // medal and show the number instead.
        mRankLvLB.text = string.Empty;
        switch (vRankNum)
        {
	        case 1:
                mRankLvSP.gameObject.SetActive(true);
                mRankLvSP.spriteName = "zjm32";
    		    break;
	        case 2:
                mRankLvSP.gameObject.SetActive(true);
                mRankLvSP.spriteName = "zjm33";
    		    break;
	        case 3:
                mRankLvSP.gameObject.SetActive(true);
                mRankLvSP.spriteName = "zjm34";
    		    break;
	        default:
                mRankLvSP.gameObject.SetActive(false);
                mRankLvLB.text = vRankNum.ToString();
    		    break;
        }
    }

    public void SetIntegral(int vIntegralNum)
    {
        if (mIntegralLB)
        {
            mIntegralLB.text = vIntegralNum.ToString();
        }
    }
    /// <summary>
    /// 设置魅力
    /// </summary>
    public void SetCharm(int vCharmNum)
    {
        // Values at or above MaxCharm are clamped, so both the title lookup and the label use at
        // most MaxCharm. Example: if MaxCharm were 1000, a charm of 1500 would look up and show
        // 1000.
        if(vCharmNum >= Boot.Instance.CharmHonourData.MaxCharm)
        {
            vCharmNum = Boot.Instance.CharmHonourData.MaxCharm;
        }

        CharmData mCharmDate = Boot.Instance.CharmHonourData.GetCharmDataByValue(vCharmNum);
        // Gender 1 gets the boy title and any other value the girl title. This reads _data, so
        // SetInfo must store it first.
        if (_data.gender == 1)
        {
            mCharmBG.text = mCharmDate.charmtitleboy;
        }
        else
        {
            mCharmBG.text = mCharmDate.charmtitlegril;
        }

        int currentValueIndex = Boot.Instance.CharmHonourData.GetNextCharmVauleIndex(vCharmNum);

        if (mCharmLB)
        {
            mCharmLB.text = vCharmNum.ToString();
        }
    }

    /// <summary>
    /// 设置荣誉
    /// </summary>
    public void SetHonour(int vHonourNum)
    {
        // Honour is clamped to MaxHonour the same way as charm, and its title has no gender split.
        if (vHonourNum >= Boot.Instance.CharmHonourData.MaxHonour)
        {
            vHonourNum = Boot.Instance.CharmHonourData.MaxHonour;
        }

        HonourData mHoonourDate = Boot.Instance.CharmHonourData.GetHonourDataByValue(vHonourNum);
        mHonourBG.text = mHoonourDate.honourtitle;

        int currentValueIndex = Boot.Instance.CharmHonourData.GetNextHonourVauleIndex(vHonourNum);
        mHonourLB.text = vHonourNum.ToString();
    }

    /// <summary>
    /// 设置头像
    /// </summary>
    public void SetHeadTex(Texture2D vTex)
    {
        // A missing photo falls back to the shared woman or man picture by the row's gender.
        // mPlayerData must already be set, which SetInfo does before LoadPhoto.
        if (vTex == null)//如果未找到玩家头像
        {
            if (mPlayerData.gender == (int)LoginModule.ChooseGener.girl)//性别为女
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
            }
            else//性别为男
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
            }
        }
        mHeadTex.mainTexture = vTex;
        // The head is forced to 53 by 53 whatever the texture size.
        mHeadTex.width = 53;
        mHeadTex.height = 53;
        // The click is wired only when a texture arrives, so the popup can open only after the
        // photo callback has run.
        UIEventListener.Get(mHeadTexBG.gameObject).onClick = OpenHeadPortraits;
    }

    public void OpenHeadPortraits(GameObject go)
    {
        // The popup is shown before its texture is set. SetHeadTex reads the control's _ui, which
        // exists only after that control's Initialize has run.
        Singleton<UISystem>.Instance.ShowGameUI(HeadPortraitsUI.UIName);
        Singleton<UISystem>.Instance.HeadPortraitsUI.SetHeadTex(mHeadTex.mainTexture);
    }
}
