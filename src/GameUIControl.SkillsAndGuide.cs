/*
 * Spawns skill-trigger popups at a position chosen by the player's seat, shows warning banners,
 * resets per-turn map and UI state, and drives the tutorial tip panels. Every public method first
 * returns when _ui is null, so calls made before the view exists do nothing. The tutorial handlers
 * take a GameObject argument that they never read. Most of them hide the current tip panel and
 * then either show the next panel or a text tip, or send ClientGuideStep through
 * NewGuidenetWork.SendLevelGuideRequest to report progress. The roll-skill steps set the local
 * player's roll_precision to 2000, copy that value into a label, and then reopen the roll UI.
 */
using UnityEngine;
using telnorix.proto.msg;
using Assets.Script.Common;


public partial class GameUIControl : UIBase
{
    /// <summary>
    /// Finds the triggering player by player_id, then picks a prefab and a local offset from the
    /// player's GameUIPosition. It creates the popup under SkillMsgRoot and passes item_id to the
    /// new popup's SkillMsgMove component.
    /// </summary>
    public void ShowSkillMsg(NotifySkillTrigger notifySkillTrigger)
    { 
        if (_ui == null)
        {
            return;
        }

        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifySkillTrigger.player_id);
        // An unknown player id ends the call before anything is created or logged.
        if (player == null)
        {
            return;
        }

