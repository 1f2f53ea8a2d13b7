/*
 * Holds the game's compile-time settings in one static class: feature switches, server endpoints,
 * resource folder and prefab paths, names for UI, scenes, animations, sprites, sounds and XML
 * files, and numeric ids and server result codes. The class has no methods and no mutable fields,
 * so there is no shared state and no required call order. Every member is a const, which C# copies
 * into each caller at compile time, so an edited value only reaches code rebuilt against this
 * class. Several strings are composite format patterns for String.Format, and many are prefixes
 * ending in '/' or '_' that are meant to be joined with a further name.
 */
using UnityEngine;

/// <summary>
/// Global constant.
/// 这里请放置需要让全部游戏模块知道的常量定义
/// 特殊情况：需要算法运算的不要放在这里，请放在Const类
/// </summary>
public static class GlobalConst
{
 #region cheat


 /// <summary>
 /// Both cheat switches are const bool, so any if-statement on them is settled at compile time.
 /// With false, the guarded block must still compile, but the compiler reports it as unreachable.
 /// Flipping a flag therefore means a rebuild, not a runtime toggle.
 /// </summary>
 public const bool ISOUTNETVERSION = false;
 public const bool ISSHOWGM = false;
 #endregion
 /// <summary>
 /// Follows the same compile-time rule as the cheat switches. The bool switches in this block,
 /// ADJUSTUI included, are all false except UseNewEmailUI.
 /// </summary>
 public const bool GETFROMASSETBUNDLE = false;
 /// <summary>
 /// As a const int, 5 is copied into each caller when that caller compiles. Raising it to 6 changes
 /// behaviour only in code rebuilt after the edit; an assembly built earlier keeps reading 5.
 /// </summary>
 public const int VERSION_NUMBER = 5;//根据检查更新客户端启动的时候，获取的版本号，标识符切换资源
 public const bool OPENORRELEASE = false;
 public const bool ISSETICON = false;
 /// <summary>
 /// A const of enum type must name one of the enum's members. Changing the target platform means
 /// naming another PLATFORMTYPE member here and rebuilding; STOREPLATFORM below works the same way
 /// with StorePlatform.None.
 /// </summary>
 public const PLATFORMTYPE GAMEPLATFORM = PLATFORMTYPE.Android_360;
 public const bool NEEDANTIADDICION = false;
 public const bool UseNewEmailUI = true;
 public const int CMCCMMMAXPRI = 30;
 public const bool CLOSEPRIVILEGD = false;
 /// <summary>
 /// 调整UI参数判断如果是是true，用iphone5的参数调整UI  false，不调整就用最原始的参数
 /// </summary>
 public const bool ADJUSTUI = false;
 
 #region 服务器
 //关于图片上传下载配置
 public const string GLOBAL_UPLOADPHOTOIP = "http://api.game.example/uploadFile/ReceiveFile.php";
 /// <summary>
 /// Composite format pattern with two slots. In String.Format(GLOBAL_DOWNPHOTOIP, a, b), a fills
 /// the folder segment after upload/ and b fills the name just before the fixed ".png", so b should
 /// be passed without an extension.
 /// </summary>
 public const string GLOBAL_DOWNPHOTOIP = "http://api.game.example/uploadFile/upload/{0}/{1}.png";
 /// <summary>
 /// One slot, placed just before the fixed ".xml". The argument is the bare file name, such as an
 /// XML name from the xml-name group below, without an extension.
 /// </summary>
 public const string GLOBAL_DOWNXML = "http://api.game.example/uploadFile/XML/{0}.xml";
 //关于ASSETBUNDLE的Ip
 public const string GLOBAL_ASSETSIP = "http://203.0.113.10:8080/";
 /// <summary>
 /// Two slots fill the location parameter as "{0},{1}", in that order. String.Format renders
 /// numbers with the current culture, so under a culture whose decimal separator is a comma, each
 /// number would add an extra comma to the pair. Numbers pre-formatted with the invariant culture
 /// keep a single separator.
 /// </summary>
 public const string GLOBAL_LOCATIONAK = "http://api.map.baidu.com/geocoder/v2/?ak=YOUR_BAIDU_AK&callback=renderReverse&location={0},{1}&output=xml&pois=0";
 public const string GLOBAL_IOSPURCHASEVERIFY = "http://api.game.example/recharge/ios/verify.php";
 public const string GLOBAL_SERVERISOPEN = "http://api.game.example/proclamation.php";
 #endregion
 #region 资源文件夹
 /// <summary>
 /// Unlike the names in the xml-name group further down, this one already carries its ".xml"
 /// extension. DIR_XML + ASSETSLISTNAME yields the complete "XML/AssetsList.xml".
 /// </summary>
 public const string ASSETSLISTNAME = "AssetsList.xml";
 /// <summary>
 /// Each folder constant here ends in '/', so they chain by plain concatenation: DIR_ASSETBUNDLE +
 /// DIR_ANDROID gives "assetbundle_a/Android/". DIR_XML and DIR_RESOURCES_XML hold the same "XML/",
 /// so either produces the same path.
 /// </summary>
 public const string DIR_ASSETS = "Assets_a/";
 public const string DIR_ASSETBUNDLE = "assetbundle_a/";
 public const string DIR_ART = "Art_cd/";
 public const string DIR_XML = "XML/";
 public const string DIR_NPC = "NPC/";
 public const string DIR_ANDROID = "Android/";
 public const string DIR_IPHONE = "Iphone/";
 public const string DIR_EDITOR = "Editor/";
 public const string DIR_RESOURCES_XML = "XML/";
 #region 图片
 /// <summary>
 /// These icon folders also end in '/'. DIR_PROPICON + "x" gives "PropIcon/x", with no separator to
 /// add.
 /// </summary>
 public const string DIR_AVATARICON = "avatarICON/";
 public const string DIR_PROPICON = "PropIcon/";
 public const string DIR_COMMONICON = "CommonIcon/";
 #endregion
 #region 物品掉落,领奖等资源文件夹命名
 // \brief 命名规则：资源类型+"_";当资源为单个时：金币、钻石、血量优先购买为了区分"_"放在其文件夹"single"最后
 public const string DIR_GOLD_SINGLE = "gold";   //金币单个
 public const string DIR_SINGLE_DIAMOND = "diamond";   //钻石单个
 public const string DIR_SINGLE_ENOUGHHP = "enoughhp"; //血量优惠单个
 /// <summary>
 /// Unlike the other single-item names, this value already ends in 's', the suffix the plural names
 /// use. The plurals are formed as "gold" + "s" = "golds" (DIR_GOLD_MUTI) and "diamond" + "s" =
 /// "diamonds".
 /// </summary>
 public const string DIR_SINGLE_GIFT = "gifts";   //礼包单个
 //  资源为多个时：所有金币加"s"、钻石加"s"、道具加 "_"、卡片加 "_"；
 public const string DIR_GOLD_MUTI = "golds";    //金币多个
 public const string DIR_DIAMOND_MUTI = "diamonds"; //钻石多个
 #endregion
 #endregion

 #region 各种常量
 /// <summary>
 /// String.Format(TIMEPATTERN, 1, 5, 9) gives "1:05:09". The first field is unpadded; the other two
 /// use the D2 specifier, which pads to two digits. D2 is an integer format, so passing a float or
 /// double to those slots throws FormatException.
 /// </summary>
 public const string TIMEPATTERN = "{0}:{1:D2}:{2:D2}";	// 时间表达格式
 public const int RENAMEMONET = 100;					// 改名金额		
 public const int TEXTUREHEIGHT = 300;				// 头像高度
 public const int TEXTUREROOMHEIGHT = 272;			// 房间内头像高度
 /// <summary>
 /// Names and modes pair by number: GAMEMAP1NAME with mode 1, GAMEMAP2NAME with mode 2, and
 /// GAMEMAPRANDOM with mode 0. A zero-initialised mode field therefore reads as the random choice.
 /// GAMEMAPCOUNT counts only the two named maps.
 /// </summary>
 public const int GAMEMAPCOUNT = 2;					// 地图总数	
 public const string GAMEMAP1NAME = "map_1_1";		// 地图1的名字	
 public const string GAMEMAP2NAME = "map_2_1";		// 地图2的名字
 public const string GAMEMAPRANDOM = "random";		// 随机地图名
 public const int GAMEMAP1MODE = 1;					// 地图1的模式
 public const int GAMEMAP2MODE = 2;					// 地图2的模式
 public const int GAMEMAPRANDOMMODE = 0;				// 随机地图模式


 /// <summary>
 /// The three task states count down from 4 to 2, while the state numbers in the trailing labels
 /// count up from 1 to 3. The values 0 and 1 match none of these three constants.
 /// </summary>
 public const uint TASKSTATE_FINISHANDRECEIVE = 4;	// 任务状态1,已经完成，并且已经领取
 public const uint TASKSTATE_FINISH = 3; // 任务状态2,已完成，并且没有领取
 public const uint TASKSTATE_UNFINISH = 2; // 任务状态3,未完成
 /// <summary>
 /// 头像数据范围
 /// </summary>
 public const int HEADTEXTUREBYSEXMANMIN = 1;
 /// <summary>
 /// The male range ends at 200 and the female range starts at 201, so the two ranges meet without
 /// overlapping. With inclusive bounds each holds 200 ids (200 - 1 + 1 and 400 - 201 + 1), and a
 /// value of 150 falls in the first range.
 /// </summary>
 public const int HEADTEXTUREBYSEXMANMAX = 200;
 public const int HEADTEXTUREBYSEXWOMANMIN = 201;
 public const int HEADTEXTUREBYSEXWOMANMAX = 400;

 /// <summary>
 /// 购买房间内抽卡的钻石数
 /// </summary>
 public const int ROOMGETCARDPAY = 500;
 public const int BUTTONCOUNTDOWNTIME = 1;//按钮倒计时
 public const int GETFIVECARD = 5;//抽卡1
 public const int GETTWENTYCARD = 20;//抽卡2
 /// <summary>
 /// Declared as float, so a ratio such as 500 / MAXPROGRESSVALUE evaluates to 0.25. With an int
 /// here, that division would truncate to 0.
 /// </summary>
 public const float MAXPROGRESSVALUE = 2000;//破产进度条
 public const int MAXROBOTID = 100000; // 最大机器人ID
 public const int CDKEYLENGTH = 12; //cdkey 长度
 public const int EMAILCHARITEMSORTFCTOR = 99;//取到邮件物品的排序因子

 public const int BUY_ITEMID_MONTHCARD = 7;   // 月卡
 public const StorePlatform STOREPLATFORM = StorePlatform.None;
 /// <summary>
 /// 游戏养成条件
 /// </summary>
 public const int GAME_EASY_NEED_HP = 1;

 #region 游戏难度类型对应的玩家数量

 /// <summary>
 /// Going by the values: easy needs 1 HP, normal needs 2 HP and level 3, hard needs 3 HP and level
 /// 5. Each step up raises the HP requirement by one, and only the easy tier has no level value.
 /// </summary>
 public const int GAME_NORMAL_NEED_HP = 2;

 public const int GAME_NORMAL_NEED_LEVEL = 3;

 public const int GAME_HARD_NEED_HP = 3;

 public const int GAME_HARD_NEED_LEVEL = 5;
 #endregion

 public const int GetExtractItemInfoSessionID = 4896313; //请求抽卡花钱信息
 public const int FULL_DISCOUNT = 100;     //抽卡折扣
 public const int FLOWER_MAXNUMBER = 999;  //送花最大数量
 public const int FEEDBACKFULLTIMES = 3;   // 建议反馈次数
  /// \Brief 钻石解锁道具金额
 public const int UNLOCKFIRSTPROPDIAMOND  = 1000; //第一个道具
 /// <summary>
 /// The second unlock price, 2000, is twice the first (1000).
 /// </summary>
 public const int UNLOCKSECONDOPDIAMOND = 2000;
 public const int FOUR = 4;//数量4
 public const int FIVE = 5;//数量5
 
