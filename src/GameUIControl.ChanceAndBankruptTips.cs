/*
 * Drives the in-game popups for chance events and for a player's bankruptcy choice, and sends the
 * matching request to the server when a button is pressed. Each Show method activates a panel
 * under _ui and adds it to OpeningGameUI, and each Close method hides it and removes it again, so
 * the two must stay paired. Most button handlers first switch the local player out of auto mode,
 * then send their request and close their panel. The bankruptcy flow keeps its state in GGameRule:
 * ShowBankruptTips stores the server prompt in BankruptData and sets ActivePlayer, and the loan,
 * sell-land and quit handlers read those later. Every method that touches _ui first returns early
 * when it is null, and CancelEarthQuake, CancelExchangeCity, CancelRoot, CancelRob and CancelLoan
 * rely on the null check inside the methods they call.
 */
using System.Collections.Generic;

using telnorix.proto.msg;

using Assets.Script.Common;

/// <summary>
/// 游戏主界面的UI操控，包括卡片型机遇和土地型机遇弹出控制等等
/// </summary>


public partial class GameUIControl : UIBase
{
    /// <summary>
    /// Fills the chance-card popup with the item's frame, picture, name and description, then opens
    /// it. cardframeid 1, 2 or 3 picks one of three frame textures. Any other value leaves whatever
    /// frame the previous card set. The card's name and description text are read from
    /// ChanceCardConfigData.
    /// </summary>
    public void ShowChanceCard(int itemid, int cardframeid, string cardtexturepath)
    {
        if (_ui == null)
            return;
        if (cardframeid==3)
            _ui._chanceCardFrame.mainTexture=ResourceLoadManager.Instance.GetResources("Prefabs_UI/Chancecard/ka_jin",true) as UnityEngine.Texture;
        if (cardframeid == 2)
            _ui._chanceCardFrame.mainTexture = ResourceLoadManager.Instance.GetResources("Prefabs_UI/Chancecard/ka_yin",true) as UnityEngine.Texture;
        if (cardframeid == 1)
            _ui._chanceCardFrame.mainTexture = ResourceLoadManager.Instance.GetResources("Prefabs_UI/Chancecard/ka_pu",true) as UnityEngine.Texture;

        // The card picture is loaded with false as the second argument, while the three frame
        // textures pass true.
        _ui._chanceCardTexture.mainTexture = ResourceLoadManager.Instance.GetResources(cardtexturepath, false) as UnityEngine.Texture;
        // Config text stores line breaks as the two characters backslash and n. Replace turns them
        // into real newlines, so "A\nB" shows on two lines.
        _ui._chanceCardName.text = Boot.Instance.ChanceCardConfigData.GetItemCardData(itemid).CardName.Replace("\\n", "\n");
        _ui._chanceCardIntroduce.text = Boot.Instance.ChanceCardConfigData.GetItemCardData(itemid).CardIntroduce.Replace("\\n", "\n");
        _ui._chanceTips.SetActive(true);
        // Registering the panel here is what CloseChanceTips later undoes with Remove.
        OpeningGameUI.Add(_ui._chanceTips);

    }

    public void CloseChanceTips()
    {
        if (_ui == null)
            return;
        _ui._chanceTips.SetActive(false);
        OpeningGameUI.Remove(_ui._chanceTips);
    }


    /// <summary>
    /// Confirm button of the chance popup. It tells the server the EVENT display has ended, with 0
    /// as the extra argument, and then closes the popup.
    /// </summary>
    public void ChanceSure(UnityEngine.GameObject go)
    {
        if (_ui == null)
            return;
        // A manual press while auto mode is on first sends DISABLE_AUTO, so the player is taken
        // off auto before the action request follows. Every handler below that repeats this check
        // has the same effect.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GNetWork.SendPlayerDisplayEnd(PlayerDisplayEnd.DisplayType.EVENT, 0);
        CommonFunction.DebugLog("Chance Sure",UnityEngine.LogType.Log);
        CloseChanceTips();


    }

    /// <summary>
    /// Closes the chance popup and, if needed, leaves auto mode. It sends no action message to the
    /// server.
    /// </summary>
    public void ChanceClose(UnityEngine.GameObject go)
    {
        if (_ui == null)
            return;
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        CloseChanceTips();
        CommonFunction.DebugLog("Chance Close",UnityEngine.LogType.Log);
    }

