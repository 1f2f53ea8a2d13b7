/*
 * Controls the game-type selection screen. It builds the view, initializes the PVP mode items, and
 * binds click handlers that record the chosen model and game type on ChooseGameTypeModule, then
 * change state or ask that module to enter a room. Screens are switched by toggling the difficulty
 * panel and the single-player panel, and RestUI and Showback each show one back button and hide
 * the other. Several handlers return early when _ui is null, which is the case before Initialize
 * and after Destroy.
 */
using UnityEngine;
using Assets.Script.Common;
using Assets.Script.Common.StateMachine;
using telnorix.proto.msg;

public class ChooseGameTypeUIControl : UIBase
{
    public ChooseGameTypeUI _ui;
    public Transform ChooseTypebtn;
    /// <summary>
    /// Set after the first stand-alone request in SingleEasy; while it is true, further clicks
    /// there send nothing.
    /// </summary>
    public bool IssendAlone = false;
    public   float chooseSingleGameCD = 1;  // 选择单机gameModel请求的等待时间CD，防止重复发送请求
    public   bool canChooseSingleGame = true; // 选择单机gameModel请求的flag，true表示可以发送，false表示不可以发送。
    public bool IsNewguidtips = true;

    public override void Initialize()
    {
        if (_ui == null)
            _ui = new ChooseGameTypeUI();
        this._ui.Initialize();
        
        // Runs after _ui.Initialize because the list is filled there.
        for (int i = 0; i < _ui.PvpGameModelItems.Count; i++)
        {
            _ui.PvpGameModelItems[i].Initialize();
        }

        UIEventListener.Get(_ui._btnBack1.gameObject).onClick = ReturnHall;
        UIEventListener.Get(_ui._btnBack2.gameObject).onClick = RertrnChooseDiffculty;
        UIEventListener.Get(_ui.SinglePlayer.gameObject).onClick = SinglePlayer;
        UIEventListener.Get(_ui.Easy.gameObject).onClick = Easy;
        UIEventListener.Get(_ui.NewIndividualGame.gameObject).onClick = IndividualGame;
        UIEventListener.Get(_ui.NewTeamGame.gameObject).onClick = TeamGame;

        UIEventListener.Get(_ui.LevelPanelDragBg.gameObject).onClick = CloseChooseGameType;
        // Applied once per Initialize; a hint that changes later in LoginModule is not shown until
        // SetMapHint runs again.
        SetMapHint();
    }
    public override void Uninitialize()
    {
        base.Uninitialize();
        // Hides the type popup so that it starts closed the next time the screen is shown.
        _ui.NewChooseGameType.SetActive(false);
    }

    #region 场次提示