 public const int EQUIPPROPMAXNO = 6; // 最大道具栏第六个索引
 #region 装备卡
 public const int MAX_MAIL_COUNT = 500;
 /// <summary>
 /// The four equipment card ids are consecutive, 30035 through 30038. A range check over those
 /// bounds matches exactly these four cards.
 /// </summary>
 public const int ID_DEFENSECARD = 30035;//免过路费卡
 public const int ID_PROTECTCARD = 30036;//免路障卡
 public const int ID_DISCOUNTCARD = 30037;//5折过路费卡
 public const int ID_ESCAPECARD = 30038;//避免落监狱卡
 #endregion
 #endregion

 #region 物品
 /// <summary>
 /// The coin faces are 1 and 2, so a default int of 0 matches neither face.
 /// </summary>
 public const int COINFACEUP = 1;
 public const int COINFACEDOWN = 2;
 #endregion

 #region 角色贴图颜色
 /// <summary>
 /// Six colour suffixes, each starting with an underscore. Appending one gives names like "name" +
 /// PLAYERCOLOR_LAN = "name_lan". The same six colours recur below in the head, close, level, team
 /// and settlement sprite groups.
 /// </summary>
 public const string PLAYERCOLOR_LAN = "_lan";
 public const string PLAYERCOLOR_QIANLAN = "_qianlan";
 public const string PLAYERCOLOR_HONG = "_hong";
 public const string PLAYERCOLOR_FENHONG = "_fenhong";
 public const string PLAYERCOLOR_HUANG = "_huang";
 public const string PLAYERCOLOR_LV = "_lv";
 #endregion

 #region 游戏资源

 /// <summary>
 /// 建筑物
 /// </summary>
 public const string DIR_CITYBUILDINGS = "Prefabs_Building/";

 /// <summary>
 /// 建筑物贴图
 /// </summary>
 public const string DIR_CITYBUILDINGTEXTURES = "Prefabs_Building/BuildingTexture/BuildTextures";

 /// <summary>
 /// 建筑物贴图公园用的
 /// </summary>
 public const string DIR_CITYPARKTEXTURES = "Prefabs_Building/BuildingTexture/ParkTextures";

 /// <summary>
 /// 建筑物图标,ICON
 /// </summary>
 public const string DIR_BUILDINGICONTEXTURES = "Prefabs_Ui/BuildingIcon";

 /// <summary>
 /// 特效
 /// </summary>
 public const string DIR_EFFECT = "Prefabs_Effects/";

 /// <summary>
 /// 双倍路牌
 /// </summary>
 public const string DIR_DOUBLESIGN = "Prefabs_Building/Sign/sign_double";

 /// <summary>
 /// 镜像双倍路牌
 /// </summary>
 public const string DIR_DOUBLESIGNMIR = "Prefabs_Building/Sign/sign_double_mir";

 /// <summary>
 /// 奥运路牌
 /// </summary>
 public const string DIR_OLYMPICSIGN = "Prefabs_Building/Sign/sign_olym";

 /// <summary>
 /// 镜像奥运路牌
 /// </summary>
 public const string DIR_OLYMPICSIGNMIR = "Prefabs_Building/Sign/sign_olym_mir";

 /// <summary>
 /// //地标块建筑物移动特效
 /// </summary>
 public const string DIR_LANDMARKEFFECT = "Lanmarkeffect";

 /// <summary>
 /// 城市1路边假花草道具预制件
 /// </summary>
 public const string DIR_CITY1POSITION = "Pcity1";

 /// <summary>
 /// 城市2
 /// </summary>
 public const string DIR_CITY2POSITION = "Pcity2";

 /// <summary>
 /// 城市3路边假花草道具预制件
 /// </summary>
 public const string DIR_CITY3POSITION = "Pcity3";

 /// <summary>
 /// 城市4路边假花草道具预制件
 /// </summary>
 public const string DIR_CITY4POSITION = "Pcity4";

 /// <summary>
 /// 双倍特效
 /// </summary>
 public const string DIR_DOUBLEEFFECT = "DoubleEffect";

 /// <summary>
 /// 奥运盖楼
 /// </summary>
 public const string DIR_OLYMPICEFFECT = "OlympicEffect";

 /// <summary>
 /// 卡片模型,卡片框(十字扎弗3种状态)
 /// </summary>
 public const string DIR_CARD1 = "Cards/Card1";
 /// <summary>
 /// The card paths differ only in the final digit: "Cards/Card" + n for n = 1 to 4 reproduces
 /// DIR_CARD1 to DIR_CARD4.
 /// </summary>
 public const string DIR_CARD2 = "Cards/Card2";
 public const string DIR_CARD3 = "Cards/Card3";
 public const string DIR_CARD4 = "Cards/Card4";

 /// <summary>
 /// 小游戏model路径
 /// </summary>
 public const string DIR_MINIGAMEPRE = "Prefabs_Model/MiniGame";
 /// <summary>
 /// 商品物品图片路径Prefabs_UI/ItemPrefabs/StoreItem
 /// </summary>
 public const string DIR_TEXTURE_STOREITEM = "Textures/StoreItem/";

 #endregion

 #region 即时刷新用到的方法
 /// <summary>
 /// Each value holds a method name as a plain string. The compiler does not check it, and renaming
 /// a method with a refactoring tool does not update it, so each string must stay equal to the
 /// method it names, case included.
 /// </summary>
 public const string FUNCTIONNAME_ROLLUPDATE = "RollUpdate";//滚色子
 public const string FUNCTIONNAME_UPDATETIME = "UpdateTime";//自己或者对手更新倒计时
 public const string FUNCTIONNAME_STARTUPDATE = "StartUpdate";//开始DODO秀
 public const string FUNCTIONNAME_AIRPORTUPDATE = "AirportUpdate";//机场位置选择
 public const string FUNCTIONNAME_OLYMPICUPDATE = "OlympicUpdate";//奥运会位置选择
 public const string FUNCTIONNAME_SELLLANDUPDATE = "UpDateSellLand";//卖地抉择
 public const string FUNCTIONNAME_CHANCEEXCHANGECHOOSEMYCITYUPDATE = "Update_ExchangeChooseMyCity";//交换机会交换地块的选择
 public const string FUNCTIONNAME_CHANCEEXCHANGECHOOSEENEMYCITYUPDATE = "Update_ExchangeChooseEnemyCity";//交换机会交换地块的选择
 public const string FUNCTIONNAME_CHANCEFORCESELLCITYUPDATE = "Update_ForceSellCity";//强制出售机会地块的选择
 public const string FUNCTIONNAME_CHANCEEARTHQUAKEUPDATE = "Update_DemolitionBuilding";//地震机会得摧毁建筑的选择
 public const string FUNCTIONNAME_CHANCEPOWEROUTAGESUPDATE = "Update_FreeToll";//断电机会免过路费的地块选择
 public const string FUNCTIONNAME_CHANCESANDSTORMUPDATE = "Update_ThirtyPercentOffToll";//沙尘暴六折过路费的地块选择
 public const string FUNCTIONNAME_CHANCEDONATECITYUPDATE = "Update_DonateCity";//捐赠机会可捐赠的地块选择
 public const string FUNCTIONNAME_NPCRANDOMTALKTIMER = "NPCRandomTalkTimer";//NPC随机说话计时器
 #endregion
 #region 各种预设(驱动copy、etc...)

 /// <summary>
 /// Unlike the '/'-terminated folder prefixes above, these are complete resource paths with nothing
 /// left to append.
 /// </summary>
 public const string DIR_PROPSPREFABS = "Prefabs_Ui/ItemPrefabs/Props";//游戏中道具预设

 public const string DIR_DEDUCTHPITEM = "Prefabs_Ui/ItemPrefabs/DeductHPItem";         //扣血动画预设

 public const string DIR_WARNING1 = "Prefabs_Ui/ItemPrefabs/Warning1";                 //警告特效预设1
 public const string DIR_WARNING2 = "Prefabs_Ui/ItemPrefabs/Warning2";                 //警告特效预设2
 public const string DIR_HPEFFECT = "Prefabs_Ui/ItemPrefabs/HPEffect";                 //血量特效
 public const string DIR_CHAINDOUBLE = "Prefabs_Ui/ItemPrefabs/Chaindouble";           //连化双倍
 public const string DIR_OLYMPICDOUBLE = "Prefabs_Ui/ItemPrefabs/Olympicdouble";       //奥运双倍
 /// <summary>
 /// Two map textures, Map_01 and Map_02, the same number as GAMEMAPCOUNT.
 /// </summary>
 public const string DIR_MAP01TEX = "Map/Map_01";
 public const string DIR_MAP02TEX = "Map/Map_02";
 public const string DIR_AnnouncementItem = "Prefabs_Ui/ItemPrefabs/AnnouncementInfoItem";
 #endregion		

 #region 商品道具色
 /// <summary>
 /// Each pattern wraps its single slot between a fixed opening tag and "[-]".
 /// String.Format(STOREITEMCOLOR, "Gold") gives "[fec647]Gold[-]". Only the pattern's own braces
 /// count as placeholders, so braces inside the argument are copied as is.
 /// </summary>
 public const string STOREITEMCOLOR = "[fec647]{0}[-]";
 public const string ADDATTRIBUTECOLOR = "[ffcc33]{0}[-]";
 public const string MINUSATTRIBUTECOLOR = "[ff0000]{0}[-]";
 #endregion

 #region 角色动画状态常量
 /// <summary>
 /// ANITYPE_IDLE is the common stem of the numbered idle clips: "idle" + "01" gives "idle01", the
 /// value of ANINAME_MALE_IDLE01.
 /// </summary>
 public const string ANITYPE_IDLE = "idle";
 public const string ANINAME_COINROLLOVER = "rollingover";
 /// <summary>
 /// The plane clips share their strings with EFF_PLANEDOWN ("DC-FJ01") and EFF_PLANEFLY ("DC-FJ02")
 /// further down, so renaming one of these clips affects both groups.
 /// </summary>
 public const string ANINAME_PLANEDOWN = "DC-FJ01";
 public const string ANINAME_PLANETAKEOFF = "DC-FJ02";
 /// <summary>
 /// Male idles run from idle01 to idle05, five clips, matching ANIINFO_MALE_IDLENUM = 5. "idle0" +
 /// n for n = 1 to 5 rebuilds them.
 /// </summary>
 public const string ANINAME_MALE_IDLE01 = "idle01";
 public const string ANINAME_MALE_IDLE02 = "idle02";
 public const string ANINAME_MALE_IDLE03 = "idle03";

 public const string ANINAME_MALE_IDLE04 = "idle04";
 public const string ANINAME_MALE_IDLE05 = "idle05";
 public const string ANINAME_MALE_LOST1 = "benefitlost1";
 public const string ANINAME_MALE_LOST2 = "benefitlost2";
 public const string ANINAME_MALE_EARNING1 = "earning1";
 public const string ANINAME_MALE_EARNING2 = "earning2";
 public const string ANINAME_MALE_GOBROKE = "gobroke";
 public const string ANINAME_MALE_GOTOJAIL = "gotojail";
 public const string ANINAME_MALE_THROWDICE1 = "throwthedice1";
 public const string ANINAME_MALE_THROWDICE2 = "throwthedice2";
 public const string ANINAME_MALE_THROWDICE3 = "throwthedice3";
 public const string ANINAME_MALE_THROWDICE4 = "throwthedice4";
 public const string ANINAME_MALE_WALKA = "walk_a";
 public const string ANINAME_MALE_WALKB = "walk_b";
 public const string ANINAME_MALE_WALKC = "walk_c";
 /// <summary>
 /// The female clip names are the same strings as the male ones. Female idles stop at idle03,
 /// matching ANIINFO_FEMALE_IDLENUM = 3.
 /// </summary>
 public const string ANINAME_FEMALE_IDLE01 = "idle01";
 public const string ANINAME_FEMALE_IDLE02 = "idle02";

