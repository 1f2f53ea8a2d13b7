/*
 * Lays out the end-of-game settlement screen and handles its buttons and follow-up prompts.
 * ShowSettlementTips reads the NotifyGameResult held on GGameRule, sets the coin icons, may offer
 * the keep-honour prompt, and then fills the solo or team panel row by row from each result's
 * rank, with GetRewardStr filling each reward cell. The Sure handlers hide the panel, take and
 * clear that stored result, and then either open the prop-strengthen prompt on a loss or quit the
 * game and send a verify code. The keep-honour and strengthen prompts each report the player's
 * choice through GNetWork. Several handlers first send a disable-auto request when the local
 * player is on auto-play. The shared state is _ui, GGameRule.notifyGameResult and
 * GameModule.IsToStrenth.
 */
using UnityEngine;
using telnorix.proto.msg;

public partial class GameUIControl : UIBase
{
    /// <summary>
    /// Fills in and opens the settlement panel. It does nothing when the UI is not built or the
    /// game has ended. The level-up window is shown first, if there is one, then the panel is laid
    /// out from the result message.
    /// </summary>
    public void ShowSettlementTips()
    {
        // Every widget touched below is reached through _ui, so without it there is nothing to lay
        // out and the method leaves before any state changes.
        if (_ui == null)
        {
            return;
        }

        // When isInGame is false the method returns before touching the shade, the level-up window
        // or the coin icons, so a late call leaves every settlement widget as it was.
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }

        // The shade is turned off on every call that passes both guards. This runs before the
        // result is checked, so it is hidden even when no result is stored and no panel opens.
        _ui.WinEffShade.SetActive(false);

        // LevelUpData is only tested for null here and is not cleared, so every call made while it
        // is set opens the level-up window again.
        if (Singleton<MainPlayer>.Instance.LevelUpData != null)
        {
          Singleton<UISystem>.Instance.ShowGameUI("LevelUpUI");
          // Only the level field of LevelUpData is passed on. SetInfos is called after ShowGameUI
          // has been asked to open LevelUpUI, so the window is opened before its info is set.
          Singleton<UISystem>.Instance.LevelUpUI.SetInfos(Singleton<MainPlayer>.Instance.LevelUpData.level);
        }

        // The result is read from the game rule each time. The Sure handlers later clear it to
        // null, so calling this after confirmation shows the coin icons only and fills no player
        // rows.
        NotifyGameResult notifyGameResult = Singleton<GameModule>.Instance.GGameRule.notifyGameResult;

