/*
 * RoomModule keeps the client-side state of a multiplayer room and turns server room messages into
 * updates of that state, of MainPlayer and of RoomUI. The roster lives in RoomAllRoleMessage, one
 * entry per occupied seat. ActionNotify handles readying, leaving, kicking, seat moves and opening
 * or closing seats, and it rewrites those entries in place. Outgoing requests all go through
 * Roomnetwork.RoomActionquest with an ActionType and a seat, and local state changes only when the
 * matching notify comes back. Initialize must run before any request method, because it creates
 * Roomnetwork. A second path runs the master's start countdown: AddGetActionNotifytime counts
 * elapsed seconds, and MasterStartTips turns them into the seconds left out of 15 for
 * OnTimerMaster to tick down.
 */
using UnityEngine;
using telnorix.proto.msg;
using System.Collections.Generic;
using Assets.Script.Common.StateMachine;
using Assets.Script.Common;
using Scheduler = Assets.Script.Common.Scheduler;

/// <summary>
/// Reached through Singleton&lt;RoomModule&gt;.Instance. Its public fields are read and written
/// directly by RoomUI and other modules, so renaming or retyping them affects those callers.
/// </summary>
public class RoomModule : Singleton<RoomModule>
{
    /// <summary>
    /// Null until Initialize runs. Every request method dereferences it without a check.
    /// </summary>
    public RoomNetwork Roomnetwork;    
    /// <summary>
    /// Holds at most one entry, because RoommateInfoNotify clears it before each add. It feeds
    /// InitRoleMessage, not the full roster.
    /// </summary>
    public List<CharInfoForOthers> RoleMessage = new List<CharInfoForOthers>();
    /// <summary>
    /// Rebuilt from scratch on each InitRoleMessage call, so it only ever mirrors the list most
    /// recently passed in.
    /// </summary>
    public List<RoomPlayer> Roomplayer = new List<RoomPlayer>();
    /// <summary>
    /// Set from ActionNotify.can_start. Roomaction sends AT_START only while this is true. It is
    /// reset by ClearAlllMess, by StartGameNotify and when the local master leaves.
    /// </summary>
    public bool Canstar = false;
    public CharacterControl SeeRoleControl;
    public RenderTexture SeeRoleTexture;
    public int Gender_pos1;
    public int Gender_pos2;
    public int Gender_pos3;
    public int Gender_pos4;
    /// <summary>
    /// Gender_pos5 is stored by InitSeeRoleAvatar and read by OnFrame5 to pick the idle animation
    /// for the preview model.
    /// </summary>
    public int Gender_pos5;
    public CharacterControl NewRole;
    /// <summary>
    /// Seconds left in the master's start countdown. MasterStartTips sets it to 15 minus the
    /// elapsed seconds, and OnTimerMaster lowers it by one per tick.
    /// </summary>
    public int MasterCountDownTips;  
    public int NativeSeat = 0;
    /// <summary>
    /// Full roster of the room. Lookups match on room_pos, and ActionNotify, MachChangeposRole and
    /// MatchMaster mutate its entries in place rather than replacing them.
    /// </summary>
    public List<CharInfoForOthers> RoomAllRoleMessage = new List<CharInfoForOthers>();
    public List<BaseInfo> GetInviteFriends = new List<BaseInfo>();
    public PlayerAnimationControl playAni5 = new PlayerAnimationControl();
    /// <summary>
    /// OnFrame5 reads avatar items from this field, so it must be set before the frame callback
    /// scheduled by InitSeeRoleAvatar fires.
    /// </summary>
    public CharInfoForOthers SeeInfocurrent;
    /// <summary>
    /// Together with acquireEnum, this decides whether OnUpdateMyFriend moves to the next invite
    /// page. Moving forward needs isfull to be true.
    /// </summary>
    public bool isfull = false;
    /// <summary>
    /// Paging direction for the invite friend list. acquireUp has value 0, which OnUpdateMyFriend
    /// compares as an int.
    /// </summary>
    public enum AcquireEnum
    {
        acquireUp,
        acquireDown,

    }
    public AcquireEnum acquireEnum = AcquireEnum.acquireUp;
    /// <summary>
    /// The code keeps this at 1 or above: it only decrements while the value is 2 or more, and
    /// resets restore 1.
    /// </summary>
    public int InvitePage = 1;
    /// <summary>
    /// Loaded once in Initialize if still null. DebitedHp does nothing when this is null.
    /// </summary>
    public GameObject hpprefab;
    public List<int> RoleControl1List = new List<int>();
    public List<int> RoleControl2List =new List<int>();
    public List<int> RoleControl3List =new List<int>();
    public List<int> RoleControl4List = new List<int>();
    public Dictionary<uint,int> InvitedFriendID = new Dictionary<uint,int>();

    /// <summary>
    /// Each call creates and initializes a fresh RoomNetwork, which replaces any previous one. The
    /// prefab is only loaded when no prefab is held yet.
    /// </summary>
    public void Initialize()
    {
        Roomnetwork = new RoomNetwork();
        Roomnetwork.Initialize();
        if (hpprefab == null)
        {
            hpprefab = Resources.Load("Prefabs_Ui/ItemPrefabs/DeductHPItem") as GameObject;
        }       
    }

    /// <summary>
    /// Resets invite, paging, start and countdown-counter state, then asks RoomUI to reset. The
    /// roster in RoomAllRoleMessage is not touched here.
    /// </summary>
    public void ClearAlllMess()//清空房间信息
    {
        InvitedFriendID.Clear();
        GetInviteFriends.Clear();
        Canstar = false;
        InvitePage = 1    ;
        isfull = false;
        // The counter and its flag are reset together, so the next AddGetActionNotifytime counts
        // from zero.
        _countdowntime = 0 ;
        isgetcountdowntime= false ;
     
        Singleton<UISystem>.Instance.RoomUI.RestAll();
    }