    public void SetMapHint()
    {
        // A null or empty hint hides the hint object and clears the label, so earlier text does
        // not remain.
        if (string.IsNullOrEmpty(Singleton<LoginModule>.Instance.mMapRewardsHint))
        {
            _ui.MapRewardsHintObj.SetActive(false);
            _ui.mApRewardsHintLB.text = string.Empty;
        }
        else
        {
            _ui.MapRewardsHintObj.SetActive(true);
            _ui.mApRewardsHintLB.text = Singleton<LoginModule>.Instance.mMapRewardsHint;
        }
    }
    #endregion
    /// <summary>
    /// 返回大厅
    /// </summary>
    /// <param name="button"></param>
    public void ReturnHall(GameObject button)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        Boot.Instance.StateMachine.ChangeState(HallState.StateName);
        Singleton<LoadingModule>.Instance.ShowTransition();
    }
    /// <summary>
    /// 返回选择场次界面
    /// </summary>
    /// <param name="button"></param>
    public void RertrnChooseDiffculty(GameObject button)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        RestUI();
    }
    public void RestUI()
    {
        if (_ui == null) return;
        // Returns to the difficulty panel, undoing what SinglePlayer and Showback change.
        _ui.GameDiffculty.SetActive(true);
        _ui.SingleGameType.SetActive(false);
        _ui._btnBack1.gameObject.SetActive(true);
        _ui._btnBack2.gameObject.SetActive(false);
    }
    //勾选团队PK后，展示选择方式
    public void ChoosedMultiplayerGame(Transform target)
    {
         // Places the popup under the chosen entry: x comes from the target, y is kept from the
         // popup and z is zero. A target at x -120 with the popup at y 40 gives (-120, 40, 0).
         Vector3 pos = new Vector3(target.localPosition.x, _ui.NewChooseGameType.transform.localPosition.y, 0); 
        _ui.NewChooseGameType.SetActive(true);
        _ui.NewChooseGameType.transform.localPosition = pos;
    }
    //进入多人游戏
    public void EnterMultiplayerGame()
    {
    }

    /// <summary>
    /// 个人作战
    /// </summary>
    /// <param name="button"></param>
    public void SinglePlayer(GameObject button)
    {
        if (_ui == null) return;
        PlaySoundManager.PlaySoundOneShot("sys_click");
        _ui.GameDiffculty.SetActive(false);
        _ui.SingleGameType.SetActive(true);
        Showback();
        Singleton<ChooseGameTypeModule>.Instance.MainGameModel = GameModel.GM_STAND_ALONE;
        Singleton<LoadingModule>.Instance.ShowTransition();
    }
    public void SingleEasy(GameObject button)
    {
        PlaySoundManager.PlaySoundOneShot("sys_click");
        // Sends only while Guide_schedule[1] is from 0 to 4 and no request has been sent yet; a
        // value of 5 or -1 skips the request.
        if (Singleton<MainPlayer>.Instance.Guide_schedule[1] >= 0 && Singleton<MainPlayer>.Instance.Guide_schedule[1] < 5 && !IssendAlone)
        {

            Singleton<ChooseGameTypeModule>.Instance.MainGameModel = GameModel.GM_STAND_ALONE;
            ChooseTypebtn = _ui.SingleEasy.transform;
            // The request uses the difficulty already stored on the module, not one chosen here.
            Singleton<ChooseGameTypeModule>.Instance.ChooseGameTypenetwork.DoStandAloneReq(Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty);
            IssendAlone = true;
        }
    }


    public void CheckNewGuid()
    {
        // The prompt appears only when Guide_schedule[0] is 0 and it has not been cancelled;
        // NewGuidCancel clears IsNewguidtips, so later calls show nothing.
        if (Singleton<MainPlayer>.Instance.Guide_schedule[0] == 0 && IsNewguidtips)
        {
            Singleton<UISystem>.Instance.ShowGameUI(MessageTwochooseUI.UIName);
            Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo
               ("欢迎进入天天大富翁的游戏场\n是否先进入新手教程？", NewGuidaConfirm, NewGuidCancel, null, string.Empty, true);
        }
    }
    public void NewGuidCancel(GameObject go)
    {
        IsNewguidtips = false;
        Singleton<UISystem>.Instance.CloseGameUI(MessageTwochooseUI.UIName);
    }
    public void NewGuidaConfirm(GameObject go)
    {
        // The client guide step is reset to 0 before entering the first guide, so the guide starts
        // from its first step.
        Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep = 0;
        Singleton<RoomModule>.Instance.EnterGameGuide1();

    }
    /// <summary>
    /// 重置单机选场cd时间
    /// </summary>
    public void ResetSingleGameChooseCD()
    {
        canChooseSingleGame = true;
    }
    public void Easy(GameObject button)    //简单
    {
        CommonFunction.DebugLog("简单模式");
        PlaySoundManager.PlaySoundOneShot("sys_click");
        // Closes this screen before switching to the PVE level state.
        UISystem.Instance.CloseGameUI(ChooseGameTypeUI.UIName);
        Boot.Instance.StateMachine.ChangeState(PVEChooseLevelState.StateName);
    }

    /// <summary>
    /// 高手模式和手工赛
    /// </summary>
    public void Showtips()
    {
    }

    public void Showback()
    {
        if (_ui == null)
            return;
        _ui._btnBack1.gameObject.SetActive(false);
        _ui._btnBack2.gameObject.SetActive(true);
    }


    public void TipConfirmQuest(GameObject button)
    {
 
        // Confirms the channel for the difficulty currently stored on the module.
        Singleton<ChooseGameTypeModule>.Instance.ChooseChannelConfirm(Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty);
    }
    public void TipConfirmResponse_yes()
    {
        if (_ui == null) return;
        Singleton<UISystem>.Instance.CloseGameUI(MessageTwochooseUI.UIName);
    }
    public void TipConfirmResponse_no()
    {
    }

   
    /// <summary>
    /// 个人好友作战
    /// </summary>
    /// <param name="button"></param>
    public void IndividualGame(GameObject button)
    {
        CommonFunction.DebugLog("个人好友作战");
        PlaySoundManager.PlaySoundOneShot("sys_click");
        // Only the game type differs from TeamGame; the model and difficulty are whatever the
        // module already holds.
        Singleton<ChooseGameTypeModule>.Instance.MainGameType = GameType.GT_FRIEND_SINGLE;
        EnterRoom();
    }
    /// <summary>
    /// 团队好友作战
    /// </summary>
    /// <param name="button"></param>
    public void TeamGame(GameObject button)
    {
        CommonFunction.DebugLog("团队好友作战");
        PlaySoundManager.PlaySoundOneShot("sys_click");
        Singleton<ChooseGameTypeModule>.Instance.MainGameType = GameType.GT_FRIEND_TEAM;
        EnterRoom();
    }
    /// <summary>
    /// 关闭 玩法界面
    /// </summary>
    /// <param name="go"></param>
    public void CloseChooseGameType(GameObject go)
    {
        _ui.NewChooseGameType.SetActive(false);
    }

    /// <summary>
    /// 进入房间
    /// </summary>
    public void EnterRoom()
    {
        CommonFunction.DebugLog(Singleton<ChooseGameTypeModule>.Instance.MainGameModel);
        // The room request is made only when CheckLimit passes; otherwise the click ends here.
        if (Singleton<ChooseGameTypeModule>.Instance.CheckLimit())
        {
            Singleton<ChooseGameTypeModule>.Instance.EnterRoom(
            Singleton<ChooseGameTypeModule>.Instance.MainGameModel,
            Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty,
            Singleton<ChooseGameTypeModule>.Instance.MainGameType);
        }
    }

    /// <summary>
    /// 获取UI的depth
    /// </summary>
    /// <returns></returns>
    public int GetUIPanelDepth()
    {
        // Returns 0 when the view or its root is missing; MoveItemControl reads 0 as "no depth"
        // and keeps its defaults.
        if (_ui != null && _ui._uiRoot != null)
        {
            return _ui._uiRoot.GetComponent<UIPanel>().depth;
        }
            
        CommonFunction.DebugLog("GetUIPanelDepth: _ui == null || _ui._uiRoot == null");
        return 0;
    }

    private bool CheckIsChipsGameType()
    {
        // True only for the three chip difficulties; every other difficulty gives false.
        if(Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == telnorix.proto.msg.GameDifficulty.GD_CHIPS_PRIMARY ||
            Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == telnorix.proto.msg.GameDifficulty.GD_CHIPS_MIDDLE ||
            Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == telnorix.proto.msg.GameDifficulty.GD_CHIPS_ADVANCED)
        {
            return true;
        }

        return false;
    }

    public override void Destroy()
    {
        base.Destroy();
        // Dropping _ui makes the null guards above return early, and the next Initialize creates a
        // new view.
        _ui = null;
    }
}
