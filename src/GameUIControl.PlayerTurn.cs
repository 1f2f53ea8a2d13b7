/*
 * Drives the in-game player panels of the partial GameUIControl: seat slots with names, team
 * colours, avatars and levels, plus the turn highlight and the turn countdown. ShowPlayerMsg reads
 * the player list from the GameModule rule and lays players into fixed slots by list index. It
 * then places levels by each player's UI position and finishes by refreshing assets.
 * ShowPlayerTurn and ShowPlayerCountDown each light one of four seats by UI position and switch
 * the other three off, while ClosePlayerCountDown switches every countdown off. All of them read
 * the shared _ui view.
 */
using UnityEngine;
using UnityEngine.UI;
using telnorix.proto.msg;
using telnorix.proto.config;

public partial class GameUIControl : UIBase {



    /// <summary>
    /// 显示玩家信息资产  头像等级
    /// </summary>
    public void ShowPlayerMsg()
    {
        // Every public entry point returns quietly while the view is unbound, so callers may
        // invoke these before the screen exists without checking first.
        if (_ui == null)
        {
            // Nothing runs here when the view is unbound, including the avatar requests and the
            // final ShowPlayerAsset call.
            return;
        }

        // The multiplayer test comes first, so a tutorial game whose main mode is multiplayer
        // takes this branch and gets chat rather than the quit controls. A mode that matches
        // neither branch leaves all of these controls as they already were.
        if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_MULTIPLAYER)
        {
            // Online games offer chat and hide the single-player quit button; the two controls are
            // never both switched on by this method.
            _ui._chatButton.gameObject.SetActive(true);
            // The quit tips and the pass-conditions button are not touched in this branch, so they
            // keep whatever state they had before.
            _ui._singleButtonQuit.gameObject.SetActive(false);
        }
        else if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_STAND_ALONE||Singleton<GameModule>.Instance.IsGuide)
        {
            // In this branch the quit tips and the quit button are always shown, for both
            // stand-alone and tutorial games.
            _ui._singleModeQuitTips.SetActive(true);
            _ui._singleButtonQuit.gameObject.SetActive(true);

            // Tutorial games share the single-player quit controls but never show the
            // pass-conditions button; only a stand-alone game that is not the tutorial turns it
            // on.
            if (!Singleton<GameModule>.Instance.IsGuide)
            {
                _ui.PVEPassConditionsButton.gameObject.SetActive(true);
            }
            // The quit confirmation choice starts hidden, while the quit tips and button are
            // shown.
            _ui._singleModeQuitChooseTips.SetActive(false);
        }

        //显示玩家信息
        if (Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count == 2)
        {
            // Two-player games use slots 1 and 3: index 0 fills slot 1 and index 1 fills slot 3,
            // and slots 2 and 4 are left as they were. The player-count blocks are separate ifs,
            // but a count can match only one of them. A count of 0, 1 or above 4 sets no slot,
            // though the level loop and the asset refresh below still run.
            _ui._p1Msg.SetActive(true);
            _ui._p3Msg.SetActive(true);


            // The avatar is applied by the SetHeadTex callback, not by this call, so the head
            // image may change after this method has returned. The player ID is passed as its
            // decimal string.
            MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.PlayerID.ToString()
                , SetHeadTex1,string.Empty);

            // Slot 3's avatar comes from the second list entry, the same entry that gives slot 3
            // its name and colour below.
            MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.PlayerID.ToString(),
                SetHeadTex3, string.Empty);


            // A slot's name, team sprite, name back and level back all come from the same list
            // entry, so within one call they always describe one player.
            _ui._p1Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.PlayerName;

            // The colour is matched as an exact, case-sensitive string, so a value that differs
            // only in case or spacing falls through every case.
            string colorstate1 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].MybuildingColor;

            // This is the colour set for modes with fewer than four players and for four-player
            // single modes: blue, green, red and yellow. A colour string outside these cases
            // leaves the slot's sprites as they were before, so a stale team colour can remain.
            switch (colorstate1)
            {
                // For example, a colour of "_lan" sets team_blue01, a name back called "_lan" and
                // level back "4". Each case writes its own colour key to the name back.
                case "_lan":
                    _ui._p1TeamSprite.spriteName = "team_blue01";
                    _ui._p1NameBack.spriteName = "_lan";
                    _ui._p1LevelBack.spriteName = "4";
                    break;
                case "_lv":
                    _ui._p1TeamSprite.spriteName = "team_green";
                    _ui._p1NameBack.spriteName = "_lv";
                    _ui._p1LevelBack.spriteName = "6";
                    break;
                case "_hong":
                    _ui._p1TeamSprite.spriteName = "team_red01";
                    _ui._p1NameBack.spriteName = "_hong";
                    _ui._p1LevelBack.spriteName = "2";
                    break;
                case "_huang":
                    _ui._p1TeamSprite.spriteName = "team_yellow";
                    _ui._p1NameBack.spriteName = "_huang";
                    _ui._p1LevelBack.spriteName = "3";
                    break;
            }

            _ui._p3Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.PlayerName;

            string colorstate3 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].MybuildingColor;

            // This table repeats slot 1's table for slot 3. Each slot and layout has its own copy,
            // so changing one colour's sprites means editing every copy in this method.
            switch (colorstate3)
            {
                case "_lan":
                    _ui._p3TeamSprite.spriteName = "team_blue01";
                    _ui._p3NameBack.spriteName = "_lan";
                    _ui._p3LevelBack.spriteName = "4";
                    break;
                case "_lv":
                    _ui._p3TeamSprite.spriteName = "team_green";
                    _ui._p3NameBack.spriteName = "_lv";
                    _ui._p3LevelBack.spriteName = "6";
                    break;
                case "_hong":
                    _ui._p3TeamSprite.spriteName = "team_red01";
                    _ui._p3NameBack.spriteName = "_hong";
                    _ui._p3LevelBack.spriteName = "2";
                    break;
                case "_huang":
                    _ui._p3TeamSprite.spriteName = "team_yellow";
                    _ui._p3NameBack.spriteName = "_huang";
                    _ui._p3LevelBack.spriteName = "3";
                    break;
            }


        }
        // With three players, index 0 goes to slot 1, index 1 to slot 3 and index 2 to slot 4.
        // Slot 2 stays untouched, so it keeps whatever state it had.
        if (Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count == 3)
        {
            _ui._p1Msg.SetActive(true);
            _ui._p3Msg.SetActive(true);
            _ui._p4Msg.SetActive(true);
            // Each request passes its own callback, so the third player's texture reaches slot 4
            // only through SetHeadTex4.
            MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.PlayerID.ToString(),
                SetHeadTex1, string.Empty);

            MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.PlayerID.ToString(),
                SetHeadTex3, string.Empty);
            MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].GamePlayerData.PlayerID.ToString(),
                SetHeadTex4, string.Empty);

            // Colours here use the same four-colour table as the two-player block, whatever the
            // game type.
            _ui._p1Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.PlayerName;
            string colorstate1 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].MybuildingColor;
  
            switch (colorstate1)
            {
                case "_lan":
                    _ui._p1TeamSprite.spriteName = "team_blue01";
                    _ui._p1NameBack.spriteName = "_lan";
                    _ui._p1LevelBack.spriteName = "4";
                    break;
                case "_lv":
                    _ui._p1TeamSprite.spriteName = "team_green";
                    _ui._p1NameBack.spriteName = "_lv";
                    _ui._p1LevelBack.spriteName = "6";
                    break;
                case "_hong":
                    _ui._p1TeamSprite.spriteName = "team_red01";
                    _ui._p1NameBack.spriteName = "_hong";
                    _ui._p1LevelBack.spriteName = "2";
                    break;
                case "_huang":
                    _ui._p1TeamSprite.spriteName = "team_yellow";
                    _ui._p1NameBack.spriteName = "_huang";
                    _ui._p1LevelBack.spriteName = "3";
                    break;
            }

            // Slot 3 takes the second list entry in both the two-player and the three-player
            // layouts.
            _ui._p3Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.PlayerName;
            string colorstate3 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].MybuildingColor;

            switch (colorstate3)
            {
                case "_lan":
                    _ui._p3TeamSprite.spriteName = "team_blue01";
                    _ui._p3NameBack.spriteName = "_lan";
                    _ui._p3LevelBack.spriteName = "4";
                    break;
                case "_lv":
                    _ui._p3TeamSprite.spriteName = "team_green";
                    _ui._p3NameBack.spriteName = "_lv";
                    _ui._p3LevelBack.spriteName = "6";
                    break;
                case "_hong":
                    _ui._p3TeamSprite.spriteName = "team_red01";
                    _ui._p3NameBack.spriteName = "_hong";
                    _ui._p3LevelBack.spriteName = "2";
                    break;
                case "_huang":
                    _ui._p3TeamSprite.spriteName = "team_yellow";
                    _ui._p3NameBack.spriteName = "_huang";
                    _ui._p3LevelBack.spriteName = "3";
                    break;
            }

            // The third list entry fills slot 4 here, while in the four-player layout it fills
            // slot 3.
            _ui._p4Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].GamePlayerData.PlayerName;

             string colorstate4 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].MybuildingColor;

            switch (colorstate4)
            {
                case "_lan":
                    _ui._p4TeamSprite.spriteName = "team_blue01";
                    _ui._p4NameBack.spriteName = "_lan";
                    _ui._p4LevelBack.spriteName = "4";
                    break;
                case "_lv":
                    _ui._p4TeamSprite.spriteName = "team_green";
                    _ui._p4NameBack.spriteName = "_lv";
                    _ui._p4LevelBack.spriteName = "6";
                    break;
                case "_hong":
                    _ui._p4TeamSprite.spriteName = "team_red01";
                    _ui._p4NameBack.spriteName = "_hong";
                    _ui._p4LevelBack.spriteName = "2";
                    break;
                case "_huang":
                    _ui._p4TeamSprite.spriteName = "team_yellow";
                    _ui._p4NameBack.spriteName = "_huang";
                    _ui._p4LevelBack.spriteName = "3";
                    break;
            }
        }
        // Only the four-player layout uses all four slots, in list order: index 0 to slot 1, index
        // 1 to slot 2, and so on.
        if (Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count == 4)
        {
            // This is the only layout that switches on slot 2's panel.
            _ui._p1Msg.SetActive(true);
            _ui._p2Msg.SetActive(true);
            _ui._p3Msg.SetActive(true);
            _ui._p4Msg.SetActive(true);
            // Avatars are requested before the game-type check, so both colour sets load them the
            // same way.
            MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.PlayerID.ToString(),
                SetHeadTex1, string.Empty);

            MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.PlayerID.ToString(), 
                SetHeadTex2, string.Empty);

            MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].GamePlayerData.PlayerID.ToString(),
                SetHeadTex3, string.Empty);
 
            MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Singleton<GameModule>.Instance.GGameRule.AllPlayers[3].GamePlayerData.PlayerID.ToString(), 
                SetHeadTex4, string.Empty);

            // Four-player single modes use the same blue, green, red and yellow set as smaller
            // games. Every other four-player type uses the blue, light-blue, red and pink set
            // below, so a green or yellow colour in that branch matches no case and sets no
            // sprite.
            if (Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_INSTANT_SINGLE ||
                Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE)
            {
                // Names are written inside each branch rather than before the check, so both
                // branches set all four names.
                _ui._p1Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.PlayerName;

                // This table has no "_qianlan" or "_fenhong" case, so either of those colours in a
                // single mode sets no sprite for the slot.
                string colorstate1 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].MybuildingColor;

                switch (colorstate1)
                {
                    case "_lan":
                        _ui._p1TeamSprite.spriteName = "team_blue01";
                        _ui._p1NameBack.spriteName = "_lan";
                        _ui._p1LevelBack.spriteName = "4";
                        break;
                    case "_lv":
                        _ui._p1TeamSprite.spriteName = "team_green";
                        _ui._p1NameBack.spriteName = "_lv";
                        _ui._p1LevelBack.spriteName = "6";
                        break;
                    case "_hong":
                        _ui._p1TeamSprite.spriteName = "team_red01";
                        _ui._p1NameBack.spriteName = "_hong";
                        _ui._p1LevelBack.spriteName = "2";
                        break;
                    case "_huang":
                        _ui._p1TeamSprite.spriteName = "team_yellow";
                        _ui._p1NameBack.spriteName = "_huang";
                        _ui._p1LevelBack.spriteName = "3";
                        break;
                }

                // Slot 2 is filled only here and in the matching block of the other branch, always
                // from the second list entry.
                _ui._p2Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.PlayerName;

                string colorstate2 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].MybuildingColor;

                switch (colorstate2)
                {
                    case "_lan":
                        _ui._p2TeamSprite.spriteName = "team_blue01";
                        _ui._p2NameBack.spriteName = "_lan";
                        _ui._p2LevelBack.spriteName = "4";
                        break;
                    case "_lv":
                        _ui._p2TeamSprite.spriteName = "team_green";
                        _ui._p2NameBack.spriteName = "_lv";
                        _ui._p2LevelBack.spriteName = "6";
                        break;
                    case "_hong":
                        _ui._p2TeamSprite.spriteName = "team_red01";
                        _ui._p2NameBack.spriteName = "_hong";
                        _ui._p2LevelBack.spriteName = "2";
                        break;
                    case "_huang":
                        _ui._p2TeamSprite.spriteName = "team_yellow";
                        _ui._p2NameBack.spriteName = "_huang";
                        _ui._p2LevelBack.spriteName = "3";
                        break;
                }

                // In the four-player layout slot 3 takes the third list entry, not the second as
                // in the smaller layouts.
                _ui._p3Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].GamePlayerData.PlayerName;
                string colorstate3 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].MybuildingColor;

                switch (colorstate3)
                {
                    case "_lan":
                        _ui._p3TeamSprite.spriteName = "team_blue01";
                        _ui._p3NameBack.spriteName = "_lan";
                        _ui._p3LevelBack.spriteName = "4";
                        break;
                    case "_lv":
                        _ui._p3TeamSprite.spriteName = "team_green";
                        _ui._p3NameBack.spriteName = "_lv";
                        _ui._p3LevelBack.spriteName = "6";
                        break;
                    case "_hong":
                        _ui._p3TeamSprite.spriteName = "team_red01";
                        _ui._p3NameBack.spriteName = "_hong";
                        _ui._p3LevelBack.spriteName = "2";
                        break;
                    case "_huang":
                        _ui._p3TeamSprite.spriteName = "team_yellow";
                        _ui._p3NameBack.spriteName = "_huang";
                        _ui._p3LevelBack.spriteName = "3";
                        break;
                }

                _ui._p4Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[3].GamePlayerData.PlayerName;

                string colorstate4 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[3].MybuildingColor;

                switch (colorstate4)
                {
                    case "_lan":
                        _ui._p4TeamSprite.spriteName = "team_blue01";
                        _ui._p4NameBack.spriteName = "_lan";
                        _ui._p4LevelBack.spriteName = "4";
                        break;
                    case "_lv":
                        _ui._p4TeamSprite.spriteName = "team_green";
                        _ui._p4NameBack.spriteName = "_lv";
                        _ui._p4LevelBack.spriteName = "6";
                        break;
                    case "_hong":
                        _ui._p4TeamSprite.spriteName = "team_red01";
                        _ui._p4NameBack.spriteName = "_hong";
                        _ui._p4LevelBack.spriteName = "2";
                        break;
                    case "_huang":
                        _ui._p4TeamSprite.spriteName = "team_yellow";
                        _ui._p4NameBack.spriteName = "_huang";
                        _ui._p4LevelBack.spriteName = "3";
                        break;
                }
            }
            else
            {
                // This is the other four-player set. It pairs two blue shades and two red shades,
                // each with its own team sprite and level-back sprite name.
                _ui._p1Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].GamePlayerData.PlayerName;

                string colorstate1 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[0].MybuildingColor;



                switch (colorstate1)
                {
                    case "_lan":
                        _ui._p1TeamSprite.spriteName = "team_blue01";
                        _ui._p1NameBack.spriteName = "_lan";
                        _ui._p1LevelBack.spriteName = "4";
                        break;
                    // "_lan" and "_hong" keep the same sprites as in the smaller set. For example,
                    // "_qianlan" instead sets team_blue02, a name back called "_qianlan" and level
                    // back "1".
                    case "_qianlan":
                        _ui._p1TeamSprite.spriteName = "team_blue02";
                        _ui._p1NameBack.spriteName = "_qianlan";
                        _ui._p1LevelBack.spriteName = "1";
                        break;
                    case "_hong":
                        _ui._p1TeamSprite.spriteName = "team_red01";
                        _ui._p1NameBack.spriteName = "_hong";
                        _ui._p1LevelBack.spriteName = "2";
                        break;
                    case "_fenhong":
                        _ui._p1TeamSprite.spriteName = "team_red02";
                        _ui._p1NameBack.spriteName = "_fenhong";
                        _ui._p1LevelBack.spriteName = "5";
                        break;
                }

                _ui._p2Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].GamePlayerData.PlayerName;

                string colorstate2 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[1].MybuildingColor;

                switch (colorstate2)
                {
                    case "_lan":
                        _ui._p2TeamSprite.spriteName = "team_blue01";
                        _ui._p2NameBack.spriteName = "_lan";
                        _ui._p2LevelBack.spriteName = "4";
                        break;
                    case "_qianlan":
                        _ui._p2TeamSprite.spriteName = "team_blue02";
                        _ui._p2NameBack.spriteName = "_qianlan";
                        _ui._p2LevelBack.spriteName = "1";
                        break;
                    case "_hong":
                        _ui._p2TeamSprite.spriteName = "team_red01";
                        _ui._p2NameBack.spriteName = "_hong";
                        _ui._p2LevelBack.spriteName = "2";
                        break;
                    case "_fenhong":
                        _ui._p2TeamSprite.spriteName = "team_red02";
                        _ui._p2NameBack.spriteName = "_fenhong";
                        _ui._p2LevelBack.spriteName = "5";
                        break;
                }

                _ui._p3Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].GamePlayerData.PlayerName;

                string colorstate3 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[2].MybuildingColor;

                switch (colorstate3)
                {
                    case "_lan":
                        _ui._p3TeamSprite.spriteName = "team_blue01";
                        _ui._p3NameBack.spriteName = "_lan";
                        _ui._p3LevelBack.spriteName = "4";
                        break;
                    case "_qianlan":
                        _ui._p3TeamSprite.spriteName = "team_blue02";
                        _ui._p3NameBack.spriteName = "_qianlan";
                        _ui._p3LevelBack.spriteName = "1";
                        break;
                    case "_hong":
                        _ui._p3TeamSprite.spriteName = "team_red01";
                        _ui._p3NameBack.spriteName = "_hong";
                        _ui._p3LevelBack.spriteName = "2";
                        break;
                    case "_fenhong":
                        _ui._p3TeamSprite.spriteName = "team_red02";
                        _ui._p3NameBack.spriteName = "_fenhong";
                        _ui._p3LevelBack.spriteName = "5";
                        break;
                }

                _ui._p4Name.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[3].GamePlayerData.PlayerName;

                string colorstate4 = Singleton<GameModule>.Instance.GGameRule.AllPlayers[3].MybuildingColor;

                switch (colorstate4)
                {
                    case "_lan":
                        _ui._p4TeamSprite.spriteName = "team_blue01";
                        _ui._p4NameBack.spriteName = "_lan";
                        _ui._p4LevelBack.spriteName = "4";
                        break;
                    case "_qianlan":
                        _ui._p4TeamSprite.spriteName = "team_blue02";
                        _ui._p4NameBack.spriteName = "_qianlan";
                        _ui._p4LevelBack.spriteName = "1";
                        break;
                    case "_hong":
                        _ui._p4TeamSprite.spriteName = "team_red01";
                        _ui._p4NameBack.spriteName = "_hong";
                        _ui._p4LevelBack.spriteName = "2";
                        break;
                    case "_fenhong":
                        _ui._p4TeamSprite.spriteName = "team_red02";
                        _ui._p4NameBack.spriteName = "_fenhong";
                        _ui._p4LevelBack.spriteName = "5";
                        break;
                }

            }
        }

        // Levels are placed by each player's GameUIPosition (1 to 4), unlike names and avatars,
        // which are placed by list index. If the list order and the UI positions disagree, a level
        // can appear under a different player's name. A position outside 1 to 4 writes no level.
        for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count; i++)
        {
            // For example, a player at list index 0 with GameUIPosition 3 and Level 12 writes "12"
            // into slot 3's level, not slot 1's. If two players share a position, both write the
            // same label and the later list entry wins.
            switch(Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.GameUIPosition)
            {
                case 1:
                    _ui._p1Level.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.Level.ToString();
                    break;
                case 2:
                    _ui._p2Level.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.Level.ToString();
                    break;
                case 3:
                    _ui._p3Level.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.Level.ToString();
                    break;
                case 4:
                    _ui._p4Level.text = Singleton<GameModule>.Instance.GGameRule.AllPlayers[i].GamePlayerData.Level.ToString();
                    break;
            }
        }
        // Assets are refreshed last, after every visible slot has its name, colours and level set.
        ShowPlayerAsset();
    }

    //换玩家时motify
    public void ShowPlayerTurn(int uiposition)
    {
        if (_ui == null)
        {
            return;
        }

        // A value of 1 to 4 shows that seat's highlight and hides the other three, so exactly one
        // seat is marked afterwards. Any other value, such as 0, changes nothing and leaves the
        // previous highlight showing.
        switch (uiposition)
        {
            case 1:
                // The tint is reset to white each time the highlight is shown, so a colour change
                // made on it earlier does not carry over into this turn.
                _ui._p1Turn.GetComponent<UITexture>().color = Color.white;
                _ui._p1Turn.SetActive(true);
                _ui._p2Turn.SetActive(false);
                _ui._p3Turn.SetActive(false);
                _ui._p4Turn.SetActive(false);
                break;
            case 2:
                // Seats 2 to 4 repeat seat 1's steps for their own highlight: reset the tint, show
                // it, then hide the rest.
                _ui._p2Turn.GetComponent<UITexture>().color = Color.white;
                _ui._p2Turn.SetActive(true);
                _ui._p1Turn.SetActive(false);
                _ui._p3Turn.SetActive(false);
                _ui._p4Turn.SetActive(false);
                break;
            case 3:
                _ui._p3Turn.GetComponent<UITexture>().color = Color.white;
                _ui._p3Turn.SetActive(true);
                _ui._p2Turn.SetActive(false);
                _ui._p1Turn.SetActive(false);
                _ui._p4Turn.SetActive(false);
                break;
            case 4:
                _ui._p4Turn.GetComponent<UITexture>().color = Color.white;
                _ui._p4Turn.SetActive(true);
                _ui._p2Turn.SetActive(false);
                _ui._p3Turn.SetActive(false);
                _ui._p1Turn.SetActive(false);
                break;
        }
    }



    //玩家倒计时显示
    public void ShowPlayerCountDown(uint playerid, float countdowntime)
    {
        if (_ui == null)
        {
            return;
        }

        // An ID that matches no player returns before anything changes, leaving any countdown
        // already shown still running and visible.
        PlayerController controller = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid);

        if (controller == null)
        {
            return;
        }
        
        // This holds the seat's UI position (1 to 4), which picks the countdown to show. A value
        // outside that range leaves all four countdowns as they were.
        int level = controller.GamePlayerData.GameUIPosition;
        switch (level)
        {
            case 1:
                // Both the maximum and the current time are set to the same value so that the
                // countdown restarts full. For example, passing 15 starts it at 15 of 15, even if
                // this seat's countdown was already part way through.
                _ui._p1CountDown.GetComponent<PlayerTurnCountDown>().MaxTime = countdowntime;
                _ui._p1CountDown.GetComponent<PlayerTurnCountDown>().CurrentTime = countdowntime;
                // The countdown is activated only after its times are set, so it starts from the
                // new values rather than the old ones.
                _ui._p1CountDown.gameObject.SetActive(true);
                // The other three countdowns are hidden but keep their time values; those values
                // are overwritten the next time their own seat is chosen.
                _ui._p2CountDown.gameObject.SetActive(false);
                _ui._p3CountDown.gameObject.SetActive(false);
                _ui._p4CountDown.gameObject.SetActive(false);
                break;
            case 2:
                // Seats 2 to 4 follow seat 1's order: set both times, show this countdown, then
                // hide the other three.
                _ui._p2CountDown.GetComponent<PlayerTurnCountDown>().MaxTime = countdowntime;
                _ui._p2CountDown.GetComponent<PlayerTurnCountDown>().CurrentTime = countdowntime;
                _ui._p2CountDown.gameObject.SetActive(true);
                _ui._p1CountDown.gameObject.SetActive(false);
                _ui._p3CountDown.gameObject.SetActive(false);
                _ui._p4CountDown.gameObject.SetActive(false);
                break;
            case 3:
                _ui._p3CountDown.GetComponent<PlayerTurnCountDown>().MaxTime = countdowntime;
                _ui._p3CountDown.GetComponent<PlayerTurnCountDown>().CurrentTime = countdowntime;
                _ui._p3CountDown.gameObject.SetActive(true);
                _ui._p2CountDown.gameObject.SetActive(false);
                _ui._p1CountDown.gameObject.SetActive(false);
                _ui._p4CountDown.gameObject.SetActive(false);
                break;
            case 4:
                _ui._p4CountDown.GetComponent<PlayerTurnCountDown>().MaxTime = countdowntime;
                _ui._p4CountDown.GetComponent<PlayerTurnCountDown>().CurrentTime = countdowntime;
                _ui._p4CountDown.gameObject.SetActive(true);
                _ui._p2CountDown.gameObject.SetActive(false);
                _ui._p3CountDown.gameObject.SetActive(false);
                _ui._p1CountDown.gameObject.SetActive(false);
                break;
        }

       
    }

    //隐藏玩家倒计时
    public void ClosePlayerCountDown()
    {
        if (_ui == null)
        {
            return;
        }
        // All four countdowns are hidden without changing their times or the turn highlights, so a
        // highlight set by ShowPlayerTurn stays on after this call.
        _ui._p1CountDown.gameObject.SetActive(false);
        _ui._p2CountDown.gameObject.SetActive(false);
        _ui._p3CountDown.gameObject.SetActive(false);
        _ui._p4CountDown.gameObject.SetActive(false);
    }

}