    /// <summary>
    /// Linear scan where the last entry with a matching room_pos wins. When no seat matches, a
    /// newly constructed CharInfoForOthers is returned instead of null, so callers can read its
    /// fields without a null check.
    /// </summary>
    public CharInfoForOthers GetMessage(int pos)
    {
        CharInfoForOthers targetRoleMessage = new CharInfoForOthers();
        for (int i = 0; i < RoomAllRoleMessage.Count; i++)
        {
            if (RoomAllRoleMessage[i].room_pos == pos)
            {
                targetRoleMessage = RoomAllRoleMessage[i];
            }
        }
        return targetRoleMessage;
    }
  /// <summary>
  /// player进入房间的信息
  /// </summary>
    public void RoommateInfoNotify(RoommateInfoNotify current )
    {
        if (RoleMessage.Count > 0)
        {
            RoleMessage.Clear();
        }
        RoleMessage.Add(current.info); //player进入房间的信息
        InitRoleMessage(RoleMessage); //初始化player进入房间的信息
        if (!RoomAllRoleMessage.Contains(current.info))
        {
            RoomAllRoleMessage.Add(current.info);  //玩家自己的房间的信息
        }       
    } 
    /// <summary>
    /// 房间中的action
    /// </summary>
    /// <param name="current"></param>
    public void ActionNotify(ActionNotify current)
    {
        if (current.result == 0)
        {
            // Values of can_start other than 0 or 1 leave Canstar unchanged.
            if (current.can_start == 0)
            {
                Canstar = false;
            }
            else if (current.can_start == 1)
            {
                Canstar = true;
            }
            // Only the local master reacts to will_kick. A value of 1 starts the on-screen
            // countdown, and any other value stops and resets it.
            if (Singleton<MainPlayer>.Instance.IsRoomMaster)
            {
                if (current.will_kick == 1)
                {
                    MasterStartTips();
                }
                else
                {
                    MasterNostartTips();
                }
                                
            }
            // Finds the entry at the acting seat. For the master it only logs AT_START. For anyone
            // else, AT_READY and AT_CANCEL update the entry's ready flag, also update
            // MainPlayer.is_ready when the entry is the local account, and pass 1 or 2 to
            // Changerolestate.
            for (int i = 0; i < RoomAllRoleMessage.Count; i++)
            {
                if (RoomAllRoleMessage[i].room_pos == current.pos)
                {
                    if (RoomAllRoleMessage[i].is_room_master == 1)
                    {
                        if (current.type == ActionType.AT_START)
                        {
                            CommonFunction.DebugLog("点击进入游戏", LogType.Log);
                        }
                    }
                    else
                    {
                        if (current.type == ActionType.AT_READY)
                        {
                            if(RoomAllRoleMessage[i].acc_id == Singleton<MainPlayer>.Instance.AccountID)
                            {
                                Singleton<MainPlayer>.Instance.is_ready = true;
                                
                            }
                            RoomAllRoleMessage[i].is_room_ready = 1;
                            Changerolestate( (int)RoomAllRoleMessage[i].room_pos , 1);
                        }
                        else if (current.type == ActionType.AT_CANCEL)
                        {
                            if (RoomAllRoleMessage[i].acc_id == Singleton<MainPlayer>.Instance.AccountID)
                            {
                                Singleton<MainPlayer>.Instance.is_ready = false;
                            }
                            RoomAllRoleMessage[i].is_room_ready = 0;                            
                            Changerolestate( (int)RoomAllRoleMessage[i].room_pos , 2);
                            
                        } 
                       
                    }
                }
            }

            // The four departure actions. If the local player is the one leaving, seats 1 to 4,
            // invite data, RoomPosMessage, the master flag and the whole roster are cleared. For
            // AT_CHANGE_ROOM, Kicked is skipped so the player stays in the room screen for the
            // next room. If someone else left, only their seat's UI is cleared.
            if (current.type == ActionType.AT_LEAVE || current.type == ActionType.AT_EXIT || current.type == ActionType.AT_KICK || current.type == ActionType.AT_CHANGE_ROOM)
            {
                if (Singleton<MainPlayer>.Instance.AccountID == current.acc_id)
                {
                    for (int i = 1; i <=  4; i++)
                    {
                        Singleton<UISystem>.Instance.RoomUI.CleanPosMessage(i);                       
                    }
                 
                    InvitedFriendID.Clear();
                    GetInviteFriends.Clear();//清空可邀请好友列表
                    Singleton<MainPlayer>.Instance.RoomPosMessage.Clear();

                    if (Singleton<MainPlayer>.Instance.IsRoomMaster)
                    {
                        Singleton<MainPlayer>.Instance.IsRoomMaster = false;
                        if (Canstar)
                        {
                            Canstar = false;
                        }                          
                    }
                    RoomAllRoleMessage.Clear();
                    Singleton<ChooseGameTypeModule>.Instance.RoleMessage.Clear();

                    if (current.type != ActionType.AT_CHANGE_ROOM)
                    {
                        Kicked();
                    }                   
                }
                else
                {
                    KickShowUI((int)current.pos);  
                    Singleton<UISystem>.Instance.RoomUI.ChangeEnterBtn();

                }
                // Runs after both branches. In the self-leave branch the roster has already been
                // emptied, so GetMessage finds no entry for the seat.
                ChangeMaster((int)current.pos);
            }

            if (current.type == ActionType.AT_CLOSE)
            {
                CommonFunction.DebugLog("关闭位置" + current.pos, LogType.Log);
                OnCloseRoompos((int)current.pos);
            }
            if (current.type == ActionType.AT_OPEN)
            {
                CommonFunction.DebugLog("打开位置" + current.pos, LogType.Log);
                OnOpenRoomoos((int)current.pos);
            }
            if (current.type == ActionType.AT_CHANGE_POS)
            {
                ChangePosChangerolestate((int)current.old_pos, (int)current.pos);
            }
            // The seat layout is redrawn after every successful action, whatever its type.
            Singleton<UISystem>.Instance.RoomUI.InitRoomPos();   
         
        }
            
        else if (current.result == 807)
        {           
            Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("体力值不足,无法开始游戏", "体力值不足", string.Empty, null, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);                 
           
        }
    } 
    /// <summary>
    /// 房主退出房间重新选择房主
    /// </summary>
    public void ChangeMaster(int pos)
    {
        uint use = GetMessage(pos).is_room_master;
        if (use == 1)
        {
            // When the master was the only entry, the count is 1 and nothing is removed or
            // promoted.
            if (RoomAllRoleMessage.Count > 1)
            {
                for (int i = 0; i < RoomAllRoleMessage.Count; i++)
                {
                    if ((long)RoomAllRoleMessage[i].room_pos == pos && RoomAllRoleMessage[i].is_room_master == 1)
                    {
                        RoomAllRoleMessage.Remove(RoomAllRoleMessage[i]);
                    }
                }

                for (int i = 1; i <= 4; i++)
                {
                    // MatchMaster asks RoomUI whether the seat is occupied. For example, if seat 1
                    // was already cleared by KickShowUI and seat 2 is occupied, seat 2 becomes
                    // master and the tip is shown for 2.
                    if (MatchMaster(i))
                    {
                        Singleton<UISystem>.Instance.RoomUI.ShowMasterTips(i);
                        Singleton<UISystem>.Instance.RoomUI.SetnewmasterIntite();
                        break;
                    }
                }
               
            }
        }
        else if (use == 0)
        {
            RoomAllRoleMessage.Remove(GetMessage(pos));
        }
    }