        GameObject item;
        GameObject go = null;
        // Seats 1 and 4 use x 750, and seats 2 and 3 use x -520. Seats 1 and 2 sit at y -120, and
        // seats 3 and 4 at y 120. Any other seat value, or a prefab that fails to load, leaves go
        // null.
        switch (player.GamePlayerData.GameUIPosition)
        {
            case 1:
                item = ResourceLoadManager.Instance.GetResources("Prefabs_Ui/ItemPrefabs/Skill/P1Skill", true) as GameObject;
                if (item != null)
                {
                    go = CommonFunction.InstantiateObject(item, _ui.SkillMsgRoot);
                    go.transform.localPosition = new Vector3(750, -120, 0);
                }
                break;
            case 2:
                item = ResourceLoadManager.Instance.GetResources("Prefabs_Ui/ItemPrefabs/Skill/P2Skill", true) as GameObject;
                if (item != null)
                {
                    go = CommonFunction.InstantiateObject(item, _ui.SkillMsgRoot);
                    go.transform.localPosition = new Vector3(-520, -120, 0);
                }
                break;
            case 3:
                item = ResourceLoadManager.Instance.GetResources("Prefabs_Ui/ItemPrefabs/Skill/P3Skill", true) as GameObject;
                if (item != null)
                {
                    go = CommonFunction.InstantiateObject(item, _ui.SkillMsgRoot);
                    go.transform.localPosition = new Vector3(-520, 120, 0);
                }
                break;
            case 4:
                item = ResourceLoadManager.Instance.GetResources("Prefabs_Ui/ItemPrefabs/Skill/P4Skill", true) as GameObject;
                if (item != null)
                {
                    go = CommonFunction.InstantiateObject(item, _ui.SkillMsgRoot);
                    go.transform.localPosition = new Vector3(750, 120, 0);
                }
                break;
            default:

                break;
        }
        // Logged for every known player, even when no popup was created.
        CommonFunction.DebugLog("Skill Item id " + notifySkillTrigger.item_id, LogType.Log);
        if (go != null)
        {
            go.GetComponent<SkillMsgMove>().ShowPropSkill(notifySkillTrigger.item_id);
        }

    }
    //UI上显示警告
    public void ShowWarningTips(int style)
    {
        if (_ui == null)
        {
            return;
        }

        GameObject item = null;
        // Only style 1 loads Warning1. Any other value, including 0 or a negative number, loads
        // Warning2.
        if (style == 1)
        {
            item = ResourceLoadManager.Instance.GetResources("Prefabs_Ui/ItemPrefabs/Warning1", true) as GameObject;
        }
        else
        {
            item = ResourceLoadManager.Instance.GetResources("Prefabs_Ui/ItemPrefabs/Warning2", true) as GameObject;
        }

        // A missing prefab ends the call, so the sound is skipped too.
        if (item == null)
        {
            return;
        }
        // The banner is parented to the UI root, and nothing in this method removes it.
        CommonFunction.InstantiateObject(item, _ui._uiRoot.transform);

        PlaySoundManager.PlaySoundOneShot("sys_willwin");
    }
    public void UpdateGameUI()
    {
        if (_ui == null)
        {
            return;
        }

        // Hides every panel recorded in OpeningGameUI. The list is cleared only after the loop,
        // because changing it during the foreach would throw, and it starts empty for the next
        // round.
        foreach (GameObject obj in OpeningGameUI)
        {
            obj.SetActive(false);
        }
        CloseRecommendPos();
        OpeningGameUI.Clear();

        ((Singleton<GameModule>.Instance.GMap.OlympicCeil.Action) as OlympicAction).CloseOnOlympicEffect();
        // Clears the map's active and select highlights and the active icon, so nothing from the
        // previous choice stays on screen.
        Singleton<GameModule>.Instance.GMap.CloseAllActiveEffect();
        Singleton<GameModule>.Instance.GMap.CloseAllSelectEffect();
        CloseActiveIcon();

        // Ends any pending city-choosing mode.
        Singleton<GameModule>.Instance.IsChooseingCity = false;
    }

    public void ShowGuideTips(string content)
    {
        if (_ui == null)
        {
            return;
        }

        // New text is written only when the tip panel is hidden. While a tip is showing, later
        // calls are ignored until CloseGuideTips runs.
        if (!_ui._guideTips.activeSelf)
        {
            _ui._guideTips.SetActive(true);
            _ui._guideLabel.text = content;
        }
      
    }
    public void CloseGuideTips()
    {
        if (_ui == null)
        {
            return;
        }
        // Hiding the panel and emptying the label lets the next ShowGuideTips call take effect.
        _ui._guideTips.SetActive(false);
        _ui._guideLabel.text = string.Empty;
    }
    public void GuideNext(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }

        CloseGuideTips();
        // Reports ClientGuideStep for every GameGuideStep outside the set 4, 9, 10, 12, 13, 14,
        // 15, 20, 25, 29, 34, 36 and 37. For example, step 5 sends the request, while step 10
        // sends nothing.
        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 4
            && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 9
            && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 10
            && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 12
            && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 13
            && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 14
            && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 15
            && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 20
            && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 25
            && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 34
            && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 36
            && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 29
            && Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep != 37)
        {
            Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
        }
        // At step 10, Guide1Step10 runs only while the settlement panel is hidden.
        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 10 && !_ui._guideSettlement.activeSelf)
        {
            Guide1Step10();
        }

        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 12
            && ((Singleton<GameModule>.Instance.GMap.GetCeil(6).Action) as CityAction).IsChain)
        {
        }
    }
    ///第一步教程1点开玩家信息界面下一步
    public void GuideNextStep1(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // Works as a two-click sequence. The first click, with frame 1 visible, rewrites the tip
        // text and moves the highlight from frame 1 to frame 2. The second click closes both
        // frames and the tip panel, then shows a text tip.
        if (_ui._guide1playerMsgFrame1.activeSelf)//第一个框为现金和总资产
        {
            (_ui._guidePlayerMsgTips.transform.FindChild("Content").GetComponent<UILabel>()).text =
                "[ff0000]现金[-]可用于购地和缴纳过路费，[ff0000]总资产[-]是房产和现金的总和。";
            StopFlashFrame(_ui._guide1FlashFrame1);
            _ui._guide1playerMsgFrame1.SetActive(false);
            _ui._guide1playerMsgFrame2.SetActive(true);
            ShowFlashFrame(_ui._guide1FlashFrame2);
        }
        else
        {
            // Both flash frames are stopped so that neither one keeps flashing after the sequence
            // ends.
            StopFlashFrame(_ui._guide1FlashFrame1);
            StopFlashFrame(_ui._guide1FlashFrame2);
            _ui._guide1playerMsgFrame2.SetActive(false);
            _ui._guidePlayerMsgTips.SetActive(false);
            ShowGuideTips("下面我们就开始[ff0000]买地建房[-]、收取[ff0000]过路费[-]、赚光对手的钱、走上人生巅峰！");
        }

    }
    ///第一步教程1点开骰子交互界面下一步
    public void GuideNextstep2(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // Swaps the dice tip panel for a text tip about holding roll.
        _ui._guide1Tips1.SetActive(false);
        ShowGuideTips("通过按住roll的时间长短可以控制力度大小哦！");
    }
    ///第一步教程1点开骰子界面下一步发送协议开始教程第2步
    public void GuideNextstep2_1(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // Stops both building highlights and hides the colour tip before reporting
        // ClientGuideStep.
        StopFlashFrame(_ui._guide1BulidingFlashingFrame1);
        StopFlashFrame(_ui._guide1BuildingFlashingFrame2);
        _ui._guide1BuildingColorTips.SetActive(false);
        Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
    }

    public void GuideNextstep11(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // First half of a pair: it swaps the step 1 tips for the step 2 tips. GuideNextstep11_1
        // then hides step 2 and reports progress.
        _ui._guide2Step1Tips.SetActive(false);
        _ui._guide2Step2Tips.SetActive(true);
    }
    public void GuideNextstep11_1(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        _ui._guide2Step2Tips.SetActive(false);
        Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
    }
    ///关闭新手教学框告诉玩家roll一个四抢地
    public void GuideNextstep22(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        _ui._guide3Step1Tips.SetActive(false);
        ShowGuideTips("掷出[ff0000]4[-]点抢占[ff0000]凤凰古城[-]吧！");
    }

    ///教程点下一步关闭教程框开启文字提示介绍提示框
    public void GuideNextRollSkill1(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // Moves to the second roll-skill tip and opens player info for index 1 with a flashing
        // frame around it.
        _ui._guideRollSkillTips2.SetActive(true);
        _ui._guideRollSkillTips1.SetActive(false);
        ShowPlayerInfo(1);
        _ui._guideplayerMsgFrame.SetActive(true);
        ShowFlashFrame(_ui._guidePlayerMsgFlashingFrame);
    }
    ///教程点下一步关闭教程框，玩家的技能自动转换成roll2000
    public void GuideNextRollSkill2(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        _ui._guideRollSkillTips2.SetActive(false);
        _ui._guideRollSkillTips3.SetActive(true);
        // Writes 2000 straight into the data of the player found by the local AccountID. The
        // PlayerInfoPro5 label is set by hand to match, because nothing in this method refreshes
        // it from the data.
        Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.MyProperties.roll_precision = 2000;
        _ui.PlayerInfoPro5.text = "2000";
    }
    public void GuideNextRollSkill3(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // Closes the player info panel and clears CurrentPlayer before the roll UI is opened.
        if (_ui.PlayerInfo.activeSelf)
        {
            _ui.PlayerInfo.SetActive(false);
            _ui.PlayerInfoAddFriendTips.SetActive(false);
        }
        Singleton<GameModule>.Instance.GGameRule.CurrentPlayer = null;
        StopFlashFrame(_ui._guidePlayerMsgFlashingFrame);
        _ui._guideplayerMsgFrame.SetActive(false);

        // RollSkillTips3 is shown and then hidden again within this call, so it ends hidden.
        // OnTimerGuideClosePlayerInfo leaves it shown.
        _ui._guideRollSkillTips3.SetActive(true);
        ShowRollUI();        
        ShowGuideStepTipFrame(GuideWantedDiceNum);
        _ui._guideRollSkillTips3.SetActive(false);
    }
    public void Guide5Tips1Next(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // Highlights cell 32 and sets GuideCanClick. Guide5Tips2Next later removes that highlight
        // and reports the step.
        _ui._guide5Tips1.SetActive(false);
        Singleton<GameModule>.Instance.GMap.GetCeil(32).ShowGuideActiveEff();
        GuideCanClick = true;
    }
    public void Guide2Step12_1Next(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // Hides the step 12 tip and reports the current client step.
        _ui._guide2Step12_1.SetActive(false);
        Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
    }
    public void Guide5Tips2Next(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        _ui._guide5Tips2.SetActive(false);
        Singleton<GameModule>.Instance.GMap.GetCeil(32).CloseGuideActiveEff();
        Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
    }
    public void OnTimerGuideChangeRollSkill()
    {
        if (_ui == null)
        {
            return;
        }
        // Applies the same 2000 precision update as GuideNextRollSkill2, then schedules
        // OnTimerGuideClosePlayerInfo on a 1.0f timer.
        Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.MyProperties.roll_precision = 2000;
        _ui.PlayerInfoPro5.text = "2000";
        Scheduler.Instance.AddTimer(1.0f, false, OnTimerGuideClosePlayerInfo);
    }
    public void OnTimerGuideClosePlayerInfo()
    {
        if (_ui == null)
        {
            return;
        }
        // The timer can fire after the game has ended, so the call stops when isInGame is false.
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        if (_ui.PlayerInfo.activeSelf)
        {
            _ui.PlayerInfo.SetActive(false);
            _ui.PlayerInfoAddFriendTips.SetActive(false);
        }
        Singleton<GameModule>.Instance.GGameRule.CurrentPlayer = null;
        StopFlashFrame(_ui._guidePlayerMsgFlashingFrame);
        _ui._guideplayerMsgFrame.SetActive(false);
        _ui._guideRollSkillTips3.SetActive(true);
        ShowRollUI();
        ShowGuideStepTipFrame(GuideWantedDiceNum);
    }
    public void ShowDestCeil(int n)
    {

    }
    /// <summary>
    /// Shows the flashing guide frame and points its UIFollowTarget at the Center child of cell n,
    /// so the frame tracks that cell.
    /// </summary>
    public void ShowCeilFrame(int n)
    {
        if (_ui == null)
        {
            return;
        }
        _ui._guideFrame.SetActive(true);
        ShowFlashFrame(_ui._guideFlashingFrame);
        (_ui._guideFrame.gameObject.GetComponent<UIFollowTarget>()).target =      
            (Singleton<GameModule>.Instance.GMap.GetCeil(n)).transform.FindChild("Center");
    }
    public void CloseCeilFrame()
    {
        if (_ui == null)
        {
            return;
        }
        // Stops the flashing and hides the frame. The follow target is left as it was.
        StopFlashFrame(_ui._guideFlashingFrame);
        _ui._guideFrame.SetActive(false);
    }
}
