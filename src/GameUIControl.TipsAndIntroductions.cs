/*
 * Drives the in-game overlay of the main game screen: chat bubbles over seat positions, the
 * single-player quit confirmation, markers and tips that follow players or board cells, and the
 * introduction panels for a board cell. Most markers are built from prefabs loaded through
 * ResourceLoadManager, parented under a root on _ui and pinned to a target through UIFollowTarget.
 * Single-instance markers keep their last object in a field and destroy it before creating the
 * next one. ShowCommonIntroduce closes every panel, then routes a cell id by its CeilStyle to one
 * Show*Introduce method. The city and park panels store the cell id in SignLandId, which
 * ClickRecommend later sends to the server.
 */
using System;
using Assets.Script.Common;
using telnorix.proto.msg;
using UnityEngine;

/// <summary>
/// 2014年6月9日 11:04:38 为了解决游戏主界面代码冗余与合并问题，在此对游戏主界面重新进行排版
/// </summary>
public partial class GameUIControl :UIBase {
    /// <summary>
    /// 玩家游戏时气泡聊天的UI处理
    /// </summary>
    /// <param name="playerId">玩家的ID</param>
    public void BubbleChatInGame(uint playerId,ChatMoudle.ChatMessage msg)
    {
        // Every method here touches the _ui view object, so a missing view turns the call into a
        // no-op instead of throwing.
        if (_ui == null)
	    {
            return;
	    }

        //标志游戏开始
        if (Singleton<GameModule>.Instance.isInGame)
        {
            // The seat slot (1 to 4) of the sender decides which bubble object is reused. Any
            // other value falls through every branch and shows nothing.
            int position =
                Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerId).GamePlayerData.GameUIPosition;//游戏场景中的GameUIPosition
            if (position == 1)
            {
                // The bubble container stays active once shown; this method does not hide it
                // again.
                _ui._p1BubbleChat.SetActive(true);
                // Only one text child per bubble is kept. The old child is found by the fixed name
                // "Text" that each new item is given below, so the name must not change.
                Transform getChild = _ui._p1BubbleChat.transform.FindChild("Text");
                if (getChild)
                {
                    Destroy(getChild.gameObject);
                }
                // The new text item is parented to the bubble so it moves and hides with it. Its
                // scale is reset to one so the bubble's scale alone sizes it.
                GameObject bubbleTextItem = CommonFunction.InstantiateObject(BubbleInfoText,
                                                                         _ui._p1BubbleChat.transform);
                bubbleTextItem.name = "Text";
                // Slots 1 and 2 share one text offset and slots 3 and 4 share
                // BubbleChatInGamePos3_4, so a bubble for slot 2 lines up with slot 1, not with
                // slot 3.
                bubbleTextItem.transform.localPosition = BubbleChatInGamePos1_2;
                bubbleTextItem.transform.localScale = Vector3.one;
                // The chat UI turns msg.info into rich content under the text item, limited to
                // _bubbleChatMaxWidth so long messages wrap inside the bubble.
                Singleton<UISystem>.Instance.ChatUI.ParseStr(string.Empty, msg.info, bubbleTextItem.transform, 0,
                                                             _bubbleChatMaxWidth);
            }
            else if (position == 2)
            {
                // Same steps as slot 1, on the second bubble object.
                _ui._p2BubbleChat.SetActive(true);
                Transform getChild = _ui._p2BubbleChat.transform.FindChild("Text");
                if (getChild)
                {
                    Destroy(getChild.gameObject);
                }
                GameObject bubbleTextItem = CommonFunction.InstantiateObject(BubbleInfoText,
                                                                         _ui._p2BubbleChat.transform);
                bubbleTextItem.name = "Text";
                bubbleTextItem.transform.localPosition = BubbleChatInGamePos1_2;
                bubbleTextItem.transform.localScale = Vector3.one;
                Singleton<UISystem>.Instance.ChatUI.ParseStr(string.Empty, msg.info, bubbleTextItem.transform, 0,
                                                             _bubbleChatMaxWidth);
            }
            else if (position == 3)
            {
                // Slots 3 and 4 differ from 1 and 2 only in the text offset used.
                _ui._p3BubbleChat.SetActive(true);
                Transform getChild = _ui._p3BubbleChat.transform.FindChild("Text");
                if (getChild)
                {
                    Destroy(getChild.gameObject);
                }
                GameObject bubbleTextItem = CommonFunction.InstantiateObject(BubbleInfoText,
                                                                             _ui._p3BubbleChat.transform);
                bubbleTextItem.name = "Text";
                bubbleTextItem.transform.localPosition = BubbleChatInGamePos3_4;
                bubbleTextItem.transform.localScale = Vector3.one;
                Singleton<UISystem>.Instance.ChatUI.ParseStr(string.Empty, msg.info, bubbleTextItem.transform, 0,
                                                             _bubbleChatMaxWidth);
            }
            else if (position == 4)
            {
                // Same steps as slot 3, on the fourth bubble object.
                _ui._p4BubbleChat.SetActive(true);
                Transform getChild = _ui._p4BubbleChat.transform.FindChild("Text");
                if (getChild)
                {
                    Destroy(getChild.gameObject);
                }
                GameObject bubbleTextItem = CommonFunction.InstantiateObject(BubbleInfoText,
                                                                             _ui._p4BubbleChat.transform);
                bubbleTextItem.name = "Text";
                bubbleTextItem.transform.localPosition = BubbleChatInGamePos3_4;
                bubbleTextItem.transform.localScale = Vector3.one;
                Singleton<UISystem>.Instance.ChatUI.ParseStr(string.Empty, msg.info, bubbleTextItem.transform, 0,
                                                             _bubbleChatMaxWidth);
            }
        }
    }


    /// <summary>
    /// 单机模式退出按钮
    /// </summary>
    /// <param name="go"></param>
    public void SingleQuit(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // If the local player is on auto-play, auto is switched off before the confirmation
        // appears, so the game does not keep acting while the player decides.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // The quit button is hidden while the yes/no prompt is open, so a second press cannot
        // stack prompts. SingleQuitNo reverses both steps.
        _ui._singleModeQuitChooseTips.SetActive(true);
        _ui._singleButtonQuit.gameObject.SetActive(false);

    }

    /// <summary>
    /// 单机模式退出提示是
    /// </summary>
    /// <param name="go"></param>
    public void SingleQuitYes(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // As in SingleQuit, auto-play is switched off again, since the state may have changed
        // while the prompt was open.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        //是否当前为引导地下城 1-5
        if (!Singleton<GameModule>.Instance.IsGuide)
        {
            // Outside the guide level the server is told the player left a stand-alone game, and
            // the guide step counter is reset to 0 for the return to the menu.
            Singleton<GameModule>.Instance.GNetWork.SendPlayerLeaveGame(telnorix.proto.msg.GameModel.GM_STAND_ALONE);

            /*********
             * ***************当返回到菜单界面的时候重置玩家引导点
             */
            Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep = 0;
        }
        else 
        {
            //在引导关中退出游戏
            //重置Schedule
            Singleton<MainPlayer>.Instance.Guide_schedule[0] = 0x25;//置为==37的schedule 小手可以每次都点击对应的位置return
            //设置Schedule  如果继续有Scheduler会导致进程不能回到主菜单
            Scheduler.Instance.RemoveTimer(ShowRollPressTipAnimation);
            // In the guide level, the roll-tip timers and the roll updater are removed. The
            // existing note says that scheduled work left running keeps the game from returning to
            // the main menu.
            Scheduler.Instance.RemoveTimer(HandSpriteMoveComplete);
            Scheduler.Instance.RemoveUpdator(RollUpdate);
        }
        // These flags are set before QuitGame, so they are already in place when it runs.
        Singleton<GameModule>.Instance.IsToStrenth = false;
        Singleton<GameModule>.Instance.GGameRule.IsQuitMidWay = true;
        Singleton<GameModule>.Instance.QuitGame();

        // An analytics event is logged only when the chosen game mode is stand-alone. It records
        // the current level as text together with the "break" tag.
        if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_STAND_ALONE)
        {
            Singleton<TalkingDataManager>.Instance.onEventPVE(Singleton<GameModule>.Instance.CurrentLevel.ToString(),
                                                              "break");
        }
    }

    /// <summary>
    /// 单机模式退出提示否
    /// </summary>
    /// <param name="go"></param>
    public void SingleQuitNo(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // Like the other two quit handlers, auto-play is disabled first. Then the prompt is hidden
        // and the quit button restored, undoing SingleQuit.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        _ui._singleModeQuitChooseTips.SetActive(false);
        _ui._singleButtonQuit.gameObject.SetActive(true);
    }

    #region Game

    /// <summary>
    /// 显示屏幕内玩家的头部tips
    /// </summary>
    /// <param name="playerid"></param>
    /// <param name="content"></param>
    public void ShowPlayerTips(uint playerid, string content)
    {
        if (_ui == null)
        {
            return;
        }
        //移到到node下
        GameObject go = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/PlayerTips", true) as GameObject;
        // If the prefab fails to load, nothing changes and any earlier tip stays on screen.
        if (go != null)
        {
            // Only one head tip exists at a time: the previous instance kept in PlayerTips is
            // destroyed before the replacement is created.
            GameObject lastgo = PlayerTips;
            if (lastgo != null)
            {
                Destroy(lastgo);
            }
            PlayerTips = CommonFunction.InstantiateObject(go, _ui.PlayerTipsRoot);
            // Without a model texture the tip is not attached to a follow target, so it stays
            // where the prefab puts it under PlayerTipsRoot.
            if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).ModelTexture != null)
            {
                PlayerTips.GetComponent<UIFollowTarget>().target = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).ModelTexture.transform;
            }
            // The prefab must contain a child named "TipsContent" with a UILabel, or this line
            // throws.
            PlayerTips.transform.FindChild("TipsContent").GetComponent<UILabel>().text = content;
        }
    }

    /// <summary>
    /// 关闭玩家头部tipse
    /// </summary>
    public void ClosePlayerTips()
    {
        if (_ui == null)
        {
            return;
        }
        GameObject go = PlayerTips;
        if (go != null)
        {
            Destroy(go);
        }
        // PlayerTips is cleared so the next ShowPlayerTips has no stale reference to destroy.
        PlayerTips = null;
    }

    /// <summary>
    /// 显示玩家当前位置指示
    /// </summary>
    /// <param name="playerid"></param>
    public void ShowActivePlayerCurrentPos(uint playerid)
    {
        if (_ui == null)
        {
            return;
        }
        // Uses the same replace-previous pattern as the head tip, with ActivePlayerCurrentPos
        // holding the single live marker under PlayerPosRoot.
        GameObject go = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/PlayerCurrentPos", true) as GameObject;
        if (go != null)
        {
            GameObject lastgo = ActivePlayerCurrentPos;
            if (lastgo != null)
            {
                Destroy(lastgo);
            }
            ActivePlayerCurrentPos = CommonFunction.InstantiateObject(go, _ui.PlayerPosRoot);
            UISprite spr = ActivePlayerCurrentPos.transform.FindChild("Arrow").GetComponent<UISprite>();
            if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).ModelTexture != null)
            {
                // The arrow sprite name is "arrow01" followed by the player's building colour; for
                // example, colour 2 gives "arrow012". The sprite and follow target are set only
                // when the player has a model texture; otherwise the prefab's own sprite stays.
                spr.spriteName = "arrow01" + Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).MybuildingColor;
                ActivePlayerCurrentPos.GetComponent<UIFollowTarget>().target = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).ModelTexture.transform;
            }
        }
    }


    /// <summary>
    /// 关闭玩家当前位置指示
    /// </summary>
    public void CloseActivePlayerCurrentPos()
    {
        if (_ui == null)
        {
            return;
        }
        if (ActivePlayerCurrentPos != null)
        {
            Destroy(ActivePlayerCurrentPos);
        }
    }


    /// <summary>
    /// 显示玩家目的地
    /// </summary>
    /// <param name="ceilid"></param>
    /// <param name="playerid"></param>
    public void ShowActivePlayerTargetPos(int ceilid, uint playerid)
    {
        if (_ui == null)
        {
            return;
        }
        GameObject go = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/PlayerTargetPos", true) as GameObject;
        // The marker is created only when both the prefab and the board cell exist. An unknown
        // ceilid leaves any previous target marker untouched.
        if (go != null &&/////如果存在这个资源，并且有这个地图点
            Singleton<GameModule>.Instance.GMap.GetCeil(ceilid) != null)
        {
            GameObject lastgo = ActivePlayerTargetPos;
            if (lastgo != null)
            {
                Destroy(lastgo);
            }
            ActivePlayerTargetPos = CommonFunction.InstantiateObject(go, _ui.PlayerPosRoot);
            UISprite spr = ActivePlayerTargetPos.transform.FindChild("Arrow").GetComponent<UISprite>();
            if (Singleton<GameModule>.Instance.GMap.GetCeil(ceilid) != null)
            {
                // The target arrow uses the "arrow02" family plus the player's colour. It follows
                // the cell's CeilCenter rather than the player, so it stays on the destination
                // square.
                spr.spriteName = "arrow02" +
                             Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).MybuildingColor;
                ActivePlayerTargetPos.GetComponent<UIFollowTarget>().target =
                    Singleton<GameModule>.Instance.GMap.GetCeil(ceilid).CeilCenter;
            }
        }
    }

    /// <summary>
    /// 关闭玩家目的地
    /// </summary>
    public void CloseActivePlayerTargetPos()
    {
        if (_ui == null)
        {
            return;
        }
        if (ActivePlayerTargetPos != null)
        {
            Destroy(ActivePlayerTargetPos);
        }
    }


    /// <summary>
    /// 显示玩家推荐地
    /// </summary>
    /// <param name="ceilid"></param>
    /// <param name="playerid"></param>
    public void ShowActivePlayerRecommondPos(int ceilid, uint playerid)
    {
        if (_ui == null)
        {
            return;
        }
        // Same steps as ShowActivePlayerTargetPos, but with the "arrow03" sprite family and the
        // ActivePlayerRecommondPos field, so a target and a recommended marker can be visible
        // together.
        GameObject go = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/PlayerRecommondPos", true) as GameObject;
        if (go != null &&/////如果存在这个资源，并且有这个地图点
            Singleton<GameModule>.Instance.GMap.GetCeil(ceilid) != null)
        {
            GameObject lastgo = ActivePlayerRecommondPos;
            if (lastgo != null)
            {
                Destroy(lastgo);
            }
            ActivePlayerRecommondPos = CommonFunction.InstantiateObject(go, _ui.PlayerPosRoot);
            UISprite spr = ActivePlayerRecommondPos.transform.FindChild("Arrow").GetComponent<UISprite>();

            if (Singleton<GameModule>.Instance.GMap.GetCeil(ceilid) != null)
            {
                spr.spriteName = "arrow03" +
                             Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).MybuildingColor;
                ActivePlayerRecommondPos.GetComponent<UIFollowTarget>().target =
                    Singleton<GameModule>.Instance.GMap.GetCeil(ceilid).CeilCenter;
            }
        }
    }

    /// <summary>
    /// 关闭玩家推荐地
    /// </summary>
    public void CloseActivePlayerRecommondPos()
    {
        if (_ui == null)
        {
            return;
        }
        if (ActivePlayerRecommondPos != null)
        {
            Destroy(ActivePlayerRecommondPos);
        }
    }

    /// <summary>
    /// 显示地皮tips
    /// </summary>
    /// <param name="ceilid"></param>
    /// <param name="content"></param>
    /// <param name="isSelfDes"></param>
    /// <param name="time"></param>
    public void ShowCeilTips(int ceilid, string content, bool isSelfDes, float time)
    {
        if (_ui == null)
        {
            return;
        }
        // Cell tips are not single-instance: each call adds another object under CeilTipsRoot, and
        // nothing here removes earlier ones.
        GameObject go = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/CeilTips", true) as GameObject;
        if (go != null)
        {

            GameObject obj = CommonFunction.InstantiateObject(go, _ui.CeilTipsRoot);
            obj.transform.FindChild("TipsContent").GetComponent<UILabel>().text = content;

            // When the cell does not exist, the tip gets no follow target and is not scheduled for
            // removal, even if isSelfDes is true.
            if (Singleton<GameModule>.Instance.GMap.GetCeil(ceilid) != null)
            {
                obj.GetComponent<UIFollowTarget>().target = Singleton<GameModule>.Instance.GMap.GetCeil(ceilid).CeilCenter;
                if (isSelfDes)
                {
                    // With isSelfDes set, the object and the time value are handed to
                    // DestroyObj.Begin for later removal; otherwise the tip stays until something
                    // else destroys it.
                    DestroyObj.Begin(obj, time);
                }
            }
        }

    }

    /// <summary>
    /// 显示玩家双倍过路费
    /// </summary>
    /// <param name="playerid"></param>
    public void ShowPlayerDoubleTollEff(uint playerid)
    {
        if (_ui == null)
        {
            return;
        }
        // The double-toll effect is stored on the PlayerController itself, so each player can
        // carry one effect and showing it again replaces only that player's.
        PlayerController p = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid);
        GameObject go = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/DoubleToll", true) as GameObject;

        if (go != null)
        {
            if (p.DoubleTollEff != null)
            {
                Destroy(p.DoubleTollEff);
            }
            p.DoubleTollEff = CommonFunction.InstantiateObject(go, _ui.PlayerPosRoot);
            if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).ModelTexture != null)
            {
                p.DoubleTollEff.GetComponent<UIFollowTarget>().target = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).ModelTexture.transform;
            }
        }
    }

    /// <summary>
    /// 关闭玩家双倍过路费显示
    /// </summary>
    /// <param name="playerid"></param>
    public void ClosePlayerDoubleTollEff(uint playerid)
    {
        if (_ui == null)
        {
            return;
        }
        // The player is dereferenced without a null check, so playerid must belong to a player
        // known to GGameRule.
        PlayerController p = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid);
        if (p.DoubleTollEff != null)
        {
            Destroy(p.DoubleTollEff);
        }
    }


    /// <summary>
    /// 显示玩家位置和指示标记
    /// </summary>
    /// <param name="playerid"></param>
    /// <param name="ceilid"></param>
    public void ShowRecommendPos(uint playerid, int ceilid)
    {
        if (_ui == null)
        {
            return;
        }
        GameObject go = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/PlayerSignCeil", true) as GameObject;
        // Unlike the other markers, this one checks the player as well. Prefab, cell and player
        // must all exist before the arrow is created.
        PlayerController p = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid);
        if (go != null &&/////如果存在这个资源，并且有这个地图点
            Singleton<GameModule>.Instance.GMap.GetCeil(ceilid) != null && p != null)
        {
            // Each player keeps at most one recommendation arrow in RecommendPosArrow; the
            // previous one is destroyed first.
            GameObject lastgo = p.RecommendPosArrow;
            if (lastgo != null)
            {
                Destroy(lastgo);
            }
            p.RecommendPosArrow = CommonFunction.InstantiateObject(go, _ui.PlayerPosRoot);
            UISprite spr = p.RecommendPosArrow.transform.FindChild("Arrow").GetComponent<UISprite>();

            if (Singleton<GameModule>.Instance.GMap.GetCeil(ceilid) != null)
            {
                // Uses the same "arrow03" sprite family as ShowActivePlayerRecommondPos, tinted by
                // this player's colour and pinned to the cell centre.
                spr.spriteName = "arrow03" + p.MybuildingColor;
                p.RecommendPosArrow.GetComponent<UIFollowTarget>().target = Singleton<GameModule>.Instance.GMap.GetCeil(ceilid).CeilCenter;
            }
        }
    }

    /// <summary>
    /// 关闭玩家位置和指示标记
    /// </summary>
    public void CloseRecommendPos()
    {
        if (_ui == null)
        {
            return;
        }
        // Every player's arrow is destroyed and its field nulled, so a later ShowRecommendPos
        // starts clean for each player.
        foreach (var p in Singleton<GameModule>.Instance.GGameRule.AllPlayers)
        {
            GameObject lastgo = p.RecommendPosArrow;
            if (lastgo != null)
            {
                Destroy(lastgo);
            }
            p.RecommendPosArrow = null;

        }
        // Resetting SignLandId to 0 makes ClickRecommend skip sending a sign request until an
        // introduction panel sets a new cell id.
        SignLandId = 0;
    }


    /// <summary>
    /// 显示玩家获得金钱tips
    /// </summary>
    /// <param name="playerid"></param>
    /// <param name="reason"></param>
    /// <param name="num"></param>
    public void ShowPlayerGetMoneyTips(uint playerid, string reason, int num)
    {
        if (_ui == null)
        {
            return;
        }
        // Money tips stack: each call creates a new object under PlayerTipsRoot and none are
        // tracked or destroyed here.
        GameObject go = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/PlayerGetMoneyTips", true) as GameObject;
        if (go != null)
        {
            GameObject moneytips = CommonFunction.InstantiateObject(go, _ui.PlayerTipsRoot);
            if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).ModelTexture != null)
            {
                moneytips.GetComponent<UIFollowTarget>().target = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).ModelTexture.transform;
            }
            moneytips.transform.FindChild("Reason").GetComponent<UILabel>().text = reason;
            // The prefab needs children named "Reason" and "Num" with UILabels. The amount is
            // formatted through GetMoneyStr.
            moneytips.transform.FindChild("Num").GetComponent<UILabel>().text = GetMoneyStr(num);
        }
    }

    /// <summary>
    /// 显示玩家花费tips
    /// </summary>
    /// <param name="playerid"></param>
    /// <param name="reason"></param>
    /// <param name="num"></param>
    public void ShowPlayerPayMoneyTips(uint playerid, string reason, int num)
    {
        if (_ui == null)
        {
            return;
        }
        // Same as ShowPlayerGetMoneyTips apart from the prefab path, so gain and cost tips differ
        // only in their prefab.
        GameObject go = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/PlayerPayMoneyTips", true) as GameObject;
        if (go != null)
        {
            GameObject moneytips = CommonFunction.InstantiateObject(go, _ui.PlayerTipsRoot);
            if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).ModelTexture != null)
            {
                moneytips.GetComponent<UIFollowTarget>().target = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).ModelTexture.transform;
            }
            moneytips.transform.FindChild("Reason").GetComponent<UILabel>().text = reason;
            moneytips.transform.FindChild("Num").GetComponent<UILabel>().text = GetMoneyStr(num);
        }
    }

    /// <summary>
    /// 显示玩家花费绿色数字
    /// </summary>
    /// <param name="num"></param>
    public void ShowPlayerPayMoneyNum(int num)
    {
        if (_ui == null)
        {
            return;
        }
        // This number is not tied to a player: it is placed under MoneyNumRoot with no follow
        // target, and each call adds another label.
        GameObject go = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/MoneyNum", true) as GameObject;
        if (go != null)
        {
            GameObject moneytips = CommonFunction.InstantiateObject(go, _ui.MoneyNumRoot);
            moneytips.GetComponent<UILabel>().text = GetMoneyStr(num);
        }
    }

    #endregion

    #region Common Introduce



    /// <summary>
    /// 显示通用介绍界面
    /// </summary>
    /// <param name="ceilid"></param>
    public void ShowCommonIntroduce(int ceilid)
    {
        if (_ui == null)
        {
            return;
        }
        //如果当前已经有面板
        CloseCommonIntroduce();
        //地图ID在1——32之间 区分比较干净 采用ceilID
        if (ceilid > 0 && ceilid < 33)
        {
            CeilStyle toshowStyle = Singleton<GameModule>.Instance.GMap.GetCeil(ceilid).Style;
            switch (toshowStyle)
            {
                case CeilStyle.Start:
                    ShowStartIntroduce();
                    break;
                case CeilStyle.Game:
                    ShowMinigameIntroduce();
                    break;
                case CeilStyle.Prison:
                    ShowPrisonIntroduce();
                    break;
                case CeilStyle.Chance:
                    ShowChanceIntroduce();
                    break;
                case CeilStyle.Olympic:
                    ShowOlympicIntroduce();
                    break;
                case CeilStyle.Airport:
                    ShowAirportIntroduce();
                    break;
                case CeilStyle.Revenue:
                    ShowRevenueIntroduce();
                    break;
                case CeilStyle.City:
                    // City and park panels need the cell's Action cast to their own type; the
                    // other styles read shared cells such as PrisonCeil from GMap instead.
                    CityAction _ca = Singleton<GameModule>.Instance.GMap.GetCeil(ceilid).Action as CityAction;
                    ShowCityIntroduce(_ca);
                    break;
                case CeilStyle.Park:
                    ParkAction _pa = Singleton<GameModule>.Instance.GMap.GetCeil(ceilid).Action as ParkAction;
                    ShowParkIntroduce(_pa);
                    break;
            }
        }
        else
        {
            CommonFunction.DebugLog("Does not cotain ceil with id..." + ceilid,LogType.Log);
        }


    }


    /// <summary>
    /// 关闭所有界面
    /// </summary>
    public void CloseCommonIntroduce()
    {
        if (_ui == null)
        {
            return;
        }
        // Each of the nine panels is switched off only if it is currently active, so calling this
        // with nothing open does nothing.
        if (_ui._cityIntroduce.activeSelf)
        {
            _ui._cityIntroduce.SetActive(false);
        }
        if (_ui._prisonIntroduce.activeSelf)
        {
            _ui._prisonIntroduce.SetActive(false);
        }
        if (_ui._chanceIntroduce.activeSelf)
        {
            _ui._chanceIntroduce.SetActive(false);
        }
        if (_ui._parkIntroduce.activeSelf)
        {
            _ui._parkIntroduce.SetActive(false);
        }
        if (_ui._startIntroduce.activeSelf)
        {
            _ui._startIntroduce.SetActive(false);
        }
        if (_ui._minigameIntroduce.activeSelf)
        {
            _ui._minigameIntroduce.SetActive(false);
        }
        if (_ui._olympicIntroduce.activeSelf)
        {
            _ui._olympicIntroduce.SetActive(false);
        }
        if (_ui._airportIntroduce.activeSelf)
        {
            _ui._airportIntroduce.SetActive(false);
        }
        if (_ui._revenueIntroduce.activeSelf)
        {
            _ui._revenueIntroduce.SetActive(false);
        }
    }

    /// <summary>
    /// 显示城市界面
    /// </summary>
    /// <param name="ca"></param>
    public void ShowCityIntroduce(CityAction ca)
    {
        if (_ui == null)
        {
            return;
        }
        //地标   屋子等级  城市名  城市价值
        _ui._cityIntroduceCityName.text = ca.CityName;
        if (ca.IsOccupy)
        {
            // The landmark icon path is "Prefabs_UI/LandMarkIcon/" + landmark name + colour +
            // "_icon". An owned city shows the owner's colour; an unowned one shows the local
            // player's colour.
            _ui._cityIntroduceLandMarkIcon.mainTexture = Resources.Load("Prefabs_UI/LandMarkIcon/" + ca.LandMarkName + ca.GetOwner().MybuildingColor + "_icon") as Texture;
        }
        else
        {
            _ui._cityIntroduceLandMarkIcon.mainTexture = Resources.Load("Prefabs_UI/LandMarkIcon/" + ca.LandMarkName + Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).MybuildingColor + "_icon") as Texture;
        }
        // Five price entries are read, so ca.Price must hold at least indices 0 to 4.
        _ui._cityIntroducePrice0.text = GetMoneyStr(ca.Price[0]);
        _ui._cityIntroducePrice1.text = GetMoneyStr(ca.Price[1]);
        _ui._cityIntroducePrice2.text = GetMoneyStr(ca.Price[2]);
        _ui._cityIntroducePrice3.text = GetMoneyStr(ca.Price[3]);
        _ui._cityIntroducePrice4.text = GetMoneyStr(ca.Price[4]);

        _ui._cityIntroduceToll.text = GetMoneyStr(ca.GetCityToll());
        _ui._cityIntroduceCityValue.text = GetMoneyStr(ca.GetBuildAsset());

        // SignLandId links this panel to the recommend button: ClickRecommend sends this cell id
        // if the player presses it.
        SignLandId = ca.CeilID;                             //复制地皮ID到当前介绍面板
        CommonFunction.DebugLog(SignLandId, LogType.Log);

        _ui._cityIntroduce.SetActive(true);
        //如果为引导中的介绍城市面板
        if (Singleton<GameModule>.Instance.IsGuide)
        {
            // During the guide the sign button is hidden. When the guide step counter equals 35,
            // the guide frame is shown and flashed; any other step stops the flashing and hides
            // the frame.
            _ui._cityIntroduceSign.gameObject.SetActive(false);
            if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 35)
            {
                _ui._guide5CityIntroFrame.SetActive(true);
                ShowFlashFrame(_ui._guide5CityInfoFlahsingFrame);

            }
            else
            {
                StopFlashFrame(_ui._guide5CityInfoFlahsingFrame);
                _ui._guide5CityIntroFrame.SetActive(false);
            }
        }

    }

    /// <summary>
    /// 关闭城市界面
    /// </summary>
    /// <param name="go"></param>
    public void CloseCityIntroduce(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        CloseCommonIntroduce();

        // When the guide step counter equals 35, closing the city panel also shows the next guide
        // tip and removes the recommended-cell marker.
        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 35)
        {
            _ui._guide5Tips2.SetActive(true);
            CloseActivePlayerRecommondPos();

        }
    }


    /// <summary>
    /// 显示公园介绍界面
    /// </summary>
    /// <param name="pa"></param>
    public void ShowParkIntroduce(ParkAction pa)
    {
        if (_ui == null)
        {
            return;
        }
        //公园名称 公园购买费用 公园过路费
        _ui._parkIntroduceParkName.text = pa.ParkName;
        // Three toll entries are read, so pa.Toll must hold at least indices 0 to 2. The label
        // named Toll is filled from pa.GetPrice().
        _ui._parkIntroducePrice0.text = GetMoneyStr(pa.Price);
        _ui._parkIntroducePrice1.text = GetMoneyStr(pa.Toll[0]);
        _ui._parkIntroducePrice2.text = GetMoneyStr(pa.Toll[1]);
        _ui._parkIntroducePrice3.text = GetMoneyStr(pa.Toll[2]);

        _ui._parkIntroduceToll.text = GetMoneyStr(pa.GetPrice());
        // The park icon depends on the current scene: the name from GetParkPathByScene is appended
        // after "/park3_" in the path.
        string parkname = CommonFunction.GetParkPathByScene(MonoSingleton<SceneManager>.Instance.NowSceneName);
        if (pa.IsOccupy)
        {
            // Owned parks use the owner's colour folder and unowned ones the local player's, the
            // same rule as the city landmark icon.
            _ui._parkIntroduceIcon.mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + pa.GetOwner().MybuildingColor + "/park3_" + parkname) as Texture;
        }
        else
        {
            _ui._parkIntroduceIcon.mainTexture = Resources.Load("Prefabs_Ui/BuildingIcon" + Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).MybuildingColor + "/park3_" + parkname) as Texture;
        }

        SignLandId = pa.CeilID;                             //复制地皮ID到当前介绍面板
        CommonFunction.DebugLog(SignLandId, LogType.Log);
        _ui._parkIntroduce.SetActive(true);
        //如果为引导中的
        if (Singleton<GameModule>.Instance.IsGuide)
        {
            // As with the city panel, the sign button is hidden while in the guide, so no sign
            // request can start from here.
            _ui._parkIntroduceSign.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 关闭公园界面
    /// </summary>
    /// <param name="go"></param>
    public void CloseParkIntroduce(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        CloseCommonIntroduce();
    }


    /// <summary>
    /// 显示监狱介绍界面
    /// </summary>
    public void ShowPrisonIntroduce()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._prisonIntroduce.SetActive(true);
        // The escape price is read from the map's single prison cell and formatted with
        // GetMoneyStrBuildingUI into the panel text.
        _ui._prisonIntroducePrice.text = string.Format("2.花费{0}可逃出监狱", GetMoneyStrBuildingUI((Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).Price));
    }

    /// <summary>
    /// 关闭监狱介绍界面
    /// </summary>
    /// <param name="go"></param>
    public void ClosePrisonIntroduce(GameObject go)
    {
        // The _ui guard is skipped here, but CloseCommonIntroduce checks _ui itself, so a missing
        // view still does nothing.
        CloseCommonIntroduce();
    }


    /// <summary>
    /// 显示机会介绍界面
    /// </summary>
    public void ShowChanceIntroduce()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._chanceIntroduce.SetActive(true);
    }

    /// <summary>
    /// 关闭机会介绍界面
    /// </summary>
    /// <param name="go"></param>
    public void CloseChanceIntroduce(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        CloseCommonIntroduce();
    }


    /// <summary>
    /// 显示是起点介绍界面
    /// </summary>
    public void ShowStartIntroduce()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._startIntroduce.SetActive(true);
        // The start cell's StartPrice is formatted with GetMoneyStr, unlike the other cell panels,
        // which use GetMoneyStrBuildingUI.
        _ui._startIntroducePrice.text = string.Format("本人月薪{0}", GetMoneyStr((Singleton<GameModule>.Instance.GMap.StartCeil.Action as StartAction).StartPrice));
    }

    /// <summary>
    /// 关闭起点介绍界面
    /// </summary>
    /// <param name="go"></param>
    public void CloseStartIntroduce(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        CloseCommonIntroduce();
    }

    /// <summary>
    /// 显示奥运会介绍界面
    /// </summary>
    public void ShowOlympicIntroduce()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._olympicIntroduce.SetActive(true);
        // The hosting fee comes from the shared Olympic cell's OlympicPrice, so every Olympic cell
        // shows the same value.
        _ui._olympicIntroducePrice.text = string.Format("举办费用{0}", GetMoneyStrBuildingUI((Singleton<GameModule>.Instance.GMap.OlympicCeil.Action as OlympicAction).OlympicPrice));
    }

    /// <summary>
    /// 关闭奥运会介绍界面
    /// </summary>
    /// <param name="go"></param>
    public void CloseOlympicIntroduce(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        CloseCommonIntroduce();
    }

    /// <summary>
    /// 显示收入提示
    /// </summary>
    public void ShowRevenueIntroduce()
    {
        if (_ui == null)
        {
            return;
        }
        // The revenue panel has no dynamic text; it is only switched on.
        _ui._revenueIntroduce.SetActive(true);
    }

    /// <summary>
    /// 关闭收入提示
    /// </summary>
    /// <param name="go"></param>
    public void CloseRevenueIntroduce(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        CloseCommonIntroduce();
    }

    /// <summary>
    /// 显示小游戏介绍界面
    /// </summary>
    public void ShowMinigameIntroduce()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._minigameIntroduce.SetActive(true);
        // The fee shown is Stake2 of the shared game cell's GameAction.
        _ui._minigameIntroducePrice.text = string.Format("游戏费用{0}", GetMoneyStrBuildingUI((Singleton<GameModule>.Instance.GMap.GameCeil.Action as GameAction).Stake2));
    }

    /// <summary>
    /// 关闭小游戏介绍界面
    /// </summary>
    /// <param name="go"></param>
    public void CloseMinigameIntroduce(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        CloseCommonIntroduce();
    }

    /// <summary>
    /// 显示机场的界面
    /// </summary>
    public void ShowAirportIntroduce()
    {
        if (_ui == null)
        {
            return;
        }
        _ui._airportIntroduce.SetActive(true);
        // The travel fee comes from the map's airport cell, formatted like the other cell fees.
        _ui._airportIntroducePrice.text = string.Format("旅游费用{0}", GetMoneyStrBuildingUI((Singleton<GameModule>.Instance.GMap.AirportCeil.Action as AirportAction).Price));
    }

    /// <summary>
    /// 关闭机场的界面
    /// </summary>
    /// <param name="go"></param>
    public void CloseAirportIntroduce(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        CloseCommonIntroduce();
    }
    #endregion

    #region CommonButton

    /// <summary>
    /// 点击推荐按钮的回调函数
    /// </summary>
    /// <param name="go"></param>
    public void ClickRecommend(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        //通过网络给服务器发送推荐消息
        if (!Singleton<GameModule>.Instance.IsGuide)
        {
            //如果不是引导情况下发送推荐消息
            if (SignLandId != 0)
            {
                Singleton<GameModule>.Instance.GNetWork.SendPlayerSignLand(SignLandId);
            }
        }

        // The panel closes whether or not a request was sent, so pressing recommend always
        // dismisses the introduction.
        CloseCommonIntroduce();
        CommonFunction.DebugLog(SignLandId, LogType.Log);
    }

    /// <summary>
    /// 点击那个按钮关闭上将要介绍面板的回掉函数
    /// </summary>
    /// <param name="go"></param>
    public void OnClickCloseIntroduce(GameObject go)
    {
        // Every panel closes first. When the guide step counter equals 35, the recommended-cell
        // marker is also removed and the next guide tip shown, as in CloseCityIntroduce.
        CloseCommonIntroduce();
        //如果为引导中的关闭操作询问是否签地 与 关闭地方簿的确定
        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 35)
        {
            //小手过程中小手余下签地出的推荐位置都需要关闭
            CloseActivePlayerRecommondPos();

            _ui._guide5Tips2.SetActive(true);
        }
    }
    #endregion
}