    /// <summary>
    /// On success, the card is shown in RoomUI if that screen is open, otherwise in PVEUI if that
    /// one is open. Result 803 is only logged.
    /// </summary>
    public void ExtractItemInRoomResponse(ExtractItemInRoomResponse current)
    {
        if (current.result == 0)
        {
            if (Singleton<UISystem>.Instance.OpeningUI.Contains("RoomUI"))
            {
                ShowCardMessage(current.item_id);
            }
            else if (Singleton<UISystem>.Instance.OpeningUI.Contains("PVEUI"))
            {
                Singleton<UISystem>.Instance.PVEUI.ShowCardMessage(current.item_id);
            }
        }
        else if(current.result == 803)
        {
            CommonFunction.DebugLog("金币不足",LogType.Log);
        }
    }

   /// <summary>
   /// 重新分配道具卡
   /// </summary>
   /// <param name="current"></param>
    public void ChangeItemInRoom(ChangeItemInRoom current)
    {
        // A null message or an item_id of 0 changes nothing. Otherwise the id is stored on
        // MainPlayer.PropInRoom even when the card config has no entry for it. The card UI is only
        // updated when the config lookup returns data.
        if(current != null)
        {
            if((long)current.item_id == 0)
            {
                return;
            }
            Singleton<MainPlayer>.Instance.PropInRoom.id = (int)current.item_id;
            if (MonoSingleton<Boot>.Instance.RandomCardConfigData.GetDate(Singleton<MainPlayer>.Instance.PropInRoom.id) != null)
            {
                    Singleton<UISystem>.Instance.RoomUI.GMCard((uint)Singleton<MainPlayer>.Instance.PropInRoom.id);
            }


        }
    }
   
    /// <summary>
    /// Connects to the game server named in the notify, then plays the HP deduction animation. Its
    /// tween's finish callback sends the enter-game request. Both countdown timers are then removed
    /// and Canstar is cleared, so the master cannot send a second start.
    /// </summary>
    public void StartGameNotify(StartGameNotify current)
    {
        Singleton<NetWorkModule>.Instance.GameNetWork.ConnectToServer(current.game_srv_ip, (int)current.game_srv_port);
        CommonFunction.DebugLog(current.game_srv_ip + "     " + current.game_srv_port, LogType.Log);
        CommonFunction.DebugLog("Start Game Notify", LogType.Log);
        DebitedHp();     
        Scheduler.Instance.RemoveTimer(OnTimerMaster1);
        Scheduler.Instance.RemoveTimer(OnTimerMaster);
        Canstar = false;
 
    }
    /// <summary>
    /// Clears Roomplayer and converts each CharInfoForOthers into a RoomPlayer, turning the 0/1
    /// master and ready fields into bools. It then refreshes seat layout, player info and the enter
    /// button in that order.
    /// </summary>
    public void InitRoleMessage(List<CharInfoForOthers> roles)
    {
        if (Roomplayer.Count > 0)
        {
            Roomplayer.Clear();
        }

        for (int i = 0; i < roles.Count; i++)
        {
            RoomPlayer player = new RoomPlayer();
            player.AccountID = (int)roles[i].acc_id;
            player.CharName = roles[i].char_name;
            // Only 0 and 1 are mapped. Any other value leaves the RoomPlayer's default for
            // IsRoomMaster, and the same holds for is_ready below.
            if (roles[i].is_room_master == 0)
            {
                player.IsRoomMaster = false;
            }
            else if (roles[i].is_room_master == 1)
            {
                player.IsRoomMaster = true;
            }
            player.RoomPosition = (int)roles[i].room_pos;
            player.RoleLevel = roles[i].level;
            player.Gender = (int)roles[i].gender;
            player.MainPlayerProperties = roles[i].b_info.props_final;
            player.Equippropmaxnumber = roles[i].b_info.card_equipped.slots_num;

            if (roles[i].is_room_ready == 0)
            {
                player.is_ready = false;
            }
            else if (roles[i].is_room_ready == 1)
            {
                player.is_ready = true;
            }



            // Avatar ids are deduplicated, so two equipped items with id 1001 produce a single
            // 1001 in Roleavatarlist.
            for (int j = 0; j < roles[i].b_info.avatar_equipped.item.Count; j++)
            {
                int num = (int)roles[i].b_info.avatar_equipped.item[j].id;
                if (!player.Roleavatarlist.Contains(num))
                {
                    player.Roleavatarlist.Add(num);
                }
            }

            // Each equipped card carries id, level and its skill list. MachChangeposRole builds
            // the same list without skill ids.
            for (int j = 0; j < roles[i].b_info.card_equipped.item.Count; j++)
            {
                eqipmentProp prop = new eqipmentProp();
                
                prop.id = (int)roles[i].b_info.card_equipped.item[j].id;
                prop.level = (int)roles[i].b_info.card_equipped.item[j].level;
                
                 prop.skillids.AddRange(roles[i].b_info.card_equipped.item[j].skill_list);


                 if (!player.RoleEquipmentProplist.Contains(prop))
                {
                    player.RoleEquipmentProplist.Add(prop);
                }
            }
            if (!Roomplayer.Contains(player))
            {
                Roomplayer.Add(player);
            }

        }

        Singleton<UISystem>.Instance.RoomUI.InitRoomPos();
        Singleton<UISystem>.Instance.RoomUI.InitRoleMessage(Roomplayer);
        Singleton<UISystem>.Instance.RoomUI.ChangeEnterBtn();


    }
    /// <summary>
    /// 过场动画  预览角色信息  设置角色皮肤
    /// </summary>
    /// <param name="avatarPos"></param>
    /// <param name="ShowTexture"></param>
    /// <param name="Camername"></param>
    public void InitSeeRoleAvatar(Vector3 avatarPos, UITexture ShowTexture, string Camername, int gender)
    {
        
        SeeRoleControl = new CharacterControl();
        SeeRoleControl.Initialize();
        SeeRoleControl.ModelPlayer.LoadCamera(avatarPos, ShowTexture, Camername, gender);
        SeeRoleTexture = SeeRoleControl.ModelPlayer.GetCharacterTexture();
        Gender_pos5 = gender;
        Scheduler.Instance.AddFrame(1, false, OnFrame5);

    }
    void OnFrame5()
    {
        // If the preview model object is not found when the callback runs, nothing is dressed or
        // animated.
        if (GameObject.Find("CameraModel_5/ModelGameObject"))
        {
            SeeRoleControl.AvaManager.SetCharactorModel(SeeRoleControl.ModelPlayer.Character);
            // Every avatar item of SeeInfocurrent is created by key and worn in list order before
            // the idle animation starts with the stored gender.
            int olistAcount = SeeInfocurrent.b_info.avatar_equipped.item.Count;
            /// 穿上皮肤
            for (int j = 0; j < olistAcount; j++)
            {
               SeeRoleControl.AvaManager.WearAvatar(SeeRoleControl.CreatAvatarbyKey((int)SeeInfocurrent.b_info.avatar_equipped.item[j].id));
            }
            Animation _ani = SeeRoleControl.AvaManager.CharactorModel.GetComponent<Animation>();
            playAni5.PlayIdleAni(_ani, "idle", Gender_pos5);

        }
    }
    /// <summary>
    /// StartCoroutine needs a MonoBehaviour, so the RoomUI coroutine is hosted on Boot.
    /// ActionNotify passes 1 for ready and 2 for cancel as atnumber.
    /// </summary>
    public void Changerolestate(int posnumber, int atnumber)
    {
         MonoSingleton<Boot>.Instance.StartCoroutine(Singleton<UISystem>.Instance.RoomUI.ChangeRoleState(posnumber, atnumber));       
    }
    
