/*
 * Handles the end-of-match side of the game screen: it marks a bankrupt player's panel, shows the
 * leave-penalty dialog built from the server's deduct response, runs the remaining time and round
 * board, and plays the win or lose effect. The countdown is a per-frame updater registered with
 * Scheduler, and the FunctionName list records whether it is registered, so ShowTimeBoard and
 * HideTimeBoard can be called repeatedly without adding or removing it twice. The remainTime field
 * is shared: ShowTimeBoard and RefreshTimeBoard set it, and UpdateTime counts it down each frame.
 * ShowWinEff starts a 5-second timer for ShowSettlementTips, and OnClickWinEffShade either cancels
 * that timer and shows the tips at once or runs the handler for the current guide step, then
 * destroys the effect.
 */
using UnityEngine;
using System;
using telnorix.proto.msg;
using Assets.Script.Common;

/// <summary>
/// GameUI控制器
/// </summary>
public partial class GameUIControl : UIBase
{
    /// <summary>
    /// 显示破产状态
    /// </summary>
    /// <param name="playerid"></param>
    public void ShowPlayerBankruptUI(uint playerid)
    {
        // Each public handler here returns early when _ui is null, so a call that arrives while no
        // view is bound changes nothing.
        if (_ui == null)
        {
            return;
        }

        // When the id matches no player, the lookup gives null and the whole method does nothing.
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid);

        if (player != null)
        {
            // Only for the local account: the quit tips are shown and its own cash and total-asset
            // labels are hidden. With at least two players the first deduct button is shown, and
            // the second is shown too outside standalone mode. With fewer than two players both
            // are hidden.
            if (playerid == Singleton<MainPlayer>.Instance.AccountID)
            {
                _ui._bankruptQuitGameTips.SetActive(true);
                
                // With three players in a networked mode, both deduct buttons appear. In
                // standalone mode this branch never touches the second button, so it keeps
                // whatever active state it already had.
                if (Singleton<GameModule>.Instance.GGameRule.GetPlayerCount() >= 2)
                {
                    _ui._bankruptGetDeduct.gameObject.SetActive(true);

                    if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel != GameModel.GM_STAND_ALONE)
                    {
                        _ui._bankruptGetDeduct_2.gameObject.SetActive(true);
                    }
                }
                else
                {
                    _ui._bankruptGetDeduct.gameObject.SetActive(false);

                    _ui._bankruptGetDeduct_2.gameObject.SetActive(false);
                }
                
                

                _ui._p1Cash.gameObject.SetActive(false);
                _ui._p1TotleAsset.gameObject.SetActive(false);
            }

