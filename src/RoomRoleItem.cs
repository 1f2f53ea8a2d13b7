/*
 * Fills one seat card on the room screen. It finds the card's child widgets and shows a
 * RoomPlayer's name, level, role tag, equipped props, photo and a computed fighting power. It also
 * renders a 3D character model into a texture. The seat number comes from the last character of
 * the GameObject's name and drives the camera object name, the model scale and which RoomModule
 * entry supplies avatar items. Call order matters: Initialize must run before ShowRoleMessage.
 * ShowRoleMessage sets RolePlayer before the photo request and creates playAni1, which the
 * deferred OnFrame1 and RemoveAllani then use.
 */
using Assets.Script.Common;
using UnityEngine;
public class RoomRoleItem : MonoBehaviour
{
    public GameObject Role;                                                      //房间其他角色
    public UILabel RoleName;                                                     //角色名称
    public UILabel RoleLevel;                                                    //房间角色等级
    public UISprite RoleLevelBG;                                                //房间角色等级背景
    public GameObject RoleTip;                                                   //身份描述
    public UILabel RoleTipName;                                                  //身份类型  

    public UITexture RoleIcon;                                                   //房间角色头像
    public UIButton RoleClose;                                                   //关闭按钮
    public UIButton RoleInvite;                                                  //邀请按钮

    public GameObject RoleChangePlace;                                           //修改所在位置的组件
    public UISprite RoleChangePalceBG;                                           //背景

    public GameObject RoleProps;                                                 //角色装备道具
    public UISprite RoleProp1Icon;
    public UISprite RoleProp1Quality;
    public UISprite RoleProp2Icon;
    public UISprite RoleProp2Quality;
    public UISprite RoleProp3Icon;
    public UISprite RoleProp3Quality;
    public UISprite RoleProp4Icon;
    public UISprite RoleProp4Quality;
    /// <summary>
    /// Six-slot arrays indexed by prop slot. Initialize fills them from Prop1 to Prop6, and
    /// ShowRoleMessage indexes them by slot and equipment position, so a player needs at most six
    /// slots and six equipped props.
    /// </summary>
    public UISprite[] RolePropIcon = new UISprite[6];                            //角色装备道具Icon
    public UILabel[] RolePropLv = new UILabel[6];                                //角色装备道具等级
    public UISprite[] RolePropQuality = new UISprite[6];                         //角色装备道具品质描述
    public UISprite[] RolePropQualityBG = new UISprite[6];                       //角色装备道具品质背景描述

