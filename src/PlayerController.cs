/*
 * Drives one player's piece on a 32-cell board: its data, model, animations and cell-to-cell
 * movement. Initialize fills PlayerData from a GameMemberInfo, hooks MoveToTarget to the dice's
 * Move event, registers Update with the Scheduler and builds the model and its render texture. A
 * dice result flows from MoveToTarget (target and speed) to MoveToNextCeil (one hop) to Update
 * (per-frame interpolation), which chains hops until GamePlayerData.TargetPos is reached. On
 * arrival Update either notifies listeners and the server or, during the guide, runs scripted
 * steps. Idle animations keep themselves going through Scheduler timers, and Uninitialize releases
 * the model, render texture and dice subscription.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Script.Common;
using Assets.Script.Common.StateMachine;
using telnorix.proto.msg;

/// <summary>
/// Not a MonoBehaviour, so Unity never calls Update here; it runs only because Initialize registers
/// it with Scheduler.AddUpdator, and nothing happens before Initialize.
/// </summary>
public class PlayerController
{
    public delegate void ReachTargetHandle(String s);
    /// <summary>
    /// Static, so every subscriber hears arrivals from every player instance; Update raises it with
    /// TriggerActionState.StateName when a normal move ends.
    /// </summary>
    public static event ReachTargetHandle RHandle;

    public bool IsInPrison;
    public bool IsInAirport;
    public bool IsLocalPlayer;
    public PlayerController TeamMate;

	public int PrisonRound = 0;
    /// <summary>
    /// Suffix chosen in Initialize from seat and game mode, then passed to the cell highlight in
    /// Update and appended to the foot-effect prefab path.
    /// </summary>
    public String MybuildingColor;

    public StateMachine StateMachine;

    /// <summary>
    /// Cell the piece is on, 1..32; Update sets it from each reached cell's CeilId, and
    /// MoveToNextCeil steps from it.
    /// </summary>
    private int CurrentID = 1;
    /// <summary>
    /// Cell the move aims at, set by MoveToTarget after wrapping into range; the foot effect and
    /// GetTargetCeil read it, while Update checks arrival against GamePlayerData.TargetPos instead.
    /// </summary>
    private int TargetID = 1;
    private int StartID = 1;

    public DiceController Dice;
    public PlayerData GamePlayerData;
    /// <summary>
    /// Owned cities; GetMostValuableLand scans this list from its end, so the order items are added
    /// in decides its result.
    /// </summary>
    public List<CityAction> _myCitys = new List<CityAction>();
    public List<ParkAction> _myParks = new List<ParkAction>();
    public List<CeilAction> BankruptLands = new List<CeilAction>();

    public CharacterController Charactor;
    public GameObject Model;
    public GameObject ModelTemp;
    public GameObject ModelTexture;

    /// <summary>
    /// Set true on arrival so one dice roll fires the arrival handling once; nothing in this class
    /// sets it back to false.
    /// </summary>
    public bool TriggerEvent = false;
    public int BankruptSellLandMoney;
    public int BankRuptLackMoney;

    public Animation animation;

    public GameObject DoubleTollEff;
    public GameObject RecommendPosArrow;

    public GameObject UpIcon;

    public Texture MyMoveEff;

    /// <summary>
    /// Idle clip now on Model; PlayIdleAnimation reads its length to time the next pick.
    /// </summary>
    public String MainCurrentAnimation = "idle01";
    public String TempCurrentAnimation = "idle01";

    public GameObject StayEff;

    public GameObject StayEffPrefab;

    /// <summary>
    /// 1 or 2, set by MoveToTarget from the step count; it scales both walk_b playback speed and
    /// hop speed so the two stay in step.
    /// </summary>
    public float mMoveSpeedFactor = 1f;

    /// <summary>
    /// Pending salary for passing cell 1; applied and cleared in Update the first time the piece
    /// lands on cell 1 outside the guide.
    /// </summary>
    public NotifyPlayerMoneyChange StartMoneyChange;



    /// <summary>
    /// Curve for the current hop, rebuilt by every MoveToNextCeil from the piece's position to the
    /// next cell's Trigger child.
    /// </summary>
    public Bezier myBezier;
    private Vector3 shootPoint;
    /// <summary>
    /// Cell being walked to; null stops Update before the arrival check.
    /// </summary>
    private Ceil downCeil;

    /// <summary>
    /// Curve parameter gained per second, so one hop takes 1 / mMoveSpeed2 seconds.
    /// </summary>
    private float mMoveSpeed2 = 0;

    /// <summary>
    /// True while a hop is under way; Update moves the piece only while it is set.
    /// </summary>
    private bool beginFly = false;
    /// <summary>
    /// Curve parameter for the current hop, reset to 0 per hop and clamped to 1.
    /// </summary>
    private float t = 0f;
    private Vector3 pos;


    /// <summary>
    /// Called every frame by the Scheduler. Moves ModelTexture along the hop curve, then on
    /// reaching the next cell either starts the next hop or, at the final cell, runs the arrival
    /// handling, and finally updates the state machine.
    /// </summary>
    public void Update()
    {

        if (beginFly && ModelTexture != null)
        {
            // Example: walk_b of 0.8 s at factor 2 gives mMoveSpeed2 2.5, so t reaches 1 after 0.4
            // s of frames.
            t += mMoveSpeed2 * Time.deltaTime;
            if (t >= 1)
            {
                t = 1;
            }
            pos = myBezier.GetPointAtTime(t);
            ModelTexture.transform.position = pos;

            // This early return also skips StateMachine.Update for the frame.
            if (downCeil == null)
            {
                return;
            }
            // A hop ends when the piece is within 0.01 of the cell's Trigger point or t has hit 1,
            // whichever comes first; the piece is then snapped exactly onto the point.
            Vector3 endPos = downCeil.transform.FindChild("Trigger").transform.position;
            if (Vector3.Distance(ModelTexture.transform.position, endPos) <= 0.01 || t >= 1)
            {
                ModelTexture.transform.position = endPos;
                CurrentID = downCeil.CeilId;

                // GetCeil is looked up again here; the highlight uses this player's colour and
                // move texture.
                if (Singleton<GameModule>.Instance.GMap.GetCeil(CurrentID) != null)
                {
                    Singleton<GameModule>.Instance.GMap.GetCeil(CurrentID).GetComponent<PlayerMoveEff>().ReachThis(MybuildingColor, MyMoveEff);
                }

                // While walk_b is still playing, nothing else happens and beginFly stays true, so
                // this block runs again each frame, re-snapping and calling ReachThis until the
                // clip stops.
                if (CurrentID != GamePlayerData.TargetPos)
                {
                    if (animation != null && !animation.IsPlaying("walk_b"))
                    {

                        MoveToNextCeil();
                        // Landing on cell 1 means passing the start; outside the guide, a pending
                        // StartMoneyChange is shown as a hint and applied once.
                        if (CurrentID == 1)
                        {
                            MoveToNextCeil();
                            if (!Singleton<GameModule>.Instance.IsGuide)
                            {
                                // 经过起点涨涨月薪
                                if (StartMoneyChange != null)
                                {
                                    MonoSingleton<HintManager>.Instance.AddHintStr(string.Format("经过起点，获得月薪[ff0000]{0}[-]",
        Singleton<UISystem>.Instance.GameUI.GetMoneyStr(StartMoneyChange.change_cash)));
                                    Singleton<GameModule>.Instance.GGameRule.MoneyChange(StartMoneyChange);
                                    // Cleared so later laps do not pay the same notification again
                                    // until a new one is stored.
                                    StartMoneyChange = null;
                                }
                            }
                        }
                    }
                }
                else
                {

                    // Stops interpolation; the piece now rests on the target cell.
                    beginFly = false;
                    if (Singleton<GameModule>.Instance.IsGuide == false)
                    {
                        // Both checks stop a second trigger for the same roll: TriggerEvent stays
                        // true afterwards and HaveRoll is cleared below.
                        if (TriggerEvent == false && Dice.HaveRoll)
                        {
                            CommonFunction.DebugLog("TriggerEvent", LogType.Log);
                            CommonFunction.DebugLog(GamePlayerData.PlayerID + " Reach target:" + TargetID, LogType.Log);
                            TriggerEvent = true;
                            Singleton<GameModule>.Instance.CloseActivePlayerTarPos();
                            PlayIdleAnimation();
                            // The static event carries the trigger-action state name, presumably
                            // for the state machine to switch into; every listener gets it
                            // regardless of which player arrived.
                            if (RHandle != null)
                            {
                                RHandle(TriggerActionState.StateName);
                            }

                            // The local player always reports reaching its destination; other
                            // players' pieces report too only in stand-alone mode, where no remote
                            // client does it for them.
                            if (IsLocalPlayer)
                            {
                                Singleton<GameModule>.Instance.GNetWork.SendPlayerMoveToDest(GamePlayerData.PlayerID);
                            }
                            else
                            {
                                if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_STAND_ALONE)
                                {
                                    Singleton<GameModule>.Instance.GNetWork.SendPlayerMoveToDest(GamePlayerData.PlayerID);
                                }
                            }


                            // Clearing HaveRoll is what keeps the block above from firing again
                            // until the dice are rolled anew.
                            Dice.HaveRoll = false;
                            Dice.ResetDice();
                        }
                    }
                    else
                    {
                        // Guide mode replaces the normal arrival handling with scripted steps
                        // keyed on GameGuideStep; these steps send the client's current guide step
                        // back through SendLevelGuideRequest.
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 3 || Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 6 ||
                        Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 18 || Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 23
                        || Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 29)
                        {
                            Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(
    Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
                            Singleton<UISystem>.Instance.GameUI.CloseGuideTips();
                        }
                        // Target and recommended-cell markers are closed on every guide arrival,
                        // whatever the step.
                        Singleton<UISystem>.Instance.GameUI.CloseActivePlayerTargetPos();
                        Singleton<UISystem>.Instance.GameUI.CloseActivePlayerRecommondPos();
                        // Each following branch replays a fixed scripted outcome for its step,
                        // with hard-coded cell ids, seat lists and money figures passed straight
                        // to the UI or map.
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 10)
                        {
                            Singleton<UISystem>.Instance.GameUI.GuideRefreshMoney(1, 0, 0, Singleton<MainPlayer>.Instance.AccountID, 1972000, 1972000);
                            Singleton<UISystem>.Instance.GameUI.ShowGuideTips("好厉害，你把对手的资产赢光了！");
                            Singleton<UISystem>.Instance.GameUI._ui._p3Bankrupt.SetActive(true);
                            Singleton<GameModule>.Instance.GGameRule.DesMoneyObj(3);
                        }
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 12)
                        {

                            // Seats 0 to 2 are passed with the cell id shown.
                            List<int> ppSeats = new List<int>();
                            ppSeats.Add(0);
                            ppSeats.Add(1);
                            ppSeats.Add(2);
                            Singleton<UISystem>.Instance.GameUI.GuideShowCityTips(ppSeats, 7, Singleton<MainPlayer>.Instance.AccountID);
                        }
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 13)
                        {

                            List<int> ppSeats = new List<int>();
                            ppSeats.Add(0);
                            ppSeats.Add(1);
                            ppSeats.Add(2);
                            Singleton<UISystem>.Instance.GameUI.GuideShowCityTips(ppSeats, 11, Singleton<MainPlayer>.Instance.AccountID);
                        }
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 14)
                        {

                            List<int> ppSeats = new List<int>();
                            ppSeats.Add(0);
                            ppSeats.Add(1);
                            ppSeats.Add(2);
                            Singleton<UISystem>.Instance.GameUI.GuideShowCityTips(ppSeats, 18, Singleton<MainPlayer>.Instance.AccountID);
                        }
                        //移动到机场时
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 27)
                        {
                            Singleton<UISystem>.Instance.GameUI.ShowWentinAirporttips();
                            // Joins the airport list here because the guide bypasses the normal
                            // arrival trigger.
                            Singleton<GameModule>.Instance.AirportPlayers.Add(this);
                            (Singleton<GameModule>.Instance.GMap.AirportCeil.Action as AirportAction).ShowWentInAirportEffect();
                        }
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 28)
                        {
                            List<int> ppSeats = new List<int>();
                            ppSeats.Add(0);
                            ppSeats.Add(1);
                            ppSeats.Add(2);
                            ppSeats.Add(3);
                            (Singleton<GameModule>.Instance.GMap.GetCeil(7).Action as CityAction).NewGuideBuild(ppSeats, 1);
                            Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(
Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
                            Singleton<UISystem>.Instance.GameUI.GuideRefreshMoney(1, 1772000, 1772000, Singleton<MainPlayer>.Instance.AccountID, 2000000, 2000000);
                        }
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 31)
                        {
                            List<int> ppSeats = new List<int>();
                            ppSeats.Add(0);
                            ppSeats.Add(1);
                            ppSeats.Add(2);
                            ppSeats.Add(3);
                            (Singleton<GameModule>.Instance.GMap.GetCeil(14).Action as CityAction).NewGuideBuild(ppSeats, 1);
                            Singleton<UISystem>.Instance.GameUI.GuideRefreshMoney(1, 1318000, 1318000,
    1, 1550000, 1550000);
                        }
                        //移动到监狱
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 32)
                        {
                            (Singleton<GameModule>.Instance.GMap.PrisonCeil.Action as PrisonAction).ShowPrisonEffect();
                            Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(
Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
                        }
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 33)
                        {
                            List<int> ppSeats = new List<int>();
                            ppSeats.Add(0);
                            ppSeats.Add(1);
                            ppSeats.Add(2);
                            ppSeats.Add(3);
                            (Singleton<GameModule>.Instance.GMap.GetCeil(22).Action as CityAction).NewGuideBuild(ppSeats, 1);
                            Singleton<UISystem>.Instance.GameUI.GuideRefreshMoney(1, 638000, 638000,
                                Singleton<MainPlayer>.Instance.AccountID, 1550000, 1550000);
                        }
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 34)
                        {
                            Singleton<UISystem>.Instance.GameUI.ShowOlympicTips();
                            Singleton<GameModule>.Instance.GMap.GetCeil(20).Action.ShowActiveEffect();
                            Singleton<GameModule>.Instance.GMap.GetCeil(27).Action.ShowActiveEffect();
                            Singleton<GameModule>.Instance.GMap.GetCeil(30).Action.ShowActiveEffect();
                            Singleton<GameModule>.Instance.GMap.GetCeil(32).Action.ShowActiveEffect();

                            // Lets the player click cells again so a city can be chosen.
                            Singleton<UISystem>.Instance.GameUI.GuideCanClick = true;

                            (Singleton<GameModule>.Instance.GMap.OlympicCeil.Action as OlympicAction).ShowOnOlympicEffect();
                            Singleton<GameModule>.Instance.IsChooseingCity = true;
                            Singleton<GameModule>.Instance.GMap.GetCeil(32).ShowGuideActiveEff();

                            Singleton<UISystem>.Instance.GameUI.ShowActivePlayerRecommondPos(32, Singleton<MainPlayer>.Instance.AccountID);
                        }
                        if (Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep == 36)
                        {
                            Singleton<UISystem>.Instance.GameUI._ui._p3Bankrupt.SetActive(true);
                            Singleton<UISystem>.Instance.GameUI.Guide5Step35();
                            Singleton<GameModule>.Instance.GGameRule.DesMoneyObj(3);
                        }
                        // Guide arrivals return to idle here; normal arrivals do it inside the
                        // trigger branch.
                        PlayIdleAnimation();
                    }
                }
            }
        }

        // Runs after movement each frame, so a state change triggered by the arrival event is
        // processed in the same frame.
        StateMachine.Update();
    }

    public void OnTimerStartCash()
    {
    }


    /// <summary>
    /// Releases what Initialize created; the render texture is looked up by the same account-id
    /// string used when creating it.
    /// </summary>
    public void Uninitialize()
    {
        MonoSingleton<RenderTextureManager>.Instance.DestoryObj(GamePlayerData.PlayerID.ToString());
        UnityEngine.Object.Destroy(Model);
        UnityEngine.Object.Destroy(ModelTemp);
        Charactor = null;
        // Unsubscribes from the dice so later rolls no longer move this player.
        Dice.Move -= MoveToTarget;
    }


    /// <summary>
    /// Prepares a player from the server's member info. Order matters: the dice and state machine
    /// exist before the model, the building colour is chosen before the foot-effect prefab is
    /// loaded, and Dice.Initialize runs after the avatar loop has set DiceID.
    /// </summary>
    public void Initialize(GameMemberInfo gmi)
    {
        // Lists are cleared so a reused controller starts without earlier ownership.
        BankruptLands.Clear();
        _myParks.Clear();
        _myCitys.Clear();
        // A fresh dice each time; its Move event is how a roll reaches MoveToTarget.
        Dice = new DiceController();
        Dice.Move += new DiceController.MoveHandle(MoveToTarget);
        Dice.Owner = this;
        // Matching the account id marks the local player and records its seat in RoomModule.
        if (gmi.accid == Singleton<MainPlayer>.Instance.AccountID)
        {
            IsLocalPlayer = true;
            Singleton<RoomModule>.Instance.NativeSeat = gmi.seat;
        }
        else
        {
            IsLocalPlayer = false;
        }
        // Update only starts running from here on.
        Scheduler.Instance.AddUpdator(Update);
        MyMoveEff = null;
        GamePlayerData = new PlayerData();
        GamePlayerData.Initialize();
        GamePlayerData.PlayerName = gmi.charname;
        GamePlayerData.Honour = gmi.honour;
        GamePlayerData.Charm = gmi.charm;
        GamePlayerData.Signature = gmi.signature;
        GamePlayerData.Location = gmi.location;
        GamePlayerData.SetSerialNum(gmi.seat);
        GamePlayerData.PlayerID = gmi.accid;
        GamePlayerData.SetTeamID(gmi.team_id);
        GamePlayerData.Level = gmi.level;
        GamePlayerData.Gender = (int)gmi.gender;
        GamePlayerData.MyProperties = gmi.props;
        // Equipping the room card is deferred through Scheduler.AddFrame; OnTimer skips it if the
        // game is no longer running.
        if (gmi.item_inroom != null)
        {
            GamePlayerData.MyCardID = gmi.item_inroom.id;
            Scheduler.Instance.AddFrame(1, false, OnTimer);
        }

        if (gmi.cardset != null)
        {
            for (int j = 0; j < gmi.cardset.item.Count; j++)
            {
                GamePlayerData.MyItem.Add(gmi.cardset.item[j]);
            }
        }

        // Three states share this player; the machine starts in the wait state.
        StateMachine = new StateMachine();
        StateMachine.AddState<WaitState>()._player = this;
        StateMachine.AddState<MoveState>()._player = this;
        StateMachine.AddState<TriggerActionState>()._player = this;
        StateMachine.SetCurrentState(WaitState.StateName);

        // Colour by seat: team and single-player modes map seats to different suffixes. A seat
        // outside 1..4 leaves MybuildingColor as it was, null on a new instance.
        if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_MULTIPLAYER)
        {
            if (Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM ||
                Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_INSTANT_TEAM)
            {
                switch (gmi.seat)
                {
                    case 1:
                        MybuildingColor = "_lan";
                        break;
                    case 2:
                        MybuildingColor = "_hong";
                        break;
                    case 3:
                        MybuildingColor = "_qianlan";
                        break;
                    case 4:
                        MybuildingColor = "_fenhong";
                        break;
                }
            }
            else if (Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE ||
                Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_INSTANT_SINGLE)
            {
                switch (gmi.seat)
                {
                    case 1:
                        MybuildingColor = "_lan";
                        break;
                    case 2:
                        MybuildingColor = "_lv";
                        break;
                    case 3:
                        MybuildingColor = "_hong";
                        break;
                    case 4:
                        MybuildingColor = "_huang";
                        break;
                }
            }

        }
        else if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_STAND_ALONE)
        {
            switch (gmi.seat)
            {
                case 1:
                    MybuildingColor = "_lan";
                    break;
                case 2:
                    MybuildingColor = "_lv";
                    break;
                case 3:
                    MybuildingColor = "_hong";
                    break;
                case 4:
                    MybuildingColor = "_huang";
                    break;
            }
        }
        // Checked after the mode switch, so in the guide this seat mapping wins.
        if (Singleton<GameModule>.Instance.IsGuide)
        {
            switch (gmi.seat)
            {
                case 1:
                    MybuildingColor = "_lan";
                    break;
                case 2:
                    MybuildingColor = "_lv";
                    break;
                case 3:
                    MybuildingColor = "_hong";
                    break;
                case 4:
                    MybuildingColor = "_huang";
                    break;
            }
        }
        AvatarManager am = new AvatarManager();
        am.Initialize();
        GameObject go = null;
        // Gender 0 loads the female model and 1 the male one; any other value logs an error and
        // returns, leaving Model, ModelTexture and animation unset and Dice.Initialize uncalled,
        // so MoveToNextCeil later refuses to move.
        if (gmi.gender == 0)
        {
            go = ResourceLoadManager.Instance.GetResources("Prefabs_Model/female_model", true) as GameObject;

        }
        else if (gmi.gender == 1)
        {
            go = ResourceLoadManager.Instance.GetResources("Prefabs_Model/male_model", true) as GameObject;
        }
        else
        {
            CommonFunction.DebugLog("The gender must be 1 = female or 0 = male !!!", LogType.Error);
            return;
        }
        // The model is parented under the scene object PlayerModelPos, which must exist, with unit
        // scale and turned 180 degrees.
        Model = UnityEngine.Object.Instantiate(go) as GameObject;
        Model.transform.parent = GameObject.Find("PlayerModelPos").transform;
        Model.transform.localScale = Vector3.one;
        Model.transform.localRotation = Quaternion.Euler(0, 180, 0);
        Model.transform.localPosition = Vector3.zero;
        am.SetCharactorModel(Model);
        if (gmi.avatar != null)
        {
            for (int i = 0; i < gmi.avatar.item.Count; i++)
            {
                CommonFunction.DebugLog(gmi.avatar.item[i].id, LogType.Log);
                // Avatar items are sorted by part: a pose item becomes the dice id instead of
                // being worn, body and face skins are skipped, and every other part is worn on the
                // model.
                int tempPart = MonoSingleton<Boot>.Instance.AvatarConfigDate.GetAvatarDate((int)gmi.avatar.item[i].id).Part;
                if (tempPart == (int)AvatarPart.AP_POSE)
                {
                    Dice.DiceID = (int)gmi.avatar.item[i].id;
                    continue;
                }
                else if (tempPart == (int)AvatarPart.AP_BODY_SKIN)
                {
                    continue;
                }
                else if (tempPart == (int)AvatarPart.AP_FACE_SKIN)
                {
                    continue;

                }
                am.WearAvatar(am.CreatAvatarbyKey((int)gmi.avatar.item[i].id));

            }
        }
        Dice.Initialize();
        GameObject goTexture = ResourceLoadManager.Instance.GetResources("Prefabs_Model/PlayerTexture", true) as GameObject;
        ModelTexture = UnityEngine.Object.Instantiate(goTexture) as GameObject;
        // The board shows this texture rather than the 3D model; the render texture is created
        // under the account id so Uninitialize can destroy it by the same key.
        ModelTexture.GetComponent<UITexture>().mainTexture = MonoSingleton<RenderTextureManager>.Instance.GetRenderTexture(
            gmi.accid.ToString(), Model, 256,
            128, 16,
            (int)RenderTextureFormat.ARGBHalf);
        // The piece starts at the game rule's StartPoint, tilted and flattened to face the board
        // camera.
        ModelTexture.transform.parent = Singleton<GameModule>.Instance.GGameRule.StartPoint;
        ModelTexture.transform.localPosition = Vector3.zero;
        ModelTexture.transform.localScale = new Vector3(0.5f, 0.3f, 1);
        ModelTexture.transform.localRotation = Quaternion.Euler(30, 45, 0);

        animation = Model.GetComponent<Animation>();
        Model.name = ("P" + gmi.seat).ToString();
        // Second copy placed away from the board, animated separately by InfoPlayIdleAnimation.
        ModelTemp = UnityEngine.Object.Instantiate(Model, new Vector3(0, 5, 0), Quaternion.identity) as GameObject;
        StayEffPrefab = Resources.Load("Prefabs_Effects/MoveEff/DC_disc" + MybuildingColor) as GameObject;
        PlayIdleAnimation();
        InfoPlayIdleAnimation();
    }

    /// <summary>
    /// Deferred equip scheduled by Initialize; does nothing once the game has ended.
    /// </summary>
    public void OnTimer()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        GamePlayerData.EquipCard(GamePlayerData.MyCardID);
    }

    /// <summary>
    /// Replaces the disc under the player: any old one is destroyed first, so at most one exists.
    /// Normal play places it on TargetID, the guide on CurrentID, lifted 0.01 above the cell's
    /// Trigger point.
    /// </summary>
    public void ShowFootEff()
    {

        GameObject go = StayEff;
        StayEff = null;
        if (go != null)
        {
            UnityEngine.Object.Destroy(go);
        }
        if (!Singleton<GameModule>.Instance.IsGuide)
        {
            StayEff = UnityEngine.Object.Instantiate(StayEffPrefab,
            Singleton<GameModule>.Instance.GMap.GetCeil(TargetID).transform.FindChild("Trigger").transform.position +
            new Vector3(0, 0.01f, 0), Quaternion.identity) as GameObject;
        }
        else
        {
            StayEff = UnityEngine.Object.Instantiate(StayEffPrefab,
            Singleton<GameModule>.Instance.GMap.GetCeil(CurrentID).transform.FindChild("Trigger").transform.position +
            new Vector3(0, 0.01f, 0), Quaternion.identity) as GameObject;
        }

    }

    /// <summary>
    /// Clears the field before destroying, so calling it with no disc present does nothing.
    /// </summary>
    public void CloseFootEff()
    {
        GameObject go = StayEff;
        StayEff = null;
        if (go != null)
        {
            UnityEngine.Object.Destroy(go);
        }
    }

    /// <summary>
    /// Shows the rooted or freed hint; when rooting becomes valid and the attacker is the local
    /// account, the local client ends the turn.
    /// </summary>
    public void Rooted(SyncPlayerRooted.RootedState state, uint attackerid)
    {
        switch (state)
        {
            case SyncPlayerRooted.RootedState.RS_VALID:
                MonoSingleton<HintManager>.Instance.AddHintStr(string.Format("[ff0000]{0}[-]本回合不能移动！",
GamePlayerData.PlayerName));
                Singleton<UISystem>.Instance.GameUI.ShowPlayerTips(GamePlayerData.PlayerID, "此间乐，不思蜀");
                if (attackerid == Singleton<MainPlayer>.Instance.AccountID)
                {
                    Singleton<GameModule>.Instance.GNetWork.SendPlayerFinishTurn();
                }
                break;
            case SyncPlayerRooted.RootedState.RS_INVALID:
                MonoSingleton<HintManager>.Instance.AddHintStr(string.Format("[ff0000]{0}[-]恢复自由！",
GamePlayerData.PlayerName));
                break;
        }
    }
    /// <summary>
    /// Only flags double toll and shows the effect; the notification's contents are not read.
    /// </summary>
    public void DoubleToll(NotifyPlayerDoubleToll notifyPlayerDoubleToll)
    {
        GamePlayerData.IsDoubleToll = true;
        Singleton<UISystem>.Instance.GameUI.ShowPlayerDoubleTollEff(GamePlayerData.PlayerID);
    }

    public void RemoveDoubleToll()
    {
        GamePlayerData.IsDoubleToll = false;
        Singleton<UISystem>.Instance.GameUI.ClosePlayerDoubleTollEff(GamePlayerData.PlayerID);
    }

    /// <summary>
    /// Looks the cell up each call, so it reflects the current TargetID.
    /// </summary>
    public Ceil GetTargetCeil()
    {
        return Singleton<GameModule>.Instance.GMap.GetCeil(TargetID);
    }

    public void SetTargetId(int n)
    {
        TargetID = n;
    }

    public void SetCurrentId(int id)
    {
        CurrentID = id;
    }

    public int GetCurrentId()
    {
        return CurrentID;
    }

    /// <summary>
    /// Keeps Model cycling random idle clips. If an idle clip is already playing it is left alone;
    /// either way a timer is set to call this method again just before MainCurrentAnimation ends.
    /// </summary>
    public void PlayIdleAnimation()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        // IsPlayingIdle checks the same clip set each gender picks from here.
        if (!IsPlayingIdle())
        {
            if (GamePlayerData.Gender == 0)
            {
                // Range with ints excludes the upper bound, so 0..2 here; 0 and 2 both give
                // idle01, making it twice as likely as idle02.
                int vlaue = UnityEngine.Random.Range(0, 3);
                switch (vlaue)
                {
                    case 0:
                        Singleton<AnimationManager>.Instance.PlayAnimation(animation, "idle01", true, 1);
                        MainCurrentAnimation = "idle01";
                        break;
                    case 1:
                        Singleton<AnimationManager>.Instance.PlayAnimation(animation, "idle02", true, 1);
                        MainCurrentAnimation = "idle02";
                        break;
                    case 2:
                        Singleton<AnimationManager>.Instance.PlayAnimation(animation, "idle01", true, 1);
                        MainCurrentAnimation = "idle01";
                        break;
                }
            }
            else
            {
                // Values 0..4 map one-to-one onto idle01 to idle05.
                int vlaue = UnityEngine.Random.Range(0, 5);
                switch (vlaue)
                {
                    case 0:
                        Singleton<AnimationManager>.Instance.PlayAnimation(animation, "idle01", true, 1);
                        MainCurrentAnimation = "idle01";
                        break;
                    case 1:
                        Singleton<AnimationManager>.Instance.PlayAnimation(animation, "idle02", true, 1);
                        MainCurrentAnimation = "idle02";
                        break;
                    case 2:
                        Singleton<AnimationManager>.Instance.PlayAnimation(animation, "idle03", true, 1);
                        MainCurrentAnimation = "idle03";
                        break;
                    case 3:
                        Singleton<AnimationManager>.Instance.PlayAnimation(animation, "idle04", true, 1);
                        MainCurrentAnimation = "idle04";
                        TempCurrentAnimation = "idle04";
                        break;
                    case 4:
                        Singleton<AnimationManager>.Instance.PlayAnimation(animation, "idle05", true, 1);
                        MainCurrentAnimation = "idle05";
                        break;
                }
            }
        }
        if (animation != null)
        {
            // Removing first keeps a single pending timer even when this is also called from
            // Update or Initialize.
            Scheduler.Instance.RemoveTimer(PlayIdleAnimation);
            // Example: a 2.0 s clip schedules the next pick at 1.95 s, so a new clip starts before
            // the old one finishes.
            Scheduler.Instance.AddTimer(animation[MainCurrentAnimation].length - 0.05f, false, PlayIdleAnimation);
        }


    }

    /// <summary>
    /// Same idle cycling for ModelTemp, but it always starts a new clip and does not remove a
    /// pending timer before adding one.
    /// </summary>
    public void InfoPlayIdleAnimation()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        // Stops silently once ModelTemp is destroyed, which ends the timer chain.
        if (ModelTemp)
        {
            Animation anim = ModelTemp.GetComponent<Animation>();
            if (GamePlayerData.Gender == 0)
            {
                int vlaue = UnityEngine.Random.Range(0, 3);
                switch (vlaue)
                {
                    case 0:
                        Singleton<AnimationManager>.Instance.PlayAnimation(anim, "idle01", true, 1);
                        TempCurrentAnimation = "idle01";
                        break;
                    case 1:
                        Singleton<AnimationManager>.Instance.PlayAnimation(anim, "idle02", true, 1);
                        TempCurrentAnimation = "idle02";
                        break;
                    case 2:
                        Singleton<AnimationManager>.Instance.PlayAnimation(anim, "idle01", true, 1);
                        TempCurrentAnimation = "idle01";
                        break;
                }
            }
            else
            {
                int vlaue = UnityEngine.Random.Range(0, 5);
                switch (vlaue)
                {
                    case 0:
                        Singleton<AnimationManager>.Instance.PlayAnimation(anim, "idle01", true, 1);
                        TempCurrentAnimation = "idle01";
                        break;
                    case 1:
                        Singleton<AnimationManager>.Instance.PlayAnimation(anim, "idle02", true, 1);
                        TempCurrentAnimation = "idle02";
                        break;
                    case 2:
                        Singleton<AnimationManager>.Instance.PlayAnimation(anim, "idle03", true, 1);
                        TempCurrentAnimation = "idle03";
                        break;
                    case 3:
                        Singleton<AnimationManager>.Instance.PlayAnimation(anim, "idle04", true, 1);
                        TempCurrentAnimation = "idle04";
                        break;
                    case 4:
                        Singleton<AnimationManager>.Instance.PlayAnimation(anim, "idle05", true, 1);
                        TempCurrentAnimation = "idle05";
                        break;
                }
            }
            if (anim != null)
            {
                // Timed from TempCurrentAnimation, the clip just chosen above.
                Scheduler.Instance.AddTimer(anim[TempCurrentAnimation].length - 0.05f, false, InfoPlayIdleAnimation);
            }


        }

    }

    /// <summary>
    /// False when animation is missing; gender 1 counts five idle clips, anything else only idle01
    /// and idle02.
    /// </summary>
    private bool IsPlayingIdle()
    {
        if (animation)
        {
            if (GamePlayerData.Gender == 1)
            {
                if (animation.IsPlaying("idle01") || animation.IsPlaying("idle02") || animation.IsPlaying("idle03") || animation.IsPlaying("idle04") || animation.IsPlaying("idle05"))
                {
                    return true;
                }
            }
            else
            {
                if (animation.IsPlaying("idle01") || animation.IsPlaying("idle02"))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Either gender picks uniformly among throwthedice1 to throwthedice4.
    /// </summary>
    public void PlayRollAnimation()
    {
        if (GamePlayerData.Gender == 0)
        {

            int vlaue = UnityEngine.Random.Range(0, 4);
            switch (vlaue)
            {
                case 0:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "throwthedice1", true, 1);
                    break;
                case 1:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "throwthedice2", true, 1);
                    break;
                case 2:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "throwthedice3", true, 1);
                    break;
                case 3:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "throwthedice4", true, 1);
                    break;
            }
        }
        else
        {
            int vlaue = UnityEngine.Random.Range(0, 4);
            switch (vlaue)
            {
                case 0:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "throwthedice1", true, 1);
                    break;
                case 1:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "throwthedice2", true, 1);
                    break;
                case 2:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "throwthedice3", true, 1);
                    break;
                case 3:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "throwthedice4", true, 1);
                    break;
            }
        }

    }

    public void PlayPrisonAnimation()
    {

    }

    /// <summary>
    /// Both animation choices play earning1; a voice line is played only when this is the local
    /// account.
    /// </summary>
    public void PlayerBenefit()
    {
        if (GamePlayerData.Gender == 0)
        {
            int vlaue = UnityEngine.Random.Range(0, 2);
            switch (vlaue)
            {
                case 0:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "earning1", true, 1);
                    break;
                case 1:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "earning1", true, 1);
                    break;
            }
            // One of three gender-prefixed voice lines, picked uniformly.
            if (GamePlayerData.PlayerID == Singleton<MainPlayer>.Instance.AccountID)
            {
                int vlaue1 = UnityEngine.Random.Range(0, 3);
                switch (vlaue1)
                {
                    case 0:
                        PlaySoundManager.PlaySoundOneShot("female_ohyeah");
                        break;
                    case 1:
                        PlaySoundManager.PlaySoundOneShot("female_yes");
                        break;
                    case 2:
                        PlaySoundManager.PlaySoundOneShot("female_duoduoyishan");
                        break;
                }
            }
        }
        else
        {
            int vlaue = UnityEngine.Random.Range(0, 2);
            switch (vlaue)
            {
                case 0:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "earning1", true, 1);
                    break;
                case 1:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "earning1", true, 1);
                    break;
            }
            if (GamePlayerData.PlayerID == Singleton<MainPlayer>.Instance.AccountID)
            {
                int vlaue1 = UnityEngine.Random.Range(0, 3);
                switch (vlaue1)
                {
                    case 0:
                        PlaySoundManager.PlaySoundOneShot("male_ohyeah");
                        break;
                    case 1:
                        PlaySoundManager.PlaySoundOneShot("male_yes");
                        break;
                    case 2:
                        PlaySoundManager.PlaySoundOneShot("male_duoduoyishan");
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Gender 0 picks benefitlost1 or benefitlost2, any other gender always gets benefitlost1;
    /// voice lines play for the local account only.
    /// </summary>
    public void PlayerLose()
    {
        if (GamePlayerData.Gender == 0)
        {
            int vlaue = UnityEngine.Random.Range(0, 2);
            switch (vlaue)
            {
                case 0:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "benefitlost1", true, 1);
                    break;
                case 1:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "benefitlost2", true, 1);
                    break;
            }
            if (GamePlayerData.PlayerID == Singleton<MainPlayer>.Instance.AccountID)
            {
                int vlaue1 = UnityEngine.Random.Range(0, 2);
                switch (vlaue1)
                {
                    case 0:
                        PlaySoundManager.PlaySoundOneShot("female_no");
                        break;
                    case 1:
                        PlaySoundManager.PlaySoundOneShot("female_badluck");
                        break;
                }
            }
        }
        else
        {
            int vlaue = UnityEngine.Random.Range(0, 2);
            switch (vlaue)
            {
                case 0:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "benefitlost1", true, 1);
                    break;
                case 1:
                    Singleton<AnimationManager>.Instance.PlayAnimation(animation, "benefitlost1", true, 1);
                    break;
            }
            if (GamePlayerData.PlayerID == Singleton<MainPlayer>.Instance.AccountID)
            {
                int vlaue1 = UnityEngine.Random.Range(0, 2);
                switch (vlaue1)
                {
                    case 0:
                        PlaySoundManager.PlaySoundOneShot("male_no");
                        break;
                    case 1:
                        PlaySoundManager.PlaySoundOneShot("male_badluck");
                        break;
                }
            }
        }
    }

    public void PlayMoveAnimation()
    {
    }

    /// <summary>
    /// Handler for the dice's Move event. Sets the target, picks the speed factor from the step
    /// count and starts the first hop; the remaining hops are chained by Update.
    /// </summary>
    public void MoveToTarget(int id)
    {
        CloseFootEff();


        Singleton<GameModule>.Instance.ShowActivePlayerTarPos(id, GamePlayerData.PlayerID);
        Singleton<GameModule>.Instance.CloseActivePlayerCurrPos();
        // A target equal to the current cell normally starts no move; the branches below still
        // start one from cell 25, cell 31 or the Olympic city cell.
        if (GetCurrentId() != id)
        {
            TargetID = id;
            // Ids above 32 wrap: 35 becomes 3, and 64 becomes 0.
            if (TargetID > 32)
            {
                TargetID %= 32;
            }
            // Steps count forward around the ring: from 5 to 20 is 15; from 30 to 4 is 32 + 4 - 30
            // = 6.
            int steps = 0;
            if (TargetID > GetCurrentId())
            {
                steps = TargetID - GetCurrentId();
            }
            else
            {
                steps = 32 + TargetID - GetCurrentId();
            }
            // More than 8 steps doubles speed: 15 steps gives factor 2, 6 steps gives 1.
            if (steps > 8)
            {
                mMoveSpeedFactor = 2;
            }
            else
            {
                mMoveSpeedFactor = 1;
            }
            MoveToNextCeil();
        }
        else if (GetCurrentId() == 25 || GetCurrentId() == 31)
        {
            // Same computation as above; with target equal to current the step count is 32, a full
            // lap, so speed factor 2.
            TargetID = id;
            if (TargetID > 32)
            {
                TargetID %= 32;
            }
            int steps = 0;
            if (TargetID > GetCurrentId())
            {
                steps = TargetID - GetCurrentId();
            }
            else
            {
                steps = 32 + TargetID - GetCurrentId();
            }
            if (steps > 8)
            {
                mMoveSpeedFactor = 2;
            }
            else
            {
                mMoveSpeedFactor = 1;
            }
            MoveToNextCeil();
        }
        else if (Singleton<GameModule>.Instance.GMap.OlympicCity != null
            && GetCurrentId() == Singleton<GameModule>.Instance.GMap.OlympicCity.CeilID)
        {
            // Same computation again for the Olympic city cell, only when that city exists.
            TargetID = id;
            if (TargetID > 32)
            {
                TargetID %= 32;
            }
            int steps = 0;
            if (TargetID > GetCurrentId())
            {
                steps = TargetID - GetCurrentId();
            }
            else
            {
                steps = 32 + TargetID - GetCurrentId();
            }
            if (steps > 8)
            {
                mMoveSpeedFactor = 2;
            }
            else
            {
                mMoveSpeedFactor = 1;
            }
            MoveToNextCeil();
        }
    }
    /// <summary>
    /// Moves the piece straight to cell 9 in two tweens instead of walking: up to height 5 midway,
    /// then down to (0, 0, 2.65). Ids are set at once so other code sees the new cell during the
    /// animation.
    /// </summary>
    public void MoveToPrison()
    {
        PlaySoundManager.PlaySoundOneShot("sys_toprisoneff");
        SetCurrentId(9);
        TargetID = 9;
        // Midway point: x kept, z halfway to 2.65; from z = -3 that gives -0.175.
        Vector3 tweenPos = new Vector3(ModelTexture.transform.position.x, 5, (ModelTexture.transform.position.z + 2.65f) / 2);
        TweenPosition.Begin(ModelTexture, 0.5f, tweenPos);
        // 0.52 s is just past the 0.5 s tween, so the second tween starts after the first ends.
        Scheduler.Instance.AddTimer(0.52f, false, OnTimerWentInPrison);
        CloseFootEff();
    }

    /// <summary>
    /// Second leg of the prison jump; skipped if the game has ended.
    /// </summary>
    public void OnTimerWentInPrison()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        TweenPosition.Begin(ModelTexture, 0.5f, new Vector3(0, 0, 2.65f));
        Scheduler.Instance.AddTimer(0.6f, false, OnTimerEnterprison);
    }

    /// <summary>
    /// Confirms cell 9 again after the tweens and, for the local player only, reports reaching the
    /// destination.
    /// </summary>
    public void OnTimerEnterprison()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        SetCurrentId(9);
        TargetID = 9;
        if (IsLocalPlayer)
        {
            beginFly = false;
            Singleton<GameModule>.Instance.GNetWork.SendPlayerMoveToDest(GamePlayerData.PlayerID);
        }
    }
    /// <summary>
    /// Guide-only jump to cell 20 by the same two-leg tween pattern as MoveToPrison, ending at
    /// (2.85, 0, 1.7).
    /// </summary>
    public void GuideMoveToCeil20()
    {
        CloseFootEff();
        SetCurrentId(20);
        TargetID = 20;
        Vector3 tweenPos = new Vector3((ModelTexture.transform.position.x + 2.65f) / 2, 5, (ModelTexture.transform.position.z + 1.3f) / 2);
        TweenPosition.Begin(ModelTexture, 0.5f, tweenPos);
        Scheduler.Instance.AddTimer(0.52f, false, OnTimerWentInCeil20);
    }
    public void OnTimerWentInCeil20()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        // Second leg; the 0.6 s timer gives the 0.5 s tween time to finish.
        TweenPosition.Begin(ModelTexture, 0.5f, new Vector3(2.85f, 0, 1.7f));
        Scheduler.Instance.AddTimer(0.6f, false, OnTimerEnterCeil20);
    }

    /// <summary>
    /// Stops any hop for the local player; no network message is sent here.
    /// </summary>
    public void OnTimerEnterCeil20()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        if (IsLocalPlayer)
        {
            beginFly = false;
        }
    }

    /// <summary>
    /// Starts one hop toward the next cell. Called by MoveToTarget for the first hop and by Update
    /// for each later one; does nothing outside a game, without a model, or if the next cell is
    /// missing.
    /// </summary>
    public void MoveToNextCeil()
    {
        if (!Singleton<GameModule>.Instance.isInGame)
        {
            return;
        }
        if (ModelTexture == null || Model == null)
        {
            return;
        }
        // After cell 32 the next cell is 1.
        if (CurrentID + 1 <= 32)
        {
            downCeil = Singleton<GameModule>.Instance.GMap.GetCeil(CurrentID + 1);
        }
        else
        {
            downCeil = Singleton<GameModule>.Instance.GMap.GetCeil(1);
        }
        if (downCeil == null)
        {
            return;
        }
        // Walk playback speed uses the same factor as hop speed so the steps match the motion.
        animation["walk_b"].speed = mMoveSpeedFactor;

        shootPoint = ModelTexture.transform.position;
        t = 0f;

        AnimationClip clip = Model.animation.GetClip("walk_b");
        // One hop lasts one walk_b cycle divided by the speed factor: a 0.8 s clip at factor 2
        // gives 0.4 s.
        mMoveSpeed2 = 1.0f / clip.length;
        mMoveSpeed2 *= mMoveSpeedFactor;


        // Starts at the piece's current position and ends at the next cell's Trigger child; the
        // two inner points are passed as the origin.
        myBezier = new Bezier(shootPoint, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), downCeil.transform.FindChild("Trigger").transform.position);
        beginFly = true;

        Animation anim = Model.transform.GetComponent<Animation>();
        // Playing walk_b here is also what Update waits on before chaining the next hop.
        anim.Play("walk_b");
    }

    /// <summary>
    /// Returns the owned city with the highest list index whose level is at least 0 and below
    /// BL_5_BONUS, or null for an empty list or no match; no value is compared, only list position.
    /// </summary>
    public CityAction GetMostValuableLand()
    {
        if (_myCitys == null || _myCitys.Count < 1)
        {
            return null;
        }
        for (int i = _myCitys.Count - 1; i >= 0; i--)
        {
            CityAction ca = _myCitys[i];
            if (ca.CityLevel < (int)CityAction.BuildLevel.BL_5_BONUS && ca.CityLevel >= 0)
            {
                return ca;
            }
        }
        return null;
    }
}
