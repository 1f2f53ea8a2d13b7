/*
 * Runs the in-match prompts for choosing turn order by picking face-down cards, for the
 * hold-and-release dice roll, and for the city purchase and landmark choices. Card layout, the
 * local pick, server syncs of each pick and the final reveal all work on the same four card
 * buttons, switching their Background texture between fanpai2, fanpai3 and fanpai5. The roll bar
 * is driven by RollUpdate, which OnRoll registers with the Scheduler on press and removes on
 * release. Registration is tracked in the FunctionName list, and the open panel in OpeningGameUI,
 * so the handlers can avoid doubled registration. Each player-facing handler first asks the server
 * to turn off auto mode for the local player. In guide mode it then plays the result locally
 * instead of sending it to the server.
 */
using UnityEngine;
using System.Collections.Generic;
using telnorix.proto.msg;
using telnorix.proto.config;
using Assets.Script.Common;

public partial class GameUIControl : UIBase {

    /// <summary>
    /// Lays out one face-down card per player, spaced evenly around x = 0, and resets each card to
    /// the fanpai2 texture. Player counts other than 2, 3 or 4 show only the tips panel and change
    /// no card.
    /// </summary>
    public void ShowChooseCardTips() {
        if (_ui == null) {
            return;
        }
        _ui._orderCardTips.SetActive(true);
        // Two players: cards sit at -150 and 150.
        if (Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count == 2) {
            _ui._orderCard1.gameObject.SetActive(true);
            _ui._orderCard2.gameObject.SetActive(true);
            _ui._orderCard1.transform.localPosition = new Vector3(-150, 0, 0);
            _ui._orderCard2.transform.localPosition = new Vector3(150, 0, 0);

            _ui._orderCard1.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai2") as Texture;
            _ui._orderCard2.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai2") as Texture;
        }

        // Three players: cards at -250, 0 and 250, 250 apart.
        if (Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count == 3) {
            _ui._orderCard1.gameObject.SetActive(true);
            _ui._orderCard2.gameObject.SetActive(true);
            _ui._orderCard3.gameObject.SetActive(true);
            _ui._orderCard1.transform.localPosition = new Vector3(-250, 0, 0);
            _ui._orderCard2.transform.localPosition = new Vector3(0, 0, 0);
            _ui._orderCard3.transform.localPosition = new Vector3(250, 0, 0);

            _ui._orderCard1.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai2") as Texture;
            _ui._orderCard2.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai2") as Texture;
            _ui._orderCard3.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai2") as Texture;
        }

        // Four players: the outer cards sit at ±340 and the inner ones at ±112.5, which gives gaps
        // of 227.5, 225 and 227.5.
        if (Singleton<GameModule>.Instance.GGameRule.AllPlayers.Count == 4) {
            _ui._orderCard1.gameObject.SetActive(true);
            _ui._orderCard2.gameObject.SetActive(true);
            _ui._orderCard3.gameObject.SetActive(true);
            _ui._orderCard4.gameObject.SetActive(true);
            _ui._orderCard1.transform.localPosition = new Vector3(-340, 0, 0);
            _ui._orderCard2.transform.localPosition = new Vector3(-112.5f, 0, 0);
            _ui._orderCard3.transform.localPosition = new Vector3(112.5f, 0, 0);
            _ui._orderCard4.transform.localPosition = new Vector3(340, 0, 0);

            _ui._orderCard1.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai2") as Texture;
            _ui._orderCard2.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai2") as Texture;
            _ui._orderCard3.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai2") as Texture;
            _ui._orderCard4.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai2") as Texture;
        }
    }

    /// <summary>
    /// The card's GameObject name must be an integer string, because int.Parse turns it into the
    /// card id that is sent; a non-numeric name throws before anything is sent.
    /// </summary>
    public void ChooseCard(GameObject go) {
        if (_ui == null) {
            return;
        }
        // A manual pick by a player in auto mode first sends a request to leave auto mode, then
        // sends the selection.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto) {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GNetWork.SendSelectCard(int.Parse(go.name));
    }