    public GameObject BubbleChatItem;                                            //角色聊天气泡
    public UISprite RoleBG;                                                      //角色数据背景
    public UISprite RoleCLoseSprite;                                             //角色数据背景图   
    // 角色解锁
    public GameObject Locked;
    public UITexture Roletexture;                                                  //角色形象
    public RoomPlayer RolePlayer;
    public UILabel  fightingnum;                                                 //角色战力值
    public GameObject fightingBG;                                                //背景
    //主角形象一
    public RenderTexture modelTexture_1;
    public int Gender_pos1;                                                       //主角性别
    private CharacterControl NewRoleControl1;                                     //创建形象控制器
    private PlayerAnimationControl playAni1;                                      //动画
    /// <summary>
    /// Seat number parsed from the object name in GetRoleId, and matched against room_pos in
    /// OnFrame1.
    /// </summary>
    public int roleId ;                                                           //主角Id 
    public void Initialize()
    {
        // roleId is read first because the avatar camera name and model scale depend on it.
        GetRoleId();
        Role = gameObject;
        // Paths are relative to this card, so a missing child makes FindChild return null and the
        // chained call throws.
        RoleTip = Role.transform.FindChild("Tips").gameObject;
        RoleTipName = Role.transform.FindChild("Tips/prepare").GetComponent<UILabel>();
        
        RoleName = Role.transform.FindChild("Rolename").GetComponent<UILabel>();
        RoleLevel = Role.transform.FindChild("LV").GetComponent<UILabel>();
        RoleLevelBG = Role.transform.FindChild("LvBG").GetComponent<UISprite>();
        RoleClose = Role.transform.FindChild("Close").GetComponent<UIButton>();
        RoleBG = Role.transform.FindChild("background2").GetComponent<UISprite>();
        RoleCLoseSprite = Role.transform.FindChild("Close/Background").GetComponent<UISprite>();
        RoleIcon = Role.transform.FindChild("Icon").GetComponent<UITexture>();
        RoleInvite = Role.transform.FindChild("InviteFriend").GetComponent<UIButton>();
        Roletexture = Role.transform.FindChild("Texture").GetComponent<UITexture>();
        RoleChangePlace = Role.transform.FindChild("background1").gameObject;
        RoleChangePalceBG = RoleChangePlace.GetComponent<UISprite>();
        RoleProps = Role.transform.FindChild("Props").gameObject;
        Locked = Role.transform.FindChild("Locked").gameObject;
        BubbleChatItem = Role.transform.FindChild("BubbleChatItem").gameObject;
        fightingnum = Role.transform.FindChild("fightingnum").GetComponent<UILabel>();
        fightingBG = Role.transform.FindChild("fightBG").gameObject;

        // Each PropN child has propicon, background, quality and propicon/Lv children; the four
        // arrays share one index per slot.
        RolePropIcon[0] = RoleProps.transform.FindChild("Prop1/propicon").GetComponent<UISprite>();
        RolePropIcon[1] = RoleProps.transform.FindChild("Prop2/propicon").GetComponent<UISprite>();
        RolePropIcon[2] = RoleProps.transform.FindChild("Prop3/propicon").GetComponent<UISprite>();
        RolePropIcon[3] = RoleProps.transform.FindChild("Prop4/propicon").GetComponent<UISprite>();
        RolePropIcon[4] = RoleProps.transform.FindChild("Prop5/propicon").GetComponent<UISprite>();
        RolePropIcon[5] = RoleProps.transform.FindChild("Prop6/propicon").GetComponent<UISprite>();

        RolePropQualityBG[0] = RoleProps.transform.FindChild("Prop1/background").GetComponent<UISprite>();
        RolePropQualityBG[1] = RoleProps.transform.FindChild("Prop2/background").GetComponent<UISprite>();
        RolePropQualityBG[2] = RoleProps.transform.FindChild("Prop3/background").GetComponent<UISprite>();
        RolePropQualityBG[3] = RoleProps.transform.FindChild("Prop4/background").GetComponent<UISprite>();
        RolePropQualityBG[4] = RoleProps.transform.FindChild("Prop5/background").GetComponent<UISprite>();
        RolePropQualityBG[5] = RoleProps.transform.FindChild("Prop6/background").GetComponent<UISprite>();

        RolePropQuality[0] = RoleProps.transform.FindChild("Prop1/quality").GetComponent<UISprite>();
        RolePropQuality[1] = RoleProps.transform.FindChild("Prop2/quality").GetComponent<UISprite>();
        RolePropQuality[2] = RoleProps.transform.FindChild("Prop3/quality").GetComponent<UISprite>();
        RolePropQuality[3] = RoleProps.transform.FindChild("Prop4/quality").GetComponent<UISprite>();
        RolePropQuality[4] = RoleProps.transform.FindChild("Prop5/quality").GetComponent<UISprite>();
        RolePropQuality[5] = RoleProps.transform.FindChild("Prop6/quality").GetComponent<UISprite>();

        RolePropLv[0] = RoleProps.transform.FindChild("Prop1/propicon/Lv").GetComponent<UILabel>();
        RolePropLv[1] = RoleProps.transform.FindChild("Prop2/propicon/Lv").GetComponent<UILabel>();
        RolePropLv[2] = RoleProps.transform.FindChild("Prop3/propicon/Lv").GetComponent<UILabel>();
        RolePropLv[3] = RoleProps.transform.FindChild("Prop4/propicon/Lv").GetComponent<UILabel>();
        RolePropLv[4] = RoleProps.transform.FindChild("Prop5/propicon/Lv").GetComponent<UILabel>();
        RolePropLv[5] = RoleProps.transform.FindChild("Prop6/propicon/Lv").GetComponent<UILabel>();


    }