            // Position 1 gets no change here. Positions 2 to 4 are marked bankrupt only if that
            // slot's message panel is already active, so a slot that was never shown stays hidden.
            // Any other position value is ignored.
            switch (player.GamePlayerData.GameUIPosition)
            {
                case 1:
                    break;
                case 2:
                    if (_ui._p2Msg.activeSelf)
                    {
                        _ui._p2Bankrupt.SetActive(true);
                        _ui._p2Cash.gameObject.SetActive(false);
                        _ui._p2TotleAsset.gameObject.SetActive(false);
                    }

                    break;
                case 3:
                    if (_ui._p3Msg.activeSelf)
                    {
                        _ui._p3Bankrupt.SetActive(true);
                        _ui._p3Cash.gameObject.SetActive(false);
                        _ui._p3TotleAsset.gameObject.SetActive(false);
                    }

                    break;
                case 4:
                    if (_ui._p4Msg.activeSelf)
                    {
                        _ui._p4Bankrupt.SetActive(true);
                        _ui._p4Cash.gameObject.SetActive(false);
                        _ui._p4TotleAsset.gameObject.SetActive(false);
                    }

                    break;
            }
        }
    }

    /// <summary>
    /// Sends only the leave-deduct request. The dialog opens later, when the response reaches
    /// OnUpdateDeductInfo.
    /// </summary>
    public void InBankruptQuitClick(GameObject go)
    {
        Singleton<GameModule>.Instance.GNetWork.SendPlayerLeaveGameDeductReq();
    }

    /// <summary>
    /// The confirm button hands the same clicked object to SureToQuitGame.
    /// </summary>
    public void InBankruptQuitYesClick(GameObject go)
    {
        SureToQuitGame(go);
    }

    public void InBankruptQuitNoClick(GameObject go)
    {
        // Cancel only hides the dialog. No request is sent and no state is reset.
        _ui.BankruptQuitTipsObj.SetActive(false);
    }

    /// <summary>
    /// Opens the penalty dialog and writes the three values. Positive values get an explicit plus
    /// sign, while zero and negative values use plain ToString: 5 gives "+5", 0 gives "0", and -5
    /// gives "-5".
    /// </summary>
    public void OnUpdateDeductInfo(PlayerLeaveGameDeductResp info)
    {
        if(_ui == null)
        {
            return;
        }

        _ui.BankruptQuitTipsObj.SetActive(true);

        if (info.chips > 0)
        {
            _ui.BankruptChipLabel.text = "+" + info.chips.ToString();
        }
        else
        {
            _ui.BankruptChipLabel.text = info.chips.ToString();
        }

        if (info.honour > 0)
        {
            _ui.BankruptHonorLabel.text = "+" + info.honour.ToString();
        }
        else
        {
            _ui.BankruptHonorLabel.text = info.honour.ToString();
        }

        if (info.gold > 0)
        {
            _ui.BankruptGoldLabel.text = "+" + info.gold.ToString();
        }
        else
        {
            _ui.BankruptGoldLabel.text = info.gold.ToString();
        }
    }

    /// <summary>
    /// 显示剩余时间及剩余回合数板
    /// </summary>
    public void ShowTimeBoard()
    {
        if(_ui == null)
        {
            return;
        }

        _ui._timeBoard.SetActive(true);

        // The countdown is seeded from the game rule. RefreshTimeBoard assigns remainTime again
        // from its argument, which here is the same value.
        remainTime = Singleton<GameModule>.Instance.GGameRule.RemainTime;

        // Remaining rounds are TotalRound minus GameRound, so 20 minus 18 gives 2. A negative
        // result is clamped to 0 inside RefreshTimeBoard.
        RefreshTimeBoard(remainTime, GameRule.TotalRound - Singleton<GameModule>.Instance.GGameRule.GameRound);

        // 避免重复加载
        if (!FunctionName.Contains("UpdateTime"))
        {
            // The FunctionName entry guards against adding UpdateTime twice. HideTimeBoard removes
            // the entry, so a later ShowTimeBoard registers the updater again.
            Scheduler.Instance.AddUpdator(UpdateTime);
            FunctionName.Add("UpdateTime");
        }
    }

    /// <summary>
    /// 隐藏剩余时间及剩余回合数板
    /// </summary>
    public void HideTimeBoard()
    {
        if (_ui == null)
        {
            return;
        }

        if(_ui._timeBoard != null)
        {
            _ui._timeBoard.SetActive(false);

            // The round label is cleared along with hiding the board. ShowTimeBoard rewrites it
            // through RefreshTimeBoard.
            _ui._remainRound.text = string.Empty;
        }

        // 避免重复删除
        if (FunctionName.Contains("UpdateTime"))
        {
            // Removing the updater stops the countdown. remainTime keeps its last value until
            // something sets it again.
            Scheduler.Instance.RemoveUpdator(UpdateTime);
            FunctionName.Remove("UpdateTime");
        }
    }

    /// <summary>
    /// 刷新剩余时间及剩余回合数板
    /// </summary>
    public void RefreshTimeBoard(float time, int round)
    {
        if (_ui == null)
        {
            return;
        }

        // Resets the countdown base, and UpdateTime counts down from it on the next frame. The
        // time label is not written here. With a time of 0, UpdateTime stops writing the label, so
        // the time text keeps whatever it last showed.
        remainTime = time;
        
        // 剩余回合
        if(round <= 0)
        {
            // A negative round count is shown as 0, so 20 minus 22 displays "0".
            round = 0;
        }

        _ui._remainRound.text = round.ToString();
    }

    /// <summary>
    /// 更新游戏时间
    /// </summary>
    public void UpdateTime()
    {
        if(_ui == null)
        {
            return;
        }

        // Once the countdown reaches zero or below, the value is pinned at 0 and the label is no
        // longer updated.
        if (remainTime <= 0)
        {
            remainTime = 0;
        }
        else
        {
            // The frame delta is subtracted before formatting, so the value can dip below zero for
            // one frame. For example, 0.01 minus 0.016 gives -0.006. The floor of -0.0001 is -1,
            // which is clamped to 0 minutes, and (int)-0.006 is 0 seconds, so the label shows
            // "00:00".
            remainTime -= Time.deltaTime;

            // With 125.7 remaining, minute is floor(2.095) = 2 and second is 125 minus 120 = 5,
            // which gives "02:05".
            int minute = Mathf.FloorToInt(remainTime / 60);

            if (minute <= 0)
            {
                minute = 0;
            }

            int second = (int)remainTime - (minute * 60);

            //设置时间
            if (second >= 10)
            {
                if (minute < 10)
                {
                    _ui._remainTime.text = "0" + minute.ToString() + ":" + second.ToString();
                }
                else
                {
                    _ui._remainTime.text = minute.ToString() + ":" + second.ToString();
                }
            }
            else
            {
                if (minute < 10)
                {
                    _ui._remainTime.text = "0" + minute.ToString() + ":0" + second.ToString();
                }
                else
                {
                    _ui._remainTime.text = minute.ToString() + ":0" + second.ToString();
                }
            }
        }
    }

    /// <summary>
    /// 显示游戏胜利特效
    /// </summary>
    public void ShowWinEff(NotifyGameResult notifyGameResult)
    {
        if(_ui == null)
        {
            return;
        }

        // The UI is refreshed and the time board hidden before the effect plays. HideTimeBoard
        // also unregisters UpdateTime, so the clock stops.
        UpdateGameUI();

        HideTimeBoard();

        // Effects are parented under a scene object named "WinEffect". If it is missing, the
        // method returns before the shade, the effect and the 5-second settlement timer are set
        // up.
        GameObject Scene = GameObject.Find("WinEffect");

        if (Scene == null)
        {
            return;
        }

        // UGUI的光束特效
        ShowWinEffect();
        
        _ui.WinEffShade.SetActive(true);

        // Every member entry is visited, but only the one whose accid matches the local account
        // plays anything. Each win type maps to a lose and win pair of effect names with the same
        // offset and rotation. Any result other than LOSE takes the win branch and plays
        // "sys_win".
        for (int i = 0; i < notifyGameResult.result.Count; i++)
        {
            switch (notifyGameResult.wintype)
            {
                case NotifyGameResult.WinType.OCCUPY_THREE_COLOR:
                    if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                    {
                        if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.LOSE)
                        {
                            WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_5", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90, 0, 0), Scene.transform);

                            // 播放音效
                            PlaySoundManager.PlaySoundOneShot("sys_lose");
                        }
                        else
                        {
                            WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_6", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90, 0, 0), Scene.transform);

                            // 播放音效
                            PlaySoundManager.PlaySoundOneShot("sys_win");
                        }
                    }

                    break;
                case NotifyGameResult.WinType.OCCUPY_ONE_AREA:
                    if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                    {
                        if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.LOSE)
                        {
                            WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_3", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90, 0, 0), Scene.transform);

                            // 播放音效
                            PlaySoundManager.PlaySoundOneShot("sys_lose");
                        }
                        else
                        {
                            WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_4", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90, 0, 0), Scene.transform);

                            // 播放音效
                            PlaySoundManager.PlaySoundOneShot("sys_win");
                        }
                    }

                    break;
                case NotifyGameResult.WinType.OCCUPY_ALL_PARKS:
                    if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                    {
                        if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.LOSE)
                        {
                            WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_1", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90, 0, 0), Scene.transform);

                            // 播放音效
                            PlaySoundManager.PlaySoundOneShot("sys_lose");
                        }
                        else
                        {
                            WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_2", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90, 0, 0), Scene.transform);

                            // 播放音效
                            PlaySoundManager.PlaySoundOneShot("sys_win");
                        }
                    }

                    break;
                case NotifyGameResult.WinType.MORE_TREASURE:
                    if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                    {
                        // When more than one round remains, the _7 and _8 pair is used. Otherwise
                        // the board is zeroed through the UISystem GameUI and the _9 and _10 pair
                        // is used. With TotalRound 20, GameRound 18 leaves 2 rounds and picks the
                        // first pair, while GameRound 19 leaves 1 and picks the second.
                        if(GameRule.TotalRound - Singleton<GameModule>.Instance.GGameRule.GameRound > 1)
                        {
                            if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.LOSE)
                            {
                                WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_7", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90, 0, 0), Scene.transform);

                                // 播放音效
                                PlaySoundManager.PlaySoundOneShot("sys_lose");
                            }
                            else
                            {
                                WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_8", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90, 0, 0), Scene.transform);

                                // 播放音效
                                PlaySoundManager.PlaySoundOneShot("sys_win");
                            }
                        }
                        else
                        {
                            // 计时器归0
                            Singleton<UISystem>.Instance.GameUI.RefreshTimeBoard(0, 0);
                            
                            if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.LOSE)
                            {
                                WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_9", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90, 0, 0), Scene.transform);

                                // 播放音效
                                PlaySoundManager.PlaySoundOneShot("sys_lose");
                            }
                            else
                            {
                                WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_10", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90, 0, 0), Scene.transform);

                                // 播放音效
                                PlaySoundManager.PlaySoundOneShot("sys_win");
                            }
                        }
                    }

                    break;
                case NotifyGameResult.WinType.BANKRUPT:
                    if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                    {
                        if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.LOSE)
                        {
                            WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_11", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90, 0, 0), Scene.transform);

                            // 播放音效
                            PlaySoundManager.PlaySoundOneShot("sys_lose");
                        }
                        else
                        {
                            WinEffect = Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC_SG_01_12", new Vector3(0.05f, 0.2f, -0.05f), Quaternion.Euler(-90, 0, 0), Scene.transform);

                            // 播放音效
                            PlaySoundManager.PlaySoundOneShot("sys_win");
                        }
                    }

                    break;
            }
        }

        // 5s没点击到屏幕 强制显示结算UI
        Scheduler.Instance.AddTimer(5, false, ShowSettlementTips);
    }
        
    /// <summary>
    /// 点击胜利屏障阴影界面
    /// </summary>
    /// <param name="go"></param>
    public void OnClickWinEffShade(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }

        // If the local player is in auto mode, the click asks the server to disable it.
        if(Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }

        _ui.WinEffShade.SetActive(false);

        // Outside the guide, the pending 5-second timer is removed before the tips are shown, so
        // ShowSettlementTips does not also fire from the timer.
        if (!Singleton<GameModule>.Instance.IsGuide)
        {
            // 移除计时器
            Scheduler.Instance.RemoveTimer(ShowSettlementTips);
            
            ShowSettlementTips();
        }
        else
        {
            // In the guide, steps 10, 15, 20, 25 and 36 each select one guide handler. Its pending
            // timer is removed and the handler runs at once. Any other step only hides the shade
            // and destroys the effect.
            if(Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 10)
            {
                Scheduler.Instance.RemoveTimer(OnGuide1WinTimer);

                OnGuide1WinTimer();
            }

            if(Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 15)
            {
                Scheduler.Instance.RemoveTimer(OnGuide2WinTimer);

                OnGuide2WinTimer();
            }

            if(Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 20)
            {
                Scheduler.Instance.RemoveTimer(OnGuide3WinTimer);

                OnGuide3WinTimer();
            }

            if(Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 25)
            {
                Scheduler.Instance.RemoveTimer(OnGuide4WinTimer);

                OnGuide4WinTimer();
            }

            if(Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 36)
            {
                Scheduler.Instance.RemoveTimer(OnGuide5WinTimer);

                OnGuide5WinTimer();
            }
        }

        // Unity's object bool check skips a WinEffect that is null or already destroyed. Every
        // path through this handler reaches this cleanup.
        if (WinEffect)
        {
            GameObject.Destroy(WinEffect);
        }
    }
}