 public const string ANINAME_FEMALE_IDLE03 = "idle03";
 public const string ANINAME_FEMALE_LOST1 = "benefitlost1";
 public const string ANINAME_FEMALE_LOST2 = "benefitlost2";
 public const string ANINAME_FEMALE_EARNING1 = "earning1";
 public const string ANINAME_FEMALE_EARNING2 = "earning2";
 public const string ANINAME_FEMALE_GOBROKE = "gobroke";
 public const string ANINAME_FEMALE_GOTOJAIL = "gotojail";
 public const string ANINAME_FEMALE_THROWDICE1 = "throwthedice1";
 public const string ANINAME_FEMALE_THROWDICE2 = "throwthedice2";
 public const string ANINAME_FEMALE_THROWDICE3 = "throwthedice3";
 public const string ANINAME_FEMALE_THROWDICE4 = "throwthedice4";
 public const string ANINAME_FEMALE_WALKA = "walk_a";
 public const string ANINAME_FEMALE_WALKB = "walk_b";
 public const string ANINAME_FEMALE_WALKC = "walk_c";
 /// <summary>
 /// The two states differ in case as well as wording ("Online" versus "notonline"), so an exact,
 /// case-sensitive string comparison must use these values unchanged.
 /// </summary>
 public const string ATINAME_ONLINE = "Online";
 public const string ATINAME_NOTONLINE = "notonline";

 /// <summary>
 /// 玩家动画信息
 /// </summary>
 public const int ANIINFO_FEMALE_IDLENUM = 3;
 /// <summary>
 /// Each count matches the numbered clips above. Male idle is 5 and female idle is 3; both roll
 /// counts are 4 (throwthedice1 to 4); earn and lost are 2 each (earning1 to 2, benefitlost1 to 2).
 /// A pick such as 1 + random(count) stays within the existing names.
 /// </summary>
 public const int ANIINFO_MALE_IDLENUM = 5;
 public const int ANIINFO_FEMALE_ROLLNUM = 4;
 public const int ANIINFO_MALE_ROLLNUM = 4;
 public const int ANIINFO_FEMALE_EARNNUM = 2;
 public const int ANIINFO_MALE_EARNNUM = 2;
 public const int ANIINFO_FEMALE_LOSTNUM = 2;
 public const int ANIINFO_MALE_LOSTNUM = 2;
 public const float ANIINFO_WALKSPEED = 2.0f;

 #endregion

 #region 各种界面名字
 /// <summary>
 /// 界面名字
 /// </summary>
 public const string DIR_UINAME_LOGOUI = "LogoUI";
 /// <summary>
 /// The UI names carry no folder. DIR_UI_PREFABS + DIR_UINAME_HALLUI gives
 /// "Prefabs_UI/UIScene/HallUI", and DIR_UI_PREFABS_IOS + the same name gives the path under
 /// "IOS/".
 /// </summary>
 public const string DIR_UINAME_CHECHUPDATEUI = "CheckUpdateUI";
 public const string DIR_UINAME_LOGINUI = "LoginUI";
 public const string DIR_UINAME_LOADINGUI = "LoadingUI";
 public const string DIR_UINAME_HALLUI = "HallUI";
 public const string DIR_UINAME_ROOMUI = "RoomUI";
 public const string DIR_UINAME_SHADE = "ShadeUI";
 public const string DIR_UINAME_LEVELUP = "LevelUpUI";
 public const string DIR_UINAME_GAMEUI = "GameUI";
 public const string DIR_UINAME_RESULTUI = "ResultUI";
 public const string DIR_UINAME_FRIENDUI = "FriendUI";
 public const string DIR_UINAME_FASHIONUI = "FashionUI";
 public const string DIR_UINAME_PROPUI = "PropUI";
 public const string DIR_UINAME_CHOOSEGAMETYPEUI = "ChooseGameTypeUI";
 public const string DIR_UINAME_CHATUI = "ChatUI"; //聊天界面名
 public const string DIR_UINAME_HINTUI = "HintUI"; //对话框界面名
 public const string DIR_UINAME_ROLEMESSAGEUI = "RoleMessageUI";//个人信息
 public const string DIR_UINAME_ROOMUIPROPUI = "RoomUIPropUI";//房间内道具favoriteinformationui
 public const string DIR_UINAME_EMAILUI = "EmailUI";//邮件界面
 public const string DIR_UINAME_SETTINGSUI = "SystemSettingsUI";//系统设置界面
 public const string DIR_UINAME_SETTINGINFO = "PersonalInfoSettingUI";//游戏设置界面
 public const string DIR_UINAME_STOREUI = "StoreUI";//商店界面
 public const string DIR_UINAME_MESSAGEBOX = "MessageBoxUI";//提示框界面
 public const string DIR_UINAME_MESSAGETWOCHOOSEBOX = "MessageTwochooseUI";//提示二选一框界面
 public const string DIR_UINAME_EQUIPDUEUI = "EquipDueUI";//装备时效性界面
 public const string DIR_UINAME_NOTICEUI = "NoticeUI";//公告界面
 public const string DIR_UINAME_FASHIONMODEL = "FashionModelUIControl";//时装模型界面
 public const string DIR_UINAME_HEADPROTRAITS = "HeadPortraitsUI";//头像界面
 public const string DIR_UINAME_HEALTHYUI = "HealthyUI";//防沉迷
 public const string DIR_UINAME_TASKUI = "TaskUI";//成就任务
 public const string DIR_UINAME_NEWEMAILUI = "NewEmailUI";
 public const string DIR_UINAME_ACTIVITYUI = "ActivityUI";
 public const string DIR_UINAME_PICTURENOTICEUI = "PictureNoticeUI";//图片公告

 /// <summary>
 /// A plain object name ending in "_0", not a resource path.
 /// </summary>
 public const string DIR_UI_CAMERAMODEL_0 = "CameraModel_0";    //玩家模型镜头位置
 public const string DIR_UINAME_WAITUI = "WaitUI";
 public const string DIR_UINAME_SERVERISOPEN = "ServerIsOpenUI";
 public const string DIR_UINAME_PVEUI = "PVEUI";
 public const string DIR_UINAME_PVEHELPUI = "PVEHelp";
 #endregion

 #region 各种场景名

 /// <summary>
 /// 场景名字
 /// </summary>
 public const string SCENE_BOOT = "Boot";
 /// <summary>
 /// GameScene1 and GameScene2 line up with the two maps. The guide scenes are numbered 1 to 5, so
 /// "NewGuideGameScene" + n rebuilds them. Unity loads a scene by name only if that exact name is
 /// in the build's scene list.
 /// </summary>
 public const string SCENE_GAME1 = "GameScene1";
 public const string SCENE_GAME2 = "GameScene2";
 public const string SCENE_HALL = "HallScene";
 public const string SCENE_GAMEGUIDE1 = "NewGuideGameScene1";
 public const string SCENE_GAMEGUIDE2 = "NewGuideGameScene2";
 public const string SCENE_GAMEGUIDE3 = "NewGuideGameScene3";
 public const string SCENE_GAMEGUIDE4 = "NewGuideGameScene4";
 public const string SCENE_GAMEGUIDE5 = "NewGuideGameScene5";
 #endregion      

 #region 各种预制体预设体名字