    void GetRoleId()
    {
        // Only the final character is parsed, so Role3 gives 3 and Role12 gives 2. int.Parse
        // throws if the name does not end in a digit.
        string RoleName = this.gameObject.name;
        roleId =int.Parse( RoleName.Substring(RoleName.Length-1));
    }
    public void ShowRoleMessage(RoomPlayer player)
    {
        // A fresh animation controller is made on each call; OnFrame1 and RemoveAllani use it.
        playAni1 = new PlayerAnimationControl();
        RoleName.text = player.CharName;
        RoleLevel.gameObject.SetActive(true);
        RoleLevel.text = player.RoleLevel.ToString();
        

        // RolePlayer must be set before LoadPhoto, because SetOneHeadTex reads its Gender when no
        // photo texture comes back.
        RolePlayer = player;
        RoleIcon.gameObject.SetActive(true);
        MonoSingleton<UpLoadFileManager>.Instance.LoadPhoto(player.AccountID.ToString(), new UpLoadFileManager.GetPic(SetOneHeadTex),player.Icon);
     
        // Room master takes priority over the ready tag, and a player who is neither shows no tag.
        if (player.IsRoomMaster)
        {
            RoleTip.SetActive(true);
            RoleTipName.text = ("房  主");
        }
        else if (player.is_ready)
        {
            RoleTip.SetActive(true);
            RoleTipName.text = ("准   备");
        }
        else
        {
            RoleTip.SetActive(false);
        }

        // The first pass resets every slot the player may equip to a half-transparent empty
        // background with icon and quality hidden. The second pass then overwrites the filled
        // slots at full opacity. With 4 slots and 2 props, slots 0 and 1 show items while 2 and 3
        // stay dimmed.
        for (int i = 0; i < player.Equippropmaxnumber; i++)
        {
            RolePropIcon[i].gameObject.SetActive(false);
            RolePropQuality[i].gameObject.SetActive(false);
            RolePropQualityBG[i].gameObject.SetActive(true);
            RolePropQualityBG[i].spriteName = "propBG";
            Color a = new Color(1f, 1f, 1f, 0.5f);
            RolePropQualityBG[i].color = a;
        }

        for (int i = 0; i < player.RoleEquipmentProplist.Count; i++)
        {
            Color a = new Color(1f, 1f, 1f, 1f);
            RolePropQualityBG[i].color = a;

            RolePropQualityBG[i].gameObject.SetActive(true);
            RolePropQuality[i].gameObject.SetActive(true);
            RolePropIcon[i].gameObject.SetActive(true);
            RolePropLv[i].text = string.Format("Lv.{0}", player.RoleEquipmentProplist[i].level);
            // Icon, quality frame and quality background all come from the prop config entry for
            // the item id; a quality of 3 selects the sprites quality3 and qualityBG3.
            RolePropIcon[i].spriteName = MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(player.RoleEquipmentProplist[i].id).spritename;
            RolePropQuality[i].spriteName = string.Format("quality{0}", MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(player.RoleEquipmentProplist[i].id).quanlity.ToString());
            RolePropQualityBG[i].spriteName = string.Format("qualityBG{0}", MonoSingleton<Boot>.Instance.PropConfigData.GetPropData(player.RoleEquipmentProplist[i].id).quanlity.ToString());
        }

        RoleInvite.gameObject.gameObject.SetActive(false);
 
        // Starts the 3D model for this seat; the model is dressed and animated later in OnFrame1.
        InitRole1Avatar(Roletexture,player.Gender);

        fightingnum.gameObject.SetActive(true);
        fightingBG.SetActive(true);
        fightingnum.text = Getplayerfightingnum(player).ToString();
    }

    public int Getplayerfightingnum(RoomPlayer currentplayer)
    {
        int propfighting = 0;
        int skillfighting = 0;
        if (currentplayer == null)
        {
            return 0;
        }

        // Fighting power is seven property values, truncated to int once as a sum, plus 100 per
        // skill level across all equipped props. Properties summing to 12.7 with skills of levels
        // 2 and 3 give 12 + 5*100 = 512. A null player scores 0.
        propfighting = (int)(currentplayer.MainPlayerProperties.build_discount +
            currentplayer.MainPlayerProperties.buy_discount +
            currentplayer.MainPlayerProperties.discount_special_fee + 
            currentplayer.MainPlayerProperties.escape_prob +
            currentplayer.MainPlayerProperties.goodcards_prob +
            currentplayer.MainPlayerProperties.increase_honor +
            currentplayer.MainPlayerProperties.roll_precision);


        for (int i = 0; i < currentplayer.RoleEquipmentProplist.Count; i++)
        {
            for (int j = 0; j < currentplayer.RoleEquipmentProplist[i].skillids.Count; j++)
            {
                skillfighting += (int)currentplayer.RoleEquipmentProplist[i].skillids[j].level;
            }

        }

        return propfighting + skillfighting*100;
    }
  