    /// <summary>
    /// Applies the server's sync of one player's pick. For the local player it shows the matching
    /// _nativeCardN marker and disables the colliders on all four cards, so no second pick is
    /// possible. For anyone else it swaps only that card to the fanpai3 texture.
    /// </summary>
    public void SelectedCard(SyncPlayerChooseOrder spc) {
        if (_ui == null) {
            return;
        }
        GameObject obj = null;
        if (spc.player_id == Singleton<MainPlayer>.Instance.AccountID) {
            switch (spc.card_id) {
                case 1:
                    obj = _ui._orderCard1.gameObject;
                    _ui._nativeCard1.SetActive(true);
                    break;
                case 2:
                    obj = _ui._orderCard2.gameObject;
                    _ui._nativeCard2.SetActive(true);
                    break;
                case 3:
                    obj = _ui._orderCard3.gameObject;
                    _ui._nativeCard3.SetActive(true);
                    break;
                case 4:
                    obj = _ui._orderCard4.gameObject;
                    _ui._nativeCard4.SetActive(true);
                    break;

            }
            // All four cards must carry a BoxCollider here, even when fewer cards were laid out
            // for a smaller table.
            _ui._orderCard1.gameObject.GetComponent<BoxCollider>().enabled = false;
            _ui._orderCard2.gameObject.GetComponent<BoxCollider>().enabled = false;
            _ui._orderCard3.gameObject.GetComponent<BoxCollider>().enabled = false;
            _ui._orderCard4.gameObject.GetComponent<BoxCollider>().enabled = false;
        } else {
            switch (spc.card_id) {
                case 1:
                    obj = _ui._orderCard1.gameObject;
                    _ui._orderCard1.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai3") as Texture;
                    break;
                case 2:
                    obj = _ui._orderCard2.gameObject;
                    _ui._orderCard2.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai3") as Texture;
                    break;
                case 3:
                    obj = _ui._orderCard3.gameObject;
                    _ui._orderCard3.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai3") as Texture;
                    break;
                case 4:
                    obj = _ui._orderCard4.gameObject;
                    _ui._orderCard4.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai3") as Texture;
                    break;
            }
        }
        // obj stays null for a card_id outside 1–4, so only a matched card has its collider turned
        // off.
        if (obj != null) {
            obj.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// Reveals card n as belonging to playerid: it hands that player's seat panel position to the
    /// card's FlyOrderCard, swaps in fanpai5 and scales the card to 1.2 over 0.2 seconds. n must be
    /// 1–4 so that a card is found for the texture and scale steps.
    /// </summary>
    public void ChooseOrderResult(int n, int playerid) {
        if (_ui == null) {
            return;
        }
        int m = 0;
        UIButton obj = null;
        switch (n) {
            case 1:
                obj = _ui._orderCard1;
                break;
            case 2:
                obj = _ui._orderCard2;
                break;
            case 3:
                obj = _ui._orderCard3;
                break;
            case 4:
                obj = _ui._orderCard4;
                break;

        }
        // The seat is chosen by GameUIPosition 1–4, e.g. position 3 targets _p3Msg's local
        // position. If no player is found, the card is still revealed and scaled but gets no
        // target.
        PlayerController tp = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID((uint)playerid);
        if(tp != null){
            m = tp.GamePlayerData.GameUIPosition;
            switch (m) {
                case 1:
                    obj.GetComponent<FlyOrderCard>().SetTargetPosition(_ui._p1Msg.transform.localPosition);
                    break;
                case 2:
                    obj.GetComponent<FlyOrderCard>().SetTargetPosition(_ui._p2Msg.transform.localPosition);
                    break;
                case 3:
                    obj.GetComponent<FlyOrderCard>().SetTargetPosition(_ui._p3Msg.transform.localPosition);
                    break;
                case 4:
                    obj.GetComponent<FlyOrderCard>().SetTargetPosition(_ui._p4Msg.transform.localPosition);
                    break;
            }
        }
        obj.transform.FindChild("Background").GetComponent<UITexture>().mainTexture = Resources.Load("Textures/ChooseOrderCard/fanpai5") as Texture;
        TweenScale.Begin(obj.gameObject, 0.2f, new Vector3(1.2f, 1.2f, 1));
    }

    /// <summary>
    /// Each reference is null-checked, so this hides whatever cards and tips panel are still
    /// assigned.
    /// </summary>
    public void CloseChooseTips() {
        if (_ui == null) {
            return;
        }
        if (_ui._orderCard1 != null) {
            _ui._orderCard1.gameObject.SetActive(false);
        }
        if (_ui._orderCard2 != null) {
            _ui._orderCard2.gameObject.SetActive(false);
        }
        if (_ui._orderCard3 != null) {
            _ui._orderCard3.gameObject.SetActive(false);
        }
        if (_ui._orderCard4 != null) {
            _ui._orderCard4.gameObject.SetActive(false);
        }
        if (_ui._orderCardTips != null) {
            _ui._orderCardTips.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the roll panel in hold-to-roll mode, with the manual inputs and confirm button hidden,
    /// both parity toggles cleared and the bar empty.
    /// </summary>
    public void ShowRollUI() {

        if (_ui == null) {
            return;
        }

        // Returns early when the panel is already registered as open, so a repeated call doesn't
        // reset a roll in progress.
        if (OpeningGameUI.Contains(_ui._rollTips)) {
            return;
        }

        _ui._btnEnsure.gameObject.SetActive(false);
        _ui._input1.SetActive(false);
        _ui._input2.SetActive(false);
        _ui._rollTips.SetActive(true);
        _ui._tgOdd.value = false;
        _ui._tgEven.value = false;
        // Registering the panel here is what the guard above checks; CloseRollUI removes it again.
        OpeningGameUI.Add(_ui._rollTips);
        _ui._rollGuideStepTip.SetActive(false);
        _ui._rollProgress.fillAmount = 0;
        // A press tip still showing from an earlier hint has its timers and the RollUpdate updator
        // cancelled, so nothing keeps animating into the new panel.
        if (_ui._rollPressedTip.activeSelf) {
            _ui._rollPressedTip.SetActive(false);
            Scheduler.Instance.RemoveTimer(ShowRollPressTipAnimation);
            Scheduler.Instance.RemoveTimer(HandSpriteMoveComplete);
            Scheduler.Instance.RemoveUpdator(RollUpdate);
        }
    }

    /// <summary>
    /// Hides the roll panel, its guide tip and the map's step tips, and unregisters the panel so
    /// ShowRollUI can open it again. It also cancels RollUpdate and the press-tip timers.
    /// </summary>
    public void CloseRollUI() {
        if (_ui == null) {
            return;
        }
        _ui._tgOdd.value = false;
        _ui._tgEven.value = false;
        _ui._rollTips.SetActive(false);
        _ui._rollGuideStepTip.SetActive(false);
        Singleton<GameModule>.Instance.GMap.HideStepTips();
        OpeningGameUI.Remove(_ui._rollTips);
        // FunctionName records that RollUpdate is registered; clearing the name lets the next
        // press in OnRoll register it again.
        if (FunctionName.Contains("RollUpdate")) {
            Scheduler.Instance.RemoveUpdator(RollUpdate);
            FunctionName.Remove("RollUpdate");
        }
        Scheduler.Instance.RemoveTimer(ShowRollPressTipAnimation);
        Scheduler.Instance.RemoveTimer(HandSpriteMoveComplete);
        Scheduler.Instance.RemoveUpdator(RollUpdate);
    }

    /// <summary>
    /// Sets the bar fill directly to amount, bypassing the bounce done by RollUpdate.
    /// </summary>
    public void UpdateRollProgress(float amount) {
        if (_ui._rollProgress == null) {
            return;
        }
        _ui._rollProgress.fillAmount = amount;
    }

    /// <summary>
    /// Called every frame while the roll button is held, this moves the fill back and forth between
    /// 0 and 1 at RollSpeed per second. For example, RollSpeed 2 at a deltaTime of 0.02 moves it
    /// 0.04 per frame, so 25 frames up and 25 down.
    /// </summary>
    public void RollUpdate() {
        if (_ui == null) {
            return;
        }
        // The end checks run before the step, so the direction flips on the frame after the bar
        // reaches 1 or 0. On the first top-out during the guide, FirstTipsComplete runs once
        // because _guideFirstPress is then cleared.
        if (_ui._rollProgress.fillAmount >= 1) {
            isAdding = false;
            if (_guideFirstPress) {
                _guideFirstPress = false;
                FirstTipsComplete();
            }
        }

        if (_ui._rollProgress.fillAmount <= 0) {
            isAdding = true;
        }
        if (isAdding) {
            _ui._rollProgress.fillAmount += Singleton<GameModule>.Instance.RollSpeed * Time.deltaTime;
        } else {
            _ui._rollProgress.fillAmount -= Singleton<GameModule>.Instance.RollSpeed * Time.deltaTime;
        }
    }

    /// <summary>
    /// Confirm handler for the manual dice inputs: both labels must be non-empty and parse as
    /// integers. The two values are then sent as roll type 4 with a zero range.
    /// </summary>
    private void EnsureMove(GameObject obj) {
        if (_ui == null) {
            return;
        }

        UILabel input1 = _ui._input1.transform.FindChild("Label").GetComponent<UILabel>();
        UILabel input2 = _ui._input2.transform.FindChild("Label").GetComponent<UILabel>();

        // The auto-mode request is sent even when an input is empty and nothing else happens.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto) {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        if (input1.text != string.Empty && input2.text != string.Empty) {
            // The dice is marked as rolled and the panel closed before the roll is sent.
            Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.HaveRoll = true;
            CloseRollUI();
            Singleton<GameModule>.Instance.GNetWork.SendRollDice(4, 0, int.Parse(input1.text), int.Parse(input2.text));
        }
    }
    /// <summary>
    /// Keeps the parity toggles exclusive: when even changes while odd is on, odd becomes the
    /// opposite of even. Turning even on therefore clears odd.
    /// </summary>
    private void OnEventgChange() {
        if (_ui == null) {
            return;
        }
        if (_ui._tgOdd.value) {
            _ui._tgOdd.value = !_ui._tgEven.value;
        }
    }
    /// <summary>
    /// Mirror of the even handler: turning odd on while even is set clears even.
    /// </summary>
    private void OnOddtgChange() {

        if (_ui == null) {
            return;
        }
        if (_ui._tgEven.value) {
            _ui._tgEven.value = !_ui._tgOdd.value;
        }
    }

    /// <summary>
    /// state is true on press and false on release. A press registers RollUpdate once, guarded by
    /// FunctionName. A release stops the bar and turns its fill into a dice total. Every path ends
    /// by emptying the bar.
    /// </summary>
    public void OnRoll(GameObject go, bool state) {
        if (_ui == null) {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto) {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        // Resetting isAdding makes the next bounce start upward from the empty bar.
        isAdding = true;
        if (!state) {
            if (FunctionName.Contains("RollUpdate")) {
                Scheduler.Instance.RemoveUpdator(RollUpdate);
                FunctionName.Remove("RollUpdate");
            }
            bool isOdd = _ui._tgOdd.value, isEven = _ui._tgEven.value;
            // The total is read before the bar is reset at the end of this method. For example, a
            // fill of 0.5 gives 7.
            int vur = GetValueRange(_ui._rollProgress.fillAmount);

            // Outside the guide, roll type 2 is sent when odd is chosen, 3 when even is chosen and
            // 1 otherwise, each with the total, and the panel closes.
            if (!Singleton<GameModule>.Instance.IsGuide) {
                if (isOdd) {
                    Singleton<GameModule>.Instance.GNetWork.SendRollDice(2, vur, 0, 0);
                } else if (isEven) {
                    Singleton<GameModule>.Instance.GNetWork.SendRollDice(3, vur, 0, 0);
                } else {
                    Singleton<GameModule>.Instance.GNetWork.SendRollDice(1, vur, 0, 0);
                }
                CloseRollUI();
            } else {
                // In the guide the local player becomes the active player and no roll is sent. The
                // animation shows GuideWantedDiceNum, and up to step 25 the release must land on
                // that total.
                Singleton<GameModule>.Instance.GGameRule.ActivePlayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID);
                if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep <= 25) {
                    if (vur == GuideWantedDiceNum) {
                        // At step 12, a roll_precision below 100 makes the animation show 11
                        // instead of the wanted total.
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 12) {
                            if (Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.MyProperties.roll_precision < 100) {
                                Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.PlayGuideRollAnim(11);
                                CloseRollUI();
                            } else {
                                Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.PlayGuideRollAnim(GuideWantedDiceNum);
                                CloseRollUI();
                            }
                        } else {
                            Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.PlayGuideRollAnim(GuideWantedDiceNum);
                            CloseRollUI();
                        }
                    } else {
                        // On a miss the bar is emptied and a hint is shown while the panel stays
                        // open. The hint text is Chinese and asks for the wanted total, which the
                        // NGUI markup [ff0000]…[-] colours red.
                        _ui._rollProgress.fillAmount = 0;
                        MonoSingleton<HintManager>.Instance.AddHintStr(string.Format("与目标点数不符，请Roll[ff0000] {0} [-]点",GuideWantedDiceNum.ToString()));
                    }
                } else {
                    // After step 25 the total isn't checked: the wanted number is played and the
                    // active player's target position is shown.
                    Singleton<GameModule>.Instance.GGameRule.ActivePlayer.Dice.PlayGuideRollAnim(GuideWantedDiceNum);
                    CloseRollUI();
                    ShowActivePlayerTargetPos( Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.TargetPos , Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.PlayerID);
                }
                CommonFunction.DebugLog(GuideWantedDiceNum, LogType.Log);
            }
            // These run after both branches, including a guide release that missed the wanted
            // total.
            Singleton<GameModule>.Instance.GGameRule.ActivePlayer.PlayRollAnimation();
            Singleton<GameModule>.Instance.GMap.HideStepTips();
        } else if (state && !FunctionName.Contains("RollUpdate")) {
            Scheduler.Instance.AddUpdator(RollUpdate);
            FunctionName.Add("RollUpdate");
        }
        _ui._rollProgress.fillAmount = 0;
    }

    /// <summary>
    /// Splits the 0–1 fill into bands of 1, 2, 3, 4, 5, 6, 5, 4, 3, 2 and 1 thirty-sixths for the
    /// totals 2 to 12. These widths are the counts of two six-sided dice giving each total, so an
    /// evenly random release gives the two-dice odds.
    /// </summary>
    public int GetValueRange(float Progress) {
        if (Progress >= 0 && Progress < 1.0f/36) {
            return 2;
        } else if (Progress >= 1.0f/36 && Progress < 3.0f/36) {
            return 3;
        } else if (Progress >= 3.0f/36 && Progress < 6.0f/36) {
            return 4;
        } else if (Progress >= 6.0f/36 && Progress < 10.0f/36) {
            return 5;
        } else if (Progress >= 10.0f/36 && Progress < 15.0f/36) {
            return 6;
        } else if (Progress >= 15.0f/36 && Progress < 21.0f/36) {
            return 7;
        } else if (Progress >= 21.0f/36 && Progress < 26.0f/36) {
            return 8;
        } else if (Progress >= 26.0f/36 && Progress < 30.0f/36) {
            return 9;
        } else if (Progress >= 30.0f/36 && Progress < 33.0f/36) {
            return 10;
        } else if (Progress >= 33.0f/36 && Progress < 35.0f/36) {
            return 11;
        } else if(Progress >= 35.0f/36 && Progress <= 1f){
            return 12;
        }
        return 0;
    }

    /// <summary>
    /// Adds a new DiceNum label under DiceNumRoot on each call, with back sprite NOdi02 for the
    /// local player and NOdi01 otherwise. Nothing is shown if the prefab fails to load.
    /// </summary>
    public void ShowDiceNum(int num,bool isLocal) {
        if (_ui == null) {
            return;
        }
        GameObject go = ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/DiceNum", true) as GameObject;
        if (go != null) {
            GameObject obj = CommonFunction.InstantiateObject(go, _ui.DiceNumRoot);
            obj.GetComponent<UILabel>().text = num.ToString();
            if (isLocal) {
                obj.transform.FindChild("back").GetComponent<UISprite>().spriteName = "NOdi02";
            } else {
                obj.transform.FindChild("back").GetComponent<UISprite>().spriteName = "NOdi01";
            }
        }
    }

    /// <summary>
    /// Builds option codes from the ticked toggles: 1–3 for the buildings, then 0 for occupy, so
    /// occupy is always last. With no toggle ticked the click does nothing.
    /// </summary>
    public void BuyCityNet(GameObject obj) {
        if (_ui == null) {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto) {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }

        List<int> buyData = new List<int>();
        buyData.Clear();
        if (_ui._tgOccupy.value || _ui._tgBuilding1.value || _ui._tgBuilding2.value || _ui._tgBuilding3.value) {
            if (_ui._tgBuilding1.value) {
                buyData.Add(1);
            }
            if (_ui._tgBuilding2.value) {
                buyData.Add(2);
            }
            if (_ui._tgBuilding3.value) {
                buyData.Add(3);
            }
            if (_ui._tgOccupy.value) {
                buyData.Add(0);
            }

            // Outside the guide, the codes are sent for the active map cell. Then all four toggles
            // are cleared and disabled and the panel is hidden.
            if (!Singleton<GameModule>.Instance.IsGuide) {
                if (buyData.Count > 0) {
                    Singleton<GameModule>.Instance.GNetWork.SendBuyCity(Singleton<GameModule>.Instance.GMap.ActiveCeil.CeilId, buyData);
                    _ui._tgOccupy.value = false;
                    _ui._tgBuilding1.value = false;
                    _ui._tgBuilding2.value = false;
                    _ui._tgBuilding3.value = false;
                    // The toggles are disabled as well as cleared, so later clicks can't change
                    // the selection; nothing in this file enables them again.
                    _ui._tgOccupy.enabled = false;
                    _ui._tgBuilding1.enabled = false;
                    _ui._tgBuilding2.enabled = false;
                    _ui._tgBuilding3.enabled = false;
                    _ui._buyCityTips.SetActive(false);
                } else {
                    _ui._tgOccupy.value = false;
                    _ui._tgBuilding1.value = false;
                    _ui._tgBuilding2.value = false;
                    _ui._tgBuilding3.value = false;
                    _ui._tgOccupy.enabled = false;
                    _ui._tgBuilding1.enabled = false;
                    _ui._tgBuilding2.enabled = false;
                    _ui._tgBuilding3.enabled = false;
                    _ui._buyCityTips.SetActive(false);
                    Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
                }
            } else {
                // In the guide the build is applied locally through the cell's CityAction for the
                // active player, with no network message.
                if (buyData.Count > 0) {
                    (Singleton<GameModule>.Instance.GMap.ActiveCeil.Action as CityAction).NewGuideBuild(buyData, Singleton<GameModule>.Instance.GGameRule.ActivePlayer.GamePlayerData.PlayerID);
                    _ui._tgOccupy.value = false;
                    _ui._tgBuilding1.value = false;
                    _ui._tgBuilding2.value = false;
                    _ui._tgBuilding3.value = false;
                    _ui._tgOccupy.enabled = false;
                    _ui._tgBuilding1.enabled = false;
                    _ui._tgBuilding2.enabled = false;
                    _ui._tgBuilding3.enabled = false;
                    _ui._buyCityTips.SetActive(false);
                } else {
                    _ui._tgOccupy.value = false;
                    _ui._tgBuilding1.value = false;
                    _ui._tgBuilding2.value = false;
                    _ui._tgBuilding3.value = false;
                    _ui._tgOccupy.enabled = false;
                    _ui._tgBuilding1.enabled = false;
                    _ui._tgBuilding2.enabled = false;
                    _ui._tgBuilding3.enabled = false;
                    _ui._buyCityTips.SetActive(false);
                }
                // Each of guide steps 1, 4, 12, 13 and 14 refreshes the shown money with fixed
                // amounts for the local player; other steps leave it unchanged.
                if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 4) {
                    GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 1872000, 1872000, 1, 100000, 100000);

                }
                if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 14) {
                    GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 1426000, 1426000, 1, 2000000, 2000000);
                }
                if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 12) {
                    GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 1882000, 1882000, 1, 2000000, 2000000);
                }
                if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 13) {
                    GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 1696000, 1696000, 1, 2000000, 2000000);
                }
                if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 1) {
                    GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 1696000, 1696000, 1, 2000000, 2000000);
                }
            }
        }
    }

    /// <summary>
    /// Outside the guide, declining the purchase clears and disables the toggles, hides the panel
    /// and ends the turn. In the guide only the auto-mode request can happen, and the panel stays
    /// open.
    /// </summary>
    public void CancelBuy(GameObject obj) {
        if (_ui == null) {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto) {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        if (!Singleton<GameModule>.Instance.IsGuide) {
            _ui._tgOccupy.value = false;
            _ui._tgBuilding1.value = false;
            _ui._tgBuilding2.value = false;
            _ui._tgBuilding3.value = false;
            _ui._tgOccupy.enabled = false;
            _ui._tgBuilding1.enabled = false;
            _ui._tgBuilding2.enabled = false;
            _ui._tgBuilding3.enabled = false;
            _ui._buyCityTips.SetActive(false);
            Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
        }
    }

    /// <summary>
    /// A landmark is sent as the single option code 4. In the guide it is built locally instead,
    /// with a delayed tip at step 9 and fixed money refreshes at steps 9 and 30.
    /// </summary>
    public void BuildLandMark(GameObject btn) {
        if (_ui == null) {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto) {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        List<int> buyData = new List<int>();
        buyData.Clear();
        buyData.Add(4);
        if (!Singleton<GameModule>.Instance.IsGuide) {
            Singleton<GameModule>.Instance.GNetWork.SendBuyCity(Singleton<GameModule>.Instance.GMap.ActiveCeil.CeilId, buyData);
        } else {
            (Singleton<GameModule>.Instance.GMap.ActiveCeil.Action as CityAction).NewGuideBuild(buyData ,Singleton<MainPlayer>.Instance.AccountID);
            if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 9) {
                Scheduler.Instance.AddTimer(2, false,OnTimerShowGameGuideTips9);
                GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 510000, 510000, 1, 1462000, 1462000);
            }
            if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 30) {
                GuideRefreshMoney(Singleton<MainPlayer>.Instance.AccountID, 1550000, 1550000, 1, 1772000, 1772000);
            }
        }
        // The landmark prompt closes in both modes once the build has been sent or applied.
        CloseLandMarkTips();
    }

    /// <summary>
    /// Outside the guide, declining closes the landmark prompt and ends the turn. In the guide
    /// nothing but the auto-mode request happens.
    /// </summary>
    public void CancelBuildLandMark(GameObject btn) {
        if (_ui == null) {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto) {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        if (!Singleton<GameModule>.Instance.IsGuide) {
            CloseLandMarkTips();
            Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
        }
    }
}
