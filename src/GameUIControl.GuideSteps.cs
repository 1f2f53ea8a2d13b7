/*
 * Drives a scripted tutorial match one step at a time: ShowGuideUIByStep takes a step number,
 * records it, and stages the board, players, dice and tip widgets for that step. Most dice steps
 * share one pattern: pick the active player with GuideSetActivePlayer, store a target cell in that
 * player's TargetPos, store the wanted roll in GuideWantedDiceNum and show it, then highlight the
 * target cell and make it ActiveCeil. Targets chain from step to step, so a wanted roll usually
 * equals the distance from the previous target. For example, steps 3 and 6 give 7 + 4 = 11. The
 * step number goes to NewGuidenetWork twice: GameGuideStep before the board check, and
 * ClientGuideStep only after a step has been staged.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Script.Common;

public partial class GameUIControl : UIBase
{
    /// <summary>
    /// 显示引导UI
    /// </summary>
    /// <param name="n"></param>
    public void ShowGuideUIByStep(int n)
    {
        // With no UI bound the call returns before anything is written, so neither GameGuideStep
        // nor ClientGuideStep changes. Nothing here queues the step for later.
        if (_ui == null)
        {
            return;
        }
        // 设置本地缓存Step值
        Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep = n;

        // 检测当前棋盘是否被缓存
        if (Singleton<GameModule>.Instance.GMap.GetCeil(11) == null)
        {
            // Only cell 11 is tested here; the cases below reach other cells through GetCeil
            // without a null check. Returning at this point leaves GameGuideStep already set to n
            // while ClientGuideStep keeps its old value.
            return;
        }

        // The quit button is hidden for every step that passes both checks, before any case runs.
        // Steps 9, 14, 19, 24 and 35 hide it again inside their cases.
        _ui._singleButtonQuit.gameObject.SetActive(false);

        // n is matched against Guide1Step values cast to int. A value with no matching case stages
        // nothing but still reaches the ClientGuideStep write after the switch.
        switch (n)
        {
            // 步骤 1
            case (int)Guide1Step.Step1:
                {
                    // 设置自己为当前玩家
                    Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                    
                    // 自己的头像框显示在上层
                    Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).ModelTexture.GetComponent<UITexture>().depth = 1;
                    
                    // 强制设置第二轮
                    Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.SetCurrentTurnNum(2);
                    // This pairs with the depth set just above: the local account's portrait gets
                    // depth 1 and player 1u's gets 0, so under NGUI the local one draws on top.
                    // Step 10 reverses this pair, and steps 11, 16, 21 and 26 restore it.
                    Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(1u).ModelTexture.GetComponent<UITexture>().depth = 0;

                    // 打开自己信息窗口引导
                    _ui._guidePlayerMsgTips.SetActive(true);
                    // FindChild("Content") must find a child that carries a UILabel, or the
                    // chained GetComponent call throws. The [ff0000]...[-] pairs are NGUI color
                    // markup that renders the enclosed words red; every tip string in this method
                    // uses that form.
                    _ui._guidePlayerMsgTips.transform.FindChild("Content").GetComponent<UILabel>().text = "[ff0000]自己[-]的信息永远显示在[ff0000]右下角[-]。";

                    _ui._guide1playerMsgFrame1.SetActive(true);
                    // The message frame is turned on first, and then its flash frame is handed to
                    // ShowFlashFrame, so both appear together in step 1.
                    ShowFlashFrame(_ui._guide1FlashFrame1);

                    // Step 1 records its number in slot 0 of Guide_schedule. Step 37 is the only
                    // other case here that writes that slot.
                    Singleton<MainPlayer>.Instance.Guide_schedule[0] = (uint)n;
                }
                break;
            // 步骤 2
            case (int)Guide1Step.Step2:
                // Cell 11 is built for player 1u, not the local account, which gives the opponent
                // the cell that step 5 points the player at. The as-cast yields null if the cell's
                // Action is not a CityAction, so cell 11 must hold one here.
                List<int> tempList2 = new List<int>()
                {
                    0,
                    1,
                    2,
                    3,
                };
                (Singleton<GameModule>.Instance.GMap.GetCeil(11).Action as CityAction).NewGuideBuild(tempList2, 1u);
                // Step 2 only builds and shows a tip; it sets no target cell and no wanted roll.
                _ui._guide1Tips1.SetActive(true);
                break;
            // 步骤 3
            case (int)Guide1Step.Step3:
                // This is the first dice step: target cell 7, wanted roll 6. GuideWantedDiceNum is
                // written to the shared field before ShowGuideStepTipFrame gets the same value, so
                // code reading the field later sees the roll the tip shows.
                ShowRollUI();
                ShowRollPressTip();
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.TargetPos = 7;
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                GuideWantedDiceNum = 6;
                ShowGuideStepTipFrame(GuideWantedDiceNum);

                // Cell 7 is highlighted and made ActiveCeil to match the TargetPos set above.
                // Steps 5 and 13 close this highlight later.
                Singleton<GameModule>.Instance.GMap.GetCeil(7).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(7);
                break;
            // 步骤 4
            case (int)Guide1Step.Step4:
                // Most steps call GuideSetActivePlayer at their start, so each step re-selects its
                // player even when the previous step handed the turn to player 1u.
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                // The tip ties building level to the lap count, which step 1 already forced to 2
                // with SetCurrentTurnNum.
                ShowGuideTips("第[ff0000]1[-]圈只能建造[ff0000]2[-]级建筑。\n第[ff0000]2[-]圈才能建造[ff0000]3[-]级建筑。");
                List<int> tempList4 = new List<int>()
                {
                    0,
                    1,
                    2,
                };
                // Shows the city tips for cell 7, the target of step 3, for the local account. The
                // list uses the same three-entry form passed to NewGuideBuild elsewhere.
                GuideShowCityTips(tempList4, 7, Singleton<MainPlayer>.Instance.AccountID);
                break;
            // 步骤 5
            case (int)Guide1Step.Step5:
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                // Clears the highlight that step 3 put on cell 7 before the player is pointed at
                // cell 11, the opponent's cell from step 2.
                Singleton<GameModule>.Instance.GMap.GetCeil(7).CloseGuideActiveEff();
                ShowGuideTips("拥有的房产越多越容易获胜，掷出[ff0000]4[-]点去占领对手的[ff0000]红色[-]城市吧！");
                // The frame opened on cell 11 here stays up until CloseCeilFrame runs in step 8.
                ShowCeilFrame(11);
                ShowRollUI();
                break;
            // 步骤 6
            case (int)Guide1Step.Step6:
                // Steps 6, 13 and 14 each play this one-shot sound and queue this hint before
                // setting a new target, because these moves continue straight on from the previous
                // roll.
                PlaySoundManager.PlaySoundOneShot("sys_baozi");
                MonoSingleton<HintManager>.Instance.AddHintStr("丢出豹子可继续行走");
                // Target 11 is four cells past the previous target, 7, which is why the wanted
                // roll below is 4.
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.TargetPos = 11;
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                GuideWantedDiceNum = 4;
                ShowGuideStepTipFrame(GuideWantedDiceNum);

                
                Singleton<GameModule>.Instance.GMap.GetCeil(11).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(11);
                break;
            // 步骤 7
            case (int)Guide1Step.Step7:
                
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                // Fixed amounts are passed for the local account and for player 1u. No target or
                // roll is set in this step.
                GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 1332000, 1332000, 1u, 640000, 640000);
                // A 1.5 second timer calls OnTimerNextStep, so the tutorial moves on from this
                // step without player input.
                Scheduler.Instance.AddTimer(1.5f, false, OnTimerNextStep);
                break;
            // 步骤 8
            case (int)Guide1Step.Step8:
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                // Opens the force-occupy guide on cell 11, the cell reached in step 6, then closes
                // the frame that step 5 opened with ShowCeilFrame(11).
                ShowForceOccupyGuide(11);
                CloseCeilFrame();
                break;
            // 步骤 9
            case (int)Guide1Step.Step9:
                _ui._singleButtonQuit.gameObject.SetActive(false);
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                ShowGuideTips("升级成地标后不会再被反购，花小钱赚大钱！");
                // Shows the landmark tips for cell 11. Step 30 makes the same call for cell 32.
                ShowLandMarkTipsGuide(11);
                break;
            // 步骤 10
            case (int)Guide1Step.Step10:
                // The turn passes to player 1u here. Every later read of ActivePlayer in this
                // case, for TargetPos and for the dice, therefore depends on this call running
                // first.
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(1u);
                //自己的头像框显示在下层
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).ModelTexture.GetComponent<UITexture>().depth = 0;
                // This is the reverse of step 1: player 1u's portrait is raised above the local
                // one while it moves.
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(1u).ModelTexture.GetComponent<UITexture>().depth = 1;
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.TargetPos = 11;
                GuideWantedDiceNum = 10;
                ShowGuideStepTipFrame(GuideWantedDiceNum);
                
                Singleton<GameModule>.Instance.GMap.GetCeil(11).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(11);
                // The roll animation is given 10, the same number stored in GuideWantedDiceNum
                // above, so the opponent's move plays out without input from the player.
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.PlayGuideRollAnim(10);
                break;
            // 步骤 11
            case (int)Guide1Step.Step11:
                // Steps 11, 16 and 21 force lap 2 again and put the local portrait back on top,
                // because step 10 reversed the depths.
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.SetCurrentTurnNum(2);
                
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).ModelTexture.GetComponent<UITexture>().depth = 1;
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(1u).ModelTexture.GetComponent<UITexture>().depth = 0;
                _ui._guide2Step1Tips.SetActive(true);
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);

                // Four separate lists with equal contents are built for the four NewGuideBuild
                // calls on cells 6, 8, 12 and 20, all owned by the local account. Each of those
                // cells must hold a CityAction, or the as-cast yields null and the call throws.
                List<int> tempList32 = new List<int>()
                {
                    0,
                    1,
                    2,
                };
                List<int> tempList321 = new List<int>()
                {
                    0,
                    1,
                    2,
                };
                List<int> tempList322 = new List<int>()
                {
                    0,
                    1,
                    2,
                };
                List<int> tempList323 = new List<int>()
                {
                    0,
                    1,
                    2,
                };
                (Singleton<GameModule>.Instance.GMap.GetCeil(6).Action as CityAction).NewGuideBuild(tempList32, Singleton<MainPlayer>.Instance.AccountID);
                (Singleton<GameModule>.Instance.GMap.GetCeil(8).Action as CityAction).NewGuideBuild(tempList321, Singleton<MainPlayer>.Instance.AccountID);
                (Singleton<GameModule>.Instance.GMap.GetCeil(12).Action as CityAction).NewGuideBuild(tempList322, Singleton<MainPlayer>.Instance.AccountID);
                (Singleton<GameModule>.Instance.GMap.GetCeil(20).Action as CityAction).NewGuideBuild(tempList323, Singleton<MainPlayer>.Instance.AccountID);

                // Cells 6, 7, 8, 11, 12, 18 and 20 are highlighted together. Step 12 closes all of
                // them, along with cells 14 and 22.
                Singleton<GameModule>.Instance.GMap.GetCeil(6).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(7).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(8).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(11).ShowGuideActiveEff();

                Singleton<GameModule>.Instance.GMap.GetCeil(12).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(18).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(20).ShowGuideActiveEff();
                break;
            // 步骤 12
            case (int)Guide1Step.Step12:
                // After clearing every highlight from step 11, this step repeats step 3's set-up:
                // target 7, wanted roll 6, and cell 7 highlighted and active.
                ShowRollUI();
                Singleton<GameModule>.Instance.GMap.GetCeil(6).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(7).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(8).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(11).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(12).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(14).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(18).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(20).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(22).CloseGuideActiveEff();

                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.TargetPos = 7;
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                GuideWantedDiceNum = 6;
                ShowGuideStepTipFrame(GuideWantedDiceNum);
               
                Singleton<GameModule>.Instance.GMap.GetCeil(7).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(7);
                break;
            // 步骤 13
            case (int)Guide1Step.Step13:
                // This is the same move as step 6: 7 + 4 = 11. Cell 7's highlight is closed here
                // because step 12 reopened it.
                PlaySoundManager.PlaySoundOneShot("sys_baozi");
                MonoSingleton<HintManager>.Instance.AddHintStr("丢出豹子可继续行走");
                ShowGuideTips("再接再厉，掷[ff0000]4[-]点垄断[ff0000]天蓝色地域[-]吧！");
                ShowRollUI();
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.TargetPos = 11;
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                GuideWantedDiceNum = 4;
                ShowGuideStepTipFrame(GuideWantedDiceNum);
                
                Singleton<GameModule>.Instance.GMap.GetCeil(11).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(7).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(11);
                break;
            // 步骤 14
            case (int)Guide1Step.Step14:
                // Target 18 is seven cells past the previous target, 11, hence the wanted roll of
                // 7. Cell 11's highlight is closed as cell 18's is shown.
                ShowGuideTips("真厉害！您又垄断了[ff0000]天蓝色地域[-]，还差[ff0000]中山[-]就完成三色垄断了，掷出[ff0000]7[-]点占领它！");
                PlaySoundManager.PlaySoundOneShot("sys_baozi");
                MonoSingleton<HintManager>.Instance.AddHintStr("丢出豹子可继续行走");
                ShowRollUI();
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.TargetPos = 18;
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                GuideWantedDiceNum = 7;
                ShowGuideStepTipFrame(GuideWantedDiceNum);

                Singleton<GameModule>.Instance.GMap.GetCeil(18).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(11).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(18);
                _ui._singleButtonQuit.gameObject.SetActive(false);
                break;
            // 步骤 15
            case (int)Guide1Step.Step15:
                // Steps 15, 20 and 25 hand their whole set-up to Guide2Step15, Guide3Step20 and
                // Guide4Step25.
                Guide2Step15();
                break;
            // 步骤 16
            case (int)Guide1Step.Step16:
                // The builds below give the local account cells 11, 12, 14 and 16 and a park on
                // cell 15. Cell 10 is highlighted but left unbuilt for step 18 to target.
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.SetCurrentTurnNum(2);
                
                ShowGuideTips("占领任意一边的地域和景点即为[ff0000]单边垄断[-]，收益更加可观~我们来试试看！");
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).ModelTexture.GetComponent<UITexture>().depth = 1;
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(1u).ModelTexture.GetComponent<UITexture>().depth = 0;
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);

                List<int> tempList45 = new List<int>()
                {
                    0,
                    1,
                    2,
                };
                (Singleton<GameModule>.Instance.GMap.GetCeil(11).Action as CityAction).NewGuideBuild(tempList45, Singleton<MainPlayer>.Instance.AccountID);
                (Singleton<GameModule>.Instance.GMap.GetCeil(11).Action as CityAction).Chained(2);
                // On each cell, NewGuideBuild runs before Chained(2). ShowCityChain(3) follows
                // cell 11's chaining, while ShowCityChain(4) comes just before cell 14's.
                Singleton<GameModule>.Instance.GMap.ShowCityChain(3);

                List<int> tempList46 = new List<int>()
                {
                    0,
                    1,
                    2,
                };
                (Singleton<GameModule>.Instance.GMap.GetCeil(12).Action as CityAction).NewGuideBuild(tempList46, Singleton<MainPlayer>.Instance.AccountID);
                (Singleton<GameModule>.Instance.GMap.GetCeil(12).Action as CityAction).Chained(2);

                List<int> tempList47 = new List<int>()
                {
                    0,
                    1,
                    2,
                };
                (Singleton<GameModule>.Instance.GMap.GetCeil(14).Action as CityAction).NewGuideBuild(tempList47, Singleton<MainPlayer>.Instance.AccountID);
                Singleton<GameModule>.Instance.GMap.ShowCityChain(4);
                (Singleton<GameModule>.Instance.GMap.GetCeil(14).Action as CityAction).Chained(2);

                List<int> tempList48 = new List<int>()
                {
                    0,
                    1,
                    2,
                };
                (Singleton<GameModule>.Instance.GMap.GetCeil(16).Action as CityAction).NewGuideBuild(tempList48, Singleton<MainPlayer>.Instance.AccountID);
                (Singleton<GameModule>.Instance.GMap.GetCeil(16).Action as CityAction).Chained(2);

                (Singleton<GameModule>.Instance.GMap.GetCeil(15).Action as ParkAction).GuideBuildPark(Singleton<MainPlayer>.Instance.AccountID, 1, false);

                // Cell 10 is highlighted alongside the built cells. Step 18 closes the others and
                // keeps cell 10 as the active target.
                Singleton<GameModule>.Instance.GMap.GetCeil(10).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(11).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(12).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(14).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(15).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(16).ShowGuideActiveEff();
                break;
            // 步骤 17
            case (int)Guide1Step.Step17:
                // This step only shows a tip; the roll of 9 it asks for is set up in step 18.
                ShowGuideTips("那么赶快丢出[ff0000]9[-]点抢占[ff0000]乌镇[-]吧");
                break;
            // 步骤 18
            case (int)Guide1Step.Step18:
                ShowRollUI();
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.TargetPos = 10;
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                // Closes the highlights from step 16 except cell 10's, which is shown again below
                // and becomes ActiveCeil with TargetPos 10.
                Singleton<GameModule>.Instance.GMap.GetCeil(11).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(12).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(14).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(15).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(16).CloseGuideActiveEff();
                GuideWantedDiceNum = 9;
                ShowGuideStepTipFrame(GuideWantedDiceNum);

                Singleton<GameModule>.Instance.GMap.GetCeil(10).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(10);
                break;
            // 步骤 19
            case (int)Guide1Step.Step19:
                // ActiveCeil is set to the same cell 10 that the park tips are shown for, and cell
                // 10 is the target of step 18.
                _ui._singleButtonQuit.gameObject.SetActive(false);
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(10);
                GuideShowParkTips(10, Singleton<MainPlayer>.Instance.AccountID);
                break;
            // 步骤 20
            case (int)Guide1Step.Step20:
                Guide3Step20();
                break;
            // 步骤 21
            case (int)Guide1Step.Step21:
                // Lap 2 and the portrait order are restored, as in steps 11 and 16, before the tip
                // about taking five parks.
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.SetCurrentTurnNum(2);
                
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).ModelTexture.GetComponent<UITexture>().depth = 1;
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(1u).ModelTexture.GetComponent<UITexture>().depth = 0;
                ShowGuideTips("占领[ff0000]5[-]个景点达成[ff0000]景点垄断[-]是收获最大的胜利方式！");
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                break;
            // 步骤 22
            case (int)Guide1Step.Step22:
                // Parks go to cells 10, 15, 19 and 26 for the local account, two of them with 2
                // rather than 1 as the second argument. Cell 5 stays unbuilt and becomes the
                // target of step 23, which makes five highlighted cells in all.
                _ui._guide3Step1Tips.SetActive(true);

                (Singleton<GameModule>.Instance.GMap.GetCeil(10).Action as ParkAction).GuideBuildPark(Singleton<MainPlayer>.Instance.AccountID, 1, false);
                (Singleton<GameModule>.Instance.GMap.GetCeil(15).Action as ParkAction).GuideBuildPark(Singleton<MainPlayer>.Instance.AccountID, 2, false);
                (Singleton<GameModule>.Instance.GMap.GetCeil(19).Action as ParkAction).GuideBuildPark(Singleton<MainPlayer>.Instance.AccountID, 2, false);
                (Singleton<GameModule>.Instance.GMap.GetCeil(26).Action as ParkAction).GuideBuildPark(Singleton<MainPlayer>.Instance.AccountID, 1, false);
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);

                Singleton<GameModule>.Instance.GMap.GetCeil(5).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(10).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(15).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(19).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(26).ShowGuideActiveEff();

                // Each of the five frames follows the Center child of one highlighted cell. If
                // FindChild finds no such child, that frame's target is left null.
                _ui._guide4Frame_1.target = Singleton<GameModule>.Instance.GMap.GetCeil(5).transform.FindChild("Center");
                _ui._guide4Frame_2.target = Singleton<GameModule>.Instance.GMap.GetCeil(10).transform.FindChild("Center");
                _ui._guide4Frame_3.target = Singleton<GameModule>.Instance.GMap.GetCeil(15).transform.FindChild("Center");
                _ui._guide4Frame_4.target = Singleton<GameModule>.Instance.GMap.GetCeil(19).transform.FindChild("Center");
                _ui._guide4Frame_5.target = Singleton<GameModule>.Instance.GMap.GetCeil(26).transform.FindChild("Center");
                _ui._guide4FrameObj.SetActive(true);
                break;
            // 步骤 23
            case (int)Guide1Step.Step23:
                // Closes the four park highlights but leaves cell 5's highlight from step 22,
                // which is shown again below.
                ShowRollUI();
                Singleton<GameModule>.Instance.GMap.GetCeil(10).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(15).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(19).CloseGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.GetCeil(26).CloseGuideActiveEff();

                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.TargetPos = 5;
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                GuideWantedDiceNum = 4;
                ShowGuideStepTipFrame(GuideWantedDiceNum);

                Singleton<GameModule>.Instance.GMap.GetCeil(5).ShowGuideActiveEff();
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(5);
                break;
            // 步骤 24
            case (int)Guide1Step.Step24:
                // ActiveCeil is set to cell 5, the target of step 23, before the park tips are
                // shown for that same cell.
                _ui._singleButtonQuit.gameObject.SetActive(false);
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(5);
                GuideShowParkTips(5, Singleton<MainPlayer>.Instance.AccountID);
                break;
            // 步骤 25
            case (int)Guide1Step.Step25:
                Guide4Step25();
                break;
            // 步骤 26
            case (int)Guide1Step.Step26:
                // This sets lap 3, not 2, before the tip about the four special cells.
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.SetCurrentTurnNum(3);
                
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).ModelTexture.GetComponent<UITexture>().depth = 1;
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(1u).ModelTexture.GetComponent<UITexture>().depth = 0;
                ShowRollUI();
                ShowGuideTips("游戏中有[ff0000]4[-]个特殊地点，有不同的特殊作用");
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                _ui._guide5FrameObj.SetActive(true);
                // The four frames point at the Center children of cells 1, 25, 9 and 17. Cell 25
                // is the target of step 27, cell 9 the target of step 32, and cell 17 is
                // ActiveCeil in step 34.
                _ui._guide5StartFrame.target = Singleton<GameModule>.Instance.GMap.GetCeil(1).transform.FindChild("Center");
                _ui._guide5AirportFrame.target = Singleton<GameModule>.Instance.GMap.GetCeil(25).transform.FindChild("Center");
                _ui._guide5OlympicFrame.target = Singleton<GameModule>.Instance.GMap.GetCeil(9).transform.FindChild("Center");
                _ui._guide5PrisonFrame.target = Singleton<GameModule>.Instance.GMap.GetCeil(17).transform.FindChild("Center");
                break;
            // 步骤 27
            case (int)Guide1Step.Step27:
                // GuideMoveToCeil20 runs before TargetPos is set to 25, and 20 + 5 = 25 gives the
                // wanted roll of 5.
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GuideMoveToCeil20();
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.TargetPos = 25;
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                GuideWantedDiceNum = 5;
                ShowGuideStepTipFrame(GuideWantedDiceNum);
            

                // This lays out the board for the rest of the match: the local account gets cells
                // 20, 27, 30 and 32, cells 30 and 32 are chained, and cell 28 is built for player
                // 1u.
                List<int> tempList75 = new List<int>()
                {
                    0,
                    1,
                };
                (Singleton<GameModule>.Instance.GMap.GetCeil(20).Action as CityAction).NewGuideBuild(tempList75, Singleton<MainPlayer>.Instance.AccountID);
                List<int> tempList751 = new List<int>()
                {
                    0,
                    1,
                };
                (Singleton<GameModule>.Instance.GMap.GetCeil(27).Action as CityAction).NewGuideBuild(tempList751, Singleton<MainPlayer>.Instance.AccountID); 
                
                List<int> tempList76 = new List<int>()
                {
                    0,
                    1,
                    2,
                };
                (Singleton<GameModule>.Instance.GMap.GetCeil(30).Action as CityAction).NewGuideBuild(tempList76, Singleton<MainPlayer>.Instance.AccountID);
                (Singleton<GameModule>.Instance.GMap.GetCeil(30).Action as CityAction).Chained(2);
                Singleton<GameModule>.Instance.GMap.ShowCityChain(8);

                List<int> tempList77 = new List<int>()
                {
                    0,
                    1,
                    2,
                    3,
                };
                (Singleton<GameModule>.Instance.GMap.GetCeil(32).Action as CityAction).NewGuideBuild(tempList77, Singleton<MainPlayer>.Instance.AccountID);
                (Singleton<GameModule>.Instance.GMap.GetCeil(32).Action as CityAction).Chained(2);

                List<int> tempList78 = new List<int>()
                {
                    0,
                    1,
                    2,
                    3,
                };
                (Singleton<GameModule>.Instance.GMap.GetCeil(28).Action as CityAction).NewGuideBuild(tempList78, 1u);

                // ActiveCeil is set to cell 25, but unlike most dice steps, cell 25 gets no guide
                // highlight.
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(25);
                break;
            // 步骤 28
            case (int)Guide1Step.Step28:
                // This is an opponent turn: after GuideSetActivePlayer(1u), ActivePlayer is player
                // 1u, so the roll animation below plays on that player's dice. Target 7 and roll 6
                // repeat step 3's numbers for the opponent.
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(1u);
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(7);
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(1u).GamePlayerData.TargetPos = 7;
                GuideWantedDiceNum = 6;
                ShowGuideStepTipFrame(GuideWantedDiceNum);
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.PlayGuideRollAnim(6);
                break;
            // 步骤 29
            case (int)Guide1Step.Step29:
                // ActivePlayer is read right after the switch back to the local account, so
                // TargetPos 32 is set on that player.
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.TargetPos = 32;
                // Setting IsChooseingCity here and GuideCanClick below turns this step from a roll
                // into a click on a cell.
                Singleton<GameModule>.Instance.IsChooseingCity = true;
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(32);
                ShowGuideTips("直接点击地图上的城市地块就可以立刻到达想要去的地方。");
                ShowAirporttips();
                // Walks cells 1 through 32 and shows the active effect on each one except 25, the
                // target of step 27. Cell 32 also gets the guide highlight afterwards.
                for (int i = 1; i <= 32; i++)
                {
                    if (i == 25)
                        continue;
                    Singleton<GameModule>.Instance.GMap.GetCeil(i).Action.ShowActiveEffect();
                }
                GuideCanClick = true;
                Singleton<GameModule>.Instance.GMap.GetCeil(32).ShowGuideActiveEff();

                // The recommended-position marker on cell 32 stays up until step 30 closes it;
                // step 35 shows it again.
                ShowActivePlayerRecommondPos(32, Singleton<MainPlayer>.Instance.AccountID);
                break;

            // 步骤 30
            case (int)Guide1Step.Step30:
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(32);
                ShowLandMarkTipsGuide(32);
                CloseActivePlayerRecommondPos();
                break;

            // 步骤 31
            case (int)Guide1Step.Step31:
                // Target 14 is seven cells past the opponent's previous target, 7, from step 28,
                // matching the roll of 7.
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(1u);
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(14);
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(1u).GamePlayerData.TargetPos = 14;
                GuideWantedDiceNum = 7;
                ShowGuideStepTipFrame(GuideWantedDiceNum);
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.PlayGuideRollAnim(7);
                break;
            // 步骤 32
            case (int)Guide1Step.Step32:
                // Target 9 wraps around the board: the previous local target was 32 and the loop
                // in step 29 runs to 32, so 32 + 9 = 41, and 41 − 32 = 9.
                ShowRollUI();
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(9);
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.TargetPos = 9;
                GuideWantedDiceNum = 9;
                ShowGuideStepTipFrame(GuideWantedDiceNum);
                break;
            // 步骤 33
            case (int)Guide1Step.Step33:
                // 22 = 14 + 8, continuing from the opponent's target in step 31.
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(1u);
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(22);
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(1u).GamePlayerData.TargetPos = 22;
                GuideWantedDiceNum = 8;
                ShowGuideStepTipFrame(GuideWantedDiceNum);
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.PlayGuideRollAnim(8);
                break;
            // 步骤 34
            case (int)Guide1Step.Step34:
                // The prison tips and the bail tip are shown for the local account, and ActiveCeil
                // becomes cell 17. No target or roll is set in this step.
                GuideShowPrisonTips(Singleton<MainPlayer>.Instance.AccountID);
                ShowGuideTips("缴纳保释金可以快速逃出监狱！");
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(Singleton<MainPlayer>.Instance.AccountID);
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(17);
                break;
            // 步骤 35
            case (int)Guide1Step.Step35:
                _ui._singleButtonQuit.gameObject.SetActive(false);
                // Closing the marker first means it is reopened on cell 32 from a closed state,
                // whatever the earlier steps left showing.
                CloseActivePlayerRecommondPos();


                _ui._guide5Tips1.SetActive(true);
                ShowActivePlayerRecommondPos(32, Singleton<MainPlayer>.Instance.AccountID);
                break;

            // 步骤 36
            case (int)Guide1Step.Step36:
                // 32 = 22 + 10, continuing from the opponent's target in step 33.
                // CloseActivePlayerTargetPos runs before the turn passes to player 1u.
                CloseActivePlayerTargetPos();
                Singleton<GameModule>.Instance.GGameRule.GuideSetActivePlayer(1u);
                Singleton<GameModule>.Instance.GMap.ActiveCeil = Singleton<GameModule>.Instance.GMap.GetCeil(32);
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(1u).GamePlayerData.TargetPos = 32;
                GuideWantedDiceNum = 10;
                ShowGuideStepTipFrame(GuideWantedDiceNum);
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.PlayGuideRollAnim(10);
                break;
            // 步骤 37
            case (int)Guide1Step.Step37:
                // This is the only case that sends a request through NewGuidenetWork.
                _ui._guide5Tips3.SetActive(true);
                Singleton<MainPlayer>.Instance.Guide_schedule[0] = (uint)n;
                Singleton<MainPlayer>.Instance.Guide_schedule[0] = 37;
                // ClientGuideStep here still holds the n of the previous completed call, because
                // this method writes n to it only after the switch ends.
                Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep); //第一关引导完毕
                break;

        }
        // This runs for every n that got past the two early returns, including values with no
        // case, and always after the case body, so the cases see the previous value while they
        // run.
        Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep = n;
    }
}