    /// <summary>
    /// Sends the equip-card request, then closes the popup.
    /// </summary>
    public void ChanceEquipCard(UnityEngine.GameObject go)
    {
        if (_ui == null)
            return;
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GNetWork.SendPalyerEquipCard();
        CloseChanceTips();
        CommonFunction.DebugLog("Chance Equip",UnityEngine.LogType.Log);
    }
    /// <summary>
    /// Declining to equip closes the popup and immediately ends the local player's turn.
    /// </summary>
    public void ChanceCancelEquipCard(UnityEngine.GameObject go)
    {
        if (_ui == null)
            return;
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        CloseChanceTips();
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
        CommonFunction.DebugLog("Chance Cancel Equip",UnityEngine.LogType.Log);
    }

    /// <summary>
    /// Sends card option 1 from the use-card button. ChanceCancelUseCard sends option 2 for the
    /// same request.
    /// </summary>
    public void ChanceUseCard(UnityEngine.GameObject go)
    {
        if (_ui == null)
            return;
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GNetWork.SendPlayerUseCardOpt(1);
        CloseChanceTips();
        CommonFunction.DebugLog("Chance Use Card",UnityEngine.LogType.Log);
    }
    public void ChanceCancelUseCard(UnityEngine.GameObject go)
    {
        if (_ui == null)
            return;
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GNetWork.SendPlayerUseCardOpt(2);
        CloseChanceTips();
        CommonFunction.DebugLog("Chance Cancel Use Card",UnityEngine.LogType.Log);
    }

    public void ShowAuctionTips()
    {
        if (_ui == null)
            return;
        _ui._chanceAuctionTips.SetActive(true);
        OpeningGameUI.Add(_ui._chanceAuctionTips);
    }

    public void CloseAuctionTips()
    {
        if (_ui == null)
            return;
        _ui._chanceAuctionTips.SetActive(false);
        OpeningGameUI.Remove(_ui._chanceAuctionTips);
    }

    public void ShowEarthQuakeTips()
    {
        if (_ui == null)
            return;
        _ui._chanceEarthquakeTips.SetActive(true);
        OpeningGameUI.Add(_ui._chanceEarthquakeTips);
    }

    /// <summary>
    /// Closes the earthquake panel before any network call, then ends the turn.
    /// </summary>
    public void CancelEarthQuake(UnityEngine.GameObject go)
    {
        CloseEarthQuakeTips();
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }

    public void CloseEarthQuakeTips()
    {
        if (_ui == null)
            return;
        _ui._chanceEarthquakeTips.SetActive(false);
        OpeningGameUI.Remove(_ui._chanceEarthquakeTips);
    }
    public void ShowPoweroutagesTips()
    {
        if (_ui == null)
            return;
        _ui._chancePoweroutagesTips.SetActive(true);
        OpeningGameUI.Add(_ui._chancePoweroutagesTips);
    }

    public void ClosePoweroutagesTips()
    {
        if (_ui == null)
            return;
        _ui._chancePoweroutagesTips.SetActive(false);
        OpeningGameUI.Remove(_ui._chancePoweroutagesTips);
    }

    public void ShowSandStormTips()
    {
        if (_ui == null)
            return;
        _ui._chanceSandStormTips.SetActive(true);
        OpeningGameUI.Add(_ui._chanceSandStormTips);
    }

    public void CloseSandStormTips()
    {
        if (_ui == null)
            return;
        _ui._chanceSandStormTips.SetActive(false);
        OpeningGameUI.Remove(_ui._chanceSandStormTips);
    }

    /// <summary>
    /// Leaves auto mode if needed, closes the sandstorm panel, then ends the turn.
    /// CancelPoweroutages follows the same order for its own panel.
    /// </summary>
    public void CancelSandStorm(UnityEngine.GameObject go)
    {
        if (_ui == null)
            return;
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        CloseSandStormTips();
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }

    public void CancelPoweroutages(UnityEngine.GameObject go)
    {
        if (_ui == null)
            return;
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        ClosePoweroutagesTips();
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }

    /// <summary>
    /// Opens the donate-city panel with both labels reset to white. ChangeDonateLabelColor may have
    /// turned the first one red.
    /// </summary>
    public void ShowDonateCityTips()
    {
        if (_ui == null)
            return;
        _ui._chanceDonateCityTips.SetActive(true);
        OpeningGameUI.Add(_ui._chanceDonateCityTips);
        _ui._chanceDonateCityLabel1.color = UnityEngine.Color.white;
        _ui._chanceDonateCityLabel2.color = UnityEngine.Color.white;
    }
    /// <summary>
    /// Colours only the first donate label red. Show and Close both set it back to white.
    /// </summary>
    public void ChangeDonateLabelColor()
    {
        if (_ui == null)
            return;
        _ui._chanceDonateCityLabel1.color = UnityEngine.Color.red;
    }
    public void CloseDonateCityTips()
    {
        if (_ui == null)
            return;
        _ui._chanceDonateCityTips.SetActive(false);
        OpeningGameUI.Remove(_ui._chanceDonateCityTips);
        _ui._chanceDonateCityLabel1.color = UnityEngine.Color.white;
        _ui._chanceDonateCityLabel2.color = UnityEngine.Color.white;
    }

    /// <summary>
    /// Re-enables the cancel button's collider each time the exchange panel opens, and resets both
    /// labels to white.
    /// </summary>
    public void ShowExchangeCityTips()
    {
        if (_ui == null)
            return;
        _ui._chanceExchangeCityTips.SetActive(true);
        _ui._chanceExchangeCancel.collider.enabled = true;
        OpeningGameUI.Add(_ui._chanceExchangeCityTips);
        _ui._chanceExchangeCityLabel1.color = UnityEngine.Color.white;
        _ui._chanceExchangeCityLabel2.color = UnityEngine.Color.white;
    }

    /// <summary>
    /// Closes the exchange panel, leaves auto mode if needed, and ends the turn.
    /// </summary>
    public void CancelExchangeCity(UnityEngine.GameObject go)
    {
        CloseExchangeCityTips();
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }
    /// <summary>
    /// Turns only the first exchange label red. ShowExchangeCityTips and CloseExchangeCityTips
    /// restore white.
    /// </summary>
    public void ChangeExchangeLabelColor()
    {
        if (_ui == null)
            return;
        _ui._chanceExchangeCityLabel1.color = UnityEngine.Color.red;
    }

    public void CloseExchangeCityTips()
    {
        if (_ui == null)
            return;
        _ui._chanceExchangeCityTips.SetActive(false);
        OpeningGameUI.Remove(_ui._chanceExchangeCityTips);
        _ui._chanceExchangeCityLabel1.color = UnityEngine.Color.white;
        _ui._chanceExchangeCityLabel2.color = UnityEngine.Color.white;
    }

    /// <summary>
    /// Only leaves auto mode and ends the turn. It hides no panel itself.
    /// </summary>
    public void CancelChance(UnityEngine.GameObject go)
    {
        if (_ui == null)
            return;
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();


    }


    /// <summary>
    /// Plays the land-swap effect on the new owner's side, then ends the turn three seconds later.
    /// The effect prefab is attached to one of four anchors, _p1Eff to _p4Eff, chosen by the new
    /// owner's GameUIPosition. For example, position 3 uses _p3Eff. Any other position creates no
    /// effect, but the timer is still added.
    /// </summary>
    public void ShowExchangeEff(uint oldid,uint newid,int landid1,int landid2)
    {
        PlayerController newplayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(newid);
        PlayerController oldplayer = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(oldid);
        UnityEngine.GameObject effecttempgo =ResourceLoadManager.Instance.GetResources("Prefabs_UI/ItemPrefabs/ExchangeEff",true) as UnityEngine.GameObject;
        UnityEngine.GameObject effectgo=null;
        // The anchors are reached through Singleton<UISystem>.Instance.GameUI._ui, not through
        // this instance's _ui field.
        switch (newplayer.GamePlayerData.GameUIPosition)
        {
            case 1:effectgo=CommonFunction.InstantiateObject(effecttempgo, Singleton<UISystem>.Instance.GameUI._ui._p1Eff); break;
            case 2:effectgo=CommonFunction.InstantiateObject(effecttempgo, Singleton<UISystem>.Instance.GameUI._ui._p2Eff); break;
            case 3: effectgo=CommonFunction.InstantiateObject(effecttempgo, Singleton<UISystem>.Instance.GameUI._ui._p3Eff); break;
            case 4: effectgo=CommonFunction.InstantiateObject(effecttempgo, Singleton<UISystem>.Instance.GameUI._ui._p4Eff); break;
        }
        if (effectgo!=null)
        {
            // Both players' building colours are passed, the old owner's first, along with the two
            // land ids.
            effectgo.GetComponent<ExchangeEffect>().ShowExchangeEff(landid1, landid2, oldplayer.MybuildingColor, newplayer.MybuildingColor);
        }
        Scheduler.Instance.AddTimer(3f, false, OnTimerAfterExchange);
    }
    /// <summary>
    /// Timer callback for ShowExchangeEff. It returns without sending anything if the game is no
    /// longer running when the three seconds have passed.
    /// </summary>
    public void OnTimerAfterExchange()
    {
        if (Singleton<GameModule>.Instance.isInGame==false)
        {
            return;
        }
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }

    public void ShowRootTips()
    {
        if (_ui == null)
            return;
        _ui._chanceRootTips.SetActive(true);
        OpeningGameUI.Add(_ui._chanceRootTips);
    }

    public void CloseRootTips()
    {
        if (_ui == null)
            return;
        _ui._chanceRootTips.SetActive(false);
        OpeningGameUI.Remove(_ui._chanceRootTips);
    }

    /// <summary>
    /// Closes the root panel, leaves auto mode if needed, and ends the turn. CancelRob does the
    /// same for the rob panel.
    /// </summary>
    public void CancelRoot(UnityEngine.GameObject go)
    {
        CloseRootTips();
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }

    public void ShowRobTips()
    {
        if (_ui == null)
            return;
        _ui._chanceRobTips.SetActive(true);
        OpeningGameUI.Add(_ui._chanceRobTips);
    }
    public void CloseRobTips()
    {
        if (_ui == null)
            return;
        _ui._chanceRobTips.SetActive(false);
        OpeningGameUI.Remove(_ui._chanceRobTips);
    }

    public void CancelRob(UnityEngine.GameObject go)
    {
        CloseRobTips();
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
    }

   

    /// <summary>
    /// Opens the bankruptcy choice panel for the player named in the server prompt. Both the prompt
    /// and that player are stored in GGameRule, and the later loan and sell-land handlers read them
    /// from there. All three choice toggles start unset, the normal label is shown, and the confirm
    /// button is hidden.
    /// </summary>
    public void ShowBankruptTips(PromptPlayerOpt prompPlayerOpt)
    {
        if (_ui == null)
            return;
        Singleton<GameModule>.Instance.GGameRule.BankruptData = prompPlayerOpt;
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(prompPlayerOpt.player_id);
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer = player;
        
        _ui._bankruptTips.SetActive(true);
        _ui._bankruptTotleMoney.text = GetMoneyStr(prompPlayerOpt.strike_cash);
        // The remaining amount can be negative. For example, cash 3000 against a strike of 5000
        // shows -2000.
        _ui._bankruptRemainMoney.text = GetMoneyStr(player.GamePlayerData.GetCash() - prompPlayerOpt.strike_cash);
        _ui._bankruptLoan.value = false;
        _ui._bankruptImmediate.value = false;
        _ui._bankruptSellLand.value = false;
        _ui.NormalBankruptLabel.SetActive(true);
        _ui.SellLandBankruptLabel.SetActive(false);
        
        // The loan choice is greyed out and disabled only when neither the single loan nor the
        // double loan is possible. If either one is available, the choice stays enabled.
        if (prompPlayerOpt.loan_type == LoanType.CANNOT_LOAN && prompPlayerOpt.double_loan_type == LoanType.CANNOT_LOAN)
        {
            _ui._bankruptLoan.enabled = false;
            _ui._bankruptLoan.value = false;
            _ui._bankruptLoan.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "buttongray";
        }
        else
        {
            _ui._bankruptLoan.enabled = true;
            _ui._bankruptLoan.value = false;
            _ui._bankruptLoan.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "buttonlong";
        }
        // Selling land is offered only when total assets cover the amount owed. For example,
        // assets of 4000 against a strike of 5000 grey the choice out, while assets of exactly
        // 5000 leave it enabled.
        if (player.GamePlayerData.GetTotalAssets() < prompPlayerOpt.strike_cash)
        {
            _ui._bankruptSellLand.enabled = false;
            _ui._bankruptSellLand.value = false;
            _ui._bankruptSellLand.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "buttongray";
        }
        else
        {
            _ui._bankruptSellLand.enabled = true;
            _ui._bankruptSellLand.value = false;
            _ui._bankruptSellLand.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "buttonlong";
        }
        _ui._bankruptImmediate.enabled = true;
        _ui._bankruptImmediate.value = false;
        _ui._bankruptSure.gameObject.SetActive(false);
        OpeningGameUI.Add(_ui._bankruptTips);

    }