 //UIPrefabs
 public const string DIR_UI_HALLFRIENDDETAILSUI = "Prefabs_UI/UIScene/HallFriendDetailsUI";
 /// <summary>
 /// Full resource paths under "Prefabs_UI/". Only DIR_UI_CARD, DIR_UI_PREFABS, DIR_UI_PREFABS_IOS
 /// and DIR_UI_LANDMARKICON below are prefixes meant to take a further name.
 /// </summary>
 public const string DIR_UI_HINTITEM = "Prefabs_UI/ItemPrefabs/HintObjItem";
 public const string DIR_UI_CARDFRAME1 = "Prefabs_UI/Chancecard/ka_jin";
 public const string DIR_UI_CARDFRAME2 = "Prefabs_UI/Chancecard/ka_yin";
 public const string DIR_UI_CARDFRAME3 = "Prefabs_UI/Chancecard/ka_pu";
 /// <summary>
 /// Ends in '_' rather than '/'. DIR_UI_CARD + 7 gives "Prefabs_UI/Chancecard/cardtexture_7", with
 /// the int turned to text by the concatenation.
 /// </summary>
 public const string DIR_UI_CARD = "Prefabs_UI/Chancecard/cardtexture_";
 public const string DIR_UI_PREFABS = "Prefabs_UI/UIScene/";
 public const string DIR_UI_PREFABS_IOS = "Prefabs_UI/UIScene/IOS/";
 public const string DIR_UI_UISYSTEM = "Prefabs_UI/UIScene/UISystem";
 /// <summary>
 /// A slash-separated chain of child object names, the form Unity's Transform.Find accepts for
 /// walking nested children. It is not a resource path.
 /// </summary>
 public const string DIR_UI_UISYSTEMPAR = "UISystem/Camera/Anchor/Panel";
 public const string DIR_UI_RANKITEM = "Prefabs_UI/ItemPrefabs/RankItem";
 public const string DIR_UI_RANKDETIALITEM = "Prefabs_UI/ItemPrefabs/RankDetialItem";
 public const string DIR_UI_SCOREDETIALITEM = "Prefabs_UI/ItemPrefabs/RankScoreItem";
 public const string DIR_UI_DCTL = "Prefabs_Effects/DCTL01";
 public const string DIR_UI_STRENGTHEFFECT = "Prefabs_Effects/strengtheffect";//强化DCTL
 public const string DIR_UI_FukaSTRENGTHEFFECT = "Prefabs_Effects/Fukastrength";//强化成功
 public const string DIR_UI_CHOUKA = "Prefabs_Effects/Choukaeffect";
 public const string DIR_UI_TRANSITIONUI = "Prefabs_UI/ItemPrefabs/Transition";
 public const string DIR_UI_FRIENDNEARBY = "Prefabs_UI/ItemPrefabs/FriendNearBy";
 public const string DIR_UI_MYFRIEND = "Prefabs_UI/ItemPrefabs/MyFriend";
 public const string DIR_UI_CUSTOMITEM = "Prefabs_UI/ItemPrefabs/CustomItem";
 public const string DIR_UI_MSGITEM = "Prefabs_UI/ItemPrefabs/MsgItem";
 public const string DIR_UI_EXPRESSIONITEM = "Prefabs_UI/ItemPrefabs/ExpressionItem";
 public const string DIR_UI_COMMONLAGEITEM = "Prefabs_UI/ItemPrefabs/CommonLageItem";
 public const string DIR_UI_ROOMCHATTEXT = "Prefabs_UI/ItemPrefabs/RoomChatText";
 public const string DIR_UI_BUBBLEINFOTEXT = "Prefabs_UI/ItemPrefabs/BubbleInfoText";
 public const string DIR_UI_CLOTHINGITEMS = "Prefabs_UI/ItemPrefabs/Clothingitems";
 public const string DIR_UI_OTHERITEMS = "Prefabs_UI/ItemPrefabs/Otheritems";
 public const string DIR_UI_DECORATEITEMS = "Prefabs_UI/ItemPrefabs/Decorateitems";//服饰物品
 public const string DIR_UI_EMAILITEM = "Prefabs_UI/ItemPrefabs/EmailItem";
 public const string DIR_UI_MAILRECORDMSGITEM = "Prefabs_UI/ItemPrefabs/MailRecordMsgItem";
 public const string DIR_UI_MSGRECORDITEM = "Prefabs_UI/ItemPrefabs/MsgRecordItem";
 public const string DIR_UI_MAILGIFTITEM = "Prefabs_UI/ItemPrefabs/MailGiftItem";
 public const string DIR_UI_INVITEINROOM = "Prefabs_UI/ItemPrefabs/RoomInviteFriendItem";//邀请好友面板加载
 public const string DIR_UI_INVITEEDTIP = "Prefabs_UI/ItemPrefabs/InviteedTips";//好友不在线提示
 public const string DIR_UI_BUYLIST = "Prefabs_UI/ItemPrefabs/BuyListItem";//购买列表
 public const string DIR_UI_STOREITEM = "Prefabs_UI/ItemPrefabs/StoreItem";//商品道具
 public const string DIR_UI_MONEYMODEL = "Prefabs_Effects/MoneyEffect/MoneyModel";
 public const string DIR_UI_PLAYERTIPS = "Prefabs_UI/ItemPrefabs/PlayerTips";//玩家对话框
 public const string DIR_UI_PLAYERCURRPOS = "Prefabs_UI/ItemPrefabs/PlayerCurrentPos";//玩家的当前站的位置
 public const string DIR_UI_PLAYERTARGETPOS = "Prefabs_UI/ItemPrefabs/PlayerTargetPos";//玩家的当前目标位置
 public const string DIR_UI_PLAYERRECOMMONDPOS = "Prefabs_UI/ItemPrefabs/PlayerRecommondPos";//玩家的推荐目标位置
 public const string DIR_UI_GUIDEPLAYERTARGETPOS = "Prefabs_UI/ItemPrefabs/GuidePlayerTargetPos";//玩家的新手引导目标位置
 public const string DIR_UI_RECOMMENDPOS = "Prefabs_UI/ItemPrefabs/PlayerSignCeil";//玩家签到的位置
 public const string DIR_UI_CEILTIPS = "Prefabs_UI/ItemPrefabs/CeilTips";//玩家经过的地块信息
 public const string DIR_UI_DOUBLETOILL = "Prefabs_UI/ItemPrefabs/DoubleToll";//双倍过路费
 /// <summary>
 /// One slot at the end: String.Format(DIR_UI_PLAYERMONEYMODEL, 2) gives
 /// "Prefabs_Effects/MoneyEffect/MoneyModel2". DIR_UI_MONEYMODEL above is the same path without any
 /// suffix.
 /// </summary>
 public const string DIR_UI_PLAYERMONEYMODEL = "Prefabs_Effects/MoneyEffect/MoneyModel{0}";
 public const string DIR_UI_LANDMARKICON = "Prefabs_UI/LandMarkIcon/";
 public const string DIR_UI_MYCHESTITEMS = "Prefabs_UI/ItemPrefabs/MyChestitems";//背包中的装备预制件
 public const string DIR_UI_FASHIONMODEL = "Prefabs_UI/UIScene/FashionModel";
 /// <summary>
 /// String.Format(DIR_TEXTURE_HEAD, "man") gives "Textures/Head/man". TEXTURE_MANHEADPIC and
 /// TEXTURE_WOMANHEADPIC hold such default names.
 /// </summary>
 public const string DIR_TEXTURE_HEAD = "Textures/Head/{0}";
 public const string TEXTURE_CARDINROOM = "Prefabs_UI/Chancecard/button";//新增购买卡片按钮默认模型
 public const string DIR_UI_CHARM = "Prefabs_UI/ItemPrefabs/charm";//魅力榜排名预设物体
 //新版成就任务
 public const string DIR_UI_LATESTACTIVITY = "Prefabs_UI/ItemPrefabs/LatestActivityItem";//最新活动
 public const string DIR_UI_MAJOROBJECTIVES = "Prefabs_UI/ItemPrefabs/MajorObjectivesItem";//主要目标
 public const string DIR_UI_DAILYTASK = "Prefabs_UI/ItemPrefabs/NapiFeladatlistaItem";//每日任务
 public const string DIR_UI_SIGNIN = "Prefabs_UI/ItemPrefabs/signInItem";//签到
 public const string DIR_UI_TASKAWARDAVATAR = "Prefabs_UI/ItemPrefabs/TaskAwardAvatar"; //任务领取奖励（时装） 
 public const string DIR_UI_TASKAWARDPROP = "Prefabs_UI/ItemPrefabs/TaskAwardProp";//任务领取奖励（道具）
 public const string DIR_UI_TASKAWARDDIAMONDANDGOLD = "Prefabs_UI/ItemPrefabs/TaskAwardDiamondAndGold";//任务领取奖励（钻石和金币）
 //Prefabs_Model
 public const string DIR_UI_CAMERAOBJ = "Prefabs_Model/ModelCamera";
 public const string DIR_UI_FEMALE_MODEL = "Prefabs_Model/female_model";
 public const string DIR_UI_MALE_MODEL = "Prefabs_Model/male_model";
 /// <summary>
 /// A bare object name, not a path.
 /// </summary>
 public const string DIR_UI_MODELGAMEOBJ = "ModelGameObject";
 public const string DIR_UI_EQUIPDUEITEM = "Prefabs_UI/ItemPrefabs/EquipDueItem";//装备时效性
 public const string DIR_UI_NOTICEITEM = "Prefabs_UI/ItemPrefabs/NoticeItem";//公告
 //skillBook
 public const string DIR_UI_SKILL_P1 = "Prefabs_Ui/ItemPrefabs/Skill/P1Skill";//道具册
 /// <summary>
 /// The four skill prefabs differ only in the digit after "P": "Prefabs_Ui/ItemPrefabs/Skill/P" + n
 /// + "Skill" for n = 1 to 4.
 /// </summary>
 public const string DIR_UI_SKILL_P2 = "Prefabs_Ui/ItemPrefabs/Skill/P2Skill";//道具册
 public const string DIR_UI_SKILL_P3 = "Prefabs_Ui/ItemPrefabs/Skill/P3Skill";//道具册
 public const string DIR_UI_SKILL_P4 = "Prefabs_Ui/ItemPrefabs/Skill/P4Skill";//道具册
 public const string DIR_UI_PLAYERUPICON = "Prefabs_UI/ItemPrefabs/PlayerIcon";//玩家头像ICON
 public const string DIR_UI_DICENUM = "Prefabs_UI/ItemPrefabs/DiceNum";//色子描述预设
 public const string DIR_UI_FORCEBUYEFF = "Prefabs_UI/ItemPrefabs/ForceBuyEff";//强制买地特效
 public const string DIR_UI_DONATEEFF = "Prefabs_UI/ItemPrefabs/DonateEff";//捐赠特效
 public const string DIR_UI_EXCHANGEEFF = "Prefabs_UI/ItemPrefabs/ExchangeEff";//交换地块特效
 public const string DIR_UI_MSGITEMFACE = "Prefabs_UI/ItemPrefabs/MsgItemFace";//私聊表情
 public const string DIR_UI_MSGITEMTEXT = "Prefabs_UI/ItemPrefabs/MsgItemText";//私聊文本
 public const string DIR_UI_POWEROUTAGEROUND = "Prefabs_UI/ItemPrefabs/PowerOutage";//断电轮次信息
 public const string DIR_UI_SANDSTORMROUND = "Prefabs_UI/ItemPrefabs/SandStorm";//沙尘暴轮次信息
 public const string DIR_UI_SELLLANDTIPS = "Prefabs_UI/ItemPrefabs/SellLandCeilTips";//被强制出售地块信息
 public const string DIR_UI_STARTDOUBLEAREA = "Prefabs_UI/ItemPrefabs/StartDoubleArea";//双倍路段
 public const string DIR_UI_PAYMONEYTIPS = "Prefabs_UI/ItemPrefabs/PlayerPayMoneyTips";//玩家过路费
 public const string DIR_UI_GETMONEYTIPS = "Prefabs_UI/ItemPrefabs/PlayerGetMoneyTips";//玩家获得金额
 public const string DIR_UI_MONEYNUMTIPS = "Prefabs_UI/ItemPrefabs/MoneyNum";//玩家金额
 public const string DIR_UI_PVETOLLGATE = "Prefabs_UI/ItemPrefabs/Tollgateitem";//关卡
 public const string DIR_UI_PVENEWBIEGUIDEITEM = "Prefabs_UI/ItemPrefabs/NewbieGuideLVItem";//新手引导关卡
 //PVE关卡图片
 public const string DIR_TEXTURE_PVELVACTIVITY = "Textures/PVE/ActivityBG";
 public const string DIR_TEXTURE_PVELVELITE = "Textures/PVE/EliteBG";
 public const string DIR_TEXTURE_PVELVNORMAL = "Textures/PVE/NormalBG";
 /// <summary>
 /// One slot for the background name: String.Format(DIR_TEXTURE_PVELEVELBG, "NormalBG") gives the
 /// same text as DIR_TEXTURE_PVELVNORMAL.
 /// </summary>
 public const string DIR_TEXTURE_PVELEVELBG = "Textures/PVE/{0}";

 /// <summary>
 /// Each Select texture pairs with the BG texture of the same tier by replacing "BG" with "Select",
 /// e.g. NormalBG with NormalSelect.
 /// </summary>
 public const string DIR_TEXTURE_PVELVACTIVITYSELECT = "Textures/PVE/ActivitySelect";
 public const string DIR_TEXTURE_PVELVELITESELECT = "Textures/PVE/EliteSelect";
 public const string DIR_TEXTURE_PVELVNORMALSELECT = "Textures/PVE/NormalSelect";

 public const string DIR_TEXTURE_PVEBG = "Textures/PVE/PveBG";
 public const string DIR_TEXTURE_PVENEWBIEGUIDEBG = "Textures/PVE/PveBG2";

 #endregion

 #region 各种xml文件名

 /// <summary>
 /// xml文件名
 /// </summary>	
 public const string DIR_NOTICEXMLNAME = "Notice_Events";//公告事件
 /// <summary>
 /// XML names are bare, without ".xml" or a folder, unlike ASSETSLISTNAME, which carries its
 /// extension.
 /// </summary>
 public const string DIR_XML_TIPS = "Tips";//提示类
 public const string DIR_XML_CARD = "ItemRandom";
 public const string DIR_XML_MAPDATA = "map_management";//地图
 /// <summary>
 /// "map_1_1" and "map_2_1" are the same strings as GAMEMAP1NAME and GAMEMAP2NAME, so one name
 /// serves both the map and its XML data. The map XML names follow "map_" + a + "_" + b.
 /// </summary>
 public const string DIR_XML_MAP_1_1 = "map_1_1";
 public const string DIR_XML_MAP_1_2 = "map_1_2";
 public const string DIR_XML_MAP_2_1 = "map_2_1";
 public const string DIR_XML_MAP_2_2 = "map_2_2";
 public const string DIR_XML_MAP_3_1 = "map_3_1";
 public const string DIR_XML_MAP_3_2 = "map_3_2";
 public const string DIR_XML_PVE_NPC = "PVENpcConfig";//PVENpc配置
 public const string DIR_XML_PVE_LEVEL = "PVELevelConfig"; //PVE关卡配置
 public const string DIR_XML_PVE_DROP = "PVEDropConfig"; //掉落配置
 public const string DIR_XML_PVE_DIALOG = "talk"; //对话配置
 public const string DIR_XML_PVE_START = "PVEGameInitConfig"; //PVE初始化配置
 public const string DIR_XML_PVE_DUNGEON = "PVEDungeonConfig"; //Boss选择配置
 public const string DIR_XML_LEVELGUIDE = "LevelGuide";
 public const string DIR_XML_PROP = "item"; //道具游戏中展示
 public const string DIR_XML_PROPSKILL = "ItemSkill"; //道具技能玩家中展示
 public const string DIR_XML_PROPGETCARDCOST = "extractItem";  //道具获取花钱
 public const string DIR_XML_AVATAR = "Avatar";  //时装
 public const string DIR_XML_COMMONLANGUAGE = "CommonLanguage"; // 常用语
 public const string DIR_XML_SMILIES = "Smilies"; // 常用表情
 public const string DIR_XML_STORE = "Store"; // 商店
 /// <summary>
 /// Three per-platform store files share the prefix "client_store_" and differ only in the suffix:
 /// Android, IOS or MM.
 /// </summary>
 public const string DIR_XML_STORE_ANDROID = "client_store_Android"; // 安卓商店
 public const string DIR_XML_STORE_IOS = "client_store_IOS"; // IOS商店
 public const string DIR_XML_STORE_MM = "client_store_MM"; //MM商店
 public const string DIR_XML_LONGINSERVERDATA = "ServerIpAndEndpoint"; //登录服务器配置信息
 public const string DIR_XML_GAMEPLAYERTIPS = "gametips"; //游戏中获取提示
 public const string DIR_XML_SENDMAILFLOWERCONFIG = "flowerPrice";//送花配置
 public const string DIR_XML_CARDINROOM = "ItemInRoom";//getCardin玩家购买一次
 public const string DIR_XML_ENTERGAME = "EnterGame";//进入游戏配置
 public const string DIR_XML_PVPMAP = "map_management_PVP"; //PVP地图配置
 public const string DIR_XML_ENTERSIGLEGAME = "singlegetgold"; //进入单机地图配置
 public const string DIR_XML_PROPATTRIBUTE = "itemGrow";    //道具成长属性配置
 public const string DIR_XML_PROPVICEEXP = "ItemExp";       //道具副等级
 public const string DIR_XML_Charm = "Charm";              //魅力消费奖励
 public const string DIR_XML_Honour = "Honour";            //荣誉消费奖励
 public const string DIR_XML_Rolelevel = "role";
 public const string DIR_XML_TASK_DAILY = "daily_task";//任务之每日任务
 public const string DIR_XML_TASK_MAIN = "main_task";//星星的主线任务
 public const string DIR_XML_SIGN_TASK = "sign_task";//签到任务
 public const string DIR_XML_LOGINCHOOSEAVATAR = "LoginChooseavatar";//取得一系列的图片
 public const string DIR_XML_SENDMAILMESSAGE = "SendMailMessage"; //邮件发送的信息
 public const string DIR_XML_RANKDETIAL = "RankAwardClient";//排行榜
 #endregion