    public void InitRole1Avatar(UITexture ShowTexture,int gender)
    {
        // The camera object is named after the seat, e.g. CameraModel_2, and OnFrame1 looks the
        // model up under that name.
        string cameraName = string.Format("CameraModel_{0}", roleId);
        // Seat n passes 2n+1 on every axis to LoadCamera, so seat 2 uses (5,5,5).
        int modelhight = roleId * 2 + 1;
        Vector3 playerhight = new Vector3(modelhight, modelhight, modelhight);
        NewRoleControl1 = new CharacterControl();
        NewRoleControl1.Initialize();
        NewRoleControl1.ModelPlayer.LoadCamera(playerhight, ShowTexture, cameraName,gender);                                  //越高模型越小
        modelTexture_1 = NewRoleControl1.ModelPlayer.GetCharacterTexture();
        Gender_pos1 = gender;
        // Work that needs the loaded model object is handed to Scheduler with a frame count of 1
        // and runs in OnFrame1.
        Scheduler.Instance.AddFrame(1, false, OnFrame1);
        
    }

    private void OnFrame1()
    {
        // If no model object exists under this seat's camera yet, the portrait texture is hidden
        // instead.
        string name = string.Format("CameraModel_{0}/ModelGameObject", roleId);
        GameObject Obj = GameObject.Find(name);
        if (Obj)
        {
            UITexture tex = Roletexture;
            tex.gameObject.SetActive(true);
            tex.height = 272;
            // Height is fixed at 272 and width follows the screen aspect: at 1920x1080 the width
            // is 272 * 1.777... = 483 after truncation.
            tex.width = (int)(272f * ((float)Screen.width / (float)Screen.height));
       
            NewRoleControl1.AvaManager.SetCharactorModel(NewRoleControl1.ModelPlayer.Character);
            // Only the room entry whose room_pos equals this seat's roleId dresses the model; each
            // equipped avatar item id is turned into an avatar and worn in list order.
            for (int i = 0; i <Singleton<RoomModule>.Instance.RoomAllRoleMessage.Count; i++)
            {
                if (Singleton<RoomModule>.Instance.RoomAllRoleMessage[i].room_pos == roleId)
                {
                    int count = Singleton<RoomModule>.Instance.RoomAllRoleMessage[i].b_info.avatar_equipped.item.Count;
                    for (int m = 0; m <count; m++)
                    {
                        NewRoleControl1.AvaManager.WearAvatar(NewRoleControl1.CreatAvatarbyKey((int)Singleton<RoomModule>.Instance.RoomAllRoleMessage[i].b_info.avatar_equipped.item[m].id));
                    }
                }
            }
            // The idle clip is played on the dressed model's Animation component, using the gender
            // saved in InitRole1Avatar.
            Animation ani = NewRoleControl1.AvaManager.CharactorModel.GetComponent<Animation>();
            playAni1.PlayIdleAni(ani, "idle", Gender_pos1);     
        }
        else if (!Obj)
        {
            Roletexture.gameObject.SetActive(false);
        }
    }




    /// <summary>
    /// Callback for LoadPhoto. A null texture falls back to a default portrait: the woman picture
    /// for Gender 0 and the man picture otherwise. The icon is sized 48 by 48 in every case.
    /// </summary>
    public void SetOneHeadTex(Texture2D vTex)
    {
        if (vTex == null)
        {
            if (RolePlayer.Gender == 0)
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mWomanPic;
            }
            else
            {
                vTex = MonoSingleton<UpLoadFileManager>.Instance.mManPic;
            }
        }
        RoleIcon.mainTexture = vTex;
        RoleIcon.width = 48;
        RoleIcon.height = 48;
    }

    public void RemoveAllani()
    {
        // Needs ShowRoleMessage to have run, since playAni1 is created there.
        playAni1.RemoveAni();
    }      
}