    /// <summary>
    /// Acts on whichever bankruptcy toggles are set, checking loan, then sell land, then immediate,
    /// and sends steps 2, 1 or 3 respectively. The loan and immediate choices close the panel. The
    /// sell-land choice keeps it open and switches it to the sell-land labels.
    /// </summary>
    public void OnChangeBankrupt()
    {
        if(_ui==null)
            return;
        if (_ui._bankruptLoan.value)
        {
            CloseBankruptTips();
            Singleton<GameModule>.Instance.GNetWork.SendPlayerStepsToCashStrapped(2);
        }
        if (_ui._bankruptSellLand.value)
        {           
            // The shortfall comes from ActivePlayer, which ShowBankruptTips set. The
            // remaining-money text is copied from the label that method already filled.
            _ui._bankruptSellLandLackMoney.text = GetMoneyStr(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.BankRuptLackMoney);
            _ui._bankruptSellLandRemainMoney.text = _ui._bankruptRemainMoney.text;
            _ui.NormalBankruptLabel.SetActive(false);
            _ui.SellLandBankruptLabel.SetActive(true);
            Singleton<GameModule>.Instance.GNetWork.SendPlayerStepsToCashStrapped(1);
        }
        if (_ui._bankruptImmediate.value)
        {          
            CloseBankruptTips();
            Singleton<GameModule>.Instance.GNetWork.SendPlayerStepsToCashStrapped(3);
        }
     }

    /// <summary>
    /// Restores the normal label and hides the confirm button, so the next opening starts from the
    /// default layout.
    /// </summary>
    public void CloseBankruptTips()
    {
        if(_ui==null)
            return;
        _ui.NormalBankruptLabel.SetActive(true);
        _ui.SellLandBankruptLabel.SetActive(false);
        _ui._bankruptSure.gameObject.SetActive(false);
       _ui._bankruptTips.SetActive(false);
       OpeningGameUI.Remove(_ui._bankruptTips);
    }

    /// <summary>
    /// Updates the cost label and currency icon to match the selected loan option, using the stored
    /// BankruptData. If the single toggle is set it wins. If neither toggle is set, the label is
    /// left unchanged.
    /// </summary>
    public void OnChangeLoanType()
    {
        if (_ui == null)
            return;
        if (Singleton<GameModule>.Instance.isInGame==false)
        {
            return;
        }
        PromptPlayerOpt promptPlayerOpt = Singleton<GameModule>.Instance.GGameRule.BankruptData;
        if (promptPlayerOpt == null)
        {
            UnityEngine.Debug.LogWarning("No bankruptData Find!!!!!");
            return;
        }
        if (_ui._loanSingleToggle.value)
        {
            _ui._loanBtnNumberLabel.text =GetMoneyStr((int)promptPlayerOpt.loan_value);
            // Any loan type other than GOLD_LOAN shows the diamond icon. The same rule applies to
            // the double option below.
            if (promptPlayerOpt.loan_type == LoanType.GOLD_LOAN)
            {
                _ui._loanTypeSprite.spriteName = "gold";
            }
            else
            {
                _ui._loanTypeSprite.spriteName = "diamond";
            }
        }
        else if (_ui._loanDoubleToggle.value)
        {
            _ui._loanBtnNumberLabel.text = GetMoneyStr((int)promptPlayerOpt.double_loan_value);
            if (promptPlayerOpt.double_loan_type == LoanType.GOLD_LOAN)
            {
                _ui._loanTypeSprite.spriteName = "gold";  
            }
            else
            {
                _ui._loanTypeSprite.spriteName = "diamond";
            }
        }

    }
   /// <summary>
   /// Opens the loan panel with the cost and cash of both the single and double loan, each prefixed
   /// with "X", taken from the stored BankruptData. It then shows the player's current gold and
   /// diamond totals.
   /// </summary>
   public void ShowNewLoanTips(SyncPlayerStepsToCashStrapped syncPlayerStepsToCashStrapped)
    {
        if (_ui == null)
            return;
        PromptPlayerOpt promptPlayerOpt = Singleton<GameModule>.Instance.GGameRule.BankruptData;
        if (promptPlayerOpt == null)
        {
            UnityEngine.Debug.LogWarning("No bankruptData Find!!!!!");
            return;
        }
        _ui._bankruptLoanTips.SetActive(true);
        _ui._loanSingleCostLabel.text = "X" + GetMoneyStr((int)promptPlayerOpt.loan_value);
        _ui._loanSingleCashLabel.text = "X" + GetMoneyStr((int)promptPlayerOpt.loan_cash);
        if (promptPlayerOpt.loan_type == LoanType.GOLD_LOAN)
        {
            _ui._loanSingleTypeSp.spriteName = "gold";
        }
        else
        {
            _ui._loanSingleTypeSp.spriteName = "diamond";
        }
        _ui._loanDoubleCostLabel.text="X"+GetMoneyStr((int)promptPlayerOpt.double_loan_value);
        _ui._loanDoubleCashLabel.text = "X"+GetMoneyStr((int)promptPlayerOpt.double_loan_cash);
        if (promptPlayerOpt.double_loan_type == LoanType.GOLD_LOAN)
        {
            _ui._loanDoubleTypeSp.spriteName = "gold";
        }
        else
        {
            _ui._loanDoubleTypeSp.spriteName = "diamond";
        }

        // In stand-alone mode the double loan cannot be picked: its collider is disabled and a
        // mask is shown over it.
        if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_STAND_ALONE)
        {
            _ui._loanDoubleToggle.collider.enabled = false;
            _ui._loanDoubleMaskSp.gameObject.SetActive(true);
        }
        else
        {
            _ui._loanDoubleToggle.collider.enabled = true;
        }