 #region 各种贴图名及颜色

 /// <summary>
 /// The three rank textures follow "zjm" + (31 + rank): RANK_FIRST = 1 gives "zjm32" and
 /// RANK_THIRDLY = 3 gives "zjm34".
 /// </summary>
 public const string TEXTURE_RANK_FIRST = "zjm32";
 public const string TEXTURE_RANK_SECOND = "zjm33";
 public const string TEXTURE_RANK_THIRDLY = "zjm34";
 /// <summary>
 /// 头像及性别图片的
 /// </summary>
 public const string TEXTURE_SEX_MAN = "iconBoy";
 public const string TEXTURE_SEX_WOMAN = "iconGirl";
 public const string TEXTURE_MAIL_UNREAD = "buttonD_XJ";//邮件未读label
 public const string TEXTURE_MAIL_READ = "buttonYX03";//邮件已读label
 public const string TEXTURE_MANHEADPIC = "man";//男默认头像
 public const string TEXTURE_WOMANHEADPIC = "woman";//女默认头像

 /// <summary>
 /// These values repeat ATLAS_ADDFRIEND_ED ("buttonTJHY03") and ATLAS_ADDFRIEND ("buttonTJHY01")
 /// below, so both pairs name the same two sprites.
 /// </summary>
 public const string ISFRIENDBG = "buttonTJHY03";
 public const string NOTFRIENDBG = "buttonTJHY01";

 public const string ATLAS_SEX_MAN = "buttonXB_BOY01";                     //性别分类男
 public const string ATLAS_SEX_WOMAN = "buttonXB_GIRL01";                  //性别分类女
 public const string ATLAS_SEX_ALL = "buttonXB_ALL01";                     //性别分类 所有
 public const string ATLAS_RANK_CHARM = "buttonM_ML01";                    //排行榜 魅力
 public const string ATLAS_RANK_HONOUR = "buttonM_RY01";                   //排行榜 荣誉
 public const string ATLAS_ADDFRIEND = "buttonTJHY01";                     //加好友
 public const string ATLAS_ADDFRIEND_ED = "buttonTJHY03";                 //已添加好友
 public const string ATLAS_DIAMOND = "diamond";                           //钻石
 public const string ATLAS_GOLD = "gold";
 /// <summary>
 /// ATLAS_CHIPS and ATLAS_Bean hold the same sprite name, "caidou".
 /// </summary>
 public const string ATLAS_CHIPS = "caidou";
 /// <summary>
 /// Contains a full-width currency sign, a non-ASCII character. The source must be saved in an
 /// encoding that keeps it, such as UTF-8, or the name will no longer match its sprite.
 /// </summary>
 public const string ATLAS_RMB = "icon_￥";
 public const string ATLAS_Bean = "caidou";
 public const string ATLAS_EXP = "Exp";							 //经验值图片
 public const string ATLAS_Boy = "iconBoy";						 //男
 public const string ATLAS_Gril = "iconGirl";						 //女
 /// <summary>
 /// Same string as DIR_SINGLE_ENOUGHHP above ("enoughhp").
 /// </summary>
 public const string ATLAS_HP = "enoughhp";						 //生命值
 public const string ATLAS_NOHP = "emptyhp";						 //空的生命值
 public const string ATLAS_FLOWER = "Flower";						 //鲜花
 public const string ATLAS_TASKLV = "Task_dengji";				 //等级任务
 public const string ATLAS_TASKFRIEND = "Task_haoyou";			 //好友任务
 public const string ATLAS_TASKCHARM = "Task_meili";				 //魅力任务
 public const string ATLAS_TASKHONOUR = "Task_rongyu";			 //荣誉任务
 public const string ATLAS_TASKRANDOM = "Task_suiji";			 //随机任务
 public const string ATLAS_TASKPLAY = "Task_wanfa";				 //玩法任务
 public const string ATLAS_TASKYANGCHEGN = "Task_yangcheng";		 //养成任务
 public const string ATLAS_SIGNGOLD = "signgold";                 //签到的金币
 /// <summary>
 /// String.Format(ATLAS_SKILLBOOK, SKILLBOOKD) gives "prop_10083", the exact value of
 /// SKILLBOOKDSPRITENAME below. The same holds for each skill book id.
 /// </summary>
 public const string ATLAS_SKILLBOOK = "prop_{0}";
 public const string ATLAS_SIGNDIAMOND = "signdiamond";		 //签到的钻石
 public const string ATLAS_GIFTPACKAGE = "GiftPackage";			 //签到的礼包
 public const string ATLAS_NOTStartBG = "buttonlowgrey";			 //不能抢状态背景图
 public const string ATLAS_CANStartBG = "buttonlowgreen";		 //能先状态背景图
 public const string ATLAS_CANStartBGLV = "buttonlow";		 //能先状态背景图
 public const string ATLAS_BUTTONLONG = "buttonlong";
 public const string ATLAS_BUTTOND = "buttonD";
 public const string ATLAS_BUTTONGRAY = "buttongray";
 public const string ATLAS_BUTTONE = "buttonE";
 public const string ATLAS_BUTTON1 = "button1";
 public const string ATLAS_BUTTONE0 = "buttonE0";//2016-2-24
 public const string ATLAS_MasterTip = "wordD01";//队长
 public const string ATLAS_ReadyTip = "wordD02";//准备
 public const string ATLAS_HASReadyTip = "wordB_QXZB";//已准备
 public const string ATLAS_ShowPosOpen = "frameC";//显示位置打开
 public const string ATLAS_ShowPosOpenR = "FrameR";//显示位置关闭
 /// <summary>
 /// The head sprites join "head" and a colour word with no underscore. "head" + PLAYERCOLOR_LAN
 /// would give "head_lan", not ATLAS_LAN ("headlan").
 /// </summary>
 public const string ATLAS_QIANLAN = "headqianlan";//浅蓝色
 public const string ATLAS_FENHONG = "headfenhong";//粉红色
 public const string ATLAS_LAN = "headlan";//蓝色
 public const string ATLAS_HONG = "headhong"; //红色
 public const string ATLAS_LV = "headlv"; //绿色
 public const string ATLAS_HUANG = "headhuang";//黄色


 /// <summary>
 /// All six colour-specific close sprites hold the same name, "chatclear". ATLAS_PROPCLOSE has the
 /// same value as DEFAULT_LOCKPROP_BG ("lockprop").
 /// </summary>
 public const string ATLAS_PROPCLOSE = "lockprop";//分享卡片关闭道具
 public const string ATLAS_LANCLOSE = "chatclear";//蓝色关闭
 public const string ATLAS_HONGCLOSE = "chatclear";//红色关闭
 public const string ATLAS_QIANLANCLOSE = "chatclear";//浅蓝色关闭
 public const string ATLAS_FENHONGCLOSE = "chatclear";//粉色关闭
 public const string ATLAS_LVCLOSE = "chatclear";//绿色关闭
 public const string ATLAS_HUANGCLOSE = "chatclear";//黄色关闭

 /// <summary>
 /// The colour-to-number mapping: red is Lv01, green Lv02, blue Lv03, yellow Lv04, light blue Lv05
 /// and pink Lv06.
 /// </summary>
 public const string ATLAS_LANLV = "Lv03";//蓝色底
 public const string ATLAS_HUANGLV = "Lv04";//黄色底
 public const string ATLAS_HONGLV = "Lv01";//红色底
 public const string ATLAS_LVLV = "Lv02";//绿色底
 public const string ATLAS_QIANLANLV = "Lv05"; //浅蓝色底
 public const string ATLAS_FENHONGLV = "Lv06";//粉红色底

 public const string PROPERTY_NAME7 = "Name7";  //转换七天的道具
 /// <summary>
 /// 卡牌质量背景
 /// </summary>
 public const string CARDQUALITY = "quality{0}";
 /// <summary>
 /// String.Format(CARDQUALITYBG, 3) gives "qualityBG3", and CARDQUALITY gives "quality3".
 /// PVE_SPRRITE_QUALITY and PVE_SPRRITE_QUALITYBG at the end hold the same two patterns.
 /// </summary>
 public const string CARDQUALITYBG = "qualityBG{0}";
 /// <summary>
 /// String.Format(CARDLEVEL, 12) gives "Lv.12".
 /// </summary>
 public const string CARDLEVEL = "Lv.{0}";
 public const string DEFAULT_PROP_BG = "propBG";
 public const string DEFAULT_LOCKPROP_BG = "lockprop";
 public const string TASKQUICKISCLOSED = "button_renwu01";
 public const string TASKQUICKISOPENED = "button_renwu02";
 public const string PVEUIRIGHTORLEFTBTNGRY = "RightAndLeftBtnGry";
 public const string PVEUIRIGHTORLEFTBTNNORMAL = "kaishixuanzhe20";
 #region toggle控件关键字
 /// <summary>
 /// In both toggle pairs, the background name is the checkmark name plus "02": "buttonM" + "02" =
 /// "buttonM02", and "buttonL" + "02" = "buttonL02".
 /// </summary>
 public const string UITOGGLELASTONEBGNAME = "buttonM02";
 public const string UITOGGLELASTONECHECKMARKNAME = "buttonM";

 public const string UITOGGLELASTMIDDLEBGNAME = "buttonL02";
 public const string UITOGGLELASTMIDDLECHECKMARKNAME = "buttonL";

 #endregion
 #region 图片tips关键字
 /// <summary>
 /// These repeat ATLAS_SIGNDIAMOND and ATLAS_SIGNGOLD, so they name the same two sprites.
 /// </summary>
 public const string DIAMONDTIPS = "signdiamond";
 public const string GOLDTIPS = "signgold";

 #endregion
 #region 角色色子颜色蓝
 /// <summary>
 /// The name ATALS_TEAM_BLUE is spelled as written, and callers must use that spelling. The two
 /// blues and two reds carry suffixes 01 and 02, and the settlement sprites below use the same
 /// suffixes.
 /// </summary>
 public const string ATALS_TEAM_BLUE = "team_blue01";
 public const string ATLAS_TEAM_LIGHTBLUE = "team_blue02";
 public const string ATLAS_TEAM_GREEN = "team_green";
 public const string ATLAS_TEAM_RED = "team_red01";
 public const string ATLAS_TEAM_PINK = "team_red02";
 public const string ATLAS_TEAM_YELLOW = "team_yellow";
 #endregion
 #region 角色排位t图片
 /// <summary>
 /// Sprite names that are plain digit strings. For n from 1 to 6, n.ToString() produces the same
 /// text as ATLAS_NUMBER_n.
 /// </summary>
 public const string ATLAS_NUMBER_1 = "1";
 public const string ATLAS_NUMBER_2 = "2";
 public const string ATLAS_NUMBER_3 = "3";
 public const string ATLAS_NUMBER_4 = "4";
 public const string ATLAS_NUMBER_5 = "5";
 public const string ATLAS_NUMBER_6 = "6";

