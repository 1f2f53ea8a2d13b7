/*
 * Drives the UI for a staged face-up/face-down betting mini-game, plus the starting asset-rank
 * sprites, the per-seat cards on the map and the chance-card buttons. Calls that set up state
 * (ShowMiniGameTips, ShowMiniGameStake, ShowGameResult, ShowMiniGameStop) change widgets. Button
 * handlers (ChooseStake, PlayerMiniGameChoice, StopMiniGame) only send operations through
 * GNetWork. Scheduler timers chain the display: ShowGameResult schedules OnShowGameResult, which
 * schedules OnCloseMiniGameResultTimer, and a win also schedules OnTimeShowgametips to open the
 * next round. The methods share the _ui widget set, the GameAction on the current map cell, and
 * the OpeningGameUI list of open panels. Most timer callbacks return early once _ui is gone or
 * isInGame is false.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Script.Common;
using telnorix.proto.msg;
public partial class GameUIControl : UIBase
{


    /// <summary>
    /// Gives 1st to the seat uipos and hands out the lower ranks clockwise through the seat order
    /// 1→2→3→4, wrapping around. Example with 4 players and uipos 3: p3 gets 1st, p4 2nd, p1 3rd,
    /// p2 4th. A uipos with no branch, or a player count other than 2, 3 or 4, leaves every rank
    /// sprite unchanged.
    /// </summary>
    public void SetStartAssetRank(int uipos)
    {
        if (GameModule.Instance.GGameRule.AllPlayers.Count == 4)
        {
            if (uipos == 1)
            {
                _ui._p1AssetRank.spriteName = "1st";
                _ui._p2AssetRank.spriteName = "2nd";
                _ui._p3AssetRank.spriteName = "3rd";
                _ui._p4AssetRank.spriteName = "4th";
            }
            else if (uipos == 2)
            {
                _ui._p2AssetRank.spriteName = "1st";
                _ui._p3AssetRank.spriteName = "2nd";
                _ui._p4AssetRank.spriteName = "3rd";
                _ui._p1AssetRank.spriteName = "4th";
            }
            else if (uipos == 3)
            {
                _ui._p3AssetRank.spriteName = "1st";
                _ui._p4AssetRank.spriteName = "2nd";
                _ui._p1AssetRank.spriteName = "3rd";
                _ui._p2AssetRank.spriteName = "4th";
            }
            else if (uipos == 4)
            {
                _ui._p4AssetRank.spriteName = "1st";
                _ui._p1AssetRank.spriteName = "2nd";
                _ui._p2AssetRank.spriteName = "3rd";
                _ui._p3AssetRank.spriteName = "4th";
            }
        }
        else if (GameModule.Instance.GGameRule.AllPlayers.Count == 3)
        {
            // With three players the rotation runs over seats 1, 3 and 4 only, so seat 2 is never
            // ranked. uipos 2 matches no branch here.
            if (uipos == 1)
            {
                _ui._p1AssetRank.spriteName = "1st";
                _ui._p3AssetRank.spriteName = "2nd";
                _ui._p4AssetRank.spriteName = "3rd";
            }
            else if (uipos == 3)
            {
                _ui._p3AssetRank.spriteName = "1st";
                _ui._p4AssetRank.spriteName = "2nd";
                _ui._p1AssetRank.spriteName = "3rd";
            }
            else if (uipos == 4)
            {
                _ui._p4AssetRank.spriteName = "1st";
                _ui._p1AssetRank.spriteName = "2nd";
                _ui._p3AssetRank.spriteName = "3rd";
            }
        }
        else if (GameModule.Instance.GGameRule.AllPlayers.Count == 2)
        {
            // With two players only seats 1 and 3 are used: the seat at uipos is 1st and the other
            // seat is 2nd.
            if (uipos == 1)
            {
                _ui._p1AssetRank.spriteName = "1st";
                _ui._p3AssetRank.spriteName = "2nd";
            }
            else if (uipos == 3)
            {
                _ui._p3AssetRank.spriteName = "1st";
                _ui._p1AssetRank.spriteName = "2nd";
            }
        }
    }



    public void ShowPlayerCard(uint playerid)
    {
        // Only the seat-1 branch needs UI resources, but the method returns before any seat is
        // handled when _ui is null.
        if (_ui == null)
        {
            return;
        }
        PlayerController playercontroller = GameModule.Instance.GGameRule.GetPlayerByID(playerid);
        if (playercontroller == null)
        {
            return;
        }

        // Only seat 1 has its frame and face textures loaded before it is shown. Seats 2 to 4 are
        // just activated with whatever textures they already carry, and a seat outside 1 to 4 does
        // nothing.
        switch (playercontroller.GamePlayerData.GameUIPosition)
        {
            case 1:
                {
                    // The card id is read from the local account's player data, not from playerid.
                    // Quality and ItemType for that id then come from the chance-card config.
                    int id = GameModule.Instance.GGameRule.GetPlayerByID(MainPlayer.Instance.AccountID).GamePlayerData.MyCardID;
                    int quality = MonoSingleton<Boot>.Instance.ChanceCardConfigData.GetItemCardData(id).CardQuality;
                    // The face texture path is a fixed prefix plus the numeric ItemType; for
                    // example, ItemType 7 gives "Prefabs_UI/Chancecard/cardtexture_7".
                    // ShowChanceTips builds the same path.
                    string kapai = "Prefabs_UI/Chancecard/cardtexture_" + MonoSingleton<Boot>.Instance.ChanceCardConfigData.GetItemCardData(id).ItemType.ToString();

                    Texture tQuality = null;

                    // Quality 3, 2 and 1 each pick a frame texture. Any other quality leaves
                    // tQuality null, so the frame material keeps its current texture.
                    switch (quality)
                    {
                        case 3:
                            tQuality = ResourceLoadManager.Instance.GetResources("Prefabs_UI/Chancecard/ka_jin", true) as Texture;
                            break;
                        case 2:
                            tQuality = ResourceLoadManager.Instance.GetResources("Prefabs_UI/Chancecard/ka_yin", true) as Texture;
                            break;
                        case 1:
                            tQuality = ResourceLoadManager.Instance.GetResources("Prefabs_UI/Chancecard/ka_pu", true) as Texture;
                            break;
                        default:
                            break;
                    }

                    if (tQuality != null)
                    {
                        GameModule.Instance.GMap.Player1Card.transform.FindChild("MainCard/CardFrame").renderer.material.SetTexture("_MainTex", tQuality);
                    }

                    Texture t = null;

                    t = ResourceLoadManager.Instance.GetResources(kapai, false) as Texture;
                    if (t != null)
                    {
                        GameModule.Instance.GMap.Player1Card.transform.FindChild("MainCard/CardTexture").renderer.material.SetTexture("_MainTex", t);
                    }
                    // The card is activated even when one or both textures failed to load.
                    GameModule.Instance.GMap.Player1Card.SetActive(true);
                    break;
                }
            case 2:
                GameModule.Instance.GMap.Player2Card.SetActive(true);
                break;
            case 3:
                GameModule.Instance.GMap.Player3Card.SetActive(true);
                break;
            case 4:
                GameModule.Instance.GMap.Player4Card.SetActive(true);
                break;
            default:
                break;
        }
    }
    public void ClosePlayerCard(uint playerid)
    {
        // Mirrors ShowPlayerCard by hiding the seat's card object. It touches only map objects and
        // does not check _ui; an unknown player or a seat outside 1 to 4 does nothing.
        PlayerController playercontroller = GameModule.Instance.GGameRule.GetPlayerByID(playerid);
        if (playercontroller == null)
        {
            return;
        }
        switch (playercontroller.GamePlayerData.GameUIPosition)
        {
            case 1:
                GameModule.Instance.GMap.Player1Card.SetActive(false);
                break;
            case 2:
                GameModule.Instance.GMap.Player2Card.SetActive(false);
                break;
            case 3:
                GameModule.Instance.GMap.Player3Card.SetActive(false);
                break;
            case 4:
                GameModule.Instance.GMap.Player4Card.SetActive(false);
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// 显示小游戏提示
    /// </summary>
    public void ShowMiniGameTips(uint playerid, int times)
    {

        // Opens or refreshes the mini-game panel for round `times`, expected 1 to 3. The panel is
        // added to OpeningGameUI only on the call that activates it, so refreshing it each round
        // adds no duplicate entries. Any result board from the previous round is hidden first.
        if (_ui == null)
        {
            return;
        }
        if (!_ui._minigameTips.activeSelf)
        {
            _ui._minigameTips.SetActive(true);
            OpeningGameUI.Add(_ui._minigameTips);
        }
        _ui._minigameResult.SetActive(false);


        bool islocalplayer = GameModule.Instance.GGameRule.IsLocalPlayer(playerid);
        PlayerController playercontroller = GameModule.Instance.GGameRule.GetPlayerByID(playerid);
        // currentgameaction is read only in rounds 2 and 3, to show the accumulated reward from
        // StakeNum.
        GameAction currentgameaction = GameModule.Instance.GMap.GameCeil.Action as GameAction;
        //显示
        ShowMiniGamePlayerMsg(playercontroller);
        // The choice and stop buttons are re-enabled only for the local player, after
        // ShowGameResult disabled them. Other clients see the panel without active buttons.
        if (islocalplayer)
        {
            //打开按钮
            _ui._minigameFaceUp.GetComponent<BoxCollider>().enabled = true;
            _ui._minigameFaceUp.spriteName = "buttonlong";
            _ui._minigameFaceDown.GetComponent<BoxCollider>().enabled = true;
            _ui._minigameFaceDown.spriteName = "buttonlong";
            _ui._minigameStop.GetComponent<BoxCollider>().enabled = true;
            _ui._minigameStop.spriteName = "buttonD";
            // Round 1 resets the stake choice: all three stake widgets are enabled again, stake 2
            // is marked as the default, and Stop is greyed and unclickable, so a player cannot
            // stop before the first round.
            if (times == 1)
            {
                _ui._minigameStake1.enabled = true;
                _ui._minigameStake2.enabled = true;
                _ui._minigameStake3.enabled = true;
                _ui._minigameStake1Mark.SetActive(false);
                _ui._minigameStake2Mark.SetActive(true);
                _ui._minigameStake3Mark.SetActive(false);
                _ui._minigameStop.GetComponent<BoxCollider>().enabled = false;
                _ui._minigameStop.spriteName = "buttonE0";
            }
        }

        //三盘筹码
        if (times == 1)
        {
            // The factor doubles each round (x2, x4, x8), and the current reward shows StakeNum ×
            // 2^(times−1) from round 2 on. Example with StakeNum 5000: round 1 shows "0", round 2
            // shows 10000 and round 3 shows 20000. Any other `times` leaves the marks and labels
            // from before.
            _ui._minigameRound1Mark.SetActive(true);
            _ui._minigameRound2Mark.SetActive(false);
            _ui._minigameRound3Mark.SetActive(false);
            _ui._minigameRewardFactor.text = "x2";
            _ui._minigameCurrentReward.text = "0";

        }
        else if (times == 2)
        {
            _ui._minigameRound1Mark.SetActive(false);
            _ui._minigameRound2Mark.SetActive(true);
            _ui._minigameRound3Mark.SetActive(false);
            _ui._minigameRewardFactor.text = "x4";
            _ui._minigameCurrentReward.text = GetMoneyStrBuildingUI(currentgameaction.StakeNum * 2);

        }
        else if (times == 3)
        {
            _ui._minigameRound1Mark.SetActive(false);
            _ui._minigameRound2Mark.SetActive(false);
            _ui._minigameRound3Mark.SetActive(true);
            _ui._minigameRewardFactor.text = "x8";
            _ui._minigameCurrentReward.text = GetMoneyStrBuildingUI(currentgameaction.StakeNum*4);
        }
        // The name is wrapped in colour markup. The player is looked up again by id rather than
        // reusing playercontroller.
        _ui._minigamePlayerName.text = string.Format("[ff0000]{0}[-]正在游戏", GameModule.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.PlayerName);

        // The "someone is playing" banner is shown only when the player is not the local account.
        if (MainPlayer.Instance.AccountID == playerid)
        {
            _ui._minigamePlayingPlayer.SetActive(false);
        }
        else
        {
            _ui._minigamePlayingPlayer.SetActive(true);
        }

        #region 获取筹码



        // The three stakes are 5%, 10% and 15% of DefaultInitCash, truncated to int. Example with
        // 200000: 10000, 20000 and 30000. These labels are for display only; ChooseStake sends
        // just the index 1 to 3.
        _ui._minigameStake1Num.text = GetMoneyStrBuildingUI((int)(GameModule.Instance.GGameRule.DefaultInitCash * 0.05));
        _ui._minigameStake2Num.text = GetMoneyStrBuildingUI((int)(GameModule.Instance.GGameRule.DefaultInitCash * 0.1));
        _ui._minigameStake3Num.text = GetMoneyStrBuildingUI((int)(GameModule.Instance.GGameRule.DefaultInitCash * 0.15));

        #endregion
    }
    /// <summary>
    /// 显示其他玩家正在豪赌
    /// </summary>
    /// <param name="playerid"></param>
    public void ShowOtherPlayingGame(uint playerid)
    {
        // Unlike ShowMiniGameTips, this adds the banner to OpeningGameUI on every call without
        // checking whether it is already active. The text goes into the child named "lb".
        _ui._minigameOthersPlaying.SetActive(true);
        OpeningGameUI.Add(_ui._minigameOthersPlaying);
        _ui._minigameOthersPlaying.transform.FindChild("lb").GetComponent<UILabel>().text = string.Format("[ff0000]{0}[-] 正在豪赌中", GameModule.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.PlayerName);
    }
    /// <summary>
    /// 显示小游戏玩家信息
    /// </summary>
    /// <param name="pc"></param>
    public void ShowMiniGamePlayerMsg(PlayerController pc)
    {
        // A null pc leaves the panel as it was. All six prop slots are hidden first, so slots left
        // over from a previously shown player do not remain visible. The portrait is not set here;
        // it arrives through the SetMiniPalyerIcon callback given to LoadPhoto.
        if (pc != null)
        {
            _ui._minigameMsgProp1.SetActive(false);
            _ui._minigameMsgProp2.SetActive(false);
            _ui._minigameMsgProp3.SetActive(false);
            _ui._minigameMsgProp4.SetActive(false);
            _ui._minigameMsgProp5.SetActive(false);
            _ui._minigameMsgProp6.SetActive(false);
            MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(pc.GamePlayerData.PlayerID.ToString(), SetMiniPalyerIcon, string.Empty);
            _ui._minigameMsgPlayerName.text = pc.GamePlayerData.PlayerName;
            // Honour and charm values are mapped to title records through CharmHonourData. The
            // charm title depends on gender: 1 picks the boy title and any other value the girl
            // title.
            HonourData h = MonoSingleton<Boot>.Instance.CharmHonourData.GetHonourDataByValue(pc.GamePlayerData.Honour);
            _ui._minigameMsgPlayerHonour.text = h.honourtitle;
            CharmData c = MonoSingleton<Boot>.Instance.CharmHonourData.GetCharmDataByValue(pc.GamePlayerData.Charm);
            if (pc.GamePlayerData.Gender == 1)
            {
                _ui._minigameMsgPlayerCharm.text = c.charmtitleboy;
            }
            else
            {
                _ui._minigameMsgPlayerCharm.text = c.charmtitlegril;
            }
           
            _ui._minigameMsgPlayerStateName.text = pc.GamePlayerData.Signature;
            // Slots are filled in order from MyItem[0] to MyItem[5], and items past the sixth are
            // never shown. Example with 2 items: slots 1 and 2 show, slots 3 to 6 stay hidden.
            // Each slot's background and quality sprite names end in the prop's quanlity value, so
            // quanlity 3 gives "qualityBG3" and "quality3".
            if (pc.GamePlayerData.MyItem.Count >= 1)
            {
                _ui._minigameMsgProp1.SetActive(true);
                _ui._minigameMsgProp1Icon.spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[0].id).spritename;
                _ui._minigameMsgProp1Bg.spriteName = string.Format("qualityBG{0}", MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[0].id).quanlity.ToString());
                _ui._minigameMsgProp1Quality.spriteName = "quality" + MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[0].id).quanlity.ToString();

            }
            if (pc.GamePlayerData.MyItem.Count >= 2)
            {
                _ui._minigameMsgProp2.SetActive(true);
                _ui._minigameMsgProp2Icon.spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[1].id).spritename;
                _ui._minigameMsgProp2Bg.spriteName = string.Format("qualityBG{0}", MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[1].id).quanlity.ToString());
                _ui._minigameMsgProp2Quality.spriteName = "quality" + MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[1].id).quanlity.ToString();

            }
            if (pc.GamePlayerData.MyItem.Count >= 3)
            {
                _ui._minigameMsgProp3.SetActive(true);
                _ui._minigameMsgProp3Icon.spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[2].id).spritename;
                _ui._minigameMsgProp3Bg.spriteName = string.Format("qualityBG{0}", MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[2].id).quanlity.ToString());
                _ui._minigameMsgProp3Quality.spriteName = "quality" + MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[2].id).quanlity.ToString();

            }
            if (pc.GamePlayerData.MyItem.Count >= 4)
            {
                _ui._minigameMsgProp4.SetActive(true);
                _ui._minigameMsgProp4Icon.spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[3].id).spritename;
                _ui._minigameMsgProp4Bg.spriteName = string.Format("qualityBG{0}", MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[3].id).quanlity.ToString());
                _ui._minigameMsgProp4Quality.spriteName = "quality" + MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[3].id).quanlity.ToString();

            }
            if (pc.GamePlayerData.MyItem.Count >= 5)
            {
                _ui._minigameMsgProp5.SetActive(true);
                _ui._minigameMsgProp5Icon.spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[4].id).spritename;
                _ui._minigameMsgProp5Bg.spriteName = string.Format("qualityBG{0}", MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[4].id).quanlity.ToString());
                _ui._minigameMsgProp5Quality.spriteName = "quality" + MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[4].id).quanlity.ToString();

            }
            if (pc.GamePlayerData.MyItem.Count >= 6)
            {
                _ui._minigameMsgProp6.SetActive(true);
                _ui._minigameMsgProp6Icon.spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[5].id).spritename;
                _ui._minigameMsgProp6Bg.spriteName = string.Format("qualityBG{0}", MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[5].id).quanlity.ToString());
                _ui._minigameMsgProp6Quality.spriteName = "quality" + MonoSingleton<Boot>.Instance.PropConfigData.GetPropData((int)pc.GamePlayerData.MyItem[5].id).quanlity.ToString();

            }
        }
    }
    /// <summary>
    /// 设置小游戏中玩家头像的回调
    /// </summary>
    /// <param name="vTex"></param>
    public void SetMiniPalyerIcon(Texture2D vTex)
    {
        // This is the photo callback. It does not know which player the texture belongs to and
        // reads the current GameAction's GamePlayer only to choose a fallback. A null texture
        // becomes the default picture: gender 0 picks mWomanPic, anything else picks mManPic. The
        // widget is then forced to 75×75 whatever the texture's size.
        if (_ui == null)
        {
            return;
        }
        PlayerController mpc = (GameModule.Instance.GMap.GameCeil.Action as GameAction).GamePlayer;
        if (mpc == null)
        {
            return;
        }
        if (vTex == null)
        {
            if (mpc.GamePlayerData.Gender == 0)
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
            }
            else
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
            }
        }
        _ui._minigameMsgPlayerIcon.mainTexture = vTex;
        _ui._minigameMsgPlayerIcon.width = 75;
        _ui._minigameMsgPlayerIcon.height = 75;

    }
    /// <summary>
    /// 选择押注筹码
    /// </summary>
    /// <param name="go"></param>
    public void ChooseStake(GameObject go)
    {
        // Click handler keyed on the clicked object's name. Any click first turns auto mode off if
        // it is on. A request is sent only when the clicked stake is not already marked, and the
        // marks themselves change in ShowMiniGameStake, not here.
        if (_ui == null)
        {
            return;
        }
        if (GameModule.Instance.GGameRule.GetPlayerByID(MainPlayer.Instance.AccountID).GamePlayerData.IsAuto)
        {
            GameModule.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }

        CommonFunction.DebugLog("Click Choose Stake..." + go.name, LogType.Log);
        switch (go.name)
        {
            case "Stake1":
                if (!_ui._minigameStake1Mark.activeSelf)
                {
                    GameModule.Instance.GNetWork.SendPlayerOptMiniGame(PlayerOptMiniGame.MiniGameOptType.CHOOSE_GAMEBLE, 1);
                }
                break;
            case "Stake2":
                if (!_ui._minigameStake2Mark.activeSelf)
                {
                    GameModule.Instance.GNetWork.SendPlayerOptMiniGame(PlayerOptMiniGame.MiniGameOptType.CHOOSE_GAMEBLE, 2);
                }
                break;
            case "Stake3":
                if (!_ui._minigameStake3Mark.activeSelf)
                {
                    GameModule.Instance.GNetWork.SendPlayerOptMiniGame(PlayerOptMiniGame.MiniGameOptType.CHOOSE_GAMEBLE, 3);
                }
                break;
            default:
                break;
        }
    }
    //玩家选择小游戏
    public void PlayerMiniGameChoice(GameObject go)
    {
        // FaceUp sends PLAY_GAME with 1 and FaceDown with 2. These are the same codes
        // ShowGameResult receives as mychoice to highlight the pressed button. Other object names
        // send nothing, although auto mode has already been turned off.
        if (_ui == null)
        {
            return;
        }
        if (GameModule.Instance.GGameRule.GetPlayerByID(MainPlayer.Instance.AccountID).GamePlayerData.IsAuto)
        {
            GameModule.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }

        switch (go.name)
        {
            case "FaceUp":
                GameModule.Instance.GNetWork.SendPlayerOptMiniGame(PlayerOptMiniGame.MiniGameOptType.PLAY_GAME, 1);
                break;
            case "FaceDown":
                GameModule.Instance.GNetWork.SendPlayerOptMiniGame(PlayerOptMiniGame.MiniGameOptType.PLAY_GAME, 2);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 显示小游戏结果
    /// </summary>
    /// <param name="result"></param>
    public void ShowGameResult(uint playerid, int result, int mychoice, int gameround)
    {
        // mychoice 1 or 2 highlights the chosen button and greys the other; any other value leaves
        // both sprites alone. All three buttons are made unclickable until ShowMiniGameTips
        // re-enables them for the local player.
        if (_ui == null)
        {
            return;
        }
        //显示玩家自己的选择
        if (mychoice == 1)
        {
            _ui._minigameFaceUp.spriteName = "buttonlow";
            _ui._minigameFaceDown.spriteName = "buttongray";
        }
        else if (mychoice == 2)
        {
            _ui._minigameFaceUp.spriteName = "buttongray";
            _ui._minigameFaceDown.spriteName = "buttonlow";
        }
        _ui._minigameFaceUp.gameObject.GetComponent<BoxCollider>().enabled = false;
        _ui._minigameFaceDown.gameObject.GetComponent<BoxCollider>().enabled = false;
        _ui._minigameStop.gameObject.GetComponent<BoxCollider>().enabled = false;
        // Both outcomes hide the result board now and schedule OnShowGameResult 2 s later.
        if (result == 1)
        {
            _ui._minigameResultWin.SetActive(true);
            _ui._minigameResultLose.SetActive(false);
            _ui._minigameResult.SetActive(false);
            // Only a win schedules the next round: OnTimeShowgametips reopens the tips at the same
            // 2 s mark.
            Scheduler.Instance.AddTimer(2f, false, OnTimeShowgametips);
        }
        else
        {
            _ui._minigameResultWin.SetActive(false);
            _ui._minigameResultLose.SetActive(true);
            _ui._minigameResult.SetActive(false);
        }
        Scheduler.Instance.AddTimer(2f, false, OnShowGameResult);
    }

    /// <summary>
    /// Scheduled by ShowGameResult after a win. It shows round GameTimes + 1 for the current
    /// action's player; for example, GameTimes 1 opens round 2 with the x4 factor. It returns early
    /// if _ui is gone, the game has ended or the action has no player.
    /// </summary>
    public void OnTimeShowgametips()
    {
        if (_ui == null)
        {
            return;
        }
        if (!GameModule.Instance.isInGame) return;
        if ((GameModule.Instance.GMap.GameCeil.Action as GameAction).GamePlayer == null)
        {
            return;
        }

        uint playerid = (GameModule.Instance.GMap.GameCeil.Action as GameAction).GamePlayer.GamePlayerData.PlayerID;
        int gametimes = (GameModule.Instance.GMap.GameCeil.Action as GameAction).GameTimes;
       
        ShowMiniGameTips(playerid, gametimes + 1);
    }
    /// <summary>
    ///小游戏结果版面，正常显示
    /// </summary>
    public void OnShowGameResult()
    {
        // Shows the result board and hides it 1.5 s later. Together with ShowGameResult's 2 s
        // delay, the board is visible from about 2 s to 3.5 s after the result arrives. The extra
        // null check on _minigameResult covers a panel that is gone while _ui remains.
        if (_ui == null)
        {
            return;
        }
        if (!GameModule.Instance.isInGame) return;
        CommonFunction.DebugLog("ShowGameResult", LogType.Log);
        if (_ui._minigameResult == null) return;
        _ui._minigameResult.SetActive(true);
        Scheduler.Instance.AddTimer(1.5f, false, OnCloseMiniGameResultTimer);
    }
    /// <summary>
    /// 关闭小游戏结果
    /// </summary>
    public void OnCloseMiniGameResultTimer()
    {
        // Hides only the result board and leaves the tips panel and reward tips as they are.
        if (_ui == null)
        {
            return;
        }
        if (!GameModule.Instance.isInGame) return;
        _ui._minigameResult.SetActive(false);
    }
    public void OnShowGameRewardTimer()
    {
        // Scheduled by ShowMiniGameStop 2 s after a local win. It calls DesGameModel, shows the
        // reward tips, and calls CloseMiniGameTips 1 s later, which calls DesGameModel again. The
        // panel therefore closes 3 s after the stop, the same as the loss path.
        if (_ui == null)
        {
            return;
        }
        if (!GameModule.Instance.isInGame) return;
        GameAction ac = (GameModule.Instance.GMap.GameCeil.Action as GameAction);
        ac.DesGameModel();
        _ui._minigameRewardTips.SetActive(true);
        Scheduler.Instance.AddTimer(1f, false, CloseMiniGameTips);
    }
    /// <summary>
    /// 停止小游戏
    /// </summary>
    public void StopMiniGame(GameObject go)
    {
        // Like the other button handlers, it first turns auto mode off. It then sends STOP_GAME
        // with operand 0. No _ui check is made because no widget is touched.
        if (GameModule.Instance.GGameRule.GetPlayerByID(MainPlayer.Instance.AccountID).GamePlayerData.IsAuto)
        {
            GameModule.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }

        GameModule.Instance.GNetWork.SendPlayerOptMiniGame(PlayerOptMiniGame.MiniGameOptType.STOP_GAME, 0);
    }
    /// <summary>
    /// 停止小游戏赢得，赢(* 继续游戏)，输(* 结束游戏)
    /// </summary>
    public void ShowMiniGameStop(bool islocalplayer, int gameRound, int result, int income)
    {
        // The local player's panel closes by timer: after the reward tips on result 1, or directly
        // after 3 s otherwise. Other clients hide the "playing" banner and get a one-line summary
        // for the current action's player instead.
        if (_ui == null)
        {
            return;
        }
        if ((GameModule.Instance.GMap.GameCeil.Action as GameAction).GamePlayer == null)
        {
            return;
        }

        GameAction ac = (GameModule.Instance.GMap.GameCeil.Action as GameAction);

        if (islocalplayer)
        {
            if (result == 1)
            {
                // If gameRound is outside 1 to 3, the reward label keeps its previous text, but
                // the reward tips are still scheduled.
                if (gameRound >= 1 && gameRound <= 3)
                {
                    string desc = string.Empty;
                    // A negative income is reported as a loss of its absolute value. Example:
                    // −30000 is passed to CutNumber as 30000 with 10000, inside the loss message.
                    if (income < 0)
                    {
                        desc = string.Format("很遗憾，你输掉了[ff0000]{0}[-]", CommonFunction.CutNumber(-income, 10000));
                    }
                    else
                    {
                        desc = string.Format("恭喜你赢得了[ff0000]{0}[-]", CommonFunction.CutNumber(income, 10000));
                    }

                    _ui._minigameRewardNum.text = desc;
                }

                Scheduler.Instance.AddTimer(2f, false, OnShowGameRewardTimer);
            }
            else
            {
                Scheduler.Instance.AddTimer(3f, false, CloseMiniGameTips);
            }
        }
        else
        {
            _ui._minigameOthersPlaying.SetActive(false);
            ShowOthersMinigameResult(ac.GamePlayer.GamePlayerData.PlayerID, result, income);
        }
    }
    public void ShowOthersMinigameResult(uint playerid, int result, int rewardnum)
    {
        // This panel is added to OpeningGameUI on each call. rewardnum is divided by 10000 with
        // integer division before Abs, so the amount is truncated toward zero: −25000 shows "2"
        // and 9999 shows "0". result 1 selects the gain wording and any other value the loss
        // wording, with the same amount.
        _ui._minigameOthersPlayingResult.SetActive(true);
        OpeningGameUI.Add(_ui._minigameOthersPlayingResult);
        if (result == 1)
        {
            _ui._minigameOthersPlayingResult.transform.FindChild("lb").GetComponent<UILabel>().text = string.Format("[ff0000]{0}[-] 豪赚了 [ff0000]{1}[-] W", GameModule.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.PlayerName, Mathf.Abs(rewardnum / 10000).ToString());
        }
        else
        {
            _ui._minigameOthersPlayingResult.transform.FindChild("lb").GetComponent<UILabel>().text = string.Format("[ff0000]{0}[-] 失去了 [ff0000]{1}[-] W", GameModule.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.PlayerName, Mathf.Abs(rewardnum / 10000).ToString());
        }
    }
    /// <summary>
    /// 显示小游戏中选择的押注数量
    /// </summary>
    /// <param name="n"></param>
    public void ShowMiniGameStake(int n)
    {
        // n from 1 to 3 marks exactly that stake; any other n leaves the marks unchanged. In every
        // case all three stake widgets are disabled. In this file they are re-enabled only by
        // round 1 of ShowMiniGameTips, so the stake is fixed for the later rounds.
        if (_ui == null)
        {
            return;
        }
        CommonFunction.DebugLog("Show minigame Stake..." + n, LogType.Log);
        switch (n)
        {
            case 1:
                _ui._minigameStake1Mark.SetActive(true);
                _ui._minigameStake2Mark.SetActive(false);
                _ui._minigameStake3Mark.SetActive(false);
                break;
            case 2:
                _ui._minigameStake1Mark.SetActive(false);
                _ui._minigameStake2Mark.SetActive(true);
                _ui._minigameStake3Mark.SetActive(false);
                break;
            case 3:
                _ui._minigameStake1Mark.SetActive(false);
                _ui._minigameStake2Mark.SetActive(false);
                _ui._minigameStake3Mark.SetActive(true);
                break;
            default:
                break;
        }
        _ui._minigameStake1.enabled = false;
        _ui._minigameStake2.enabled = false;
        _ui._minigameStake3.enabled = false;
    }
    /// <summary>
    /// 关闭小游戏提示
    /// </summary>
    public void CloseMiniGameTips()
    {
        // The stake mark is reset to the default stake 2, ready for the next game. The result
        // board, tips and reward tips are hidden, and the action's game model is destroyed.
        // Finish-turn is sent only when the local account is the active player, so each client
        // closes its own panel but only the active one ends the turn. The tips are then dropped
        // from OpeningGameUI.
        if (_ui == null)
        {
            return;
        }
        if (!GameModule.Instance.isInGame) return;
        _ui._minigameStake1Mark.SetActive(false);
        _ui._minigameStake2Mark.SetActive(true);
        _ui._minigameStake3Mark.SetActive(false);
        _ui._minigameResult.SetActive(false);
        _ui._minigameTips.SetActive(false);

        _ui._minigameRewardTips.SetActive(false);
        (GameModule.Instance.GMap.GameCeil.Action as GameAction).DesGameModel();
        if (GameModule.Instance.GGameRule.IsActivePlayer(MainPlayer.Instance.AccountID))
        {
            GameModule.Instance.GNetWork.SendPlayerFinishTurn();
        }
        OpeningGameUI.Remove(_ui._minigameTips);
    }

    public void CloseOthersMiniGameTips()
    {
        // Both banners are closed through a DisActiveSelf component, which is added on first use
        // and reused afterwards. Neither banner is removed from OpeningGameUI here.
        if (_ui == null)
        {
            return;
        }
        if (!GameModule.Instance.isInGame) return;
        DisActiveSelf resultdas = _ui._minigameOthersPlayingResult.GetComponent<DisActiveSelf>();
        DisActiveSelf playingdas = _ui._minigameOthersPlaying.GetComponent<DisActiveSelf>();
        if (resultdas != null)
        {
            resultdas.DisActive();
        }
        else
        {
            _ui._minigameOthersPlayingResult.AddComponent<DisActiveSelf>().DisActive();
        }
        if (playingdas != null)
        {
            playingdas.DisActive();
        }
        else
        {
            _ui._minigameOthersPlaying.AddComponent<DisActiveSelf>().DisActive();
        }
    }

    /// <summary>
    /// Exactly one of the four chance buttons is left active on every path. A showtype other than 1
    /// always shows the use-prop button, for any player. With showtype 1, another player's card
    /// shows the net-player button. The local player gets the get-prop button for ItemType 15 to 18
    /// and the normal button for every other type, and only that local showtype-1 case plays the
    /// sound.
    /// </summary>
    public void ShowChanceTips(uint playerid, int id, int showtype)
    {
        if (_ui == null)
        {
            return;
        }
        int type = MonoSingleton<Boot>.Instance.ChanceCardConfigData.GetItemCardData(id).ItemType;
        if (type == 15 || type == 16 || type == 17 || type == 18)
        {
            if (showtype == 1)
            {
                if (GameModule.Instance.GGameRule.IsLocalPlayer(playerid))
                {
                    _ui._chanceNormalCardButton.SetActive(false);
                    _ui._chanceGetPropCardButton.SetActive(true);
                    _ui._chanceUsePropCardButton.SetActive(false);
                    _ui._chanceNetPlayerButton.SetActive(false);
                    PlaySoundManager.PlaySoundOneShot("sys_chancecard");
                }
                else
                {
                    _ui._chanceNormalCardButton.SetActive(false);
                    _ui._chanceGetPropCardButton.SetActive(false);
                    _ui._chanceUsePropCardButton.SetActive(false);
                    _ui._chanceNetPlayerButton.SetActive(true);
                }
            }
            else
            {
                _ui._chanceNormalCardButton.SetActive(false);
                _ui._chanceGetPropCardButton.SetActive(false);
                _ui._chanceUsePropCardButton.SetActive(true);
                _ui._chanceNetPlayerButton.SetActive(false);
            }
        }
        else
        {
            if (showtype == 1)
            {
                if (GameModule.Instance.GGameRule.IsLocalPlayer(playerid))
                {
                    _ui._chanceNormalCardButton.SetActive(true);
                    _ui._chanceGetPropCardButton.SetActive(false);
                    _ui._chanceUsePropCardButton.SetActive(false);
                    _ui._chanceNetPlayerButton.SetActive(false);
                    PlaySoundManager.PlaySoundOneShot("sys_chancecard");
                }
                else
                {
                    _ui._chanceNormalCardButton.SetActive(false);
                    _ui._chanceGetPropCardButton.SetActive(false);
                    _ui._chanceUsePropCardButton.SetActive(false);
                    _ui._chanceNetPlayerButton.SetActive(true);
                }
            }
            else
            {
                _ui._chanceNormalCardButton.SetActive(false);
                _ui._chanceGetPropCardButton.SetActive(false);
                _ui._chanceUsePropCardButton.SetActive(true);
                _ui._chanceNetPlayerButton.SetActive(false);
            }

        }
        // Quality and face texture path come from the same config record and are built the same
        // way as in ShowPlayerCard.
        ShowChanceCard(id, MonoSingleton<Boot>.Instance.ChanceCardConfigData.GetItemCardData(id).CardQuality, "Prefabs_UI/Chancecard/cardtexture_" + MonoSingleton<Boot>.Instance.ChanceCardConfigData.GetItemCardData(id).ItemType.ToString());
    }
}
