/*
 * Drives the in-match player info panel and the PVE level-end flow, reading match state from the
 * game module's rule object and sending auto-play requests over its network object. ShowPlayerInfo
 * stores the inspected player in the rule's CurrentPlayer, which the photo callback and the
 * friend-request handlers read back later, and the close and auto handlers clear it. Most panel
 * buttons first turn off the local player's auto-play if it is on. At level end, the
 * pass-conditions panel is shown first and closing it opens the settlement screen. Closing that
 * leads to either the strengthen tips on a loss or a reward draw on a win, and closing the rewards
 * quits the game and clears the stored result and award.
 */
using System;
using UnityEngine;
using Assets.Script.Common;
using System.Collections.Generic;
public partial class GameUIControl : UIBase
{
    /// <summary>
    ///  显示 角色属性界面
    /// </summary>
    public void ShowPlayerInfo(int UIpos)
    {
        if (_ui == null)
        {
            return;
        }

        // The add-friend confirmation is hidden every time so it does not carry over from a
        // previous opening of the panel.
        _ui.PlayerInfo.SetActive(true);
        _ui.PlayerInfoAddFriendTips.SetActive(false);
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByUIpos(UIpos);
        // With no player at this seat only the seven property labels are cleared; name, level,
        // signature and portrait keep whatever they showed before.
        if (player == null)
        {
            _ui.PlayerInfoPro1.text = string.Empty;
            _ui.PlayerInfoPro2.text = string.Empty;
            _ui.PlayerInfoPro3.text = string.Empty;
            _ui.PlayerInfoPro4.text = string.Empty;
            _ui.PlayerInfoPro5.text = string.Empty;
            _ui.PlayerInfoPro6.text = string.Empty;
            _ui.PlayerInfoPro7.text = string.Empty;
            return;
        }
        // Remembered so that the asynchronous photo callback and the add-friend confirmation act
        // on the player shown here; the close and auto handlers reset it to null.
        Singleton<GameModule>.Instance.GGameRule.CurrentPlayer = player;
        _ui.PlayerInfoPro1.text = player.GamePlayerData.MyProperties.escape_prob.ToString();
        _ui.PlayerInfoPro2.text = player.GamePlayerData.MyProperties.goodcards_prob.ToString();
        _ui.PlayerInfoPro3.text = player.GamePlayerData.MyProperties.discount_special_fee.ToString();
        _ui.PlayerInfoPro4.text = player.GamePlayerData.MyProperties.build_discount.ToString();
        _ui.PlayerInfoPro5.text = player.GamePlayerData.MyProperties.roll_precision.ToString();
        _ui.PlayerInfoPro6.text = player.GamePlayerData.MyProperties.buy_discount.ToString();
        _ui.PlayerInfoPro7.text = player.GamePlayerData.MyProperties.increase_honor.ToString();
        _ui.PlayerInfoName.text = player.GamePlayerData.PlayerName;
        _ui.PlayerInfoLv.text = "LV."+player.GamePlayerData.Level;
        // During the guide both the auto button and the add-friend button are hidden.
        if (!Singleton<GameModule>.Instance.IsGuide)
        {
            // Seat 1 is treated as the local player's own seat: it gets the auto toggle, while
            // every other seat gets the add-friend button.
            if (UIpos != 1)
            {

                _ui.PlayerInfoSetAuto.gameObject.SetActive(false);
                _ui.PlayerInfoAddFriend.gameObject.SetActive(true);
                // The panel is reused for different players, so the button is first reset to its
                // active sprite and clickable collider before the friend check below.
                _ui.PlayerInfoAddFriend.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "buttonTJHY01";

                _ui.PlayerInfoAddFriend.transform.GetComponent<BoxCollider>().enabled = true;

                // If the inspected player's id matches any entry in the local friend list, the
                // button is greyed and its collider turned off so it cannot be pressed.
                for (int i = 0; i < Singleton<MainPlayer>.Instance.MyFriends.Count; i++)
                {
                    if (Singleton<MainPlayer>.Instance.MyFriends[i].accid == player.GamePlayerData.PlayerID)
                    {
                        _ui.PlayerInfoAddFriend.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "buttonTJHY03";
                        _ui.PlayerInfoAddFriend.transform.GetComponent<BoxCollider>().enabled = false;
                    }
                }

                // In stand-alone games adding friends is unavailable, so the button is greyed the
                // same way.
                if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == telnorix.proto.msg.GameModel.GM_STAND_ALONE || Singleton<GameModule>.Instance.IsGuide)
                {
                    _ui.PlayerInfoAddFriend.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "buttonTJHY03";
                    _ui.PlayerInfoAddFriend.transform.GetComponent<BoxCollider>().enabled = false;
                }
            }
            else
            {
                _ui.PlayerInfoSetAuto.gameObject.SetActive(true);
                _ui.PlayerInfoAddFriend.gameObject.SetActive(false);
                // The label names the action the button will take: cancel when auto is on, enable
                // when it is off.
                if (player.GamePlayerData.IsAuto)
                {
                    _ui.PlayerInfoSetAuto.transform.FindChild("Label").GetComponent<UILabel>().text = "取消";
                }
                else
                {
                    _ui.PlayerInfoSetAuto.transform.FindChild("Label").GetComponent<UILabel>().text = "自动";
                }
            }
        }
        else
        {
            _ui.PlayerInfoSetAuto.gameObject.SetActive(false);
            _ui.PlayerInfoAddFriend.gameObject.SetActive(false);
        }
        // The portrait arrives asynchronously through SetPlayerInfoIcon, which reads CurrentPlayer
        // rather than this local variable.
        MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(player.GamePlayerData.PlayerID.ToString(), new UpLoadFileManager.GetPic(SetPlayerInfoIcon),string.Empty);
        _ui.PlayerSignature.text = player.GamePlayerData.Signature;
        // An empty location falls back to a fixed placeholder text after the address prefix.
        if (string.IsNullOrEmpty(player.GamePlayerData.Location))
        {
            _ui.PlayerLocation.text = "地址:二次元";
        }
        else
        {
            _ui.PlayerLocation.text = "地址:"+player.GamePlayerData.Location;
        }
        