 /// <summary>
 /// Four placing sprites, from 1st to 4th, matching the four voice lines MUS_*_IMFIRST to
 /// MUS_*_IMFOURTH.
 /// </summary>
 public const string ATLAS_RANK_1 = "1st";
 public const string ATLAS_RANK_2 = "2nd";
 public const string ATLAS_RANK_3 = "3rd";
 public const string ATLAS_RANK_4 = "4th";
 #endregion
 #region 结算UI背景图片
 /// <summary>
 /// Settlement sprites use the same colour words and 01/02 suffixes as the team sprites, under the
 /// prefix "jiesuan_" instead of "team_".
 /// </summary>
 public const string ATLAS_SETTLE_BULE = "jiesuan_blue01";
 public const string ATLAS_SETTLE_GREEN = "jiesuan_green";
 public const string ATLAS_SETTLE_RED = "jiesuan_red01";
 public const string ATLAS_SETTLE_YELLOW = "jiesuan_yellow";
 public const string ATLAS_SETTLE_PINK = "jiesuan_red02";
 public const string ATLAS_SETTLE_LIGHTBLUE = "jiesuan_blue02";
 #endregion
 #region PVELeven界面关键词Sprite
 public const string ATLAS_PVELV_BOSS = "Icon_PVE_teshuguanktishi";
 public const string ATLAS_PVELV_SKILL = "SkillIcon";
 public const string ATLAS_PVELV_PROP = "PropIcon";
 public const string ATLAS_PVELV_EXP = "EXPIcon";
 public const string ATLAS_ROLL_NORMAL = "button1(1)";
 public const string ATLAS_ROLL_PRESS = "button2(1)";
 public const string ATLAS_HAND_NORMAL = "hand01";
 public const string ATLAS_HAND_PRESS = "hand02";
 public const string ATLAS_NODI02 = "NOdi02";
 public const string ATLAS_NODI01 = "NOdi01";
 public const string ATLAS_ESCAPE01 = "taopao01";
 public const string ATLAS_ESCAPE02 = "taopao02";
 public const string ATLAS_HEAD = "head";
 public const string ATLAS_ARROW01 = "arrow01";
 public const string ATLAS_ARROW02 = "arrow02";
 public const string ATLAS_ARROW03 = "arrow03";
 public const string ATLAS_ROLL = "Roll";
 #endregion
 #endregion

 #region 王朝首都飞机起飞表情
 /// <summary>
 /// 双倍强制买地动画名
 /// </summary>
 public const string EFF_STARTDOUBLE = "DC-SJTD01";

 /// <summary>
 /// 连化双倍动画名
 /// </summary>
 public const string EFF_CHAIN = "DC-LS01";

 /// <summary>
 /// 起点动画名
 /// </summary>
 public const string EFF_START = "DC_KS01";

 /// <summary>
 /// 建造模型动画名
 /// </summary>
 public const string EFF_BUILDCITY = "DC-JF01";

 /// <summary>
 /// 建造地标动画名
 /// </summary>
 public const string EFF_LANDMARK = "DC-DB01";

 /// <summary>
 /// 摧毁建筑动画名
 /// </summary>
 public const string EFF_DESTROYCITY = "DC-DT01";

 /// <summary>
 /// 建造游乐园动画名
 /// </summary>
 public const string EFF_BUILDPARK = "DC-GY01";

 /// <summary>
 /// 游乐园等级提升特效
 /// </summary>
 public const string EFF_PARKLEVELUP = "DC-GY03";
 /// <summary>
 /// 飞机起飞动画名
 /// </summary>
 public const string EFF_PLANEFLY = "DC-FJ02";


 /// <summary>
 /// 卖片区特效，3个
 /// </summary>
 public const string EFF_FORCESELLCITY = "DC-PM01_pai";
 /// <summary>
 /// The tile effects here and below share the stem "DC-PM01_" and differ in their suffix: _pai,
 /// _qian, _dian, _shachenbao and _dizheng.
 /// </summary>
 public const string EFF_FORCESELLCITYMONEY = "DC-PM01_qian";


 /// <summary>
 /// 进入奥运会
 /// </summary>
 public const string EFF_ONOLYMPIC = "DC-AYH01";

 /// <summary>
 /// 主场奥运会
 /// </summary>
 public const string EFF_HOSTOLYMPIC = "DC-AYH02";

 /// <summary>
 /// 免过路费道具特效
 /// </summary>
 public const string EFF_PROPDEFENSE = "DC-MS01";

 /// <summary>
 /// 交换玩家地块特效
 /// </summary>
 public const string EFF_EXCHANGECITY = "DC_ZH_01";

 /// <summary>
 /// 免路障特效
 /// </summary>
 public const string EFF_PROPPROTECT = "DC_BH_01";

 /// <summary>
 /// 过路费五折特效
 /// </summary>
 public const string EFF_PROPDISCOUNT = "DC_BJ_01";

 /// <summary>
 /// 获胜特效
 /// </summary>
 public const string EFF_WIN = "DC-WIN";

 /// <summary>
 /// 进监狱特效
 /// </summary>
 public const string EFF_PRISON = "DC-JY01";

 /// <summary>
 /// 飞机下降特效
 /// </summary>
 public const string EFF_PLANEDOWN = "DC-FJ01";

 /// <summary>
 /// 玩家金额移动特效
 /// </summary>
 public const string EFF_MONEYMOVE = "Prefabs_Effects/DC-DQ{0}";

 /// <summary>
 /// 断电地块特效
 /// </summary>
 public const string EFF_POWEROUTAGE = "DC-PM01_dian";

 /// <summary>
 /// 沙尘暴地块特效
 /// </summary>
 public const string EFF_SANDSTORM = "DC-PM01_shachenbao";

 /// <summary>
 /// 断电地块特效PRE
 /// </summary>
 public const string EFF_POWEROUTAGEOBJ = "CeilPoweroutage";

 /// <summary>
 /// 地块锁链特效PRE
 /// </summary>
 public const string EFF_CEILCHAIN = "CeilChain";

 /// <summary>
 /// 沙尘暴地块特效PRE
 /// </summary>
 public const string EFF_SANDSTORMOBJ = "CeilSandstorm";

 /// <summary>
 /// 地震特效
 /// </summary>
 public const string EFF_EARTHQUAKE = "DC-PM01_dizheng";

 /// <summary>
 /// 举办奥运会庆祝特效
 /// </summary>
 public const string EFF_OLYMPICCAKES = "DC-SL01";

 /// <summary>
 /// 胜利条件
 /// </summary>
 public const string EFF_SELF_WINOCCUPYALLPARK = "DC_SG_01_2";
 /// <summary>
 /// The win effects follow "DC_SG_01_" + n with n from 1 to 12. An odd n is the OTHER variant and
 /// the next even n is the SELF variant of the same win condition. Note that n = 10 gives
 /// "DC_SG_01_10", which is two digits long.
 /// </summary>
 public const string EFF_OTHER_WINOCCUPYALLPARK = "DC_SG_01_1";
 public const string EFF_SELF_WINOCCUPYONEAREA = "DC_SG_01_4";
 public const string EFF_OTHER_WINOCCUPYONEAREA = "DC_SG_01_3";
 public const string EFF_SELF_WINOCCUPYTHREECOLOR = "DC_SG_01_6";
 public const string EFF_OTHER_WINOCCUPYTHREECOLOR = "DC_SG_01_5";
 public const string EFF_OTHER_WINMOREASSETTIME = "DC_SG_01_7";
 public const string EFF_SELF_WINMOREASSETTIME = "DC_SG_01_8";
 public const string EFF_OTHER_WINMOREASSETROUND = "DC_SG_01_9";
 public const string EFF_SELF_WINMOREASSETROUND = "DC_SG_01_10";
 public const string EFF_OTHER_WINBANKRUPT = "DC_SG_01_11";
 public const string EFF_SELF_WINBANKRUPT = "DC_SG_01_12";

 /// <summary>
 /// Carries its own subfolder "MoveEff/" in front of the name.
 /// </summary>
 public const string EFF_MOVEEFF = "MoveEff/DC_disc";
 #endregion

 #region 角色模型参数常量

 /// <summary>
 /// 性别
 /// </summary>
 public const int GENDER_FEMALE = 0;
 /// <summary>
 /// Female is 0, so an int field left at its default value reads as female.
 /// </summary>
 public const int GENDER_MALE = 1;

 /// <summary>
 /// 模型类型
 /// </summary>
 public const int MODELTYPE_FEMALEHAIR = 1;
 /// <summary>
 /// Body-part types are 1 to 4 and accessories are 11 to 16. The values 5 to 10 match none of these
 /// constants.
 /// </summary>
 public const int MODELTYPE_FEMALEBODY = 2;
 public const int MODELTYPE_MALEHAIR = 3;
 public const int MODELTYPE_MALEBODY = 4;
 public const int MODELTYPE_HAT = 11;
 public const int MODELTYPE_WING = 12;
 public const int MODELTYPE_BG = 13;
 public const int MODELTYPE_HALO = 14;
 public const int MODELTYPE_GLASSES = 15;
 public const int MODELTYPE_DICE = 16;

 /// <summary>
 /// Each default id repeats, six times, the digit of the matching model type: female hair 1 gives
 /// 111111, female body 2 gives 222222, male hair 3 gives 333333, and male body 4 gives 444444.
 /// </summary>
 public const int DEFAULT_MALEHAIR = 333333;
 public const int DEFAULT_MALEBODY = 444444;
 public const int DEFAULT_FEMALEHAIR = 111111;
 public const int DEFAULT_FEMALEBODY = 222222;
 #endregion
 #region 查找角色类型

 /// <summary>
 /// Friend is 2 and non-friend is 1, so 0 matches neither search role.
 /// </summary>
 public const uint SEARCH_ROLE_FRIEND = 2; // 好友
 public const uint SEARCH_ROLE_NOTFRIEND = 1; // 非好友
 #endregion

 #region 发送返回消息成功与否
 /// <summary>
 /// Same values as ERR_SUCCESS and ERR_FAILE below: 0 is success and 1 is failure.
 /// </summary>
 public const int RESPONSE_RESULT_SUCCESS = 0; // 发送成功
 public const int RESPONSE_RESULT_FAIL = 1; // 发送失败
 #endregion
 #region 时装消息状态
 public const int FASHION_BUY_FIRSTPAG = 1;
 /// <summary>
 /// 前多少个条数才有红钻
 /// </summary>
 public const int FASHION_QUEST_FIRST = 16;
 #endregion
 #region 时装中类型  2015年9月29日
 public const int FASHION_TYPE_NEWPRODUCT = 1; // 新品
 public const int FASHION_TYPE_CLOTHING = 2; // 衣服
 public const int FASHION_TYPE_Decorate = 3; // 装饰
 public const int FASHION_TYPE_OTHER = 4; // 其他
 #endregion
 #region 时装条数
 /// <summary>
 /// FASHION_QUEST_FIRST (16) equals FASHION_ITEM_LINENUM times FASHION_DEFAULT_LINE: 4 × 4 = 16.
 /// </summary>
 public const int FASHION_ITEM_LINENUM = 4; // 时装一行条数
 public const int FASHION_DEFAULT_LINE = 4;//如果有红钻图标加（1）
 public const int FASHION_BUY_ONEPAG = 3;
 #endregion

 #region 房间内邀请时间
 public const int ROOMINVITE_COUNTDOWN = 30;
 #endregion
 #region 排行榜常量

 /// <summary>
 /// Rank numbers start at 1, not 0, and match the zjm32 to zjm34 textures through 31 + rank.
 /// </summary>
 public const int RANK_FIRST = 1;
 public const int RANK_SECOND = 2;
 public const int RANK_THIRDLY = 3;
 #endregion

 #region  聊天常量