        _ui._loanCurrentGold.text=GetMoneyStr(Singleton<MainPlayer>.Instance.GoldNumber);
        _ui._loanCurrentDiamond.text = GetMoneyStr(Singleton<MainPlayer>.Instance.DiamondNumber);
        OpeningGameUI.Add(_ui._bankruptLoanTips);
        // Selects the single option and refreshes the cost label for it, so the panel always opens
        // on the single loan.
        _ui._loanSingleToggle.value = true;
        _ui._loanDoubleToggle.value = false;
        OnChangeLoanType();
        
    }

    public void CloseLoanTips()
    {
        if (_ui == null)
            return;
        _ui._bankruptLoanTips.SetActive(false);
        OpeningGameUI.Remove(_ui._bankruptLoanTips);
    }

    /// <summary>
    /// Sends a loan request that carries only the type and value of the selected option. If that
    /// option's type is CANNOT_LOAN, a hint is shown and the panel stays open. After a request is
    /// sent, BankruptData is cleared, so later loan handlers log a warning and return.
    /// </summary>
    public void SureToLoan(UnityEngine.GameObject go)
    {
        if (_ui == null)
            return;
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        PromptPlayerOpt promptPlayerOpt = Singleton<GameModule>.Instance.GGameRule.BankruptData;
        if (promptPlayerOpt == null)
        {
            UnityEngine.Debug.LogWarning("No bankruptData Find!!!!!");
            return;
        }
        // A fresh object is filled so that only the chosen option's two fields go to the server,
        // whichever column they came from.
        PromptPlayerOpt loanpromptPlayerOpt = new PromptPlayerOpt();
        if (_ui._loanSingleToggle.value)
        {
            loanpromptPlayerOpt.loan_type = promptPlayerOpt.loan_type;
            loanpromptPlayerOpt.loan_value = promptPlayerOpt.loan_value;
        }
        else if (_ui._loanDoubleToggle.value)
        {
            loanpromptPlayerOpt.loan_type = promptPlayerOpt.double_loan_type;
            loanpromptPlayerOpt.loan_value = promptPlayerOpt.double_loan_value;
        }
        if (loanpromptPlayerOpt.loan_type == LoanType.CANNOT_LOAN)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("财产不足,不能贷款!");
            return;
        }
        Singleton<GameModule>.Instance.GNetWork.SendPlayerLoan(loanpromptPlayerOpt);
        CloseLoanTips();
        Singleton<GameModule>.Instance.GGameRule.BankruptData = null;
                 
    }
    /// <summary>
    /// Sends step 4, closes the loan panel, and reopens the bankruptcy panel from the stored
    /// prompt. ShowBankruptTips resets every toggle on the way.
    /// </summary>
    public void CancelLoan(UnityEngine.GameObject go)
    {
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GNetWork.SendPlayerStepsToCashStrapped(4);
        CloseLoanTips();
        ShowBankruptTips(Singleton<GameModule>.Instance.GGameRule.BankruptData);
    }

    /// <summary>
    /// Locks all three bankruptcy toggles and shows the confirm button in a disabled, grey state.
    /// WeatherEnoughToSell is the call that can enable it.
    /// </summary>
    public void ShowSellLandTips()
    {
        if (_ui == null)
            return;
        _ui._bankruptLoan.enabled = false;
        _ui._bankruptSellLand.enabled = false;
        _ui._bankruptImmediate.enabled = false;
        _ui._bankruptSure.gameObject.SetActive(true);
        _ui._bankruptSure.GetComponent<UnityEngine.BoxCollider>().enabled = false;
        _ui._bankruptSure.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "buttonlowgrey";
        
        

    }

    /// <summary>
    /// Enables the confirm button when enough land is selected and greys it otherwise. It does
    /// nothing while the button is hidden.
    /// </summary>
    public void WeatherEnoughToSell(bool isenough)
    {
        if (_ui == null)
            return;
        if (_ui._bankruptSure.gameObject.activeSelf)
        {
            if (isenough)
            {
                _ui._bankruptSure.GetComponent<UnityEngine.BoxCollider>().enabled = true;
                _ui._bankruptSure.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "buttonlow";
            }
            else
            {
                _ui._bankruptSure.GetComponent<UnityEngine.BoxCollider>().enabled = false;
                _ui._bankruptSure.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "buttonlowgrey";
            }
        }
    }

    

    /// <summary>
    /// Sells the lands the active player has selected. The cell ids are copied out first because
    /// the selection list is cleared before the request is sent.
    /// </summary>
    public void SureToSellLand(UnityEngine.GameObject go)
    {
        if (_ui == null)
            return;
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        List<int> landceilidlist = new List<int>();
        for (int i = 0; i < Singleton<GameModule>.Instance.GGameRule.ActivePlayer.BankruptLands.Count; i++)
        {
            landceilidlist.Add(Singleton<GameModule>.Instance.GGameRule.ActivePlayer.BankruptLands[i].CeilID);
        }
        // The sell-land updater is removed only if it was registered under that name, and the
        // city-choosing flag is cleared with it.
        if (Singleton<GameModule>.Instance.GGameRule.UpdateName.Contains("UpDateSellLand"))
        {
            Singleton<GameModule>.Instance.IsChooseingCity = false;
            Scheduler.Instance.RemoveUpdator(Singleton<GameModule>.Instance.GGameRule.UpDateSellLand);
            Singleton<GameModule>.Instance.GGameRule.UpdateName.Remove("UpDateSellLand");
            CommonFunction.DebugLog("Remove Sell Land Update", UnityEngine.LogType.Log);
        }
        Singleton<GameModule>.Instance.GMap.CloseAllSellLandTips();
        Singleton<GameModule>.Instance.GGameRule.ActivePlayer.BankruptLands.Clear();
        Singleton<GameModule>.Instance.GNetWork.SendSellLand(landceilidlist);
        CloseBankruptTips();
    }

    /// <summary>
    /// Clears the map's selection effects and hides the sell-land panel. It also disables and greys
    /// that panel's own confirm button for the next time it opens.
    /// </summary>
    public void CloseSellLandTips()
    {
        if (_ui == null)
            return;
        Singleton<GameModule>.Instance.GMap.CloseAllSelectEffect();
        _ui._bankruptSellLandTips.SetActive(false);
        _ui._bankruptSureToSellLand.GetComponent<UnityEngine.BoxCollider>().enabled = false;
        _ui._bankruptSureToSellLand.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "buttongray";
        OpeningGameUI.Remove(_ui._bankruptSellLandTips);
    }

    /// <summary>
    /// Marks the quit as mid-game before sending the leave message and quitting. The leave message
    /// always uses GM_MULTIPLAYER, whatever mode is being played.
    /// </summary>
    public void SureToQuitGame(UnityEngine.GameObject go)
    {
        if (_ui == null)
            return;
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(PlayerSetAutoType.DISABLE_AUTO);
        }
        Singleton<GameModule>.Instance.GGameRule.IsQuitMidWay = true;
        Singleton<GameModule>.Instance.GNetWork.SendPlayerLeaveGame(GameModel.GM_MULTIPLAYER);
        Singleton<GameModule>.Instance.QuitGame();
    }
}