        // Every coin icon in both layouts is set before the mode is known, so whichever panel is
        // opened matches the difficulty. Gold difficulty uses "gold", and every other difficulty
        // uses "caidou".
        if (Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == GameDifficulty.GD_GOLD)
        {
          _ui._settlementP1Coinsingle.spriteName = "gold";
          _ui._settlementP2Coinsingle.spriteName = "gold";
          _ui._settlementP3Coinsingle.spriteName = "gold";
          _ui._settlementP4Coinsingle.spriteName = "gold";
          _ui._settlementP1Cointeam.spriteName = "gold";
          _ui._settlementP2Cointeam.spriteName = "gold";
          _ui._settlementP3Cointeam.spriteName = "gold";
          _ui._settlementP4Cointeam.spriteName = "gold";

        }
        else
        {
          _ui._settlementP1Coinsingle.spriteName = "caidou";
          _ui._settlementP2Coinsingle.spriteName = "caidou";
          _ui._settlementP3Coinsingle.spriteName = "caidou";
          _ui._settlementP4Coinsingle.spriteName = "caidou";
          _ui._settlementP1Cointeam.spriteName = "caidou";
          _ui._settlementP2Cointeam.spriteName = "caidou";
          _ui._settlementP3Cointeam.spriteName = "caidou";
          _ui._settlementP4Cointeam.spriteName = "caidou";
        }
        // When no result is stored, neither panel is activated. Apart from the level-up window,
        // nothing new becomes visible, although the shade and the coin sprites have already been
        // changed.
        if (notifyGameResult != null)
        {
          // First pass over all results, made before the panel is chosen. If the local player lost
          // a non-standalone game, the keep-honour prompt is offered with the honour_gold cost.
          // This happens in solo and team modes alike.
          for (int i = 0; i < notifyGameResult.result.Count;i++ )
          {
                // The local player is matched by account id. Entries for the other players take no
                // action in this pass and only reach the log line below.
                if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                {
                    if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.LOSE)
                    {
                        // The keep-honour offer passes honour_gold as the gold cost and 0 as the
                        // diamond cost. ShowKeepHonourTips therefore shows the gold prompt, or
                        // closes the prompt when honour_gold is 0. This happens even when the game
                        // type matches neither layout and no settlement panel opens.
                        if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel != GameModel.GM_STAND_ALONE)
                        {
                            Singleton<UISystem>.Instance.GameUI.ShowKeepHonourTips(notifyGameResult.result[i].honour_gold, 0);
                        }
                    }
                }
                // Each result is logged with its accid, rank, chips, gold and honour, whether or
                // not it belongs to the local player, so the log shows the full result list on
                // each call.
                CommonFunction.DebugLog("NotifyGameResult: acc" + notifyGameResult.result[i].accid + "...Rank..." + notifyGameResult.result[i].rank+";chips = "+notifyGameResult.result[i].chips+";gold = "+notifyGameResult.result[i].gold+";honor = "+notifyGameResult.result[i].honour, LogType.Log);
            }

            // Logs the three values that pick the layout below: the model, the game type and the
            // difficulty.
            CommonFunction.DebugLog("ChooseGameTypeModule.Instance.MainGameModel = " + Singleton<ChooseGameTypeModule>.Instance.MainGameModel + "ChooseGameTypeModule.Instance.MainGameType = " + Singleton<ChooseGameTypeModule>.Instance.MainGameType + "ChooseGameTypeModule.Instance.Difficult " + Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty, LogType.Log);
            // Standalone games use the solo layout whatever their game type. Otherwise only the
            // friend and instant single types use it. The team types go to the team layout, and
            // any other type shows no panel.
            if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_STAND_ALONE || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_INSTANT_SINGLE)
            {
                // Only the panel itself is turned on here. Each row is turned on by the case for
                // its rank, and SettlementSingleSure turns all four rows off again. After a Sure,
                // a row stays hidden unless some result carries its rank.
                _ui._settlementSingle.SetActive(true);
                // UpdateGameUI runs on the solo path only, after the panel is shown and before any
                // row is filled. The team path below does not call it.
                UpdateGameUI();
                for (int i = 0; i < notifyGameResult.result.Count; i++)
                {
                    // The rank is logged before the switch, so a rank outside 1 to 4, which skips
                    // every case, still appears in the log.
                    CommonFunction.DebugLog(notifyGameResult.result[i].rank,LogType.Log);
                    // The row is chosen by rank, not by list order, so the server's rank decides
                    // the row. Ranks outside 1 to 4 are skipped, and two results with the same
                    // rank overwrite the same row.
                    switch (notifyGameResult.result[i].rank)
                    {
                   
                        case 1:
                            // Rank 1 fills the top row of the solo panel. Its widgets are the P1
                            // set, whatever the player's seat number.
                            _ui._settlementP1single.SetActive(true);
                            // The headline win or lose banner follows only the local player's
                            // entry. The per-row win and lose icons below are set for every
                            // player.
                            if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                            {
                                // If the local player's rank is outside 1 to 4, no case runs for
                                // them, and both headline objects keep whatever state they had
                                // before.
                                if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.WIN)
                                {
                                    _ui._settlementGameResultSingleWin.SetActive(true);
                                    _ui._settlementGameResultSingleLose.SetActive(false);
                                }
                                else
                                {
                                    _ui._settlementGameResultSingleWin.SetActive(false);
                                    _ui._settlementGameResultSingleLose.SetActive(true);
                                }
                            }
                            else
                            {
                            }
                            // Any res other than WIN, including LOSE and any other value the
                            // message may carry, takes the else branch and shows the lose icon for
                            // this row.
                            if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.WIN)
                            {
                                _ui._settlementP1ResultLose.SetActive(false);
                                _ui._settlementP1ResultWin.SetActive(true);
                            }
                            else
                            {
                                _ui._settlementP1ResultLose.SetActive(true);
                                _ui._settlementP1ResultWin.SetActive(false);
                            }
                            if (Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == GameDifficulty.GD_GOLD)
                            {
                                // In gold difficulty the coin cell shows gold divided back by the
                                // server's gold_coeff, and the badge shows that multiplier.
                                GetRewardStr(notifyGameResult.result[i].gold, notifyGameResult.result[i].gold_coeff, _ui._settlementP1Goldsingle, _ui._settlementP1GoldFactorsingle);
                            }
                            else
                            {
                                // Outside gold difficulty the chips are passed with a fixed coeff
                                // of 100. This shows the chips unchanged and always hides the
                                // multiplier badge.
                                GetRewardStr(notifyGameResult.result[i].chips, 100, _ui._settlementP1Goldsingle, _ui._settlementP1GoldFactorsingle);
                            }
                            // Honour always goes through the server's honour_coeff, in every
                            // difficulty. Its multiplier badge can therefore appear even when the
                            // coin badge is hidden by the fixed coeff of 100.
                            GetRewardStr(notifyGameResult.result[i].honour,notifyGameResult.result[i].honour_coeff,_ui._settlementP1Honoursingle,_ui._settlementP1HonourFactorsingle);
                            // GetPlayerByID must find every accid in the result. A player missing
                            // from the game rule throws here and leaves the rest of the panel
                            // unfilled.
                            PlayerData player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData;
                            // The gender is read once from the PlayerData fetched above. Only 0 is
                            // tested, so negative values and values above 1 all map to the boy
                            // icon.
                            int gender = player.Gender;
                            string _gender = string.Empty;
                            // A gender of 0 shows the girl icon, and any other value shows the boy
                            // icon.
                            if (gender == 0)
                            {
                                _gender = "iconGirl";

                            }
                            else
                            {
                                _gender = "iconBoy";
                            }

                            // The gender sprite and the name go into the P1 row widgets, matching
                            // the rank-1 slot and not the seat number.
                            _ui._settlementP1Sexsingle.spriteName = _gender;
                            _ui._settlementP1Namesingle.text = player.PlayerName;
                            // The colour strip follows the player's seat number from 1 to 4, not
                            // their rank. Any other seat number leaves the sprite as it was.
                            switch (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData.GetSerialNum())
                            {
                                case 1:
                                _ui._settlementP1TeamSpritesingle.spriteName = "jiesuan_blue01";
                                break;
                                case 2:
                                _ui._settlementP1TeamSpritesingle.spriteName = "jiesuan_green";
                                break;
                                case 3:
                                _ui._settlementP1TeamSpritesingle.spriteName = "jiesuan_red01";
                                break;
                                case 4:
                                _ui._settlementP1TeamSpritesingle.spriteName = "jiesuan_yellow";
                                break;
                            }

                            break;
                        case 2:
                            // Rank 2 repeats the rank 1 steps against the P2 widgets. The only
                            // difference is the extra logging of gold or chips before each reward
                            // call.
                            _ui._settlementP2single.SetActive(true);
                            if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                            {
                                // The headline is written by whichever case holds the local
                                // player's entry. Since there is one local entry per result list,
                                // it is normally set once per call.
                                if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.WIN)
                                {
                                    _ui._settlementGameResultSingleWin.SetActive(true);
                                    _ui._settlementGameResultSingleLose.SetActive(false);
                                }
                                else
                                {
                                    _ui._settlementGameResultSingleWin.SetActive(false);
                                    _ui._settlementGameResultSingleLose.SetActive(true);
                                }
                            }
                            else
                            {
                            }
                            if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.WIN)
                            {
                                _ui._settlementP2ResultLose.SetActive(false);
                                _ui._settlementP2ResultWin.SetActive(true);
                            }
                            else
                            {
                                _ui._settlementP2ResultLose.SetActive(true);
                                _ui._settlementP2ResultWin.SetActive(false);
                            }
                            if (Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == GameDifficulty.GD_GOLD)
                            {
                                // Cases 2 to 4 log gold and gold_coeff before the call, but case 1
                                // does not. A coeff of zero is logged here just before
                                // GetRewardStr divides by it.
                                CommonFunction.DebugLog("notifyGameResult.result[i].gold = " + notifyGameResult.result[i].gold + ";coeff = "+notifyGameResult.result[i].gold_coeff, LogType.Log);
                                GetRewardStr(notifyGameResult.result[i].gold, notifyGameResult.result[i].gold_coeff, _ui._settlementP2Goldsingle, _ui._settlementP2GoldFactorsingle);
                            }
                            else
                            {
                                // The raw chips are logged here. With the fixed coeff of 100, the
                                // label below shows the same number.
                                CommonFunction.DebugLog("notifyGameResult.result[i].chips " + notifyGameResult.result[i].chips, LogType.Log);
                                GetRewardStr(notifyGameResult.result[i].chips, 100, _ui._settlementP2Goldsingle, _ui._settlementP2GoldFactorsingle);
                            }
                            GetRewardStr(notifyGameResult.result[i].honour, notifyGameResult.result[i].honour_coeff, _ui._settlementP2Honoursingle, _ui._settlementP2HonourFactorsingle);
                            // GetPlayerByID is called twice for this row: once here for the name
                            // and gender, and once more in the seat switch below. Both calls use
                            // the same accid, so both reach the same player.
                            PlayerData player1 = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData;
                            int gender1 = player1.Gender;
                            string _gender1 = string.Empty;
                            if (gender1 == 0)
                            {
                                _gender1 = "iconGirl";

                            }
                            else
                            {
                                _gender1 = "iconBoy";
                            }
                            // Here the name is written before the gender sprite, the reverse of
                            // rank 1. The two writes go to separate widgets, so the order has no
                            // effect on the result.
                            _ui._settlementP2Namesingle.text = player1.PlayerName;
                            _ui._settlementP2Sexsingle.spriteName = _gender1;
                            // The seat-to-colour mapping is the same as for rank 1. Seat 1 gives
                            // jiesuan_blue01, 2 gives jiesuan_green, 3 gives jiesuan_red01 and 4
                            // gives jiesuan_yellow, all written to the P2 strip.
                            switch (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData.GetSerialNum())
                            {
                                case 1:
                                    _ui._settlementP2TeamSpritesingle.spriteName = "jiesuan_blue01";
                                    break;
                                case 2:
                                    _ui._settlementP2TeamSpritesingle.spriteName = "jiesuan_green";
                                    break;
                                case 3:
                                    _ui._settlementP2TeamSpritesingle.spriteName = "jiesuan_red01";
                                    break;
                                case 4:
                                    _ui._settlementP2TeamSpritesingle.spriteName = "jiesuan_yellow";
                                    break;
                            }
                            break;
                        case 3:
                            // Rank 3 fills the P3 widgets with the same steps as rank 2: headline,
                            // row icons, coin and honour cells, name, gender and seat colour.
                            _ui._settlementP3single.SetActive(true);
                            if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                            {
                                if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.WIN)
                                {
                                    _ui._settlementGameResultSingleWin.SetActive(true);
                                    _ui._settlementGameResultSingleLose.SetActive(false);
                                }
                                else
                                {
                                    _ui._settlementGameResultSingleWin.SetActive(false);
                                    _ui._settlementGameResultSingleLose.SetActive(true);
                                }
                            }
                            else
                            {
                            }
                            if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.WIN)
                            {
                                _ui._settlementP3ResultLose.SetActive(false);
                                _ui._settlementP3ResultWin.SetActive(true);
                            }
                            else
                            {
                                _ui._settlementP3ResultLose.SetActive(true);
                                _ui._settlementP3ResultWin.SetActive(false);
                            }
                            // Example: with gold 300 and gold_coeff 150 in gold difficulty, the P3
                            // coin label shows 200 and the badge shows X1.5.
                            if (Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == GameDifficulty.GD_GOLD)
                            {
                                CommonFunction.DebugLog("notifyGameResult.result[i].gold = " + notifyGameResult.result[i].gold + ";coeff = " + notifyGameResult.result[i].gold_coeff, LogType.Log);
                                GetRewardStr(notifyGameResult.result[i].gold, notifyGameResult.result[i].gold_coeff, _ui._settlementP3Goldsingle, _ui._settlementP3GoldFactorsingle);
                            }
                            else
                            {
                                CommonFunction.DebugLog("notifyGameResult.result[i].chips " + notifyGameResult.result[i].chips, LogType.Log);
                                GetRewardStr(notifyGameResult.result[i].chips, 100, _ui._settlementP3Goldsingle, _ui._settlementP3GoldFactorsingle);
                            }
                            GetRewardStr(notifyGameResult.result[i].honour, notifyGameResult.result[i].honour_coeff, _ui._settlementP3Honoursingle, _ui._settlementP3HonourFactorsingle);
                            // If this lookup throws, ranks processed earlier in the loop keep
                            // their filled rows, and later ranks are left as they were.
                            PlayerData player2 = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData;
                            int gender2 = player2.Gender;
                            string _gender2 = string.Empty;
                            if (gender2 == 0)
                            {
                                _gender2 = "iconGirl";

                            }
                            else
                            {
                                _gender2 = "iconBoy";
                            }
                            _ui._settlementP3Namesingle.text = player2.PlayerName;
                            _ui._settlementP3Sexsingle.spriteName = _gender2;
                            // The seat number, not the rank, picks the colour. Two players in the
                            // same seat would get the same strip colour on different rows.
                            switch (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData.GetSerialNum())
                            {
                                case 1:
                                    _ui._settlementP3TeamSpritesingle.spriteName = "jiesuan_blue01";
                                    break;
                                case 2:
                                    _ui._settlementP3TeamSpritesingle.spriteName = "jiesuan_green";
                                    break;
                                case 3:
                                    _ui._settlementP3TeamSpritesingle.spriteName = "jiesuan_red01";
                                    break;
                                case 4:
                                    _ui._settlementP3TeamSpritesingle.spriteName = "jiesuan_yellow";
                                    break;
                            }
                            break;
                        case 4:
                            // Rank 4 fills the P4 widgets in the same way. In a four-player result
                            // this is the last row, but the loop follows list order, so it may be
                            // filled before other ranks.
                            _ui._settlementP4single.SetActive(true);
                            if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                            {
                                if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.WIN)
                                {
                                    _ui._settlementGameResultSingleWin.SetActive(true);
                                    _ui._settlementGameResultSingleLose.SetActive(false);
                                }
                                else
                                {
                                    _ui._settlementGameResultSingleWin.SetActive(false);
                                    _ui._settlementGameResultSingleLose.SetActive(true);
                                }
                            }
                            else
                            {
                            }
                            if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.WIN)
                            {
                                _ui._settlementP4ResultLose.SetActive(false);
                                _ui._settlementP4ResultWin.SetActive(true);
                            }
                            else
                            {
                                _ui._settlementP4ResultLose.SetActive(true);
                                _ui._settlementP4ResultWin.SetActive(false);
                            }
                            if (Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == GameDifficulty.GD_GOLD)
                            {
                                CommonFunction.DebugLog("notifyGameResult.result[i].gold = " + notifyGameResult.result[i].gold + ";coeff = " + notifyGameResult.result[i].gold_coeff, LogType.Log);//Debug Log
                                GetRewardStr(notifyGameResult.result[i].gold, notifyGameResult.result[i].gold_coeff, _ui._settlementP4Goldsingle, _ui._settlementP4GoldFactorsingle);
                            }
                            else
                            {
                                CommonFunction.DebugLog("notifyGameResult.result[i].chips " + notifyGameResult.result[i].chips, LogType.Log);
                                // Outside gold difficulty the chips are shown as sent. A negative
                                // chips value keeps its sign in the label, because GetRewardStr
                                // only hides the badge and does not clamp the number.
                                GetRewardStr(notifyGameResult.result[i].chips, 100, _ui._settlementP4Goldsingle, _ui._settlementP4GoldFactorsingle);
                            }
                            GetRewardStr(notifyGameResult.result[i].honour, notifyGameResult.result[i].honour_coeff, _ui._settlementP4Honoursingle, _ui._settlementP4HonourFactorsingle);
                      
                            // Same lookup as the other ranks. This PlayerData supplies both the
                            // name and the gender for the P4 row.
                            PlayerData player3 = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData; 
                            int gender3 = player3.Gender;
                            string _gender3 = string.Empty;
                            if (gender3 == 0)
                            {
                                _gender3 = "iconGirl";

                            }
                            else
                            {
                                _gender3 = "iconBoy";
                            }
                            _ui._settlementP4Namesingle.text = player3.PlayerName;
                            _ui._settlementP4Sexsingle.spriteName = _gender3;
                            // Like the other solo rows, a seat number outside 1 to 4 matches no
                            // case and leaves the P4 strip showing its previous sprite.
                            switch (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData.GetSerialNum())
                            {
                                case 1:
                                    _ui._settlementP4TeamSpritesingle.spriteName = "jiesuan_blue01";
                                    break;
                                case 2:
                                    _ui._settlementP4TeamSpritesingle.spriteName = "jiesuan_green";
                                    break;
                                case 3:
                                    _ui._settlementP4TeamSpritesingle.spriteName = "jiesuan_red01";
                                    break;
                                case 4:
                                    _ui._settlementP4TeamSpritesingle.spriteName = "jiesuan_yellow";
                                    break;
                            }
                            break;
                      
                    }
                }
            }
            else if (Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM || Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_INSTANT_TEAM)
            {
                // Only the panel is turned on here. The team rows have no per-row win or lose
                // icons, so in team mode only the headline team result follows the local player's
                // entry.
                _ui._settlementTeam.SetActive(true);
                for (int i = 0; i < notifyGameResult.result.Count; i++)
                {
                    // The team rows are picked by rank just as in solo mode. Ranks outside 1 to 4
                    // are skipped, and a repeated rank overwrites the same row.
                    switch (notifyGameResult.result[i].rank)
                    {
                        case 1:
                            _ui._settlementP1team.SetActive(true);
                            // The headline uses the team win and lose objects, separate from the
                            // solo ones, so the two layouts do not share banner state.
                            if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                            {
                                if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.WIN)
                                {
                                    
                                    _ui._settlementGameResultTeamWin.SetActive(true);
                                    _ui._settlementGameResultTeamLose.SetActive(false);
                                    
                                }
                                else
                                {
                                    _ui._settlementGameResultTeamWin.SetActive(false);
                                    _ui._settlementGameResultTeamLose.SetActive(true);
                                }
                            }
                            else
                            {
                            }
                            // The coin cell follows the same rule as in solo mode: gold with
                            // gold_coeff in gold difficulty, otherwise chips with a fixed coeff of
                            // 100.
                            if (Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == GameDifficulty.GD_GOLD)
                            {
                                GetRewardStr(notifyGameResult.result[i].gold, notifyGameResult.result[i].gold_coeff, _ui._settlementP1Goldteam, _ui._settlementP1GoldFactorteam);
                            }
                            else
                            {
                                GetRewardStr(notifyGameResult.result[i].chips, 100, _ui._settlementP1Goldteam, _ui._settlementP1GoldFactorteam);
                            }
                            GetRewardStr(notifyGameResult.result[i].honour, notifyGameResult.result[i].honour_coeff, _ui._settlementP1Honourteam, _ui._settlementP1HonourFactorteam);
                            // GetPlayerByID is called once here and once more in the team switch
                            // below. A missing accid throws at the first call, before the team
                            // sprite is reached.
                            PlayerData player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData;
                            int gender = player.Gender;
                            string _gender = string.Empty;
                            if (gender == 0)
                            {
                                _gender = "iconGirl";

                            }
                            else
                            {
                                _gender = "iconBoy";
                            }
                            // In team mode only the name and gender identify each player. No
                            // seat-colour strip is set per row.
                            _ui._settlementP1Nameteam.text = player.PlayerName;
                            _ui._settlementP1Sexteam.spriteName = _gender;
                            // In team mode only rank 1 sets the winning team's colour, and only
                            // rank 3 sets the losing team's colour. Ranks 1 and 2 are treated as
                            // one team, and 3 and 4 as the other. Team 1 is red and team 2 is blue
                            // here, which is the reverse of the order in the seat colours above.
                            switch (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData.GetTeamID())
                            {
                                case 1:
                                    _ui.WinTeamSprite.spriteName = "jiesuan_red01";
                                    break;
                                case 2:
                                    _ui.WinTeamSprite.spriteName = "jiesuan_blue01";
                                    break;
                            }
                            break;
                        // Rank 2 fills only the name, gender and rewards. The team colour comes
                        // from rank 1.
                        case 2:
                            // The rank 2 row is turned on and filled, but WinTeamSprite is left to
                            // rank 1. If no result carries rank 1, that sprite keeps its earlier
                            // value.
                            _ui._settlementP2team.SetActive(true);
                            if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                            {
                                if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.WIN)
                                {
                                    _ui._settlementGameResultTeamWin.SetActive(true);
                                    _ui._settlementGameResultTeamLose.SetActive(false);
                                }
                                else
                                {
                                    _ui._settlementGameResultTeamWin.SetActive(false);
                                    _ui._settlementGameResultTeamLose.SetActive(true);
                                }
                            }
                            else
                            {
                            }
                            if (Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == GameDifficulty.GD_GOLD)
                            {
                                // Example: with gold 0 and any non-zero gold_coeff, the label
                                // shows 0 and the badge is hidden, because num is 0.
                                GetRewardStr(notifyGameResult.result[i].gold, notifyGameResult.result[i].gold_coeff, _ui._settlementP2Goldteam, _ui._settlementP2GoldFactorteam);
                            }
                            else
                            {
                                GetRewardStr(notifyGameResult.result[i].chips, 100, _ui._settlementP2Goldteam, _ui._settlementP2GoldFactorteam);
                            }
                            GetRewardStr(notifyGameResult.result[i].honour, notifyGameResult.result[i].honour_coeff, _ui._settlementP2Honourteam, _ui._settlementP2HonourFactorteam);
                            // This player's team id is never read. Only the ranks 1 and 3 lookups
                            // use GetTeamID.
                            PlayerData player1 = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData;
                            int gender1 = player1.Gender;
                            string _gender1 = string.Empty;
                            if (gender1 == 0)
                            {
                                _gender1 = "iconGirl";
                            }
                            else
                            {
                                _gender1 = "iconBoy";
                            }
                            _ui._settlementP2Nameteam.text = player1.PlayerName;
                            _ui._settlementP2Sexteam.spriteName = _gender1;
                            break;
                        case 3:
                            // Rank 3 fills the P3 team row, and it is the only rank that sets
                            // LoseTeamSprite.
                            _ui._settlementP3team.SetActive(true);
                            if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                            {
                                if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.WIN)
                                {
                                    _ui._settlementGameResultTeamWin.SetActive(true);
                                    _ui._settlementGameResultTeamLose.SetActive(false);
                                }
                                else
                                {
                                    _ui._settlementGameResultTeamWin.SetActive(false);
                                    _ui._settlementGameResultTeamLose.SetActive(true);
                                }
                            }
                            else
                            {
                            }
                            if (Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == GameDifficulty.GD_GOLD)
                            {
                                GetRewardStr(notifyGameResult.result[i].gold, notifyGameResult.result[i].gold_coeff, _ui._settlementP3Goldteam, _ui._settlementP3GoldFactorteam);
                            }
                            else
                            {
                                GetRewardStr(notifyGameResult.result[i].chips, 100, _ui._settlementP3Goldteam, _ui._settlementP3GoldFactorteam);
                            }
                            GetRewardStr(notifyGameResult.result[i].honour, notifyGameResult.result[i].honour_coeff, _ui._settlementP3Honourteam, _ui._settlementP3HonourFactorteam);
                            PlayerData player2 = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData;
                            int gender2 = player2.Gender;
                            string _gender2 = string.Empty;
                            if (gender2 == 0)
                            {
                                _gender2 = "iconGirl";
                            }
                            else
                            {
                                _gender2 = "iconBoy";
                            }
                            _ui._settlementP3Nameteam.text = player2.PlayerName;
                            _ui._settlementP3Sexteam.spriteName = _gender2;
                            // LoseTeamSprite is picked by the rank 3 player's team id. A team id
                            // other than 1 or 2 leaves the sprite as it was.
                            switch (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData.GetTeamID())
                            {
                                case 1:
                                    _ui.LoseTeamSprite.spriteName = "jiesuan_red01";
                                    break;
                                case 2:
                                    _ui.LoseTeamSprite.spriteName = "jiesuan_blue01";
                                    break;
                            }
                            break;
                        case 4:
                            // Rank 4 writes only the row's rewards, name and gender, like rank 2.
                            // The losing team's colour depends entirely on a rank 3 entry being
                            // present.
                            _ui._settlementP4team.SetActive(true);
                            if (notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
                            {
                                if (notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.WIN)
                                {
                                    _ui._settlementGameResultTeamWin.SetActive(true);
                                    _ui._settlementGameResultTeamLose.SetActive(false);
                                }
                                else
                                {
                                    _ui._settlementGameResultTeamWin.SetActive(false);
                                    _ui._settlementGameResultTeamLose.SetActive(true);
                                }
                            }
                            else
                            {
                            }
                            if (Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == GameDifficulty.GD_GOLD)
                            {
                                // The gold cell in the P4 team row takes the same
                                // reverse-multiplier display as every other row.
                                GetRewardStr(notifyGameResult.result[i].gold, notifyGameResult.result[i].gold_coeff, _ui._settlementP4Goldteam, _ui._settlementP4GoldFactorteam);
                            }
                            else
                            {
                                GetRewardStr(notifyGameResult.result[i].chips, 100, _ui._settlementP4Goldteam, _ui._settlementP4GoldFactorteam);
                            }
                            GetRewardStr(notifyGameResult.result[i].honour, notifyGameResult.result[i].honour_coeff, _ui._settlementP4Honourteam, _ui._settlementP4HonourFactorteam);
                            // The team rows never show a gender strip colour. Only the icon name,
                            // iconGirl or iconBoy, is set from this PlayerData.
                            PlayerData player3 = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(notifyGameResult.result[i].accid).GamePlayerData;
                            int gender3 = player3.Gender;
                            string _gender3 = string.Empty;
                            if (gender3 == 0)
                            {
                                _gender3 = "iconGirl";

                            }
                            else
                            {
                                _gender3 = "iconBoy";
                            }
                            _ui._settlementP4Nameteam.text = player3.PlayerName;
                            _ui._settlementP4Sexteam.spriteName = _gender3;
                            break;
                    }
                }
            }
        }
        else
        {
        }
    }

    /// <summary>
    /// Fills one reward cell. The label gets the pre-multiplier amount, and the factor object shows
    /// the multiplier only when it differs from 100%. The values of num and coeff are taken as sent
    /// in the game result, with coeff as a percentage.
    /// </summary>
    public void GetRewardStr(int num, int coeff, UILabel basenumlabel, GameObject factor)
    {
        // Reverses the multiplier, since coeff is in percent. Example: num 300 with coeff 150
        // shows a base of 200, and coeff 100 shows num unchanged. Integer division truncates, so
        // num 100 with coeff 150 shows 66. A coeff of zero would throw DivideByZeroException,
        // because callers pass the message's gold_coeff and honour_coeff straight through.
        int baseNum = num * 100 / coeff;//基础奖励
        // The label is written before the badge is decided, so the base amount updates on every
        // call. A negative num keeps its sign: -300 with coeff 150 shows -200, and because only
        // zero hides the badge, it still shows X1.5. num times 100 is int arithmetic, so a num
        // above 21474836 wraps in C#'s default unchecked context.
        basenumlabel.text = baseNum.ToString();
        // The multiplier badge is hidden when there is no bonus (coeff 100) or nothing was won, so
        // a zero reward never shows "X2".
        if (coeff == 100 || num == 0)
        {
          // Hiding the badge here also clears any badge left showing on this factor object from an
          // earlier fill, since the same widgets are reused for each game.
          factor.SetActive(false);
        }
        else
        {
            // Expects the factor object to have a child named "FactorNum" with a UILabel. If it is
            // missing, GetComponent is called on a null transform and this line throws.
            UILabel _factorNum = factor.transform.FindChild("FactorNum").GetComponent<UILabel>();
            // Whole multiples print with no decimal, so 200 shows "X2". Anything else prints one
            // decimal, so 150 shows "X1.5" and 125 is rounded by the format to one place.
            if (coeff % 100 == 0)
            {
              _factorNum.text = "X" + (coeff / 100f).ToString("0");
            }
            else
            {
              _factorNum.text = "X" + (coeff / 100f).ToString("0.0");     
            }
            // The badge is turned on only after its text is written, so it never appears with the
            // text from a previous fill.
            factor.SetActive(true);
        }

    }

    /// <summary>
    /// Hides whichever settlement panel is open. The result data and the per-player rows are kept.
    /// </summary>
    public void CloseSettlementTips()
    {
        if (_ui == null)
        {
            return;
        }
        // The two panels are checked independently, so if both were somehow active, both are
        // hidden. The rows inside them are not touched.
        if (_ui._settlementTeam.activeSelf)
        {
            _ui._settlementTeam.SetActive(false);
        }
        if (_ui._settlementSingle.activeSelf)
        {
            _ui._settlementSingle.SetActive(false);
        }
    }

    /// <summary>
    /// Confirms the solo results. Auto-play is turned off first, and the four rows and the panel
    /// are hidden. The stored result is then taken and cleared, so a second click finds null and
    /// returns early.
    /// </summary>
    public void SettlementSingleSure(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // The disable-auto request is sent only when the local player's IsAuto is set, and it goes
        // out before anything is hidden or the result is read. GetPlayerByID must find the local
        // account here.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // All four rows are hidden, not just the ones filled this game. The next
        // ShowSettlementTips then shows only the rows whose ranks appear in its result.
        _ui._settlementP1single.SetActive(false);
        _ui._settlementP2single.SetActive(false);
        _ui._settlementP3single.SetActive(false);
        _ui._settlementP4single.SetActive(false);
        _ui._settlementSingle.SetActive(false);
        // The result is copied to a local before the field is nulled, so the loop below still
        // works on this game's data after the shared field is cleared.
        NotifyGameResult _notifyGameResult = Singleton<GameModule>.Instance.GGameRule.notifyGameResult;
        Singleton<GameModule>.Instance.GGameRule.notifyGameResult = null;
        if (_notifyGameResult == null)
        {
            return;
        }
        // Only the local player's entry acts. A loss opens the prop-strengthen prompt and leaves
        // the game to that prompt's buttons. Any other result quits at once and verifies with 1,
        // the same as declining to strengthen. If the local player is not in the list, nothing is
        // sent.
        for (int i = 0; i < _notifyGameResult.result.Count; i++)
        {
            // The loop does not stop at the first match. If the local account appeared twice in
            // the list, its branch would run again, and on a win that would quit and verify a
            // second time.
            if (_notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
            {
                if (_notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.LOSE)
                {
                    ShowPropStrengthenTips();
                }
                else
                {
                    // The prompt is turned off and IsToStrenth is reset before QuitGame, so
                    // QuitGame runs with IsToStrenth already false on this path.
                    _ui._propStrengthenTips.SetActive(false);
                    Singleton<GameModule>.Instance.IsToStrenth = false;
                    Singleton<GameModule>.Instance.QuitGame();
                    Singleton<GameModule>.Instance.GNetWork.SendVerifyGameResult(1);
                }
            }
        }
    }

    /// <summary>
    /// The team version of SettlementSingleSure. It clears the same stored result and runs the same
    /// loss and quit handling.
    /// </summary>
    public void SettlementTeamSure(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // This is the same disable-auto step as in the solo handler, taken before the team rows
        // and panel are hidden.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // All four team rows are hidden so that a later team layout starts from hidden rows and
        // shows only the ranks present in its result.
        _ui._settlementP1team.SetActive(false);
        _ui._settlementP2team.SetActive(false);
        _ui._settlementP3team.SetActive(false);
        _ui._settlementP4team.SetActive(false);
        _ui._settlementTeam.SetActive(false); ;
        // This reads and clears the same GGameRule.notifyGameResult field as the solo handler, so
        // whichever Sure button runs first consumes the result for both.
        NotifyGameResult _notifyGameResult = Singleton<GameModule>.Instance.GGameRule.notifyGameResult;
        Singleton<GameModule>.Instance.GGameRule.notifyGameResult = null;
        if (_notifyGameResult == null)
        {
            return;
        }
        for (int i = 0; i < _notifyGameResult.result.Count; i++)
        {
            // Only the local player's entry decides what happens next. A result list without the
            // local account hides the panel and sends nothing.
            if (_notifyGameResult.result[i].accid == Singleton<MainPlayer>.Instance.AccountID)
            {
                if (_notifyGameResult.result[i].res == NotifyGameResult.MemberResult.GameResult.LOSE)
                {
                    ShowPropStrengthenTips();
                }
                else
                {
                    // On a non-loss, the order is the same as in the solo handler: prompt off,
                    // IsToStrenth false, QuitGame, then verify code 1.
                    _ui._propStrengthenTips.SetActive(false);
                    Singleton<GameModule>.Instance.IsToStrenth = false;
                    Singleton<GameModule>.Instance.QuitGame();
                    Singleton<GameModule>.Instance.GNetWork.SendVerifyGameResult(1);
                }
            }
        }
    }

    /// <summary>
    /// ShowSettlementTips calls this through UISystem's GameUI, with the result's honour_gold as
    /// goldnum and 0 as diamondnum. In that call only the gold text can appear, or the prompt
    /// closes when honour_gold is 0.
    /// </summary>
    public void ShowKeepHonourTips(int goldnum, int diamondnum)
    {
        if (_ui == null)
        {
            return;
        }

        // The costs may arrive negative, as a deduction, so only their size is shown.
        goldnum = Mathf.Abs(goldnum);
        diamondnum = Mathf.Abs(diamondnum);
        if (goldnum != 0)
        {
            // The number and this branch's suffix are joined before formatting and passed in as
            // the single {0} argument. A goldnum of -500 has already become 500 by this point.
            _ui._settlementKeepHonourMoneyNum.text = string.Format("是否花费{0}保持荣誉不变？", goldnum.ToString()+"金币");
            _ui._settlementKeepHonour.SetActive(true);
        }
        // When both costs are non-zero the diamond text is written last and wins, so only one
        // prompt text is ever shown.
        if (diamondnum != 0)
        {
            // The diamond branch is built the same way, with its own suffix. It reuses the same
            // label and prompt object as the gold branch.
            _ui._settlementKeepHonourMoneyNum.text = string.Format("是否花费{0}保持荣誉不变？", diamondnum.ToString()+"钻石");
             _ui._settlementKeepHonour.SetActive(true);
        }
        // With no cost at all the prompt is closed rather than left showing old text.
        if (goldnum == 0 && diamondnum == 0)
        {
            CloseKeepHonourTips();
            return;
        }

    }
    /// <summary>
    /// Hides only the prompt object. The text stays on the label until the next ShowKeepHonourTips
    /// overwrites it.
    /// </summary>
    public void CloseKeepHonourTips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._settlementKeepHonour.SetActive(false);
    }

    /// <summary>
    /// Auto-play is turned off before the choice is sent. The prompt closes after the send,
    /// whatever the reply.
    /// </summary>
    public void SureToKeepHonour(GameObject go)
    {
        if (_ui == null)
        {
            return;
        } 
        // As in the other handlers, the auto-play check looks up the local player through
        // GetPlayerByID, and the disable request is sent before the choice.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // OK is sent with no check on the costs shown. The choice goes out even if the prompt text
        // was built from a zero cost and then closed.
        Singleton<GameModule>.Instance.GNetWork.SendKeepHonour(KeepHonour.ChooseResult.OK);
        CloseKeepHonourTips();
    }

    /// <summary>
    /// This mirrors SureToKeepHonour step for step, sending CANCEL in place of OK, and it also
    /// closes the prompt after the send.
    /// </summary>
    public void CancelKeepHonour(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // CANCEL goes out only after any disable-auto request, so the two messages are sent in
        // that order.
        Singleton<GameModule>.Instance.GNetWork.SendKeepHonour(KeepHonour.ChooseResult.CANCEL);
        CloseKeepHonourTips(); 
    }

    /// <summary>
    /// Only _ui is checked, although the effect is played through SpecialEffectManager by the name
    /// DC-WIN, with null as the second argument.
    /// </summary>
    public void ShowWinEffect()
    {
        if (_ui == null)
        {
            return;
        }
        Singleton<SpecialEffectManager>.Instance.ShowSpecialEffect("DC-WIN",null);  
    }

    /// <summary>
    /// Unlike the other handlers this does not check _ui, so it throws if the UI is not built.
    /// </summary>
    public void ShowPropStrengthenTips()
    {
        _ui._propStrengthenTips.SetActive(true);
    }

    /// <summary>
    /// Strengthen and decline differ only in IsToStrenth and the verify code, 2 against 1. QuitGame
    /// runs before the verify is sent in both.
    /// </summary>
    public void SureToStrengthen(GameObject go)
    {
        _ui._propStrengthenTips.SetActive(false);
        // IsToStrenth is set before QuitGame is called, so it already holds the strengthen choice
        // while QuitGame runs. The verify code 2 is sent last.
        Singleton<GameModule>.Instance.IsToStrenth = true;
        Singleton<GameModule>.Instance.QuitGame();
        Singleton<GameModule>.Instance.GNetWork.SendVerifyGameResult(2);
    }
    /// <summary>
    /// These are the same four steps that a won game takes in the Sure handlers: prompt off,
    /// IsToStrenth false, QuitGame, then verify code 1.
    /// </summary>
    public void CancelToStrengthen(GameObject go)
    {
        _ui._propStrengthenTips.SetActive(false);
        // Resetting IsToStrenth here means a player who first strengthened in an earlier game and
        // now declines does not carry the true value into this QuitGame.
        Singleton<GameModule>.Instance.IsToStrenth = false;
        Singleton<GameModule>.Instance.QuitGame();
        Singleton<GameModule>.Instance.GNetWork.SendVerifyGameResult(1);
    }

    public void OpenChatPage(GameObject go)//聊天界面，从聊天按钮来
    {
        if (_ui == null)
        {
            return;
        }
        // Opening chat disables auto-play in the same way the settlement buttons do, but only when
        // the local player's IsAuto is set.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // The chat UI is shown before its records are refreshed and the records tab is selected,
        // so ChatUI and its _ui exist when they are used.
        Singleton<UISystem>.Instance.ShowGameUI("ChatUI");
        Singleton<UISystem>.Instance.ChatUI.UpdateMsgRecordsItems();
        // Setting the UIToggle's value to true on MsgRecordsButton switches the chat window to its
        // records tab.
        Singleton<UISystem>.Instance.ChatUI._ui.MsgRecordsButton.gameObject.GetComponent<UIToggle>().value = true;
    }
}