 /// <summary>
 /// The location values (1 and 2) and the message kinds (0 to 3) overlap as numbers. A value such
 /// as 1 is only meaningful when it is known which of the two sets it belongs to.
 /// </summary>
 public const uint CHAT_INROOM = 1; // 房间内聊天
 public const uint CHAT_INGAME = 2; // 游戏中聊天

 public const uint CHAT_BUBBLEMSG = 0; // 气泡消息
 public const uint CHAT_SYSTEMMSG = 1; // 系统消息			   
 public const uint CHAT_PLAYERMSG = 2; // 玩家消息.
 public const uint CHAT_NAME = 3; // 玩家昵称
 #endregion

 #region 邮件送花

 public const string FLOWER1 = "flower1";
 public const string FLOWER2 = "flower2";
 public const string FLOWER3 = "flower3";
 /// <summary>
 /// At one per flower, the FLOWER_MAXNUMBER cap of 999 gives a top cost of 999 × 1 = 999.
 /// </summary>
 public const int FLOWER_PRICE = 1;
 #endregion

 #region 任务类别
 /// <summary>
 /// Task categories run from 1 to 5, and MAIL_TYPE_AWARD continues the sequence at 6.
 /// </summary>
 public const uint TASK_TYPE_FESTIVAL = 1;	// 节日免费任务
 public const uint TASK_TYPE_MAIN = 2;   // 主线任务
 public const uint TASK_TYPE_DAILY = 3;   // 日常任务
 public const uint TASK_TYPE_SIGN = 4;   // 签到任务 
 public const uint TASK_TYPE_OTHER = 5;
 public const uint MAIL_TYPE_AWARD = 6; //台湾邮件类型
 public const uint TASKAWARD_NONE = 0; //空类型
 /// <summary>
 /// Award kinds start at 1 after TASKAWARD_NONE = 0 and skip 9: EXP to GIFTBAG are 1 to 8, then
 /// CHIPS is 10 and SKILLBOOK is 11.
 /// </summary>
 public const uint TASK_AWARD_EXP = 1; // 获得经验值
 public const uint TASK_AWARD_GOLD = 2; // 金币
 public const uint TASK_AWARD_DIAMOND = 3; // 钻石
 public const uint TASK_AWARD_HP = 4; // 体力
 public const uint TASK_AWARD_FLOWER = 5; // 花
 public const uint TASK_AWARD_CARD = 6; // 卡牌
 public const uint TASK_AWARD_AVATAR = 7; // 服饰
 public const uint TASK_AWARD_GIFTBAG = 8; // 礼包
 public const uint TASK_AWARD_CHIPS = 10;   // 筹码
 public const uint TASK_AWARD_SKILLBOOK = 11;   // 道具册
 /// <summary>
 /// The sign-in flags use 1 for yes and 0 for no, so a default int reads as "not signed" and "not
 /// the first sign-in".
 /// </summary>
 public const int DOSIGNIN = 1;   //已经签过
 public const int DONOTSIGNIN = 0; //没有签过
 public const int FIRSTSIGN = 1;   //是第一次签
 public const int NOTFIRSTSIGN = 0; //不是第一次签
 /// <summary>
 /// Three notice page kinds, numbered 1 to 3.
 /// </summary>
 public const int NOTICETYPE = 1;//页签特别任务已开启公告界面
 public const int EVENTSTYPE = 2;//页签"当前活动"，当前活动界面
 public const int NOTICEPICTURETYPE = 3;//公告的图片界面
 #endregion
 #region 声音常量
 public const string MUS_BGMHALL = "bgm_hall";

 public const string MUS_BGMGAME = "bgm_game";

 /// <summary>
 /// The system clips follow "sys_" + n for n from 2 to 12, with no gaps.
 /// </summary>
 public const string MUS_SYS_2 = "sys_2";
 public const string MUS_SYS_3 = "sys_3";
 public const string MUS_SYS_4 = "sys_4";
 public const string MUS_SYS_5 = "sys_5";
 public const string MUS_SYS_6 = "sys_6";
 public const string MUS_SYS_7 = "sys_7";
 public const string MUS_SYS_8 = "sys_8";
 public const string MUS_SYS_9 = "sys_9";
 public const string MUS_SYS_10 = "sys_10";
 public const string MUS_SYS_11 = "sys_11";
 public const string MUS_SYS_12 = "sys_12";
 public const string MUS_SYS_BAOZI = "sys_baozi";
 public const string MUS_SYS_BUILDLANDMARK = "sys_buildlandmark";
 public const string MUS_SYS_CHANCECARD = "sys_chancecard";
 public const string MUS_SYS_CHOOSEFLYCITY = "sys_chooseflycity";
 public const string MUS_SYS_CHOOSEORDERCARD = "sys_chooseordercard";
 public const string MUS_SYS_EQUIPCARD = "sys_equipcard";
 public const string MUS_SYS_LOSE = "sys_lose";
 public const string MUS_SYS_WIN = "sys_win";
 public const string MUS_SYS_MOVE = "sys_move";
 public const string MUS_SYS_PRISON = "sys_prison";
 public const string MUS_SYS_START = "sys_start";
 public const string MUS_SYS_DONATEHP = "sys_donatehp";
 public const string MUS_SYS_EXTRACTCARD = "sys_extractcard";
 public const string MUS_SYS_COUNTDOWN = "sys_countdown";

 /// <summary>
 /// The female and male voice lines are parallel. Each name is "female_" or "male_" plus the same
 /// stem, so swapping the prefix gives the other gender's clip.
 /// </summary>
 public const string MUS_FEMALE_IMFIRST = "female_imfirst";
 public const string MUS_FEMALE_IMSECOND = "female_imsecond";
 public const string MUS_FEMALE_IMTHIRD = "female_imthird";
 public const string MUS_FEMALE_IMFOURTH = "female_imfourth";
 public const string MUS_FEMALE_MYTURN = "female_myturn";
 public const string MUS_FEMALE_DAMAGE1 = "female_no";
 public const string MUS_FEMALE_DAMAGE2 = "female_badluck";
 public const string MUS_FEMALE_BENEFIT1 = "female_ohyeah";
 public const string MUS_FEMALE_BENEFIT2 = "female_yes";
 public const string MUS_FEMALE_BENEFIT3 = "female_duoduoyishan";

 public const string MUS_MALE_IMFIRST = "male_imfirst";
 public const string MUS_MALE_IMSECOND = "male_imsecond";
 public const string MUS_MALE_IMTHIRD = "male_imthird";
 public const string MUS_MALE_IMFOURTH = "male_imfourth";
 public const string MUS_MALE_MYTURN = "male_myturn";
 public const string MUS_MALE_DAMAGE1 = "male_no";
 public const string MUS_MALE_DAMAGE2 = "male_badluck";
 public const string MUS_MALE_BENEFIT1 = "male_ohyeah";
 public const string MUS_MALE_BENEFIT2 = "male_yes";
 public const string MUS_MALE_BENEFIT3 = "male_duoduoyishan";

 public const string MUS_SYS_BUILDBUILDINGEFF = "sys_buildbuildingeff";
 public const string MUS_SYS_BUILDLANDMARKEFF = "sys_buildlandmarkeff";
 public const string MUS_SYS_BUYLANDEFF = "sys_buylandeff";
 public const string MUS_SYS_CASHEFF = "sys_casheff";
 public const string MUS_SYS_CLICK = "sys_click";
 public const string MUS_SYS_DOUBLEAREAEFF = "sys_doubleareaeff";
 public const string MUS_SYS_EARTHQUAKEEFF = "sys_earthquakeeff";
 public const string MUS_SYS_HOLDOLYMPICEFF = "sys_holdolympiceff";
 public const string MUS_SYS_MINIGAMECOINEFF = "sys_minigamecoin";
 public const string MUS_SYS_ROLLEFF = "sys_rolleff";
 public const string MUS_SYS_SANDSTORMEFF = "sys_sandstormeff";
 public const string MUS_SYS_TAKEOFFEFF = "sys_takeoffeff";
 public const string MUS_SYS_TOPRISONEFF = "sys_toprisoneff";
 public const string MUS_SYS_USEDEFENSECARD = "sys_usedefensecard";
 public const string MUS_SYS_WILLWIN = "sys_willwin";
 public const string MUS_SYS_WRONG = "sys_wrong";
 #endregion

 #region tips列表之各ID
 //提示ID

 public const int ID_TIPS_BUYINGLAND = 1;
 /// <summary>
 /// Tip ids run from 1 to 36 with no gaps or repeats.
 /// </summary>
 public const int ID_TIPS_FORCEOCCUPY = 2;
 public const int ID_TIPS_CANNOTBUILD = 3;
 public const int ID_TIPS_ROLLAGAIN = 4;
 public const int ID_TIPS_CHOOSETOURLAND = 5;
 public const int ID_TIPS_CHOOSEESCAPE = 6;
 public const int ID_TIPS_ESCAPEFAILED = 7;
 public const int ID_TIPS_CHOOSEOLYMPICLAND = 8;
 public const int ID_TIPS_STARTBUILD = 9;
 public const int ID_TIPS_LACKOFMONEY = 10;
 public const int ID_TIPS_CHOOSEDONATELAND = 11;
 public const int ID_TIPS_CHOOSEATTACKLAND = 12;
 public const int ID_TIPS_CHOOSEEXCHANGELAND = 13;
 public const int ID_TIPS_CHOOSESOLDLAND = 14;
 public const int ID_TIPS_WARNINGTHREECOLORS = 15;
 public const int ID_TIPS_WARNINGONESIDE = 16;
 public const int ID_TIPS_WARNINGALLTOURLAND = 17;
 public const int ID_TIPS_CHANCETHREECOLOR = 18;
 public const int ID_TIPS_CHANCEONESIDE = 19;
 public const int ID_TIPS_CHANCETOURLAND = 20;
 public const int ID_TIPS_REMAINTHREECOLORLAND = 21;
 public const int ID_TIPS_REMAINONESIDELAND = 22;
 public const int ID_TIPS_REMAINTOURLAND = 23;
 public const int ID_TIPS_REMAINTHREEROUND = 24;
 public const int ID_TIPS_LACKOFBUILDCASH = 25;
 public const int ID_TIPS_POWEROUTAGESLAND = 26;
 public const int ID_TIPS_SANDSTORMLAND = 27;
 public const int ID_TIPS_USEPROTECTCARD = 28;
 public const int ID_TIPS_USEDISCOUNTCARD = 29;
 public const int ID_TIPS_USEDEFENSECARD = 30;
 public const int ID_TIPS_OCCUPYONESIDELAND = 31;
 public const int ID_TIPS_PLAYERLOANING = 32;
 public const int ID_TIPS_PRISONDOUBLEDICE = 33;
 public const int ID_TIPS_BUILDINGAFTERROUND1 = 34;
 public const int ID_TIPS_BUILDINGAFTERROUND2 = 35;
 public const int ID_TIPS_ROLLDICESKILL = 36; // 投掷色子时可以丢弃技能
 #endregion

 #region 物品道具相关返回信息
 /// <summary>
 /// Several result codes below share a value. 804 appears as ERR_DIAMONDNOTENOUGH, ERR_LACKOFGEM
 /// and ERR_DiamondNotEnough; 803 as ERR_LACKOFGLOD and ERR_GoldNotEnough; 0 as ERR_SUCCESS and
 /// ERR_SUCCESSEQ. A C# switch cannot take two of these as case labels, because duplicate constant
 /// labels are a compile error.
 /// </summary>
 public const int ERR_SUCCESS = 0; // 操作成功
 public const int ERR_FAILE = 1; // 操作失败
 public const int ERR_DIAMONDNOTENOUGH = 804; // 钻石不足


