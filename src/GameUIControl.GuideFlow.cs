/*
 * Runs the scripted tutorial levels inside the game screen. It builds local money and treasure
 * notifications, opens building, prison and park prompts for chosen players, plays win effects and
 * fills the settlement panels. Each GuideNStepM method starts a 5-second timer, and its matching
 * OnGuideNWinTimer either schedules QuitGuideTimer 3 seconds later or shows rewards divided by
 * GetFactorByType. Most entry points return early when _ui is null, and the timer callbacks also
 * stop once the game module reports it is no longer in a game. The roll-button hint cycles through
 * ShowRollPressTipAnimation, HandSpriteMoveComplete and the RollUpdate updater until
 * GuideRollPressedTipClick removes them.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using telnorix.proto.msg;
using Assets.Script.Common;
using telnorix.proto.config;

public partial class GameUIControl : UIBase
{
    /// <summary>
    /// Builds NotifyPlayerMoneyChange and NotifyPlayerTreasure messages locally and passes them to
    /// the same GGameRule handlers, so a guide script can set balances without a server message.
    /// The money message carries only cash, and the treasure arguments go only into the two
    /// treasure messages.
    /// </summary>
    public void GuideRefreshMoney(uint payer,int payercash,int payertreasure,uint payee,int payeecash,int payeetreasure)
    {
        if (_ui == null) return;
        Singleton<GameModule>.Instance.GGameRule.PlayerMoneyChange = null;
        NotifyPlayerMoneyChange nc = new NotifyPlayerMoneyChange();
        nc.payer = payer; nc.payee = payee; nc.payer_cash = payercash; nc.payee_cash = payeecash;
        // PlayerMoneyChange is assigned before MoneyChange runs, so it holds this message while
        // the handler runs.
        Singleton<GameModule>.Instance.GGameRule.PlayerMoneyChange = nc;
        Singleton<GameModule>.Instance.GGameRule.MoneyChange(nc);
        // Payer and payee each get their own treasure message, and both are applied in that order.
        NotifyPlayerTreasure nt = new NotifyPlayerTreasure(); nt.player_id = payer; nt.treasure = payertreasure;
        NotifyPlayerTreasure nt2 = new NotifyPlayerTreasure(); nt2.player_id = payee; nt2.treasure = payeetreasure;
        Singleton<GameModule>.Instance.GGameRule.TreasureChange(nt);
        Singleton<GameModule>.Instance.GGameRule.TreasureChange(nt2);
    }

    /// <summary>
    /// Asks the server to advance to the client's current guide step. The isInGame check stops a
    /// late timer from sending after the game has ended.
    /// </summary>
    public void OnTimerNextStep()
    {
        if (_ui == null) return;
        if (!Singleton<GameModule>.Instance.isInGame) return;
        Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
    }

    /// <summary>
    /// The bracketed hex code and [-] pairs are label colour markup around the highlighted words.
    /// </summary>
    public void OnTimerShowGameGuideTips8()
    {
        if (_ui == null) return;
        if (!Singleton<GameModule>.Instance.isInGame) return;
        ShowGuideTips("漂亮！你已经把对手的[ff0000]红色[-]建筑变成自己的[ff0000]蓝色[-]了。");
    }

    /// <summary>
    /// Sends the same step request as OnTimerNextStep.
    /// </summary>
    public void OnTimerShowGameGuideTips9()
    {
        if (_ui == null) return;
        if (!Singleton<GameModule>.Instance.isInGame) return;
        Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
    }

    /// <summary>
    /// The guide prompts build a PromptPlayerOpt holding only the fields the target dialog reads
    /// and pass it to the normal dialog path. Here only player_id is set, and the cell id travels
    /// as a separate argument.
    /// </summary>
    public void GuideShowCityTips(List<int> ilist,int ceilid,uint playerid)
    {
        if (_ui == null) return;
        PromptPlayerOpt popt = new PromptPlayerOpt();
        popt.player_id = playerid;
        ShowCityTips(ilist,popt,ceilid);
    }

    public void GuideShowPrisonTips(uint playerid)
    {
        if (_ui == null) return;
        PromptPlayerOpt popt = new PromptPlayerOpt();
        popt.player_id = playerid;
        ShowPrisonTips(popt);
    }

    /// <summary>
    /// land_id is the given cell id, and discount is fixed at 10000 for every guide park prompt.
    /// </summary>
    public void GuideShowParkTips(int ceilid,uint playerid)
    {
        if (_ui == null) return;
        PromptPlayerOpt popt = new PromptPlayerOpt();
        popt.player_id = playerid;
        popt.land_id = ceilid;
        popt.discount = 10000;
        ShowParkTips(popt);
    }

    /// <summary>
    /// A type of 1 loads the Chaindouble prefab, and any other value loads Olympicdouble. The
    /// instance is parented under CeilTipsRoot and follows target through its UIFollowTarget
    /// component, which the prefab must carry. If the resource fails to load, nothing is shown.
    /// </summary>
    public void GuideShowChain(Transform target,int type)
    {
        if (_ui == null) return;
        if (type == 1)
        {
            GameObject chainPrefab = ResourceLoadManager.Instance.GetResources("Prefabs_Ui/ItemPrefabs/Chaindouble", true) as GameObject;
            if (chainPrefab == null) return;
            GameObject v = CommonFunction.InstantiateObject(chainPrefab, _ui.CeilTipsRoot);
            v.GetComponent<UIFollowTarget>().target = target;
        }
        else
        {
            GameObject chainPrefab = ResourceLoadManager.Instance.GetResources("Prefabs_Ui/ItemPrefabs/Olympicdouble", true) as GameObject;
            if (chainPrefab == null) return;
            GameObject v = CommonFunction.InstantiateObject(chainPrefab, _ui.CeilTipsRoot);
            v.GetComponent<UIFollowTarget>().target = target;
        }
    }

    /// <summary>
    /// Needs a scene object named WinEffect as the effect anchor. If it is missing, the method
    /// returns before the settlement frame, sound and 5-second timer, so OnGuide1WinTimer never
    /// fires.
    /// </summary>
    public void Guide1Step10()
    {
        if (_ui == null) return;
        GameObject go = GameObject.Find("WinEffect");
        if (go == null) return;
        // The spawned effect replaces whatever the WinEffect field held before.
        WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_12", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90f, 0f, 0f), go.transform);
        _ui._guide1SettlementFrame.SetActive(true);
        ShowFlashFrame(_ui._guide1SettleFlashingFrame);
        _ui.WinEffShade.SetActive(true);
        PlaySoundManager.PlaySoundOneShot("sys_win");
        Scheduler.Instance.AddTimer(5f, false, OnGuide1WinTimer);
    }

    /// <summary>
    /// Same sequence as Guide1Step10 with another effect. It first turns off the guide highlight on
    /// map cell 18, and that happens even when the WinEffect anchor is missing.
    /// </summary>
    public void Guide2Step15()
    {
        if (_ui == null) return;
        Singleton<GameModule>.Instance.GMap.GetCeil(18).CloseGuideActiveEff();
        GameObject go = GameObject.Find("WinEffect");
        if (go == null) return;
        WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_6", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90f, 0f, 0f), go.transform);
        _ui._guide1SettlementFrame.SetActive(true);
        ShowFlashFrame(_ui._guide1SettleFlashingFrame);
        _ui.WinEffShade.SetActive(true);
        PlaySoundManager.PlaySoundOneShot("sys_win");
        Scheduler.Instance.AddTimer(5f, false, OnGuide2WinTimer);
    }

    /// <summary>
    /// The frame is shown before the effect is spawned here, unlike levels 1 and 2. The end state
    /// is the same.
    /// </summary>
    public void Guide3Step20()
    {
        if (_ui == null) return;
        GameObject go = GameObject.Find("WinEffect");
        if (go == null) return;
        _ui._guide1SettlementFrame.SetActive(true);
        ShowFlashFrame(_ui._guide1SettleFlashingFrame);
        WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_4", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90f, 0f, 0f), go.transform);
        _ui.WinEffShade.SetActive(true);
        PlaySoundManager.PlaySoundOneShot("sys_win");
        Scheduler.Instance.AddTimer(5f, false, OnGuide3WinTimer);
    }

    /// <summary>
    /// Level 4 win: same sequence as Guide3Step20 with its own effect and OnGuide4WinTimer.
    /// </summary>
    public void Guide4Step25()
    {
        if (_ui == null) return;
        GameObject go = GameObject.Find("WinEffect");
        if (go == null) return;
        _ui._guide1SettlementFrame.SetActive(true);
        ShowFlashFrame(_ui._guide1SettleFlashingFrame);
        WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_2", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90f, 0f, 0f), go.transform);
        _ui.WinEffShade.SetActive(true);
        PlaySoundManager.PlaySoundOneShot("sys_win");
        Scheduler.Instance.AddTimer(5f, false, OnGuide4WinTimer);
    }

    /// <summary>
    /// The tip shows the amount GetMoneyStr formats from 630000.
    /// </summary>
    public void Guide5Step35()
    {
        if (_ui == null) return;
        string str = string.Format("对手现金不足,支付所有{0}现金后破产！", GetMoneyStr(630000));
        ShowGuideTips(str);
        // Goes through the GameUI singleton rather than this instance. Player id 1 drops to 0 cash
        // and 0 treasure, and the main player gets 2188000 of each.
        Singleton<UISystem>.Instance.GameUI.GuideRefreshMoney(1, 0, 0, Singleton<MainPlayer>.Instance.AccountID, 2188000, 2188000);
        _ui._p3Bankrupt.SetActive(true);

        // The money change and bankrupt marker stay in place even if the WinEffect anchor is
        // missing and the rest is skipped.
        GameObject go = GameObject.Find("WinEffect");
        if (go == null) return;
        _ui._guide1SettlementFrame.SetActive(true);
        ShowFlashFrame(_ui._guide1SettleFlashingFrame);
        WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_12", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90f, 0f, 0f), go.transform);
        _ui.WinEffShade.SetActive(true);
        PlaySoundManager.PlaySoundOneShot("sys_win");
        Scheduler.Instance.AddTimer(5f, false, OnGuide5WinTimer);
    }
    public void ShowGuideFinalSettlement()
    {
        if (_ui == null) return;
        _ui._guideFinalSettlement.SetActive(true);
    }

    /// <summary>
    /// Fires 5 seconds after Guide1Step10. If the level is not newly passed, quitting is scheduled
    /// 3 seconds later and no settlement appears. Otherwise newOpenGuide is set to MAX_LEVEL_GUIDE
    /// before the config lookup, so it stays set even when the lookup returns null.
    /// </summary>
    public void OnGuide1WinTimer()
    {
        if (_ui == null) return;
        if (!Singleton<GameModule>.Instance.isInGame) return;
        uint p1id = Singleton<MainPlayer>.Instance.AccountID;
        if(!Singleton<MainPlayer>.Instance.IsLevelGuideNewPass(NewGuideNetWork.levelGuideType))
        {
            Scheduler.Instance.AddTimer(3f, false, QuitGuideTimer);
            return;
        }
        Singleton<MainPlayer>.Instance.newOpenGuide = LevelGuideType.MAX_LEVEL_GUIDE;
        LevelGuideData m = Boot.Instance.LevelGuideConfigData.GetInfoByType(NewGuideNetWork.levelGuideType);
        if (m == null)
        {
            Debug.LogWarning("Data is null type = " + NewGuideNetWork.levelGuideType);
            return;
        }
        int factor = GetFactorByType(NewGuideNetWork.levelGuideType);
        // The configured gold is divided by the level factor, and the panel shows the factor
        // beside it. For example, OCCUPY_THREE_COLORS with gold_reward 3000 gives factor 3 and
        // shows 1000 X3. Integer division truncates, so 3001 also shows 1000. Honor is not
        // divided. Player id 1 is shown as the loser with both values negated.
        int originalGold = m.gold_reward/factor;
        ShowGuideSettlement(p1id, 1, originalGold , m.honor_reward, -originalGold, -m.honor_reward,factor);
        ShowGuideTips("恭喜您获得胜利！不但获得了金币奖励，还提升了您的[ff0000]荣誉[-]，排行榜上即将会有您的名号！");
    }

    /// <summary>
    /// Same flow as OnGuide1WinTimer, except the tip is shown before the pass check, so it also
    /// appears on the quit path. A missing config is logged through CommonFunction.DebugLog.
    /// </summary>
    public void OnGuide2WinTimer()
    {
        if (_ui == null) return;
        if (!Singleton<GameModule>.Instance.isInGame) return;
        ShowGuideTips("[ff0000]三色垄断[-]胜利后会获得[ff0000]3倍收益[-]哦！");
        uint p1id = Singleton<MainPlayer>.Instance.AccountID;
        if (!Singleton<MainPlayer>.Instance.IsLevelGuideNewPass(NewGuideNetWork.levelGuideType))
        {
            Scheduler.Instance.AddTimer(3f, false, QuitGuideTimer);
            return;
        }
        Singleton<MainPlayer>.Instance.newOpenGuide = LevelGuideType.MAX_LEVEL_GUIDE;
        LevelGuideData m = Boot.Instance.LevelGuideConfigData.GetInfoByType(NewGuideNetWork.levelGuideType);
        if (m == null)
        {
            CommonFunction.DebugLog("Data is null type = " + NewGuideNetWork.levelGuideType, LogType.Log);
            return;
        }
        int factor = GetFactorByType(NewGuideNetWork.levelGuideType);
        int originalGold = m.gold_reward / factor;
        ShowGuideSettlement(p1id, 1, originalGold, m.honor_reward, -originalGold, -m.honor_reward,factor);

    }

    /// <summary>
    /// Same flow as OnGuide2WinTimer, with the tip for the single-area level.
    /// </summary>
    public void OnGuide3WinTimer()
    {
        if (_ui == null) return;
        if (!Singleton<GameModule>.Instance.isInGame) return;
        ShowGuideTips("[ff0000]单边垄断[-]胜利后，收益是[ff0000]4倍[-]哦");
        uint p1id = Singleton<MainPlayer>.Instance.AccountID;
        if (!Singleton<MainPlayer>.Instance.IsLevelGuideNewPass(NewGuideNetWork.levelGuideType))
        {
            Scheduler.Instance.AddTimer(3f, false, QuitGuideTimer);
            return;
        }
        Singleton<MainPlayer>.Instance.newOpenGuide = LevelGuideType.MAX_LEVEL_GUIDE;
        LevelGuideData m = Boot.Instance.LevelGuideConfigData.GetInfoByType(NewGuideNetWork.levelGuideType);
        if (m == null)
        {
            CommonFunction.DebugLog("Data is null type = " + NewGuideNetWork.levelGuideType, LogType.Log);
            return;
        }
        int factor = GetFactorByType(NewGuideNetWork.levelGuideType);
        int originalGold = m.gold_reward / factor;
        ShowGuideSettlement(p1id, 1, originalGold, m.honor_reward, -originalGold, -m.honor_reward,factor);

    }

    /// <summary>
    /// Same flow as OnGuide2WinTimer, with the tip for the all-parks level.
    /// </summary>
    public void OnGuide4WinTimer()
    {
        if (_ui == null) return;
        if (!Singleton<GameModule>.Instance.isInGame) return;
        ShowGuideTips("恭喜您达成景点垄断，获得了[ff0000]5倍收益[-]");
        uint p1id = Singleton<MainPlayer>.Instance.AccountID;
        if (!Singleton<MainPlayer>.Instance.IsLevelGuideNewPass(NewGuideNetWork.levelGuideType))
        {
            Scheduler.Instance.AddTimer(3f, false, QuitGuideTimer);
            return;
        }
        Singleton<MainPlayer>.Instance.newOpenGuide = LevelGuideType.MAX_LEVEL_GUIDE;
        LevelGuideData m = Boot.Instance.LevelGuideConfigData.GetInfoByType(NewGuideNetWork.levelGuideType);
        if (m == null)
        {
            CommonFunction.DebugLog("Data is null type = " + NewGuideNetWork.levelGuideType, LogType.Log);
            return;
        }
        int factor = GetFactorByType(NewGuideNetWork.levelGuideType);
        int originalGold = m.gold_reward / factor;
        ShowGuideSettlement(p1id, 1, originalGold, m.honor_reward, -originalGold, -m.honor_reward,factor);

    }

    /// <summary>
    /// Same flow as OnGuide2WinTimer, reached 5 seconds after Guide5Step35.
    /// </summary>
    public void OnGuide5WinTimer()
    {
        if (_ui == null) return;
        if (!Singleton<GameModule>.Instance.isInGame) return;
        ShowGuideTips("恭喜您成功秒杀对手！！！");
        uint p1id = Singleton<MainPlayer>.Instance.AccountID;
        if (!Singleton<MainPlayer>.Instance.IsLevelGuideNewPass(NewGuideNetWork.levelGuideType))
        {
            Scheduler.Instance.AddTimer(3f, false, QuitGuideTimer);
            return;
        }
        Singleton<MainPlayer>.Instance.newOpenGuide = LevelGuideType.MAX_LEVEL_GUIDE;
        LevelGuideData m = Boot.Instance.LevelGuideConfigData.GetInfoByType(NewGuideNetWork.levelGuideType);
        if (m == null)
        {
            CommonFunction.DebugLog("Data is null type = " + NewGuideNetWork.levelGuideType, LogType.Log);
            return;
        }
        int factor = GetFactorByType(NewGuideNetWork.levelGuideType);
        int originalGold = m.gold_reward / factor;
        ShowGuideSettlement(p1id, 1, originalGold, m.honor_reward, -originalGold, -m.honor_reward,factor);
    }

    public void GuideMovePlayerToCeil(int n)
    {

    }

    /// <summary>
    /// Both ids must resolve to players, because pc1 and pc2 are dereferenced without a null check.
    /// A Gender of 1 picks the boy icon, and any other value picks the girl icon.
    /// </summary>
    public void ShowGuideSettlement(uint p1id,uint p2id,int p1gold,int p1honour,int p2gold,int p2honour,int factor)
    {
        if (_ui == null) return;
        _ui._guideSettlement.SetActive(true);
        PlayerController pc1 = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(p1id);
        PlayerController pc2 = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(p2id);
        _ui._guideSettlementP1Name.text = pc1.GamePlayerData.PlayerName;
        _ui._guideSettlementP2Name.text = pc2.GamePlayerData.PlayerName;
        if(pc1.GamePlayerData.Gender == 1)
            _ui._guideSettlementP1Sex.spriteName = "iconBoy";
        else
            _ui._guideSettlementP1Sex.spriteName = "iconGirl";
        if (pc2.GamePlayerData.Gender == 1)
            _ui._guideSettlementP2Sex.spriteName = "iconBoy";
        else
            _ui._guideSettlementP2Sex.spriteName = "iconGirl";
        // The factor labels exist only under Player1 and are found by child path on every call. A
        // factor of 1 hides both of them.
        if(factor != 1)
        {
            _ui._guideSettlement.transform.FindChild("Player1/GoldFactor").gameObject.SetActive(true);
            _ui._guideSettlement.transform.FindChild("Player1/GoldFactor/FactorNum").GetComponent<UILabel>().text = "X" + factor.ToString();
            _ui._guideSettlement.transform.FindChild("Player1/HonourFactor").gameObject.SetActive(true);
            _ui._guideSettlement.transform.FindChild("Player1/HonourFactor/FactorNum").GetComponent<UILabel>().text = "X" + factor.ToString();
        }
        else
        {
            _ui._guideSettlement.transform.FindChild("Player1/GoldFactor").gameObject.SetActive(false);
            _ui._guideSettlement.transform.FindChild("Player1/HonourFactor").gameObject.SetActive(false);
        }
        _ui._guideSettlementP1Gold.text = p1gold.ToString();
        _ui._guideSettlementP2Gold.text = p2gold.ToString();
        _ui._guideSettlementP1Honour.text = p1honour.ToString();
        _ui._guideSettlementP2Honour.text = p2honour.ToString();
    }

    /// <summary>
    /// Maps the current GameGuideStep to a level: 10, 15, 20 and 25 quit guide levels 1 to 4. Step
    /// 36 instead hides the panel and requests the next server step, and any other step does
    /// nothing.
    /// </summary>
    public void GuideSettlementSure(GameObject go)
    {
        if (_ui == null) return;
        if(Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep  == 10)
        {
            Singleton<GameModule>.Instance.QuitGameGuide(1);
        }
        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 15)
        {
            Singleton<GameModule>.Instance.QuitGameGuide(2);
        }
        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 20)
        {
            Singleton<GameModule>.Instance.QuitGameGuide(3);
        }
        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 25)
        {
            Singleton<GameModule>.Instance.QuitGameGuide(4);
        }
        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 36)
        {
            _ui._guideSettlement.SetActive(false);
            Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
        }
    }

    /// <summary>
    /// Confirming the final settlement leaves the game directly, without QuitGameGuide.
    /// </summary>
    public void GuideFinalSettlementSure(GameObject go)
    {
        if (_ui == null) return;
        Singleton<GameModule>.Instance.QuitGame();
    }

    /// <summary>
    /// Also leaves the game directly.
    /// </summary>
    public void Guide5FinalNext(GameObject go)
    {
        if (_ui == null) return;
        Singleton<GameModule>.Instance.QuitGame();
    }

    /// <summary>
    /// Has no _ui null check, so the caller must ensure the UI exists. Values below 2 hide the
    /// hint. Otherwise the sprite named Roll plus a two-digit number is shown, so 5 gives Roll05,
    /// and any other active sprite is hidden.
    /// </summary>
    public void ShowGuideStepTipFrame(int wantedNum)
    {
        if (wantedNum < 2)
        {
            _ui._rollGuideStepTip.SetActive(false);
            return;
        }
        _ui._rollGuideStepTip.SetActive(true);
        string highlightSpriteName = "Roll" + string.Format("{0:D2}", wantedNum);
        foreach (UISprite iter in _ui._rollGuideSprites)
        {
            if (iter.name == highlightSpriteName)
            {
                iter.gameObject.SetActive(true);
            }
            else if (iter.gameObject.activeSelf)
            {
                iter.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows the hint and starts its first press cycle at once.
    /// </summary>
    public void ShowRollPressTip()
    {
        if (_ui == null)
            return;
        if (!Singleton<GameModule>.Instance.isInGame)
            return;
        _ui._rollPressedTip.SetActive(true);
        ShowRollPressTipAnimationNow();
    }

    // 立即显示
    public void ShowRollPressTipAnimationNow()
    {
        // Unlike ShowRollPressTipAnimation, the tweens start without delay and
        // HandSpriteMoveComplete fires after 0.5 seconds. It also sets _guideFirstPress, which
        // makes GuideRollPressedTipClick ignore clicks.
        if (_ui == null || !Singleton<GameModule>.Instance.isInGame)
        {
            Scheduler.Instance.RemoveUpdator(RollUpdate);
            return;
        }
        _guideFirstPress = true;
        _ui._rollPressedTip.transform.localPosition = Vector3.zero;
        _ui._btnRoll.normalSprite = "button1(1)";
        _ui._rollPressHandSprite.spriteName = "hand01";
        _ui._rollPressHandSprite.transform.localScale = 1.3f * Vector3.one;
        _ui._rollProgress.fillAmount = 0;
        _ui._btnRoll.defaultColor = _btnNormalColor;
        // Since the position was just reset to zero, the target is always 50 units below the
        // origin in local space.
        Vector3 moveTo = _ui._rollPressedTip.transform.localPosition - new Vector3(0, 50, 0);
        iTween.MoveTo(_ui._rollPressedTip, iTween.Hash("time", 0.5f, "position", moveTo, "islocal", true));
        iTween.ScaleTo(_ui._rollPressHandSprite.gameObject, iTween.Hash("time", 0.5f, "scale", Vector3.one, "islocal", true));
        Scheduler.Instance.AddTimer(0.5f, false, HandSpriteMoveComplete);
        // Removing RollUpdate after scheduling the press cuts off any running progress fill, so
        // rapid repeats restart from zero.
        Scheduler.Instance.RemoveUpdator(RollUpdate);//疯狂点击的时候强制停止进度条
    }

    /// <summary>
    /// Delayed variant used by the repeating cycle. The hand rests 0.5 seconds and then tweens for
    /// 0.5 seconds, so the 1-second timer fires when the tween ends.
    /// </summary>
    public void ShowRollPressTipAnimation()
    {
        if (_ui == null || !Singleton<GameModule>.Instance.isInGame)
        {
            Scheduler.Instance.RemoveUpdator(RollUpdate);
            return;
        }
        _ui._rollPressedTip.transform.localPosition = Vector3.zero;
        _ui._btnRoll.normalSprite = "button1(1)";
        _ui._rollPressHandSprite.spriteName = "hand01";
        _ui._rollPressHandSprite.transform.localScale = 1.3f * Vector3.one;
        _ui._rollProgress.fillAmount = 0;
        _ui._btnRoll.defaultColor = _btnNormalColor;
        Vector3 moveTo = _ui._rollPressedTip.transform.localPosition - new Vector3(0, 50, 0);
        iTween.MoveTo(_ui._rollPressedTip, iTween.Hash("delay", 0.5f, "time", 0.5f, "position", moveTo, "islocal", true));
        iTween.ScaleTo(_ui._rollPressHandSprite.gameObject, iTween.Hash("delay", 0.5f, "time", 0.5f, "scale", Vector3.one, "islocal", true));
        Scheduler.Instance.AddTimer(1f, false, HandSpriteMoveComplete);
        Scheduler.Instance.RemoveUpdator(RollUpdate);//疯狂点击的时候强制停止进度条
    }

    /// <summary>
    /// Switches to the pressed hand and button sprites and starts RollUpdate every frame. If the UI
    /// is gone or the game has ended, it removes its own timer instead.
    /// </summary>
    public void HandSpriteMoveComplete()
    {
        if (_ui == null || !Singleton<GameModule>.Instance.isInGame)
        {
            Scheduler.Instance.RemoveTimer(HandSpriteMoveComplete);
            return;
        }
        _ui._rollPressHandSprite.spriteName = "hand02";
        _ui._btnRoll.normalSprite = "button2(1)";
        // The button colour is saved before it is overwritten, so the next reset restores the
        // unpressed colour rather than the pressed one.
        _btnNormalColor = _ui._btnRoll.defaultColor;
        _ui._btnRoll.defaultColor = new Color(183f, 163f, 123f);
        Scheduler.Instance.AddUpdator(RollUpdate);
    }

    /// <summary>
    /// Runs one cycle now and then repeats every 1.5 seconds. Each cycle is a 0.5-second rest, a
    /// 0.5-second move, a press at 1 second and 0.5 seconds of progress before the next reset.
    /// </summary>
    void FirstTipsComplete()
    {
        ShowRollPressTipAnimation();
        Scheduler.Instance.AddTimer(1.5f, true, ShowRollPressTipAnimation);
    }

    public void ShowFlashFrame(FlashingFrame frame)
    {
        if (frame == null)
            return;
        frame.Flashing();
    }

    public void StopFlashFrame(FlashingFrame frame)
    {
        if (frame == null)
            return;
        frame.Stop();
    }

    /// <summary>
    /// Dismisses the hint only when _guideFirstPress is false. It removes the repeating cycle, any
    /// pending press and the progress updater, then resets the button sprite and fill.
    /// </summary>
    public void GuideRollPressedTipClick(GameObject go)
    {
        if (_guideFirstPress) return;
        _ui._rollPressedTip.SetActive(false);
        Scheduler.Instance.RemoveTimer(ShowRollPressTipAnimation);
        Scheduler.Instance.RemoveTimer(HandSpriteMoveComplete);
        Scheduler.Instance.RemoveUpdator(RollUpdate);
        _ui._btnRoll.normalSprite = "button1(1)";
        _ui._rollProgress.fillAmount = 0;
    }

    /// <summary>
    /// BASE_GAME_RULE, SPECIAL_LAND and any unlisted type give 1, and the other cases give 3, 4 or
    /// 5. The win timers divide by this value, so it must never be zero.
    /// </summary>
    public int GetFactorByType(LevelGuideType type)
    {
        int factor = 1;
        switch (type)
        {
            case LevelGuideType.BASE_GAME_RULE:
            case LevelGuideType.SPECIAL_LAND:
                factor = 1;
                break;
            case LevelGuideType.OCCUPY_THREE_COLORS:
                factor = 3;
                break;
            case LevelGuideType.OCCUPY_ONE_AREA:
                factor = 4;
                break;
            case LevelGuideType.OCCUPY_ALL_PARKS:
                factor = 5;
                break;
        }
        return factor;
    }

    /// <summary>
    /// Clears IsToStrenth before leaving the game.
    /// </summary>
    void QuitGuideTimer()
    {
        if (_ui == null) return;
        if (!Singleton<GameModule>.Instance.isInGame) return;
        Singleton<GameModule>.Instance.IsToStrenth = false;
        Singleton<GameModule>.Instance.QuitGame();
    }

    /// <summary>
    /// Points both cameras of the flashing frame's follow component at the camera that renders the
    /// NGUI layer. If the component is missing, nothing changes.
    /// </summary>
    public void SetColorFrameTarget()
    {
        if (_ui == null) return;
        UIFollowTarget followTarget = _ui._guide1BuildingFlashingFrame2.GetComponent<UIFollowTarget>();
        if(followTarget != null)
        {
            followTarget.mGameCamera = NGUITools.FindCameraForLayer(LayerMask.NameToLayer("NGUI"));
            followTarget.mUICamera = NGUITools.FindCameraForLayer(LayerMask.NameToLayer("NGUI"));
        }
    }
}