    /// <summary>
    /// Only sends the request. The seat actually changes when the server's AT_CHANGE_POS notify
    /// reaches ChangePosChangerolestate.
    /// </summary>
    public void ChangePosRequest(int NeedChangePos)
    {
        Roomnetwork.RoomActionquest(telnorix.proto.msg.ActionType.AT_CHANGE_POS, NeedChangePos);
    } 
    /// <summary>
    /// 更换玩家位置
    /// </summary>
    /// <param name="oldpos"></param>
    /// <param name="newpos"></param>
    public void ChangePosChangerolestate(int oldpos , int newpos)
    {
        Singleton<UISystem>.Instance.RoomUI.CleanPosMessage(oldpos);        
        for (int i = 0; i < RoomAllRoleMessage.Count; i++)
        {
            if ((long)RoomAllRoleMessage[i].room_pos == oldpos)
            {
                if (RoomAllRoleMessage[i].acc_id == Singleton<MainPlayer>.Instance.AccountID)
                {
                    Singleton<MainPlayer>.Instance.RoomPosition = newpos;
                    
                }
            }
        }
        Singleton<UISystem>.Instance.RoomUI.ShowRoleMessage(newpos,MachChangeposRole(oldpos,newpos));
        Singleton<UISystem>.Instance.RoomUI.ChangePosCleanTexture(oldpos);
        

    } 
    /// <summary>
    ///踢人后显示UI清空
    /// </summary>
    /// <param name="number"></param>
    public void KickShowUI( int number)
    {
        // Only clears the seat's UI. The roster entry is removed separately by ChangeMaster.
        Singleton<UISystem>.Instance.RoomUI.CleanPosMessage(number);
    }
    /// <summary>
    /// Rewrites room_pos of the entry at oldpos to newpos and builds a RoomPlayer from it. For
    /// example, oldpos 2 and newpos 4 leave that entry at seat 4. If no entry matches, an empty
    /// RoomPlayer is returned. Unlike InitRoleMessage, it copies Icon and leaves card skill lists
    /// empty.
    /// </summary>
    public RoomPlayer MachChangeposRole(int oldpos , int newpos )
    {
        RoomPlayer roomplayer = new RoomPlayer();
        for (int i = 0; i < RoomAllRoleMessage.Count ; i++)
        {
            if (RoomAllRoleMessage[i].room_pos == oldpos)
            {
                RoomAllRoleMessage[i].room_pos = (uint)newpos;
                   
                    roomplayer.AccountID = (int)RoomAllRoleMessage[i].acc_id;
                    roomplayer.CharName = RoomAllRoleMessage[i].char_name;
                    roomplayer.Icon = RoomAllRoleMessage[i].icon;
                    if (RoomAllRoleMessage[i].is_room_master == 0)
                    {
                        roomplayer.IsRoomMaster = false;
                    }
                    else if (RoomAllRoleMessage[i].is_room_master == 1)
                    {
                        roomplayer.IsRoomMaster = true;
                    }
                    roomplayer.RoomPosition = (int)RoomAllRoleMessage[i].room_pos;
                    roomplayer.RoleLevel = RoomAllRoleMessage[i].level;
                    roomplayer.Gender = (int)RoomAllRoleMessage[i].gender;
                    roomplayer.MainPlayerProperties = RoomAllRoleMessage[i].b_info.props_final;
                    roomplayer.Equippropmaxnumber = RoomAllRoleMessage[i].b_info.card_equipped.slots_num;

                    if (RoomAllRoleMessage[i].is_room_ready == 0)
                    {
                        roomplayer.is_ready = false;
                    }
                    else if (RoomAllRoleMessage[i].is_room_ready == 1)
                    {
                        roomplayer.is_ready = true;
                    }

                    for (int j = 0; j < RoomAllRoleMessage[i].b_info.card_equipped.item.Count; j++)
                    {
                        eqipmentProp prop = new eqipmentProp();
                        prop.id = (int)RoomAllRoleMessage[i].b_info.card_equipped.item[j].id;
                        prop.level = (int)RoomAllRoleMessage[i].b_info.card_equipped.item[j].level;
                        if (!roomplayer.RoleEquipmentProplist.Contains(prop))
                        {
                            roomplayer.RoleEquipmentProplist.Add(prop);
                        }
                    }
                    for (int j = 0; j < RoomAllRoleMessage[i].b_info.avatar_equipped.item.Count; j++)
                    {
                        int num = (int)RoomAllRoleMessage[i].b_info.avatar_equipped.item[j].id;
                        if (!roomplayer.Roleavatarlist.Contains(num))
                        {
                            roomplayer.Roleavatarlist.Add(num);
                        }
                    }
            }


          

           
        }
        return roomplayer;
    }
    