 public const int ERR_SUCCESSEQ = 0; // 强化成功
 /// <summary>
 /// Item and equipment codes sit in the 800s. ERR_STOREMAXHP, at 502, lies outside that range, next
 /// to the friend codes 512 and 513.
 /// </summary>
 public const int ERR_OUTBAGMAXCOUNT = 802; // 强化道具已满
 public const int ERR_OUTMAXCOUNTEQ = 801; // 装备背包已满
 public const int ERR_LACKOFGLOD = 803; // 金币不足
 public const int ERR_LACKOFGEM = 804; // 钻石不足
 public const int ERR_OUTMAXLVEQ = 805; // 强化等级已满
 public const int ERR_EQINSTRENGTHEN = 806; // 强化中的装备不能穿戴
 public const int ERR_STOREMAXHP = 502; // 体力已满
 public const int ERR_SKILLMAX = 808; // 道具册什么都学不了了
 public const int ERR_NOSKILLBOOK = 809; //没有这个道具册

 /// <summary>
 /// Mail codes share the 900s with the flower and HP mail codes below, filling 910, 913 and 914
 /// between them.
 /// </summary>
 public const int MAILINEXISTENCE = 910; // 邮件不存
 public const int MAILISNOTCHATMAIL = 913; // 不是聊天邮件
 public const int MAILCHATCONTENTNULL = 914; // 聊天邮件内容为空
 #endregion

 #region 重复登陆常量

 /// <summary>
 /// Lies in the 100s together with ERR_AUTHORIZERESPONSELOSE (113) further down.
 /// </summary>
 public const int LOGIN_ANOTHER_PLAYER = 112; // 重复登陆
 #endregion

 #region  CDKEY 常量


 /// <summary>
 /// The four CD key results are consecutive, from 820 to 823.
 /// </summary>
 public const int CDKEYERROR = 820; //cdkey 错误(不存在)
 public const int CDKEYPASTDUE = 821; //cdkey 过期
 public const int CDKEYUSED = 822; //cdkey 使用过
 public const int CODE_ACC_USED = 823; //账号使用过该类型的CDKEY
 #endregion

 #region 改名常量


 /// <summary>
 /// Name errors use 150, while the phrase check uses 812 from the 800s block.
 /// </summary>
 public const int ERR_NAMEERROR = 150; // 名字错误
 public const int ERR_PhraseDirty = 812; // 短语不合法
 #endregion

 #region  游戏进入错误码
 public const int ERR_ALREADYINGAME = 600; // 已经在游戏中
 #endregion

 #region 好友场景常量

 /// <summary>
 /// The friend lookup codes are 512 and 513.
 /// </summary>
 public const int ERR_FRIENDALREADYEXISTS = 512; // 查询 好友已经存在返回方便客户端Errcode
 public const int ERR_FRIENDNUMMAX = 513; // 好友已经满了
 #endregion
 #region 邮件服务器送花

 /// <summary>
 /// The flower and HP mail codes run from 900 to 907 and then from 915 to 918.
 /// </summary>
 public const int ERR_FLOWERCOUNTNULL = 900; //邮件送花数量不存在.
 public const int ERR_RECEIVERINEXISTENCE = 901; //邮件投递失败，收花者不存在.
 public const int ERR_DBSTOREMAILFAIL = 902; //插入玩家邮件失败.
 public const int ERR_RECEIVERISONESELF = 903; //接受对象是自己.
 public const int ERR_FRIENDINEXISTENCE = 904; //好友不存在.
 public const int ERR_FRIENDOFFLINE = 905; //好友非在线.
 public const int ERR_HPTIMENOTARRIVE = 906; //体力赠送时间没有到
 public const int ERR_FLOWERIFERROR = 907; //邮件包含鲜花数量错误
 public const int ERR_SENDHPMAILFULL = 915; //玩家赠送邮件筐.
 public const int ERR_GATHERHPMAILFULL = 916; //玩家收取赠送邮件.
 public const int ERR_HPHASMAX = 917; //体力值已涨满
 public const int ERR_FLOWERNUMISMAX = 918; //每日送花数量已达最大数

 #region 游戏中领取筹码
 /// <summary>
 /// Of these, only 813 and 814 are new values. 807, 803 and 804 appear elsewhere under other names,
 /// so code comparing against either name matches the same server value.
 /// </summary>
 public const int ERR_LEVELLIMIT = 813;           //没有等级限制
 public const int ERR_CHIPSNOENOUGH = 814;        //筹码不足
 public const int ERR_HPNotEnough = 807;          //体力不足
 public const int ERR_GoldNotEnough = 803;        //金币不足
 public const int ERR_DiamondNotEnough = 804;     //钻石不足
 #endregion
 #endregion
 #region 排行榜查询错误码信息
 public const int ERR_AUTHORIZERESPONSELOSE = 113; // 授权认证响应信息丢失.
 public const int ERR_KEEP_HONOUR_OUTTIME = 204; // 保级超时.
 #endregion

 #region 游戏中的初始化信息之错误码信息  2015年11月5日
 /// <summary>
 /// The game-entry codes run from 609 to 617 without gaps, after ERR_ALREADYINGAME = 600.
 /// </summary>
 public const int ENTERLEVELLVSHORTAGE = 609;		//进入关卡等级不足
 public const int ENTERLEVELHONOURSHORTAGE = 610;		//进入关卡荣誉不足
 public const int ENTERLEVELCHARMSHORTAGE = 611;		//进入关卡魅力不足
 public const int EBTERLEVELFRONTLEVELSHORTAGE = 612;		//进入关卡前置关卡未开启
 public const int ENTERLEVELHPSHORTAGE = 613;		//进入关卡体力值不足
 public const int ENTERLEVELGOLDSHORTAGE = 614;		//进入关卡金币不足
 public const int ENTERLEVELDIAMONDSHORTAGE = 615;		//进入关卡钻石不足
 public const int ERRORDUNGEONID = 616;		//输入关卡的大类型错误
 public const int ERRORLEVELID = 617;		//输入关卡的子程序错误
 #endregion

 /// <summary>
 /// Sits next to the CD key block at 825, one above CDKEYUSED plus two.
 /// </summary>
 public const int ERR_SuggestionFeedbackUseUp = 825;   //建议反馈没有次数(5次)

 //个位数建议都放在这里
 #region 时间常量

 public const int ROOMINVITE = 5; // 邀请好友或进入房间的时间5
 /// <summary>
 /// The second values are small ints, with the seconds or count given in each trailing comment.
 /// </summary>
 public const int MYFRIENDQUEST = 10; // 点击下个模块10
 public const int SENDFLOWERMIDDLESTEP = 6; //在教学中含有等待时间的等待时间6
 /// <summary>
 /// With a 15-second leader countdown, the digits appear once 10 seconds remain, that is 15 - 10 =
 /// 5 seconds in, and the tip once 5 remain, 10 seconds in.
 /// </summary>
 public const int MASTERCOUNTDOWNTIME = 15; // 队长倒计时15秒
 public const int SHOWMASTERCOUNTDOWNTIME = 10; // 队长倒计时倒数10秒显示数字
 public const int SHOWMASTERTIPSCOUNTDOWNTIME = 5; // 队长倒计时tips5秒显示
 #endregion

 #region 卡牌常量


 #region 钻石消耗
 /// <summary>
 /// Percentages are stored as fractions: 0.05f is 5%, 0.2f is 20% and 0.75f is 75%.
 /// </summary>
 public const float DIAMONDSTRENGTH = 0.05f;//钻石强化百分比
										 //金币消耗
 public const int STRENGTHNEEDGOLD = 18; // 强化一级消耗金币18
 public const float STRENGTHNEEDDIANMOND = 0.2f;//强化消耗钻石
 /// <summary>
 /// As worked figures, 300 × 0.75 = 225, 300 × 0.8 = 240 and 1000 × 0.75 = 750. Converting such a
 /// float result to int with a cast truncates, so a result of 225.9 would become 225.
 /// </summary>
 public const float STRENGTHGETEXP = 0.75f;//得到经验值百分比
 public const float LEVELONESTRENGTHGETEXP = 0.8f; //一级道具使用强化百分比
 public const int LITTLEEXPPROPID = 10076;//少量经验值道具
 public const int LARGEEXPPROPID = 10077;//大量经验值道具
 public const int NEWGUIDLITTLEEXP = 310;//新手引导强化物品增加的经验值
 public const int LITTLESTRENGTHGETEXP = 300;//最低级强化物品经验300
 public const int LARGESTRENGTHGETEXP = 1000;//第二级强化物品经验1000
 #endregion


 #endregion

 #region 游戏相关常量
 public const int PROPSKILLUNLOCK = 1; // 学习道具技能所需最低道具册等级



 #region 着火特效时间计数常量
 public const int ZERO = 0;
 public const int ONE = 1;
 public const int TWO = 2;
 #endregion

 #region 技能道具册
 /// <summary>
 /// The skill book ids are consecutive, from 10083 to 10088, for D, C, B, A, S and SS in that
 /// order. The experience items LITTLEEXPPROPID and LARGEEXPPROPID sit just below them, at 10076
 /// and 10077.
 /// </summary>
 public const int SKILLBOOKD = 10083;
 public const int SKILLBOOKC = 10084;
 public const int SKILLBOOKB = 10085;
 public const int SKILLBOOKA = 10086;
 public const int SKILLBOOKS = 10087;
 public const int SKILLBOOKSS = 10088;
 /// <summary>
 /// Each sprite name is "prop_" + the matching book id, the same result
 /// String.Format(ATLAS_SKILLBOOK, id) produces.
 /// </summary>
 public const string SKILLBOOKDSPRITENAME = "prop_10083";
 public const string SKILLBOOKCSPRITENAME = "prop_10084";
 public const string SKILLBOOKBSPRITENAME = "prop_10085";
 public const string SKILLBOOKASPRITENAME = "prop_10086";
 public const string SKILLBOOKSSPRITENAME = "prop_10087";
 public const string SKILLBOOKSSSPRITENAME = "prop_10088";
 #endregion

 #region 游戏中抽卡显示（内容)
 /// <summary>
 /// These are display kind ids from 1 to 5, not card counts. The draw sizes are GETFIVECARD (5) and
 /// GETTWENTYCARD (20) above.
 /// </summary>
 public const int GOLDFIVECARD = 1; // 金币5张送花祝福
 public const int GOLDTWENTYCARD = 2; // 金币20张送花祝福
 public const int DIAMONDFIVECARD = 3; // 钻石5张送花救济
 public const int DIAMONDTWENTYCARD = 4; // 钻石20张送花救济
 public const int GETCARDINROOM = 5; // 房间内5张送花救济
 #endregion

 //新手引导起色子n次，得到吉色子显示结果
 public const float MULTIPLETIPSTIME = 0.8f;
 public const int FIRSTGAME = 37;   //第一次进入游戏只会有这个值
 #region 教学步骤
 /// <summary>
 /// Step numbers for the guided tutorial. Several of them share small values such as 1 and 5, so a
 /// step number alone does not show which tutorial track it belongs to.
 /// </summary>
 public const int STANDALONE = 5; //新手引导到单机
 public const int STANDALONE_INGAME = 4;//游戏中展示新手引导单机招

 public const int PROPMAXSTEP = 18; // 道具等级达到最大
 public const int SENDFLOWERSTEP = 8; // morethan老师教学送花
 public const int SENDFLOWERSTEPNEW = 1;//伍角色送6朵花
 public const int TASKSTEP = 1; // 每日任务教学
 public const int FRIENDMAXSTEP = 9; // 好友满了
 public const int WELCOMESTEP = 3; //合并新手引导步数
 /// <summary>
 /// Caps skill strengthening at level 5, the same value as STANDALONE and FIVE, which are separate
 /// constants with separate meanings.
 /// </summary>
 public const int STRENGTHENSKILLMAX = 5; //强化技能等级最大是5级
 public const int PVEMAXSTEP = 6; //PVE解锁至小于3.2开始继续教学关卡
 #endregion

 #region PVEsprite名字.
 /// <summary>
 /// 卡牌质量背景
 /// </summary>
 public const string PVE_SPRRITE_QUALITY = "quality{0}";
 /// <summary>
 /// Same patterns as CARDQUALITY and CARDQUALITYBG: String.Format(PVE_SPRRITE_QUALITYBG, 2) gives
 /// "qualityBG2".
 /// </summary>
 public const string PVE_SPRRITE_QUALITYBG = "qualityBG{0}";
 #endregion
 #endregion
}