        // The second size is scaled by the screen aspect ratio; for example on a 1920x1080 screen
        // 330 * 1.777 gives 586 after truncation.
        int boradWidth = 330;
        int boradHeight = (int)(boradWidth * ((float)Screen.width / Screen.height));
        // The render texture is requested under the player id plus "Info" at 512x512 with a 16-bit
        // depth buffer, rendering the player's model.
        _ui.PlayerInfoTex.mainTexture = MonoSingleton<RenderTextureManager>.Instance.GetRenderTexture(player.GamePlayerData.PlayerID.ToString()+"Info", player.ModelTemp, 512, 512,16,RenderTextureFormat.ARGBHalf);
        // The fixed 330 goes to the height and the aspect-scaled value goes to the width.
        _ui.PlayerInfoTex.height = boradWidth;
        _ui.PlayerInfoTex.width = boradHeight;
    }

    //角色头像放大界面 Open
    public void OpenHeadPortraits(GameObject go)
    {
        _ui.HeadPortraits.SetActive(true);
        // The enlarged view reuses whatever texture the small info icon currently holds, so it
        // shows the fallback picture if the photo has not loaded.
        _ui.HeadPortraits.transform.FindChild("HeadTex").GetComponent<UITexture>().mainTexture = _ui.PlayerInfoIcon.mainTexture;
    }
    //角色头像放大界面 Close
    public void CloseHeadPortraits(GameObject go)
    {
        _ui.HeadPortraits.SetActive(false);
    }

    /// <summary>
    /// Callback for the photo load started in ShowPlayerInfo; it returns early if the panel was
    /// closed first, because CurrentPlayer is then null.
    /// </summary>
    public void SetPlayerInfoIcon(Texture2D vTex)
    {
        if (_ui == null)
        {
            return;
        }
        PlayerController player = Singleton<GameModule>.Instance.GGameRule.CurrentPlayer;
        if (player == null)
        {
            return;
        }
        // A missing photo is replaced by the gender default: gender 0 uses the woman picture and
        // any other value uses the man picture.
        if (vTex == null)
        {
            if (player.GamePlayerData.Gender == 0)
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
            }
            else
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
            }
        }

        // During the guide the default picture is used even when a photo was loaded.
        if (Singleton<GameModule>.Instance.IsGuide)
        {
            if (player.GamePlayerData.Gender == 0)
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
            }
            else
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
            }
        }
        _ui.PlayerInfoIcon.mainTexture = vTex;
        // The icon is forced to 53x53 regardless of the incoming texture size.
        _ui.PlayerInfoIcon.width = 53;
        _ui.PlayerInfoIcon.height = 53;
    }

    public void OnClickClosePlayerInfo(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        // Closing the panel also cancels the local player's auto-play if it is currently on.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(telnorix.proto.msg.PlayerSetAutoType.DISABLE_AUTO);
        }
        if (_ui.PlayerInfo.activeSelf)
        {
            _ui.PlayerInfo.SetActive(false);
            _ui.PlayerInfoAddFriendTips.SetActive(false);
        }
        // Cleared so that a photo callback arriving after the panel closed does nothing.
        Singleton<GameModule>.Instance.GGameRule.CurrentPlayer = null;
    }

    public void OnClickAddFriend(GameObject go)
    {
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(telnorix.proto.msg.PlayerSetAutoType.DISABLE_AUTO);
        }
        // The confirmation text uses CurrentPlayer, so this relies on ShowPlayerInfo having been
        // called first.
        ShowAddFriendTips();
    }

    public void ShowAddFriendTips()
    {
        if (_ui == null)
        {
            return;
        }
        _ui.PlayerInfoAddFriendTips.SetActive(true);
        _ui.PlayerInfoAddFriendContent.text = string.Format("确定要加{0}为好友 ?", Singleton<GameModule>.Instance.GGameRule.CurrentPlayer.GamePlayerData.PlayerName);
    }

    public void SureToAddFriend(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(telnorix.proto.msg.PlayerSetAutoType.DISABLE_AUTO);
        }
        // No request is sent when the inspected player is the local account itself, but the button
        // below is greyed in either case.
        if (Singleton<GameModule>.Instance.GGameRule.CurrentPlayer.GamePlayerData.PlayerID != Singleton<MainPlayer>.Instance.AccountID)
        {
            Singleton<FriendModule>.Instance.AddPlattFriendQuest(Singleton<GameModule>.Instance.GGameRule.CurrentPlayer.GamePlayerData.PlayerID, 0);

        }
        // The button is greyed and made unclickable right after the request, so repeated presses
        // cannot send more requests from this panel.
        _ui.PlayerInfoAddFriend.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "buttonTJHY03";
        _ui.PlayerInfoAddFriend.transform.GetComponent<BoxCollider>().enabled = false;
        _ui.PlayerInfoAddFriendTips.SetActive(false);

    }

    public void CancelToAddFriend(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(telnorix.proto.msg.PlayerSetAutoType.DISABLE_AUTO);
        }
        _ui.PlayerInfoAddFriendTips.SetActive(false);
    }
    /// <summary>
    /// Only sends the opposite of the current auto state; the IsAuto flag and the seat indicators
    /// are changed by SetAutoUI and CancelAutoUI, not here.
    /// </summary>
    public void OnClickSetAuto(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(telnorix.proto.msg.PlayerSetAutoType.DISABLE_AUTO);
        }
        else
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(telnorix.proto.msg.PlayerSetAutoType.ENABLE_AUTO);
        }
        // The panel closes and CurrentPlayer is cleared whichever request was sent.
        if (_ui.PlayerInfo.activeSelf)
        {
            _ui.PlayerInfo.SetActive(false);
        }
        Singleton<GameModule>.Instance.GGameRule.CurrentPlayer = null;
    }

    public void OnClickCancelAuto(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID).GamePlayerData.IsAuto)
        {
            Singleton<GameModule>.Instance.GNetWork.SendPlayerSetAuto(telnorix.proto.msg.PlayerSetAutoType.DISABLE_AUTO);
        }
    }

    /// <summary>
    /// Shows the auto indicator for the seat of the given player and marks that player as auto;
    /// seat 1 also lights the main player's own indicator.
    /// </summary>
    public void SetAutoUI(uint playerid)
    {
        if (_ui == null)
        {
            return;
        }
        int uipos = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.GameUIPosition;
        // Only seats 1 to 4 are handled; any other seat value leaves both the indicators and
        // IsAuto unchanged.
        if (uipos == 1)
        {
            _ui.MainPlayerAuto.SetActive(true);
            _ui._p1Auto.SetActive(true);
            Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.IsAuto = true;
        }
        else if (uipos == 2)
        {
            _ui._p2Auto.SetActive(true);
            Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.IsAuto = true;
        }
        else if (uipos == 3)
        {
            _ui._p3Auto.SetActive(true);
            Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.IsAuto = true;
        }
        else if (uipos == 4)
        {
            _ui._p4Auto.SetActive(true);
            Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.IsAuto = true;
        }
    }

    public void CancelAutoUI(uint playerid)
    {
        if (_ui == null)
        {
            return;
        }
        // An unknown player id is ignored here instead of being dereferenced.
        if (Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid) == null)
        {
            return;
        }
        // Mirror of SetAutoUI: hides the seat's indicator and clears IsAuto, with seat 1 also
        // hiding the main player's own indicator.
        int uipos = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.GameUIPosition;
        if (uipos == 1)
        {
            _ui.MainPlayerAuto.SetActive(false);
            _ui._p1Auto.SetActive(false);
            Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.IsAuto = false;
        }
        else if (uipos == 2)
        {
            _ui._p2Auto.SetActive(false);
            Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.IsAuto = false;
        }
        else if (uipos == 3)
        {
            _ui._p3Auto.SetActive(false);
            Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.IsAuto = false;
        }
        else if (uipos == 4)
        {
            _ui._p4Auto.SetActive(false);
            Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(playerid).GamePlayerData.IsAuto = false;
        }
    }

    /// <summary>
    /// Values up to and including 10000 are printed as plain numbers; for example 10000 gives
    /// "10000".
    /// </summary>
    public string GetMoneyStr(int num)
    {
        string str = string.Empty;
        if (num > 10000)
        {
            // For 25300 the remainder 5300 is appended after CommonFunction.CutNumber(25300,
            // 10000); for 30000 the remainder is 0 and only the CutNumber result is used.
            if (num % 10000 != 0)
            {
                str = CommonFunction.CutNumber(num, 10000) + (num % 10000);
            }
            else
            {
                str = CommonFunction.CutNumber(num, 10000);
            }
        }
        else
        {
            str = num.ToString();
        }

        return str;
    }
    /// <summary>
    /// Same threshold as GetMoneyStr but the remainder is never appended, so 25300 gives only
    /// CommonFunction.CutNumber(25300, 10000).
    /// </summary>
    public string GetMoneyStrBuildingUI(int num)
    {
        string str = string.Empty;
        if (num > 10000)
        {
            str = CommonFunction.CutNumber(num, 10000);
        }
        else
        {
            str = num.ToString();
        }

        return str;
    } 
     
    //PVE 个人战胜利进行条件选择
    /// <summary>
    /// 显示战胜利通关条件按钮和选择窗口
    /// </summary>
    public void InitPassConditionBtn()
    {
        LevelData curr_level = Singleton<PVEDataManager>.Instance.GetLevelByID(Singleton<GameModule>.Instance.CurrentLevel);
        if (curr_level == null)
        {
            CommonFunction.DebugLog("Cannt find the level,id = " + Singleton<GameModule>.Instance.CurrentLevel, LogType.Log);
            return;
        }
        // A level whose condition dictionary contains the None key has no conditions to choose
        // from: the button is disabled and the level description is shown.
        if (curr_level.pass_dic.ContainsKey(PassTypeEnum.None))
        {
            _ui.PVEPassConditionsButton.isEnabled = false;

            _ui.PVEPassConditionDescLabel.text = curr_level.desc;
        }
        else
        {
            _ui.PVEPassConditionDescLabel.text = string.Empty;
            _ui.PVEPassConditionsButton.isEnabled = true;
            // Pressing the button opens the conditions panel through InPassConditionsOpen.
            _ui.PVEPassConditionsButton.gameObject.AddComponent<UIEventListener>().onClick = this.InPassConditionsOpen;
        }
        
    }

    /// <summary>
    /// 初始化选择窗口条件项
    /// </summary>
    public void InitPassConditionInfo()
    {
        if (_ui == null)
        {
            return;
        }
        // Every item is reset and hidden first, so slots left over from an earlier level stay
        // hidden when this level has fewer conditions.
        foreach (PassConditionItem item in _ui.PVEPassConditionItems)
        {
            item.Reset();
            item.gameObject.SetActive(false);
        }
        LevelData curr_level = Singleton<PVEDataManager>.Instance.GetLevelByID(Singleton<GameModule>.Instance.CurrentLevel);
        if (curr_level == null)
        {
            return;
        }
        // Descriptions are paired with conditions by position, so unequal counts are logged and
        // all items are left hidden.
        if (curr_level.pass_dic.Count != curr_level.descList.Count)
        {
            CommonFunction.DebugLog("desc is not equals to passcondition in this level = " + curr_level.id, LogType.Log);
            return;
        }
        int index = 0;
        // The n-th key enumerated from the dictionary is paired with the n-th entry of descList;
        // conditions beyond the number of UI items are dropped.
        foreach (PassTypeEnum type in curr_level.pass_dic.Keys)
        {
            if (index < _ui.PVEPassConditionItems.Length)
            {
                PassConditionItem item = _ui.PVEPassConditionItems[index];
                item.gameObject.SetActive(true);
                item.type = type;
                item.UpdateDesc(curr_level.descList[index]);
                item.isFinish = false;
                index++;
            }
            else
            {
                break;
            }
        }
    }

    public void InPassConditionsOpen(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        _ui.PVEPassConditionsObj.SetActive(true);
        _ui.PVEPassSuccessObj.SetActive(false);
        _ui.PVEPassFailedObj.SetActive(false);
        // The condition update stored on the game rule supplies the pass state; without one the
        // panel opens with the items as InitPassConditionInfo left them.
        telnorix.proto.msg.UpdateLevelPassCondition condition = Singleton<GameModule>.Instance.GGameRule.levelPassCondition;
        if (condition == null)
        {
            return;
        }
        int condition_num = condition.conds.Count;
        int item_num = _ui.PVEPassConditionItems.Length;
        // Each condition is matched to the first item whose type has the same integer value; pass
        // equal to 1 marks it finished, any other value unfinished, and unmatched conditions are
        // skipped.
        for (int i = 0; i < condition_num; i++)
        {
            telnorix.proto.msg.UpdateLevelPassCondition.LevelPassCondition con = condition.conds[i];
            for (int j = 0; j < item_num; j++)
            {
                PassConditionItem item = _ui.PVEPassConditionItems[j];
                if (con.condition == (int)item.type)
                {
                    item.gameObject.SetActive(true);
                    if (con.pass == 1)
                    {
                        item.isFinish = true;
                    }
                    else
                    {
                        item.isFinish = false;
                    }
                    break;
                }
            }
        }
       // Items with no assigned condition type are hidden after matching, and the grid is
       // repositioned to close the gaps.
       for (int i = 0; i < item_num;i++ )
       {
           PassConditionItem item = _ui.PVEPassConditionItems[i];
           if (item.type == PassTypeEnum.None)
           {
               item.gameObject.SetActive(false);
           }
       }
        _ui.PVEPassConditionsGrid.Reposition();
    }

    /// <summary>
    /// Closing the conditions panel moves on to the settlement screen when a level result has
    /// already been stored.
    /// </summary>
    public void InPassConditionsClose(GameObject go)
    {
        if (_ui != null)
        {
            _ui.PVEPassConditionsObj.SetActive(false);
        }
        telnorix.proto.msg.NotifyLevelGameResult result = Singleton<GameModule>.Instance.GGameRule.notifyLevelGameResult;
        if (result != null)
        {
            OnShowPVEResult(result);
        }
        else
        {
            return;
        }
    }
    private string GetPassConditionsString(PassTypeEnum type, int number)
    {
        string temp = string.Empty;
        switch (type)
        {
            case PassTypeEnum.AssetsEnough:
                temp = string.Format("资产达到{0}",number);
                break;
            case PassTypeEnum.CashEnough:
                temp = string.Format("现金达到{0}", number);
                break;
            case PassTypeEnum.LandEnough:
                temp = string.Format("拥有地产{0}个", number);
                break;
            case PassTypeEnum.LandMarkEnough:
                temp = string.Format("拥有地标{0}个", number);
                break;
            case PassTypeEnum.Bankruptcy:
                temp = "让敌方破产";
                break;
            case PassTypeEnum.BuildLandMarkInRound:
                temp = string.Format("{0}回合内建立地标", number);
                break;
            case PassTypeEnum.ThreeColor:
                temp = "完成三色垄断";
                break;
            case PassTypeEnum.OneArea:
                temp = "完成单边垄断";
                break;
            case PassTypeEnum.Park:
                temp = "完成景点垄断";
                break;
            // None and Normal share the bankruptcy text; any type not listed yields an empty
            // string.
            case PassTypeEnum.None:
            case PassTypeEnum.Normal:
                temp = "让敌方破产";
                break;
            default:
                break;
        }
        return temp;
    }

    /// <summary>
    /// 显示通关条件界面
    /// </summary>
    public void OnShowPVEPassConditions(telnorix.proto.msg.NotifyLevelGameResult result)
    {
        if (_ui == null)
        {
            return;
        }
        // Level results arriving outside a match are ignored.
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        UpdateGameUI();
        // Opens the conditions panel first so the success or failure banner is shown over the
        // current condition states.
        InPassConditionsOpen(_ui.PVEPassConditionsButton.gameObject);
        GameObject tgo;
        // Result 2 is the loss case: plays the lose sound, shows the failure banner and explains
        // the loss from the winner id and win type; any other result is handled as a win.
        if (result.result == 2)
        {
            PlaySoundManager.PlaySoundOneShot("sys_lose");
            tgo = _ui.PVEPassFailedObj;
            _ui.PVEPassSuccessObj.SetActive(false);
            _ui.PVEPassFailedObj.SetActive(true);
            _ui.PVEFailedReasonLabel.text = GetReasonByWinType(result.winner,(int)result.wintype);
        }
        else
        {
            PlaySoundManager.PlaySoundOneShot("sys_win");
            _ui.PVEFailedReasonLabel.text = string.Empty;
            tgo = _ui.PVEPassSuccessObj;
            _ui.PVEPassSuccessObj.SetActive(true);
            _ui.PVEPassFailedObj.SetActive(false);
            
            // On a win, every item whose type is not None, or that is currently visible, is marked
            // finished.
            foreach (PassConditionItem condition in _ui.PVEPassConditionItems)
            {
                if (condition.type != PassTypeEnum.None || condition.gameObject.activeSelf)
                {
                    condition.isFinish = true;
                }
            }
        }
        // The banner starts at four times its size and shrinks to normal size in half a second
        // with an easeInQuart curve.
        tgo.transform.localScale = Vector3.one * 4;
        iTween.ScaleTo(tgo.gameObject, iTween.Hash("time", 0.5f, "scale", Vector3.one, "islocal", true, "easetype", iTween.EaseType.easeInQuart));
    }
    private string GetReasonByWinType(int winner,int type)
    {
        // Win types below 0 or above 5 return null; 0 passes this check but matches no case and
        // returns an empty string.
        if (type < 0 || type > 5)
        {
            return null;
        }
        string str = string.Empty;
        switch (type)
        {
            case 1:
                str = "占领所有景点。";
                if (winner == Singleton<MainPlayer>.Instance.AccountID)
                {
                    str = "失败原因：自己" + str;
                }
                else
                {
                    str = "失败原因：对手" + str;
                }
                break;
            case 2:
                str = "占领单边。";
                if (winner == Singleton<MainPlayer>.Instance.AccountID)
                {
                    str = "失败原因：自己" + str;
                }
                else
                {
                    str = "失败原因：对手" + str;
                }
                break;
            case 3:
                str = "占领三色。";
                if (winner == Singleton<MainPlayer>.Instance.AccountID)
                {
                    str = "失败原因：自己" + str;
                }
                else
                {
                    str = "失败原因：对手" + str;
                }
                break;
            // In case 4 the wording is reversed from the other cases: when the local account is
            // the winner, the opponent is named as bankrupt.
            case 4:
                str = "破产了。";
                if (winner == Singleton<MainPlayer>.Instance.AccountID)
                {
                    str = "失败原因：对手" + str;
                }
                else
                {
                    str = "失败原因：自己" + str;
                }
                break;
            case 5://资产最高
                str = "资产最多。";
                if (winner == Singleton<MainPlayer>.Instance.AccountID)
                {
                    str = "失败原因：自己" + str;
                }
                else
                {
                    str = "失败原因：对手" + str;
                }
                break;
            default:
                break;
        }
        return str;
    }
    /// <summary>
    /// 显示战斗结算界面
    /// </summary>
    public void OnShowPVEResult(telnorix.proto.msg.NotifyLevelGameResult notifyGameResult)
    {
        if (_ui == null)
        {
            return;
        }
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        HideTimeBoard();
        _ui.PVEPassConditionsObj.SetActive(false);
        Singleton<UISystem>.Instance.GameUI.RefreshTimeBoard(0, 0);
        // The settlement screen is filled from the result stored on the game rule, not from the
        // argument passed in.
        telnorix.proto.msg.NotifyLevelGameResult result = Singleton<GameModule>.Instance.GGameRule.notifyLevelGameResult;
        ShowPVESettlementInfo(result);

        StopNPCTalk();
    }

    private void ShowPVESettlementInfo(telnorix.proto.msg.NotifyLevelGameResult result)
    {
        // Results 0 and 1 both count as a win and 2 as a loss for the banners and the analytics
        // event; other values leave the banners unchanged.
        switch (result.result)
        {
            case 0:
            case 1:
                _ui.PVEWinObj.SetActive(true);
                _ui.PVELoseObj.SetActive(false);
                _ui.PVEPassSuccessObj.SetActive(true);
                _ui.PVEPassFailedObj.SetActive(false);
                Singleton<TalkingDataManager>.Instance.onEventPVE(Singleton<GameModule>.Instance.CurrentLevel.ToString(), "success");
                break;
            case 2:
                _ui.PVEWinObj.SetActive(false);
                _ui.PVELoseObj.SetActive(true);

                _ui.PVEPassSuccessObj.SetActive(false);
                _ui.PVEPassFailedObj.SetActive(true);
                Singleton<TalkingDataManager>.Instance.onEventPVE(Singleton<GameModule>.Instance.CurrentLevel.ToString(), "fail");
                break;
            default:
                break;
        }
        // Rewards are shown as absolute values, so a negative reward amount is displayed without
        // its sign.
        int gold = Mathf.Abs(result.gold_reward);
        int honor = Mathf.Abs(result.honour_reward);
        int chip = Mathf.Abs(result.chip_reward);
        _ui.PVEGoldLabel.text = gold + string.Empty;
        _ui.PVEHonorLabel.text = honor + string.Empty;
        _ui.PVEChipLabel.text = chip + string.Empty ;
        _ui.PVENameLabel.text = Singleton<MainPlayer>.Instance.CharName;
        if (Singleton<MainPlayer>.Instance.Gender == 0)
        {
            _ui.PVESexSprite.spriteName = "iconGirl";
        }
        else
        {
            _ui.PVESexSprite.spriteName = "iconBoy";
        }
        // The local player's portrait loads asynchronously into SetPVESettlePlayerTex.
        MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(Singleton<MainPlayer>.Instance.AccountID.ToString(), new UpLoadFileManager.GetPic(this.SetPVESettlePlayerTex),string.Empty);
        _ui.PVESettlementObj.SetActive(true);
        // If level-up data is present, the level-up window is shown on top of the settlement
        // screen.
        if (Singleton<MainPlayer>.Instance.LevelUpData != null)
        {
            Singleton<UISystem>.Instance.ShowGameUI("LevelUpUI");
            Singleton<UISystem>.Instance.LevelUpUI.SetInfos(Singleton<MainPlayer>.Instance.LevelUpData.level);
        }
    }

    private void SetPVESettlePlayerTex(Texture2D vTex)
    {
        if (_ui == null)
        {
            return;
        }
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        // A missing photo falls back to the default picture for the local player's gender; if that
        // player cannot be found the texture is set to null.
        if (vTex == null)
        {
            PlayerController player = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Singleton<MainPlayer>.Instance.AccountID);
            if (player != null)
            {
                if (player.GamePlayerData.Gender == 0)
                {
                    vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
                }
                else
                {
                    vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
                }
            }
        }   
        _ui.PVEPlayerIconTex.mainTexture = vTex;
    }

    public void InPVESettlementClose(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        _ui.PVESettlementObj.SetActive(false);
        telnorix.proto.msg.NotifyLevelGameResult result = Singleton<GameModule>.Instance.GGameRule.notifyLevelGameResult;
        // A loss leads to the strengthen tips; otherwise the reward draw for the stored award item
        // and the result's level id is shown.
        if (result.result == 2)
        {
            ShowPropStrengthenTips();
        }
        else
        {
            ShowPVEAwardItem(Singleton<GameModule>.Instance.GGameRule.pveAwardItemData, result.level_id);
        }
    }

    private void ShowPVEAwardItem(ItemData itemData, int levelID)
    {
        if (_ui == null)
        {
            return;
        }
        DropData drop = Singleton<PVEDataManager>.Instance.GetDropByLevelID(levelID);
        if (drop == null)
        {
            CommonFunction.DebugLog("Cannt find the DropData for level " + Singleton<GameModule>.Instance.CurrentLevel, LogType.Warning);
            return;
        }
        // Three items are requested from the level's drop data together with the award item, and
        // each is placed in the slot of the same index.
        List<ItemData> drops = drop.GetTragetItemList(3, itemData);
        for (int i = 0; i < drops.Count;i++ )
        {
            AwardItem item = _ui.PVEAwardItems[i];
            item.selected = false;
            item.UpdateItem(drops[i]);
        }
        _ui.PVEAwardsObj.SetActive(true);
        _ui.PVEAwardsRandomButton.gameObject.SetActive(true);
        _ui.PVEAwardsCloseButton.gameObject.SetActive(false);
        // Allows exactly one pick in InClickAward until the draw is shown again.
        _canGetAward = true;
    }

    public void InCloseAward(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        _ui.PVEAwardsObj.SetActive(false);
        _ui.PVEPassConditionsObj.SetActive(false);
        _ui._propStrengthenTips.SetActive(false);
        // The strengthen flag and the stored result and award are cleared after quitting, so the
        // next level starts without leftovers.
        Singleton<GameModule>.Instance.IsToStrenth = false;
        Singleton<GameModule>.Instance.QuitGame();
        Singleton<GameModule>.Instance.GGameRule.notifyLevelGameResult = null;
        Singleton<GameModule>.Instance.GGameRule.pveAwardItemData = null;
    }

    public void InClickAward(GameObject go)
    {
        if (_ui == null)
        {
            return;
        }
        if (!_canGetAward)
        {
            return;
        }
        // Cleared at once so further clicks on the boxes or the random button are ignored.
        _canGetAward = false;
        AwardItem choosenItem = null;
        // For the random button a slot is drawn at random; because the lookup below matches item
        // names against the button's name, that slot stays chosen unless an item shares the
        // button's name.
        if (go.name.Contains("Random"))
        {
            int rIndex = UnityEngine.Random.Range(0, _ui.PVEAwardItems.Length);
            choosenItem = _ui.PVEAwardItems[rIndex];
            InClickAward(choosenItem.gameObject);
        }
        _ui.PVEAwardsRandomButton.gameObject.SetActive(false);
        foreach (AwardItem item in _ui.PVEAwardItems)
        {
            if (item.name == go.name)
            {
                choosenItem = item;
                break;
            }
        }
        ItemData preAward = Singleton<GameModule>.Instance.GGameRule.pveAwardItemData;
        // The award is decided by the server before the pick, so when the chosen slot shows
        // something else its content is swapped with the slot showing the real award, making the
        // opened box always reveal it.
        if (choosenItem.infomation.id != preAward.id || choosenItem.infomation.type != preAward.type)
        {
            AwardItem preAwardItem = null;
            foreach (AwardItem item in _ui.PVEAwardItems)
            {
                if (preAward.Equals(item.infomation))
                {
                    preAwardItem = item;
                    break;
                }
            }
            ItemData preInfomation = choosenItem.infomation;
            choosenItem.UpdateItem(preAwardItem.infomation);
            preAwardItem.UpdateItem(preInfomation);
        }
        preAward = null;
        choosenItem.selected = true;
        choosenItem.OpenAwardBox();
            // After three seconds, once and not repeating, the other boxes are revealed and the
            // close button appears.
            Scheduler.Instance.AddTimer(3.0f, false, this.ShowOtherAwardsTimer);
    }
    private void ShowOtherAwardsTimer()
    {
        if (_ui == null)
        {
            return;
        }
        // The timer can fire after the match has ended, in which case nothing is changed.
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }

        foreach (AwardItem item in _ui.PVEAwardItems)
        {
            item.HideBox();
        }
        _ui.PVEAwardsCloseButton.gameObject.SetActive(true);
    }
 
    private void NPCStartTalkTimer()
    {
        if (_ui == null)
        {
            return;
        }
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        // Talk is only scheduled when there are at least two players, so at least one other player
        // is present besides one seat.
        _npcTalkCounter = 0;
        int number = 0;
        List<PlayerController> players = Singleton<GameModule>.Instance.GGameRule.AllPlayers;
        if (players == null || players.Count <= 1)
        {
            return;
        }
        number = players.Count - 1;
        if (number < 1)
        {
            return;
        }
        // One talk line runs immediately, then a 30-second repeating timer is added.
        NPCRandomTalkTimer();
        // The function name list ensures the repeating timer is registered only once, however
        // often this method runs.
        if (!FunctionName.Contains("NPCRandomTalkTimer"))
        {
            Scheduler.Instance.AddTimer(30.0f, true, this.NPCRandomTalkTimer);
            FunctionName.Add("NPCRandomTalkTimer");
        }
    }
}