    /// <summary>
    /// For the master this sends AT_START only while Canstar is true, and otherwise does nothing.
    /// For anyone else it toggles readiness by the roster's current flag: 0 sends AT_READY and 1
    /// sends AT_CANCEL, each for the player's own seat. The local flag changes only when
    /// ActionNotify echoes the action.
    /// </summary>
    public void Roomaction()
    {
        if (Singleton<MainPlayer>.Instance.IsRoomMaster)
        {
            if(Canstar)
            {
                Roomnetwork.RoomActionquest(telnorix.proto.msg.ActionType.AT_START, Singleton<MainPlayer>.Instance.RoomPosition);
                CommonFunction.DebugLog("开始游戏请求 ... ActionType.AT_START = " +
                  telnorix.proto.msg.ActionType.AT_START + ";MainPlayer.Instance.RoomPosition = " + Singleton<MainPlayer>.Instance.RoomPosition , LogType.Log);
            }
        }
        else//不是房主
        {
            CommonFunction.DebugLog("其他玩家未准备",LogType.Log);
            
            
            for (int i = 0; i < RoomAllRoleMessage.Count; i++)
            {
                if (Singleton<MainPlayer>.Instance.AccountID == RoomAllRoleMessage[i].acc_id)
                {
                    if (RoomAllRoleMessage[i].is_room_ready == 0)
                    {
                        Roomnetwork.RoomActionquest(telnorix.proto.msg.ActionType.AT_READY, (int)RoomAllRoleMessage[i].room_pos);
                    }
                    else if (RoomAllRoleMessage[i].is_room_ready == 1)
                    {
                        Roomnetwork.RoomActionquest(telnorix.proto.msg.ActionType.AT_CANCEL, (int)RoomAllRoleMessage[i].room_pos);
                    }


                }
            }
        }
    }   
    
    /// <summary>
    /// Closes chat and store if open, lets RoomUI finish, switches the state machine to GameState,
    /// loads the named scene, and then destroys the room's preview models.
    /// </summary>
    public void EnterGame(string scenename)
    {
        CommonFunction.DebugLog("Room Enter Game" + scenename, LogType.Log);
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("ChatUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("ChatUI");
        }
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("StoreUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("StoreUI");
        }
        Singleton<UISystem>.Instance.RoomUI.EnterGame();
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(GameState.StateName);
        MonoSingleton<SceneManager>.Instance.ChangeScene(scenename, null);
        CleanRoleModle();
    }

    /// <summary>
    /// Stores the guide mode and type in NewGuideNetWork's static fields before dispatching. Any
    /// type not listed only sets those fields.
    /// </summary>
    public void EnterLevelGuide(telnorix.proto.msg.LevelGuideType type)
    {
        NewGuideNetWork.GameGuideType = GuideType.GT_GAMEPLAY_REPEAT;
        NewGuideNetWork.levelGuideType = type;
        switch (type)
        {
            case LevelGuideType.BASE_GAME_RULE:
                EnterGameGuide1();
                break;
            case LevelGuideType.OCCUPY_THREE_COLORS:
                EnterGameGuide2();
                break;
            case LevelGuideType.OCCUPY_ONE_AREA:
                EnterGameGuide3();
                break;
            case LevelGuideType.OCCUPY_ALL_PARKS:
                EnterGameGuide4();
                break;
            case LevelGuideType.SPECIAL_LAND:
                EnterGameGuide5();
                break;
        }
    }

    /**进入指引副本一*/
    public void EnterGameGuide1()
    {
        // Same sequence as EnterGame, but with a fixed guide scene and an analytics step reported
        // through onEventSteps(5).
        CommonFunction.DebugLog("Room Enter GameGuide1", LogType.Log);
        Singleton<TalkingDataManager>.Instance.onEventSteps(5);
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("ChatUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("ChatUI");
        }
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("StoreUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("StoreUI");
        }
        Singleton<UISystem>.Instance.RoomUI.EnterGame();
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(GameState.StateName);
        MonoSingleton<SceneManager>.Instance.ChangeScene("NewGuideGameScene1", null);
        CleanRoleModle();
    }

    /**进入指引副本二*/
    public void EnterGameGuide2()
    {
        // Same as guide one, except that analytics goes through onEventOtherSteps with the guide's
        // number and the scene is NewGuideGameScene2. Guides three to five follow this pattern.
        CommonFunction.DebugLog("Room Enter GameGuide2", LogType.Log);
        Singleton<TalkingDataManager>.Instance.onEventOtherSteps(2);
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("ChatUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("ChatUI");
        }
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("StoreUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("StoreUI");
        }
        Singleton<UISystem>.Instance.RoomUI.EnterGame();
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(GameState.StateName);
        MonoSingleton<SceneManager>.Instance.ChangeScene("NewGuideGameScene2", null);
        CleanRoleModle();
    }

    /**进入指引副本三*/
    public void EnterGameGuide3()
    {
        CommonFunction.DebugLog("Room Enter GameGuide3", LogType.Log);
        Singleton<TalkingDataManager>.Instance.onEventOtherSteps(3);
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("ChatUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("ChatUI");
        }
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("StoreUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("StoreUI");
        }
        Singleton<UISystem>.Instance.RoomUI.EnterGame();
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(GameState.StateName);
        MonoSingleton<SceneManager>.Instance.ChangeScene("NewGuideGameScene3", null);
        CleanRoleModle();
    }

    /**进入指引副本四*/
    public void EnterGameGuide4()
    {
        CommonFunction.DebugLog("Room Enter GameGuide4", LogType.Log);
        Singleton<TalkingDataManager>.Instance.onEventOtherSteps(4);
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("ChatUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("ChatUI");
        }
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("StoreUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("StoreUI");
        }
        Singleton<UISystem>.Instance.RoomUI.EnterGame();
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(GameState.StateName);
        MonoSingleton<SceneManager>.Instance.ChangeScene("NewGuideGameScene4", null);
        CleanRoleModle();
    }

    /**进入指引副本五*/
    public void EnterGameGuide5()
    {
        CommonFunction.DebugLog("Room Enter GameGuide5", LogType.Log);
        Singleton<TalkingDataManager>.Instance.onEventOtherSteps(5);
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("ChatUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("ChatUI");
        }
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("StoreUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("StoreUI");
        }
        Singleton<UISystem>.Instance.RoomUI.EnterGame();
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(GameState.StateName);
        MonoSingleton<SceneManager>.Instance.ChangeScene("NewGuideGameScene5", null);
        CleanRoleModle();
    }

    /// <summary>
    /// Spawns the HP deduction marker at zero scale on the start button and shows the cost as a
    /// negative number. A cost of 5 shows -5. The tween's finish callback is what sends the
    /// enter-game request, so when hpprefab is null that request is not sent from here.
    /// </summary>
    public void DebitedHp()
    {
        if (hpprefab)
        {
            GameObject _go = UnityEngine.Object.Instantiate(hpprefab) as GameObject;
            _go.transform.localScale = Vector3.zero;
            // Stand-alone mode takes the HP cost from the current PVE level and anchors to the PVE
            // start button. Other modes use HpLimit from the entry config for the chosen
            // difficulty and anchor to RoomUI's enter button.
            if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == telnorix.proto.msg.GameModel.GM_STAND_ALONE)
            {
                
                    DeductHPItem hpscript = _go.GetComponent<DeductHPItem>();
                    int hpcost = Singleton<UISystem>.Instance.PVEUI.CurrentLevelData.GetCostByType(CostTypeEnum.HP);
                    hpscript.SetNumber(-hpcost);
                    _go.transform.parent = Singleton<UISystem>.Instance.PVEUI._ui.BeginGameBtnUIButton.transform;
                    _go.transform.localPosition = Vector3.zero;
                
                
            }
            else
            {
                DeductHPItem hpscript = _go.GetComponent<DeductHPItem>();
                hpscript.SetNumber(-MonoSingleton<Boot>.Instance.EnterGameConfigData
                    .GetDate((int)Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty).HpLimit);
                _go.transform.parent = Singleton<UISystem>.Instance.RoomUI._ui.BtnEnter.transform;
                _go.transform.localPosition = Vector3.zero;
            }

            TweenScaleAndPosition tween = TweenScaleAndPosition.Begin(_go);
            tween._onFinished = Singleton<RoomModule>.Instance.Roomnetwork.SendEnterGameServer;
            tween.StartChange();
        }
    }

    /// <summary>
    /// Destroys each seat's preview model by name, built as CameraModel_ plus room_pos. Seat 3, for
    /// example, maps to CameraModel_3.
    /// </summary>
    public void CleanRoleModle()
    {
        for (int i = 0; i < RoomAllRoleMessage.Count; i++)
        {
            string _name =   "CameraModel_"+RoomAllRoleMessage[i].room_pos;
            if (GameObject.Find(_name) != null)
            {
               GameObject go = GameObject.Find(_name);
                if (go != null)
                {
                    GameObject.Destroy(go);
                }
            }
        }
    }
    /// <summary>
    /// 踢人请求
    /// </summary>
    /// <param name="RoomPos"></param>
    public void KickRole(int RoomPos)
    {        
        Roomnetwork.RoomActionquest(ActionType.AT_KICK, RoomPos);
    }
    /// <summary>
    /// 关闭房间位置
    /// </summary>
    /// <param name="RoomPos"></param>
    public void CloseRoompos(int RoomPos)
    {
        Roomnetwork.RoomActionquest(ActionType.AT_CLOSE, RoomPos);
    }

    /// <summary>
    /// Hides the icon, quality and background of the closed seat's card slots. Slot indices run
    /// from 0 up to the number of role items. RoomPosMessage is zero-based, so seat 3 maps to index
    /// 2, and 0 marks that seat closed.
    /// </summary>
    public void OnCloseRoompos(int RoomPos)
    {
        RoomRoleItem[] ItempropList = Singleton<UISystem>.Instance.RoomUI._ui.m_roleItems;
        for (int j = 0; j < ItempropList.Length; j++)
        {
            ItempropList[RoomPos-1].RolePropIcon[j].gameObject.SetActive(false);
            ItempropList[RoomPos - 1].RolePropQuality[j].gameObject.SetActive(false);
            ItempropList[RoomPos - 1].RolePropQualityBG[j].gameObject.SetActive(false);
        }
        Singleton<MainPlayer>.Instance.RoomPosMessage[RoomPos - 1] = 0;
        Singleton<UISystem>.Instance.RoomUI.InitRoomPos();
    }

    /// <summary>
    /// Marks the seat open with 1 at index RoomPos - 1 and redraws the seats.
    /// </summary>
    public void OnOpenRoomoos(int RoomPos)
    {
        Singleton<MainPlayer>.Instance.RoomPosMessage[RoomPos - 1] = 1;
        Singleton<UISystem>.Instance.RoomUI.InitRoomPos();
    }

    public void OpenRoomoos(int RoomPos)
    {
        Roomnetwork.RoomActionquest(ActionType.AT_OPEN, RoomPos);
    }

    public void Card()
    {
        Roomnetwork.CardInRoomquest();
    }

    /// <summary>
    /// Plays the draw sound and stores the card on MainPlayer before RoomUI displays it. The
    /// effect's scale and colour are reset before both tweens start, so the effect replays from
    /// full size and white.
    /// </summary>
    public void ShowCardMessage( uint cardid)
    {
        PlaySoundManager.PlaySoundOneShot("sys_extractcard");
            Singleton<MainPlayer>.Instance.PropInRoom.id = (int)cardid;
            Singleton<UISystem>.Instance.RoomUI.ShowCardMessage(cardid);

            Singleton<UISystem>.Instance.RoomUI._ui.Cardspecially.transform.localScale = Vector3.one;
            Singleton<UISystem>.Instance.RoomUI._ui.CardspeciallySprite.color = Color.white;
            UITweener.Begin<TweenScale>(Singleton<UISystem>.Instance.RoomUI._ui.Cardspecially.gameObject, 0.4f);
            UITweener.Begin<TweenColor>(Singleton<UISystem>.Instance.RoomUI._ui.CardspeciallySprite.gameObject, 1f);
    }
    /// <summary>
    /// 快速请求
    /// </summary>
    public void QuickChangeRoom()
    {
        // Uses the player's current seat. When the notify for the local account returns,
        // ActionNotify clears room state but skips Kicked, so the room screen stays up.
        Roomnetwork.RoomActionquest(ActionType.AT_CHANGE_ROOM, Singleton<MainPlayer>.Instance.RoomPosition);
    }

    /// <summary>
    /// 退出房间
    /// </summary>
    public void QuitRoom(int Pos)
    {
        // Only a request. The cleanup happens in ActionNotify when AT_LEAVE comes back.
        Roomnetwork.RoomActionquest(ActionType.AT_LEAVE, Pos);
    }
    /// <summary>
    /// 按钮点击退出UI
    /// </summary>
    public void QuitRoomShowUI()
    {
        Singleton<UISystem>.Instance.RoomUI.QuitRoom();
    }
    public void JumpChatPanel()
    {
        CommonFunction.DebugLog("JumpChatPanel()",LogType.Log);
    }
    /// <summary>
    /// 踢出房间
    /// </summary>
    public void Kicked()
    {
        // Closes room pop-ups, the room screen and chat, clears readiness and re-enables the
        // currency buttons. Unless IsToStrenth is set, it returns to level selection in
        // stand-alone mode or to game-type selection otherwise. Preview models are destroyed last.
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("RoomUI"))
        {
            Singleton<UISystem>.Instance.RoomUI._ui.InviteFriendTip.SetActive(false);
            Singleton<UISystem>.Instance.RoomUI._ui.CardTip.SetActive(false);
            Singleton<UISystem>.Instance.RoomUI.CloseSeeInformationTips(Singleton<UISystem>.Instance.RoomUI._ui.SeeInformationTips);
            Singleton<UISystem>.Instance.CloseGameUI("RoomUI");
            CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.RoomUI._ui.BtnQuickChangeRoom, true);
        }
        if (Singleton<UISystem>.Instance.OpeningUI.Contains("ChatUI"))
        {
            Singleton<UISystem>.Instance.CloseGameUI("ChatUI");
        }

        if (Singleton<MainPlayer>.Instance.is_ready == true)
        {
            Singleton<MainPlayer>.Instance.is_ready = false;
        }
        CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.Gold_add, true);
        CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.Diamond_add, true);
        CommonFunction.SetBtnEnabled(Singleton<UISystem>.Instance.MainPlayerMessageUI._ui.PhysicalStrength_add, true);
        if (!Singleton<GameModule>.Instance.IsToStrenth)
        {
            if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == telnorix.proto.msg.GameModel.GM_STAND_ALONE)
            {
                MonoSingleton<Boot>.Instance.StateMachine.ChangeState(PVEChooseLevelState.StateName);
            }
            else
            {
                MonoSingleton<Boot>.Instance.StateMachine.ChangeState(ChooseGameTypeState.StateName);
            }
        }

        CleanRoleModle();
    }
    public void ChangeRoom()
    {
        Singleton<UISystem>.Instance.CloseGameUI("RoomUI");
    } 
    /// <summary>
    /// 重选房主
    /// </summary>
    /// <param name="pos"></param>
    public bool MatchMaster(int pos)
    {
        // The seat counts as occupied only if RoomUI says so. Every roster entry at that seat
        // becomes master and not ready, and MainPlayer's flags follow when it is the local
        // account. The method returns true for an occupied seat even if no roster entry matched.
        if (Singleton<UISystem>.Instance.RoomUI.JudgePoshasRole(pos))
        {
            for (int i = 0; i < RoomAllRoleMessage.Count; i++)
            {
                if (RoomAllRoleMessage[i].room_pos == pos)
                {
                    RoomAllRoleMessage[i].is_room_ready = 0;
                    RoomAllRoleMessage[i].is_room_master = 1;
                    if (RoomAllRoleMessage[i].acc_id == Singleton<MainPlayer>.Instance.AccountID)
                    {
                        Singleton<MainPlayer>.Instance.is_ready = false;
                        Singleton<MainPlayer>.Instance.IsRoomMaster = true;                        
                    }
                }
            }
            return true;
        }
        else
        {
            return false;
        }

    }

    /// <summary>
    /// 在房间查看我的好友
    /// </summary>
    public void OnUpdateMyFriend()
    {
        // Moving up advances a page only when isfull is true. Moving down goes back one page only
        // from page 2 or above, so at page 1 the request repeats page 1. Either change clears
        // isfull, and the request is sent in every case.
        if ((int)(acquireEnum) == 0 && isfull == true)
        {
            InvitePage++;
            isfull = false;
        }
        else if (acquireEnum == AcquireEnum.acquireDown && InvitePage >= 2)
        {
            InvitePage--;
            isfull = false;
        }
        Singleton<FriendModule>.Instance.friendNetwork.GetFriendListRequest(InvitePage, 1);
    }
    /// <summary>
    /// 邀请好友请求
    /// </summary>
    /// <param name="accid"></param>
    public void InviteFriend(int accid)
    {
        // The int id is cast to uint for the request. A negative value wraps rather than failing.
        Roomnetwork.InviteFriendsQuest((uint)accid);
    }

    public void BeenInvited(BeenInvited current)
    {
       
        // Builds the invitation tip under UISystem's parent transform and copies the inviter's
        // name, id and gender, plus the difficulty and room id, onto its InviteedGame component.
        GameObject item = CommonFunction.InstantiateObject(Resources.Load("Prefabs_UI/ItemPrefabs/InviteedTips") as GameObject, Singleton<UISystem>.Instance.parentTran);      
        item.GetComponent<InviteedGame>().Invitename = current.inviter_name;
        item.GetComponent<InviteedGame>().accid = current.inviter_id;
        item.GetComponent<InviteedGame>()._gender = current.inviter_gender;
        item.GetComponent<InviteedGame>()._difficulty = current.game_difficulty;
        item.GetComponent<InviteedGame>()._roomId = current.room_id;
        item.name = "InviteedTips";
        item.transform.localScale = Vector3.one;
    }

    public void AnswerInvitationResp(telnorix.proto.msg.AnswerInvitationResp current)
    {
        // Result 0 closes the open UIs through CloseAllUIBUTTWO. Codes 304, 305, 807, 813 and 814
        // each show a hint, and any other code gives no feedback.
        if (current.result == 0)
        {
            Singleton<UISystem>.Instance.CloseAllUIBUTTWO();

        }
        else if (current.result == 304)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("未被邀请");
        }
        else if (current.result == 305)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("邀请已失效");
        }
        else if (current.result == 807)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("体力值不足");
        }
        else if (current.result == 813)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("等级不足");
        }
        else if (current.result == 814)
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("彩豆不足");
        }        
    }
    /// <summary>
    /// 给房主开始游戏添加倒计时
    /// </summary>
    public int _countdowntime = 0;
    /// <summary>
    /// Set true when AddGetActionNotifytime starts counting, and false when MasterStartTips or
    /// ClearAlllMess stops or resets the count.
    /// </summary>
    public bool isgetcountdowntime = false;

    /// <summary>
    /// Adds a repeating one-second timer that counts seconds into _countdowntime. MasterStartTips
    /// later subtracts that count from 15.
    /// </summary>
    public void AddGetActionNotifytime()
    {
        Scheduler.Instance.AddTimer(1, true, OnTimerMaster1);
        isgetcountdowntime = true;
    }

    public void OnTimerMaster1()
    {
        _countdowntime++;
    }

    public void MasterStartTips()
    {
        
        // With 3 seconds counted, the countdown starts at 12. The elapsed-seconds timer is removed
        // right after, which fixes that value.
        MasterCountDownTips = 15 - _countdowntime;
        Scheduler.Instance.RemoveTimer(OnTimerMaster1);
        isgetcountdowntime = false;
        Scheduler.Instance.RemoveTimer(OnTimerMaster);
        // The tick timer is removed before it is added, and the enter button is refreshed after
        // the countdown starts.
        Scheduler.Instance.AddTimer(1, true, OnTimerMaster);
        Singleton<UISystem>.Instance.RoomUI.ChangeEnterBtn();
    }

    public void MasterNostartTips()
    {
        // Returns early when no RoomUI object exists, which leaves the tick timer registered.
        if (!GameObject.Find("RoomUI"))
        {
            return;
        }
        Scheduler.Instance.RemoveTimer(OnTimerMaster);
        Singleton<UISystem>.Instance.RoomUI._ui.Countdown.gameObject.SetActive(false);
        Singleton<UISystem>.Instance.RoomUI._ui.countdowntime.text = ((int)15).ToString();        
    }

    public void OnTimerMaster()
    { 
        // Each tick first requires a RoomUI object. Without one it returns before decrementing.
        if (!GameObject.Find("RoomUI"))
        {
            return;
        }
        MasterCountDownTips--;
        
        Singleton<UISystem>.Instance.RoomUI._ui.countdowntime.text = MasterCountDownTips.ToString();

        // These thresholds fire on every qualifying tick. From 12, the second tick reaches 10 and
        // shows the countdown with a sound, and each tick from 5 down also shows the five-second
        // tip.
        if (MasterCountDownTips <= 10)
        {
            Singleton<UISystem>.Instance.RoomUI._ui.Countdown.gameObject.SetActive(true);
            PlaySoundManager.PlaySoundOneShot("sys_countdown");
        }
        if (MasterCountDownTips <= 5)
        {
            Singleton<UISystem>.Instance.RoomUI.ShowFiveSecondTips();
        }
        // At 0 or below, the timer stops and the label is reset to 15 for the next round.
        if (MasterCountDownTips <= 0)
        {
            Scheduler.Instance.RemoveTimer(OnTimerMaster);
            Singleton<UISystem>.Instance.RoomUI._ui.Countdown.gameObject.SetActive(false);
            Singleton<UISystem>.Instance.RoomUI._ui.countdowntime.text = ((int)15).ToString();
        }

        // Checked after the decrement and UI update, so the tick on which the state machine has
        // left RoomState still updates the label before the timer is removed.
        if (MonoSingleton<Boot>.Instance.StateMachine.CurrentState() != (MonoSingleton<Boot>.Instance.GetFSM().FindState(RoomState.StateName)))
        {
            Scheduler.Instance.RemoveTimer(OnTimerMaster);
            Singleton<UISystem>.Instance.RoomUI._ui.Countdown.gameObject.SetActive(false);
            Singleton<UISystem>.Instance.RoomUI._ui.countdowntime.text = ((int)15).ToString();
        }
      
    }

    /// <summary>
    /// 赠送彩豆提示
    /// </summary>
    public void ShowChipsTips()
    {
        //判断是否在房间界面
        if (!Singleton<UISystem>.Instance.UIIsOpen("RoomUI"))
        {
            // Nothing is shown unless RoomUI is open.
            return;
        }

        bool isUseDiamond = false;
        
        if (isUseDiamond)
        {
            Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
            Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo("[FF0000]今日免费赠送次数已用完[-]\n\n您还需要{0}彩豆才能在该频道游戏，是否花费{1}钻石购买？", "彩豆购买", 10, SendBuyChips, BuyChipsCancel, null);
        }
        else
        {
            // Shows the two-choice box titled 彩豆不足, with GetChipsConfirm passed as the confirm
            // callback.
            Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
            Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo("彩豆不足", GetChipsConfirm, null, null, "您的彩豆低于{0}无法在频道游戏，我们将第{1}次赠送您{2}彩豆", true);


        }
    }

    public void SendBuyChips(GameObject go)
    {
    }

    public void BuyChipsCancel(GameObject go)
    {
       
    }

    public void GetChipsConfirm(GameObject go)
    {
       
    }
}
