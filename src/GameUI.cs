/*
 * Collects references to the widgets of the in-match NGUI screen and puts them in their starting
 * state. Initialize finds the root object at UIsystem/Camera/Anchor/Panel/GameUI, then reaches
 * each panel and control by a fixed child path below it. It fetches NGUI components such as
 * UILabel, UISprite, UITexture, UIButton, UIToggle and UISlider, and helpers such as
 * FlashingFrame, UIFollowTarget, PassConditionItem and AwardItem. It then hides most panels so
 * game code can show them when needed. The public fields are the shared state that other code
 * reads and switches, so Initialize must run before any of them is used, and every path string
 * must match the scene hierarchy.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A plain class with no base type, so it is created with new and filled by calling Initialize.
/// Until then every reference field is null, and touching one throws NullReferenceException.
/// </summary>
public class GameUI{
	//ui根目录
	public GameObject _uiRoot;
	//玩家称号
	public Transform PlayerTipsRoot;
	//玩家UI中玩家位置显示
	public Transform PlayerPosRoot;
	/// <summary>
	/// Parent transform for the tips shown over board cells. It is set from the CeilTips child of
	/// the root and is only located, never hidden, by Initialize.
	/// </summary>
	public Transform CeilTipsRoot;
	//玩家UI中玩家位置显示
	public Transform PlayerIconRoot;

	/// <summary>
	/// Set from the Skill child of the root. Like the other root-level transforms except
	/// OthersBankrupt, it keeps the active state saved in the scene.
	/// </summary>
	public Transform SkillMsgRoot;

	//骰子数显示
	public Transform DiceNumRoot;
	//货币数显示
	public Transform MoneyNumRoot;
	//破产对话框
	public  GameObject OthersBankrupt;
	/// <summary>
	/// 玩家Bank信息页面
	/// </summary>
	public GameObject _playerMsg;

	/// <summary>
	/// Seat-one card widgets. Seat one differs from seats two to four: it has no Bankrupt marker
	/// field. Initialize also takes its Quit child as _bankruptGetDeduct_2, so seat one's card
	/// carries the quit-from-match button.
	/// </summary>
	public GameObject _p1Msg;                  //玩家一头像界面
	/// <summary>
	/// The Msg child of PlayerMsg1. Cash, total asset, rank, team icon, frame texture, turn marker
	/// and countdown are all looked up under it. Name, name back, icon, level, auto, card and arrow
	/// sit directly under PlayerMsg1 instead.
	/// </summary>
	public GameObject _p1MsgNormal;
	/// <summary>
	/// The MoneyChange child of PlayerMsg1. The MoneyChangeEffect on it is initialized by
	/// Initialize before the object is hidden.
	/// </summary>
	public GameObject _p1MsgMoney;
	public UILabel _p1Cash;                    //玩家一钱显示
	public UILabel _p1Name;                     //玩家一名字显示
	public UILabel _p1TotleAsset;               //玩家一总资产
	public UISprite _p1AssetRank;               //玩家一资产排名
	public UISprite _p1TeamSprite;              //玩家一国籍
	public UISprite _p1NameBack;
	public UITexture _p1Icon;                   //玩家一头像
	public UITexture _p1Msgback;				//玩家一头像边框
	public GameObject _p1BubbleChat;			//玩家一聊天框
	public GameObject _p1Turn;                  //玩家一轮到你标识
	public UILabel _p1Level;                      //玩家一等级显示
	public UISprite _p1LevelBack;
	/// <summary>
	/// Countdown slider at PlayerMsg1/Msg/CountDown. Initialize hides its GameObject rather than
	/// disabling the slider, so the reference stays usable once the object is shown again.
	/// </summary>
	public UISlider _p1CountDown;              //玩家一倒计时
	/// <summary>
	/// Transform at PlayerMsg1/DonateEff. It is stored as a Transform, not a GameObject, and
	/// Initialize does not change its active state.
	/// </summary>
	public Transform _p1Eff;

	public GameObject _p2Msg;                   //玩家二头像界面
	public GameObject _p2MsgNormal;
	public GameObject _p2MsgMoney;
	public UILabel _p2Cash;                    //玩家二钱显示
	public UILabel _p2Name;                     //玩家二名字显示
	public UILabel _p2TotleAsset;               //玩家二总资产
	public UISprite _p2AssetRank;                //玩家二资产排名
	public UISprite _p2TeamSprite;              //玩家二国籍
	public UISprite _p2NameBack;
	public UITexture _p2Icon;                   //玩家二头像
	public GameObject _p2BubbleChat;			//玩家二聊天框
	/// <summary>
	/// Found under the seat's Msg child and hidden at start, so a fresh match shows no bankrupt
	/// marker on seats two to four.
	/// </summary>
	public GameObject _p2Bankrupt;               //玩家二破产标识
	public UITexture _p2Msgback;				//玩家二头像边框
	public GameObject _p2Turn;                  //玩家二轮到你标识
	public UILabel _p2Level;
	public UISprite _p2LevelBack;
	public UISlider _p2CountDown;              //玩家二倒计时
	public Transform _p2Eff;

	public GameObject _p3Msg;                  //玩家三头像界面
	public GameObject _p3MsgNormal;
	public GameObject _p3MsgMoney;
	public UILabel _p3Cash;                    //玩家三钱显示
	public UILabel _p3Name;                     //玩家三名字显示
	public UILabel _p3TotleAsset;               //玩家三总资产
	public UISprite _p3AssetRank;                //玩家三资产排名
	public UISprite _p3TeamSprite;              //玩家三国籍
	public UISprite _p3NameBack;
	public UITexture _p3Icon;                   //玩家三头像
	public GameObject _p3BubbleChat;			//玩家三聊天框
	public UITexture _p3Msgback;				//玩家三头像边框
	public GameObject _p3Bankrupt;               //玩家三破产标识
	public GameObject _p3Turn;                  //玩家三轮到你标识
	public UILabel _p3Level;
	public UISprite _p3LevelBack;
	public UISlider _p3CountDown;              //玩家三倒计时
	public Transform _p3Eff;

	public GameObject _p4Msg;                  //玩家四头像界面
	public GameObject _p4MsgNormal;
	public GameObject _p4MsgMoney;
	public UILabel _p4Cash;                    //玩家四钱显示
	public UILabel _p4Name;                     //玩家四名字显示
	public UILabel _p4TotleAsset;               //玩家四总资产
	public UISprite _p4AssetRank;                //玩家四资产排名
	public UISprite _p4TeamSprite;              //玩家四国籍
	public UISprite _p4NameBack;
	public UITexture _p4Icon;                   //玩家四头像
	public GameObject _p4BubbleChat;			//玩家四聊天框
	public UITexture _p4Msgback;				//玩家四头像边框
	public GameObject _p4Bankrupt;               //玩家四破产标识
	public GameObject _p4Turn;                  //玩家四轮到你标识
	public UILabel _p4Level;
	public UISprite _p4LevelBack;
	public UISlider _p4CountDown;              //玩家四倒计时
	public Transform _p4Eff;

	/// <summary>
	/// The Auto, Card and Arrow sets below follow one pattern. Each is found by the same relative
	/// name under PlayerMsg1 to PlayerMsg4, the digit in the field name matches the PlayerMsg
	/// digit, and all twelve objects start hidden.
	/// </summary>
	public GameObject _p1Auto;                  // 玩家1托管开启标识
	public GameObject _p2Auto;                  // 玩家2托管开启标识
	public GameObject _p3Auto;                  // 玩家3托管开启标识
	public GameObject _p4Auto;                  // 玩家4托管开启标识

	public GameObject _p1Card;                 // 玩家1卡牌开启标识
	public GameObject _p2Card;                 // 玩家2卡牌开启标识
	public GameObject _p3Card;                 // 玩家3卡牌开启标识
	public GameObject _p4Card;                 // 玩家4卡牌开启标识

	public GameObject _p1Arrow;               // 玩家1征收时显示箭头
	public GameObject _p2Arrow;               // 玩家2征收时显示箭头
	public GameObject _p3Arrow;               // 玩家3征收时显示箭头
	public GameObject _p4Arrow;               // 玩家4征收时显示箭头

	/// <summary>
	/// 摇骰子
	/// </summary>
	public GameObject _rollTips;               //摇骰界面
	public UIButton _btnRandom;                //随机摇点按钮
	public UIButton _btnEnsure;                //确认摇点按钮
	/// <summary>
	/// Label at ActivePlayer directly under the root, outside the RollButton panel. Hiding the roll
	/// panel therefore leaves this label as it was.
	/// </summary>
	public UILabel _lable;                     //行动玩家显示
	/// <summary>
	/// Input1 and Input2 are kept as plain GameObjects, so any input component on them has to be
	/// fetched from these objects.
	/// </summary>
	public GameObject _input1;                  //输入骰子数文本框1
	public GameObject _input2;                  //输入骰子数文本框2
	public UIToggle _tgOdd;                     //选中单数Toggle
	public UIToggle _tgEven;                    //选中双数Toggle
	public UIButton _btnRoll;                   //点击摇骰子按钮
	/// <summary>
	/// Sprite at RollButton/RollProgress/Progress. This is the inner Progress child, not the
	/// RollProgress holder.
	/// </summary>
	public UISprite _rollProgress;              //摇骰子按钮进度条图片
	public GameObject _rollNum;                 //摇出的骰子显示数字
	public GameObject _rollGuideStepTip;        // 引导关卡2步骤4引导提示
	/// <summary>
	/// Filled by GetComponentsInChildren&lt;UISprite&gt;(true). That call includes inactive
	/// children, and also GuideStepTip itself if it carries a UISprite, so the array length follows
	/// the prefab rather than a fixed count.
	/// </summary>
	public UISprite[] _rollGuideSprites;        // 引导关卡2步骤4引导提示选中状态框

	public GameObject _rollPressedTip;          // 关卡3新手引导摇点按钮按下介绍
	public GameObject _rollNextBtn;             // 关卡3新手引导摇点按钮按下介绍介绍切换到下一介绍按钮
	/// <summary>
	/// Hand sprite under GuidePressedTip. Initialize hides the whole GuidePressedTip, so the hand
	/// and the next button start hidden with it.
	/// </summary>
	public UISprite _rollPressHandSprite;       // 关卡3新手引导摇点按钮按下介绍介绍的小手图片

	/// <summary>
	/// 使用命运卡
	/// </summary>
	public GameObject _orderCardTips;          //使用命运卡界面
	/// <summary>
	/// Cards one to four are buttons at children named 1 to 4 of OrderCard. Card N owns a fanpai1
	/// child, stored as _nativeCardN. The buttons and their fanpai1 children are hidden separately,
	/// so activating a button does not by itself show its flipped face.
	/// </summary>
	public UIButton _orderCard1;               //命运卡1
	public GameObject _nativeCard1;             //命运卡翻开图片1
	public UIButton _orderCard2;               //命运卡2
	public GameObject _nativeCard2;             //命运卡翻开图片2
	public UIButton _orderCard3;               //命运卡3
	public GameObject _nativeCard3;             //命运卡翻开图片3
	public UIButton _orderCard4;               //命运卡4
	public GameObject _nativeCard4;             //命运卡翻开图片4
	/// <summary>
	/// 购买城市
	/// </summary>
	public GameObject _buyCityTips;			//购买城市菜单
	/// <summary>
	/// Title label at CityTips/OccupyBuild/CityName.
	/// </summary>
	public UILabel _buyCityName;			//购买城市菜单标题
	public UIButton _btnSureToBuild;		//确认建造
	public UIButton _btnCancelBuild;		//取消建造

	/// <summary>
	/// Occupy and the three Building toggles sit under the Toggles child. Initialize first sets
	/// each value to false and then disables each UIToggle component, so all four start unchecked
	/// and stay disabled until other code enables them.
	/// </summary>
	public UIToggle _tgOccupy;				//占领Toggle
	public UILabel _occupyPrice;			//占领价格
	public UITexture _occupyTexture;  
	/// <summary>
	/// Each building slot N has Price and Icon children and a CantBuildTips object. RemainRound is
	/// searched inside CantBuildTips, so the round count shows only while that tip is active.
	/// </summary>
	public UIToggle _tgBuilding1;  			//建造建筑
	public GameObject _building1CantBuildTips;
	public UILabel _building1RemainRound; 
	public UILabel _building1Price;
	public UITexture _building1Texture;
	public UIToggle _tgBuilding2;  
	public GameObject _building2CantBuildTips;
	public UILabel _building2RemainRound; 
	public UILabel _building2Price;
	public UITexture _building2Texture;
	public UIToggle _tgBuilding3;  
	public GameObject _building3CantBuildTips;
	public UILabel _building3RemainRound; 
	public UILabel _building3Price;
	public UITexture _building3Texture;
	/// <summary>
	/// The four summary labels come from Totleprice/Price, DiscountPrice/Price, Sure/Price and
	/// RoadToll/Price. The buy price is the label printed on the confirm button itself.
	/// </summary>
	public UILabel _buildingTotlePrice;		//价值
	public UILabel _buildingDiscountPrice;	//折扣
	public UILabel _buildingBuyPrice;		//购买价格
	public UILabel _buildingRoadToll;		//过路费

	/// <summary>
	/// 购买地标城市
	/// </summary>
	public GameObject _landMarkTips;		//购买地标城市菜单
	/// <summary>
	/// Landmark menu at CityTips/LandMark. It has its own Icon texture, and its price labels use
	/// the same Totleprice, DiscountPrice and Sure paths as the building menu.
	/// </summary>
	public UILabel _landmarkCityName; 		//地标城市城市名
	public UITexture _landMarkIcon;
	public UIButton _btnSureToBuildLM;  	//确认建造
	public UIButton _btnCancelBuildLM;  	//取消建造
	public UILabel _landmarkTotlePrice;		//价值
	public UILabel _landmarkDiscountPrice;	//折扣
	/// <summary>
	/// Reads Sure/Price, the text on the landmark confirm button.
	/// </summary>
	public UILabel _landmarkTruePrice;		//购买价格
	/// <summary>
	/// The old and new tolls are separate labels under one Toll child, named OldPrice and NewPrice.
	/// </summary>
	public UILabel _landmarkoldToll;		//过路费
	public UILabel _landmarknewToll;		//过路费

	/// <summary>
	/// 购买引导城市（后期购买）
	/// </summary>
	public GameObject _forceOccupyTips;		//购买引导城市菜单
	/// <summary>
	/// The force-occupy menu repeats the building menu's price layout: CityName, Totleprice,
	/// DiscountPrice, Sure, RoadToll and Cancel. The same relative paths therefore resolve in both
	/// panels.
	/// </summary>
	public UILabel _forceOccupyCityName;	//引导城市城市名
	public UILabel _forceOccupyTotleprice;	//价值
	public UILabel _forceOccupyDiscountprice;//折扣
	public UILabel _forceOccupyBuyprice;	//购买价格
	public UILabel _forceOccupyRoadTollprice;//过路费
	public UIButton _btnSureToForceOccupy;	//确认购买
	public UIButton _btnCancelForceOccupy;  //取消购买

	/// <summary>
	/// 购买公园
	/// </summary>
	public GameObject _occupyParkTips;		//那拥有公园菜单
	/// <summary>
	/// Park name label at ParkTips/OccupyPark/ParkName. The three level prices and the icon are
	/// found under the ParkInfo child of the same panel.
	/// </summary>
	public UILabel _buyParkName;			//公园名
	public UIButton _btnSureTOoccupyPark;	//确认相应
	public UIButton _btnCancelToOccupyPark;	//取消响应

	public UILabel _parkTotlePrice;			//价值
	public UILabel _parkDiscountPrice;		//折扣
	public UILabel _parkTruePrice;			//响应价格
	/// <summary>
	/// Found at RemainSum/Price, which has the same child name as the revenue menu's
	/// remaining-count label.
	/// </summary>
	public UILabel _parkRemainSum;			//公园剩余数量
	public UILabel _parkPricelv1;			//不同级别价格
	public UILabel _parkPricelv2;
	public UILabel _parkPricelv3;
	public UITexture _parkIcon;

	/// <summary>
	/// 监狱
	/// </summary>
	public GameObject _wentInPrisonTips;	//进入监狱菜单
	/// <summary>
	/// Control panel at PrisonTips/PrisonControl, a sibling of WentInPrisonTips. Both start hidden.
	/// </summary>
	public GameObject _prisonTips;			//监狱控制菜单
	/// <summary>
	/// The escape buttons are the children EscapeByMoney, EscapeCard and EscapeByRollDice of
	/// PrisonControl. The card button's child is named EscapeCard, not EscapeByCard.
	/// </summary>
	public UIButton _btnEscapebyMoney;		//用钱逃
	public UIButton _btnEscapebyCard;		//用卡逃
	public UIButton _btnEscapebyRoll;		//摇点逃
	
	public UILabel _prisonTotlePrice;		//价值
	public UILabel _prisonDiscountPrice;	//折扣
	/// <summary>
	/// The three shade sprites each cover one escape option and all start hidden. The money shade
	/// is under EscapeByMoney/Child, while the card and roll shades are under a child literally
	/// named GameObject.
	/// </summary>
	public UISprite _prisonRollShade;		//类型选择蒙版
	public UISprite _prisonEscapeMoneyShade;
	public UISprite _prisonEscapeCardShade;
	public UISprite _prisonEscapeCardTex;
	/// <summary>
	/// Frame sprite at EscapeByMoney/Child/Frame. Its GameObject is hidden at start.
	/// </summary>
	public UISprite _prisonGuideMoneyEscapeFrame;// 玩家监狱菜单中金钱脱狱按钮指示框
	/// <summary>
	/// The FlashingFrame on the same object as _prisonGuideMoneyEscapeFrame. Hiding that frame's
	/// GameObject also hides this component's object.
	/// </summary>
	public FlashingFrame  _prisonGuideFlashingFrame;// 玩家监狱菜单中金钱脱狱按钮指示框

	/// <summary>
	/// 机场
	/// </summary>
	public GameObject _wentInAirportTips;		//进入机场菜单
	/// <summary>
	/// Control menu at AirPortTips/AirportTips. Its Cancel button is stored as _cancelFly, and both
	/// airport panels start hidden.
	/// </summary>
	public GameObject _airportTips;				//机场控制菜单
	public UIButton _cancelFly;					//取消起飞

	/// <summary>
	/// 金币显示
	/// </summary>
	public GameObject _showMoney;				//显示人物头像旁边的金币数量
	public UILabel _p1Money;
	public UILabel _p2Money;
	public UILabel _p3Money;
	public UILabel _p4Money;

	/// <summary>
	/// 资产占领奖励
	/// </summary>
	public GameObject _revenueTips;				//资产占领奖励菜单
	/// <summary>
	/// Revenue labels under RevenueTips/RevenueTips follow the Totleprice, DiscountPrice, Sure and
	/// RemainSum pattern, with the reward printed on the Sure button.
	/// </summary>
	public UILabel _revenueTotlePrice;			//价值
	public UILabel _revenueDiscountPrice;		//折扣
	public UILabel _revenueTruePrice;			//奖励价格
	public UILabel _revenueRemainSum;			//剩余次数
	public UIButton _revenueSure;				//确认按钮


	/// <summary>
	/// 奥运主办
	/// </summary>
	public GameObject _olympicTips;				//奥运菜单
	/// <summary>
	/// Factor label directly under OlympicTips. The panel holds only this label and a Cancel
	/// button.
	/// </summary>
	public UILabel _olympicFactor;				//奖励乘数
	public UIButton _cancelOlympic;				//取消按钮

	/// <summary>
	/// 起点
	/// </summary>
	public GameObject _startTips;				//起点菜单
	public UIButton _startCancel;				//取消按钮

	/// <summary>
	/// 税收.福利金.奥运主办.小游戏停止奖励
	/// </summary>
	public GameObject _payRewardTips;			//奖励菜单
	public UIButton _payRewardTipsNo;			//不
	public UIButton _payRewardTipsYes;			//接受奖励
	public UILabel _taxrate;					//税率
	public UILabel _welfamri;					//福利金系数
	public UILabel _totletax;					//总税额
	public UILabel _olympicrate;				//奥运主办乘数
	public UILabel _minigamerate;				//小游戏奖励乘数

	/// <summary>
	/// 小游戏
	/// </summary>

	public GameObject _minigameTips;			//小游戏菜单

	/// <summary>
	/// MiniGameResult under GameTips. Its ResultWin and ResultLose children are found by full paths
	/// from GameTips, and the result object starts hidden.
	/// </summary>
	public GameObject _minigameResult;			//小游戏结果

	public GameObject _minigameRewardTips;		//停止奖励提示菜单
	/// <summary>
	/// Three stake buttons under Stakes. Each has a Checkmark child, stored as _minigameStakeNMark,
	/// and a stakenum label. Initialize does not hide the checkmarks, so their starting state comes
	/// from the prefab.
	/// </summary>
	public UIButton _minigameStake1;			//赌注1
	public UIButton _minigameStake2;			//赌注2
	public UIButton _minigameStake3;			//赌注3
	public GameObject _minigameStake1Mark;
	public GameObject _minigameStake2Mark;
	public GameObject _minigameStake3Mark;
	/// <summary>
	/// FaceUp, FaceDown and Stop are sprites directly under GameTips, separate from the stake and
	/// round groups.
	/// </summary>
	public UISprite _minigameFaceUp;			//朝上面
	public UISprite _minigameFaceDown;			//朝下面（与朝上的贴图一样，想实现左右飞出）
	public UISprite _minigameStop;				//停下面
	public GameObject _minigameResultWin;
	public GameObject _minigameResultLose;		//小游戏结果框
	/// <summary>
	/// GameRound1 to GameRound3 under GameRound. Each has its own Checkmark, which Initialize
	/// leaves as the prefab set it.
	/// </summary>
	public UIButton _minigameRound1;			//第一局
	public UIButton _minigameRound2;			//第二局
	public UIButton _minigameRound3;			//第三局
	public GameObject _minigameRound1Mark;		
	public GameObject _minigameRound2Mark;		//选择按钮标记
	public GameObject _minigameRound3Mark;
	/// <summary>
	/// Label at RewardFactor directly under GameTips. It is not inside StopRewardTips, so it stays
	/// visible when that tip is hidden.
	/// </summary>
	public UILabel _minigameRewardFactor;		//停止奖励乘数
	/// <summary>
	/// Found at StopRewardTips/RewardNum, so it shows only while the stop reward tip is active.
	/// </summary>
	public UILabel _minigameRewardNum;			//奖励金额


	public UILabel _minigameStake1Num;			
	public UILabel _minigameStake2Num;			//赌注
	public UILabel _minigameStake3Num;
	/// <summary>
	/// Label at PlayingPlayer/PlayerName. _minigamePlayingPlayer is that parent object, so hiding
	/// it hides this name too.
	/// </summary>
	public UILabel _minigamePlayerName;			//正在进行游戏玩家名字

	/// <summary>
	/// Player card fields under GameTips/PlayerMsg. The name label comes from the child
	/// PlayerNameIcon and the state label from PlayerState.
	/// </summary>
	public UILabel _minigameMsgPlayerName;		//正在进行游戏玩家的信息
	public UITexture _minigameMsgPlayerIcon;
	public UILabel _minigameMsgPlayerHonour;
	public UILabel _minigameMsgPlayerCharm;
	public UILabel _minigameMsgPlayerStateName;

	public UILabel _minigameCurrentReward;		//小游戏当前奖励

	public GameObject _minigamePlayingPlayer;   //有玩家正在玩游戏的提示
	//正在进行游戏玩家的卡片信息
	public GameObject _minigameMsgProp1;
	public GameObject _minigameMsgProp2;
	public GameObject _minigameMsgProp3;
	public GameObject _minigameMsgProp4;
	public GameObject _minigameMsgProp5;
	public GameObject _minigameMsgProp6;
	public UISprite _minigameMsgProp1Quality;
	public UISprite _minigameMsgProp1Icon;
	public UISprite _minigameMsgProp1Bg;
	public UISprite _minigameMsgProp2Quality;
	public UISprite _minigameMsgProp2Icon;
	public UISprite _minigameMsgProp2Bg;
	public UISprite _minigameMsgProp3Quality;
	public UISprite _minigameMsgProp3Icon;
	public UISprite _minigameMsgProp3Bg;
	public UISprite _minigameMsgProp4Quality;
	public UISprite _minigameMsgProp4Icon;
	public UISprite _minigameMsgProp4Bg;
	public UISprite _minigameMsgProp5Quality;
	public UISprite _minigameMsgProp5Icon;
	public UISprite _minigameMsgProp5Bg;
	public UISprite _minigameMsgProp6Quality;
	public UISprite _minigameMsgProp6Icon;
	public UISprite _minigameMsgProp6Bg;

	/// <summary>
	/// Both sit directly under the root rather than under GameTips, so they can be shown while the
	/// minigame menu itself stays hidden.
	/// </summary>
	public GameObject _minigameOthersPlaying;		//其他玩家正在玩游戏
	public GameObject _minigameOthersPlayingResult; //其他玩家游戏结果
	/// <summary>
	/// 机会菜单
	/// </summary>
	public GameObject _chanceTips;				//机会菜单
	/// <summary>
	/// Card panel at ChanceTips/Card. Four button groups share it: NormalButton, NetplayerButton,
	/// GetPropCardButton and UsePropButton, each holding its own buttons.
	/// </summary>
	public UITexture _chanceCardFrame;			//tips框
	public UITexture _chanceCardTexture;		//卡片贴图
	public UILabel _chanceCardName;				//卡片名
	public UILabel _chanceCardIntroduce;		//卡片介绍
	public GameObject _chanceNormalCardButton;	//一般卡片按钮组
	public UIButton _chanceSure;				//确认按钮
	/// <summary>
	/// Group at NetplayerButton. Its only stored button is Close.
	/// </summary>
	public GameObject _chanceNetPlayerButton;	//用C卡片时的按钮组
	public UIButton _chanceClose;				//关闭按钮
	public GameObject _chanceGetPropCardButton;	//取得道具时的按钮组
	public UIButton _chanceEquipCard;			//装备道具按钮
	public UIButton _chanceCancelEquipCard;		//取消装备道具按钮
	public GameObject _chanceUsePropCardButton;	//使用道具时的按钮组
	public UIButton _chanceUse;					//使用按钮
	public UIButton _chanceCancelUse;			//取消使用按钮
	/// <summary>
	/// The event panels are siblings of Card under ChanceTips. Each has a Cancel child where one is
	/// stored here. The auction and donate panels get no button reference from Initialize.
	/// </summary>
	public GameObject _chanceEarthquakeTips;	//地震菜单
	public UIButton _chanceEarthquakeCancel;	//地震取消
	public GameObject _chancePoweroutagesTips;	//停电菜单
	public UIButton _chancePoweroutagesCancel;	//停电取消
	public GameObject _chanceSandStormTips;		//沙尘暴菜单
	public UIButton _chanceSandStormCancel;		//沙尘暴取消
	public GameObject _chanceAuctionTips;		//拍卖菜单
	public GameObject _chanceDonateCityTips;	//捐赠城市菜单
	/// <summary>
	/// DonateLabel1 and DonateLabel2 under DonateCity. The exchange panel uses ExchangeLabel1 and
	/// ExchangeLabel2 in the same way.
	/// </summary>
	public UILabel _chanceDonateCityLabel1;		//捐赠城市菜单内容
	public UILabel _chanceDonateCityLabel2;		//捐赠城市菜单内容
	public GameObject _chanceExchangeCityTips;  //交换城市菜单
	public UILabel _chanceExchangeCityLabel1;	//交换城市菜单内容
	public UILabel _chanceExchangeCityLabel2;	//交换城市菜单内容
	public UIButton _chanceExchangeCancel;		//交换城市菜单取消
	public GameObject _chanceRootTips;			//扎根菜单
	public UIButton _chanceRootCancel;			//扎根取消
	public GameObject _chanceRobTips;			//强占菜单
	public UIButton _chanceRobCancel;			//强占取消

	/// <summary>
	/// 破产
	/// </summary>
	public GameObject _bankruptTips;			//破产菜单
	/// <summary>
	/// Found under NormalBankruptLabel, so this label and _bankruptRemainMoney show only while that
	/// label group is active.
	/// </summary>
	public UILabel _bankruptTotleMoney;			//需要支付的金额
	public UILabel _bankruptRemainMoney;		//剩余金额
	/// <summary>
	/// The three choices are UIToggles at children named BMFC, DK and PC of
	/// BankruptTips/BankruptTips.
	/// </summary>
	public UIToggle _bankruptSellLand;			//进入卖地状态
	public UIToggle _bankruptLoan;				//贷款
	public UIToggle _bankruptImmediate;			//立即破产
	public UIButton _bankruptSure;				//确定

	/// <summary>
	/// Loan panel at BankruptTips/Loan. The single and double options each keep Cost/CostNumLabel,
	/// LoanCash/LoanCashLabel and Cost/TypeSprite under their toggle, so the same relative paths
	/// resolve under both.
	/// </summary>
	public GameObject _bankruptLoanTips;		//贷款菜单
	public UIButton _bankruptSureToLoan;		//确认贷款
	public UIButton _bankruptCancelLoan;		//取消贷款

	public UIToggle _loanSingleToggle;			//贷款五倍
	public UILabel  _loanSingleCostLabel;		//花费文本
	public UILabel  _loanSingleCashLabel;		//获得金额
	public UISprite _loanSingleTypeSp;			//花费类型

	public UIToggle _loanDoubleToggle;			//贷款十倍
	public UILabel  _loanDoubleCostLabel;		//花费文本
	public UILabel  _loanDoubleCashLabel;		//获得金额
	public UISprite _loanDoubleTypeSp;			//花费类型
	/// <summary>
	/// Found with transform.Find at Cost/PVEMarkSprite under the double toggle and hidden at start.
	/// Only the double option has this mask.
	/// </summary>
	public UISprite  _loanDoubleMaskSp;			//pve关卡的蒙版
	
	/// <summary>
	/// Sprite at Sure/gold on the confirm button, beside _loanBtnNumberLabel at Sure/Price.
	/// </summary>
	public UISprite _loanTypeSprite;			//金币日志类型显示
	public UILabel _loanBtnNumberLabel;			//结算数量

	public UILabel _loanCurrentGold;			//当前拥有金币
	public UILabel _loanCurrentDiamond;			//当前钻石

	public GameObject _bankruptSellLandTips;	//破产卖地菜单
	public UIButton _bankruptSureToSellLand;	//确认破产卖地

	public GameObject _bankruptQuitGameTips;	//退赛菜单
	public UIButton _bankruptGetDeduct;			//退赛结算

	/// <summary>
	/// Not part of the bankrupt menus. Initialize finds it as the Quit child of PlayerMsg1, on seat
	/// one's card.
	/// </summary>
	public UIButton _bankruptGetDeduct_2;		//头像处退出

	/// <summary>
	/// Two label groups under BankruptTips/BankruptTips. The sell-land group holds the LackMoney
	/// and RemainMoney labels, and the normal group holds the total and after-pay labels.
	/// </summary>
	public GameObject NormalBankruptLabel;				//正常破产标签
	public GameObject SellLandBankruptLabel;			//卖地结算标签
	public UILabel _bankruptSellLandRemainMoney;		//卖地剩余金额
	public UILabel _bankruptSellLandLackMoney;					//欠款
	/// <summary>
	/// 结算
	/// </summary>
	public GameObject _settlementSingle;		//个人赛结算
	/// <summary>
	/// Each single-mode player row is the PlayerN child of SettleMentSingle. It holds TeamSprite,
	/// Sex, Name, Gold, Honour, Coin, GoldFactor, HonourFactor, ResultWin and ResultLose. The
	/// factors, results, rows and the panel all start hidden.
	/// </summary>
	public GameObject _settlementGameResultSingleWin;
	public GameObject _settlementGameResultSingleLose;
	public GameObject _settlementP1single;		//玩家一
	public UISprite _settlementP1TeamSpritesingle;		//国家旗帜
	public UISprite _settlementP1Sexsingle;				//性别图片
	public UILabel _settlementP1Namesingle;				//玩家名字
	public UILabel _settlementP1Goldsingle;				//得到的金钱
	public UILabel _settlementP1Honoursingle;			//得到的荣誉
	public GameObject _settlementP1GoldFactorsingle;	//金币奖励乘数
	public GameObject _settlementP1HonourFactorsingle;	//荣誉奖励乘数
	public GameObject _settlementP2single;		//玩家二
	public UISprite _settlementP2TeamSpritesingle;		//国家旗帜
	public UISprite _settlementP2Sexsingle;				//性别图片
	public UILabel _settlementP2Namesingle;				//玩家名字
	public UILabel _settlementP2Goldsingle;				//得到的金钱
	public UILabel _settlementP2Honoursingle;			//得到的荣誉
	public GameObject _settlementP2GoldFactorsingle;	//金币奖励乘数
	public GameObject _settlementP2HonourFactorsingle;	//荣誉奖励乘数
	public GameObject _settlementP3single;		//玩家三
	public UISprite _settlementP3TeamSpritesingle;		//国家旗帜
	public UISprite _settlementP3Sexsingle;				//性别图片
	public UILabel _settlementP3Namesingle;				//玩家名字
	public UILabel _settlementP3Goldsingle;				//得到的金钱
	public UILabel _settlementP3Honoursingle;			//得到的荣誉
	public GameObject _settlementP3GoldFactorsingle;	//金币奖励乘数
	public GameObject _settlementP3HonourFactorsingle;	//荣誉奖励乘数	
	public GameObject _settlementP4single;		//玩家四
	public UISprite _settlementP4TeamSpritesingle;		//国家旗帜
	public UISprite _settlementP4Sexsingle;				//性别图片
	public UILabel _settlementP4Namesingle;				//玩家名字
	public UILabel _settlementP4Goldsingle;				//得到的金钱
	public UILabel _settlementP4Honoursingle;			//得到的荣誉
	public GameObject _settlementP4GoldFactorsingle;	//金币奖励乘数
	public GameObject _settlementP4HonourFactorsingle;	//荣誉奖励乘数
	/// <summary>
	/// Coin sprites at PlayerN/Coin. Initialize does not change their active state.
	/// </summary>
	public UISprite _settlementP1Coinsingle;
	public UISprite _settlementP2Coinsingle;			//拿到金钱的效果
	public UISprite _settlementP3Coinsingle;
	public UISprite _settlementP4Coinsingle;
	/// <summary>
	/// ResultWin and ResultLose exist for each row, eight objects in all, and each starts hidden.
	/// </summary>
	public GameObject _settlementP1ResultWin;
	public GameObject _settlementP2ResultWin;			//胜利
	public GameObject _settlementP3ResultWin;
	public GameObject _settlementP4ResultWin;
	public GameObject _settlementP1ResultLose;
	public GameObject _settlementP2ResultLose;			//失败
	public GameObject _settlementP3ResultLose;
	public GameObject _settlementP4ResultLose;

	/// <summary>
	/// Team rows mirror the single rows but have no TeamSprite, ResultWin or ResultLose. The team
	/// flags come from Team1 and Team2 instead.
	/// </summary>
	public GameObject _settlementTeam;			//团队赛结算
	public GameObject _settlementGameResultTeamWin;
	public GameObject _settlementGameResultTeamLose;
	public GameObject _settlementP1team;		//玩家一
	public UISprite _settlementP1Sexteam;				//性别图片
	public UILabel _settlementP1Nameteam;				//玩家名字
	public UILabel _settlementP1Goldteam;				//得到的金钱
	public UILabel _settlementP1Honourteam;				//得到的荣誉
	public GameObject _settlementP2team;		//玩家二
	public UISprite _settlementP2Sexteam;				//性别图片
	public UILabel _settlementP2Nameteam;				//玩家名字
	public UILabel _settlementP2Goldteam;				//得到的金钱
	public UILabel _settlementP2Honourteam;				//得到的
	public GameObject _settlementP3team;		//玩家三
	public UISprite _settlementP3Sexteam;				//性别图片
	public UILabel _settlementP3Nameteam;				//玩家名字
	public UILabel _settlementP3Goldteam;				//得到的金钱
	public UILabel _settlementP3Honourteam;				//得到的
	public GameObject _settlementP4team;		//玩家四
	public UISprite _settlementP4Sexteam;				//性别图片
	public UILabel _settlementP4Nameteam;				//玩家名字
	public UILabel _settlementP4Goldteam;				//得到的金钱
	public UILabel _settlementP4Honourteam;				//得到的
	public GameObject _settlementP1GoldFactorteam;		//金币奖励乘数
	public GameObject _settlementP1HonourFactorteam;	//荣誉奖励乘数
	public GameObject _settlementP2GoldFactorteam;
	public GameObject _settlementP2HonourFactorteam;
	public GameObject _settlementP3GoldFactorteam;
	public GameObject _settlementP3HonourFactorteam;
	public GameObject _settlementP4GoldFactorteam;
	public GameObject _settlementP4HonourFactorteam;
	/// <summary>
	/// The winning flag always comes from Team1/TeamSprite and the losing flag from
	/// Team2/TeamSprite. The slots are fixed by outcome, so the sprite is set per result rather
	/// than the slots being swapped.
	/// </summary>
	public UISprite WinTeamSprite;				//国家旗帜
	public UISprite LoseTeamSprite;
	public UISprite _settlementP1Cointeam;
	public UISprite _settlementP2Cointeam;		//拿到金钱的效果
	public UISprite _settlementP3Cointeam;
	public UISprite _settlementP4Cointeam;

	/// <summary>
	/// The two Sure buttons are found separately under SettleMentSingle and SettleMentTeam.
	/// </summary>
	public UIButton _sureToSettlementsingle;	//确认结算
	public UIButton _sureToSettlementteam;		//确认结算
	/// <summary>
	/// 是否保级
	/// </summary>
	public GameObject _settlementKeepHonour;	//保级菜单
	/// <summary>
	/// Info label of SettleMent/KeepHonour. The Yes and No buttons sit beside it, and the whole
	/// menu starts hidden.
	/// </summary>
	public UILabel _settlementKeepHonourMoneyNum;
	public UIButton _settlementKeepHonourYes;
	public UIButton _settlementKeepHonourNo;

	/// <summary>
	/// 获胜后效果
	/// </summary>
	public GameObject WinEffShade;

	/// <summary>
	/// 道具强化
	/// </summary>
	public GameObject _propStrengthenTips;     //商店结束后道具强化界面
	/// <summary>
	/// Sure and Cancel under SettleMent/PropStrength. The panel starts hidden.
	/// </summary>
	public UIButton _propStrengthenSure;	   //确认提升
	public UIButton _propStrengthenCancel;     //取消提升

	/// <summary>
	/// 时间和回合
	/// </summary>
	public GameObject _timeBoard;		//计时器菜单
	/// <summary>
	/// RemainTime and RemainRound under TimeBoard. The board starts hidden.
	/// </summary>
	public UILabel _remainTime;			//剩余时间
	public UILabel _remainRound;		//当前回合

	/// <summary>
	/// 聊天按钮
	/// </summary>
	public UIButton _chatButton;
	/// <summary>
	/// 退出游戏
	/// </summary>
	public GameObject _singleModeQuitTips;	//退出游戏
	/// <summary>
	/// The choose tips and the quit button are both under SingleModeQuit, and all three start
	/// hidden. Showing the button needs both SingleModeQuit and the button's own GameObject to be
	/// active.
	/// </summary>
	public GameObject _singleModeQuitChooseTips;	//点击退出游戏显示出确认选项
	public UIButton _singleButtonQuit;		//退出单机模式
	public UIButton _singleButtonYes;		//确认退出
	public UIButton _singleButtonNo;		//取消退出

	/// <summary>
	/// 地图上提示菜单
	/// </summary>
	public GameObject _cityIntroduce;		//格子介绍-城市
	/// <summary>
	/// The city intro panel's name and landmark icon sit directly under CityIntroduce. The prices
	/// sit under CityPrices.
	/// </summary>
	public UILabel _cityIntroduceCityName;		//城市名
	public UITexture _cityIntroduceLandMarkIcon;//地标icon

	/// <summary>
	/// Five price labels, Cityprice0 to Cityprice4, under CityPrices. CityValue and Toll are in the
	/// same group.
	/// </summary>
	public UILabel _cityIntroducePrice0;		//空地花地
	public UILabel _cityIntroducePrice1;
	public UILabel _cityIntroducePrice2;
	public UILabel _cityIntroducePrice3;
	public UILabel _cityIntroducePrice4;
	public UILabel _cityIntroduceCityValue;		//价值
	public UILabel _cityIntroduceToll;			//过路费
	public UILabel _cityIntroduceDistance;		//距离
	public UIButton _cityIntroduceClose;		//关闭按钮
	/// <summary>
	/// Button at the SignCity child. The park intro uses the same child name.
	/// </summary>
	public UIButton _cityIntroduceSign;		    //签到按钮
	/// <summary>
	/// Each intro panel's bgIntroduce child is stored in one of these nine fields, one per cell
	/// type.
	/// </summary>
	public GameObject _airportIntroBack;        //介绍背景机场
	public GameObject _chanceIntroBack;         //介绍背景机会
	public GameObject _cityIntroBack;           //介绍背景城市
	public GameObject _minigameIntroBack;       //介绍背景小游戏
	public GameObject _olympicIntroBack;        //介绍背景奥运
	public GameObject _parkIntroBack;           //介绍背景公园
	public GameObject _prisonIntroBack;         //介绍背景监狱
	public GameObject _revenueIntroBack;        //介绍背景公益
	public GameObject _startIntroBack;          //介绍背景起点

	/// <summary>
	/// Park intro at CeilIntroduce/ParkIntroduce. Its name label is found at a child called
	/// CityName, and its prices use the same CityPrices paths as the city intro.
	/// </summary>
	public GameObject _parkIntroduce;		//格子介绍-公园
	public UILabel _parkIntroduceParkName;		//公园名
	public UILabel _parkIntroducePrice0;		//花地
	public UILabel _parkIntroducePrice1;		//价格
	public UILabel _parkIntroducePrice2;		//价格
	public UILabel _parkIntroducePrice3;		//价格
	public UILabel _parkIntroduceToll;			//过路费
	public UIButton _parkIntroduceClose;		//关闭按钮
	public UIButton _parkIntroduceSign;		    //签到按钮
	public UITexture _parkIntroduceIcon;		//公园图标

	/// <summary>
	/// Prison, chance, start, airport, revenue, minigame and olympic intros are each at
	/// CeilIntroduce/&lt;Kind&gt;Introduce. Each has a Close button, and some also have a Price
	/// label.
	/// </summary>
	public GameObject _prisonIntroduce;		//格子介绍-监狱
	public UILabel _prisonIntroducePrice;		//罚金
	public UIButton _prisonIntroduceClose;		//关闭按钮

	public GameObject _chanceIntroduce;		//格子介绍-机会
	public UIButton _chanceIntroduceClose;		//关闭按钮

	public GameObject _startIntroduce;		//格子介绍-起点
	public UIButton _startIntroduceClose;		//关闭按钮
	public UILabel _startIntroducePrice;		//起点路过奖励

	public GameObject _airportIntroduce;		//格子介绍-机场
	public UIButton _airportIntroduceClose;		//关闭按钮
	public UILabel _airportIntroducePrice;		//机场停留花费

	public GameObject _revenueIntroduce;		//格子介绍-公益
	public UIButton _revenueIntroduceClose;		//关闭按钮

	public GameObject _minigameIntroduce;		//格子介绍-小游戏
	public UIButton _minigameIntroduceClose;		//关闭按钮
	public UILabel _minigameIntroducePrice;		//小游戏花费

	public GameObject _olympicIntroduce;		//格子介绍-奥运
	public UIButton _olympicIntroduceClose;		//关闭按钮
	public UILabel _olympicIntroducePrice;		//奥运停留奖励

	/// <summary>
	/// 头像处退赛菜单: for back to app
	/// </summary>
	public GameObject BankruptQuitTipsObj;
	/// <summary>
	/// Yes and No buttons plus Gold, Chip and Honor labels. Each label is found at
	/// Grid/&lt;kind&gt;/&lt;kind&gt;Label under BankruptQuitTips.
	/// </summary>
	public UIButton BankruptQuitYes;
	public UIButton BankruptQuitNo;
	public UILabel BankruptGoldLabel;
	public UILabel BankruptChipLabel;
	public UILabel BankruptHonorLabel;

	
	/// <summary>
	/// 新玩家UI
	/// </summary>
	public GameObject _guideTips;	// 新玩家引导tips
	/// <summary>
	/// Content label of NewGuide/NewGuide. The tips object starts hidden.
	/// </summary>
	public UILabel _guideLabel;     // 新玩家引导tips文本
	/// <summary>
	/// Button taken from the tips' bg child, so the background acts as the next control.
	/// </summary>
	public UIButton _guideNext;     // 新玩家引导tips进入下一引导tips
	
	public GameObject _guidePlayerMsgTips;	// 玩家信息小窗提示框
	/// <summary>
	/// Also taken from a bg child, NewGuide/NewGuideTips1/bg, reached by full path from the root.
	/// </summary>
	public UIButton _guidePlayerMsgNext;    // 玩家信息小窗提示框下一个按钮
	
	public GameObject _guideFrame;          // 引导边框提示框
	/// <summary>
	/// FlashingFrame on NewGuideFrame/Sprite, a child of _guideFrame, so hiding _guideFrame hides
	/// it as well.
	/// </summary>
	public FlashingFrame _guideFlashingFrame;// 引导边框

	/// <summary>
	/// Two-row tutorial settlement at SettleMent/SettleMentGuide. Each row PlayerN holds Sex, Name,
	/// Gold and Honour, and the panel starts hidden.
	/// </summary>
	public GameObject _guideSettlement;     // 小局新手引导结算界面
	public UISprite _guideSettlementP1Sex;  // 小局新手引导结算界面男女图标
	public UILabel _guideSettlementP1Name;  // 小局新手引导结算界面人物名字
	public UILabel _guideSettlementP1Gold;  // 小局新手引导结算界面人物当前金钱
	public UILabel _guideSettlementP1Honour;// 小局新手引导结算界面人物荣誉
	public UISprite _guideSettlementP2Sex;  // 小局新手引导结算界面男女图标
	public UILabel _guideSettlementP2Name;  // 小局新手引导结算界面人物名字
	public UILabel _guideSettlementP2Gold;  // 小局新手引导结算界面人物当前金钱
	public UILabel _guideSettlementP2Honour;// 小局新手引导结算界面人物荣誉
	public UIButton _guideSettlementSure;	// 小局新手引导结算界面下一步按钮

	public GameObject _guideFinalSettlement;// 最终新手引导结算界面
	/// <summary>
	/// Found by the full path SettleMent/FinalSettleMentGuide/Sure rather than relative to
	/// _guideFinalSettlement. Both forms reach the same child.
	/// </summary>
	public UIButton _guideFinalSettlementSure;//最终新手引导结算界面下一步按钮
//新手引导关卡1
	public GameObject _guide1playerMsgFrame1;    // 玩家名字引导指示框
	public GameObject _guide1playerMsgFrame2;    // 玩家名字引导指示框
	public FlashingFrame _guide1FlashFrame1;     // 玩家名字引导指示框
	public FlashingFrame _guide1FlashFrame2;     // 玩家名字引导指示框

	public GameObject _guide1Tips1;         // 1-1 屏幕右侧中间newGuideTips小框1
	public GameObject _guide1BuildingColorTips;  //建矿菜单
	/// <summary>
	/// Both frames are looked up inside NewGuideTips2: one at NewGuideFrame2/Frame/Frame and one at
	/// NewGuideFrame2/Sprite. Hiding that tips object hides both.
	/// </summary>
	public FlashingFrame _guide1BulidingFlashingFrame1;	 //新手引导地价地标蒙版光效
	public FlashingFrame _guide1BuildingFlashingFrame2;	 //新手引导土地建造类型光效

	
	/// <summary>
	/// GuideHonour child of SettleMentGuide. It is not hidden itself, so it shows and hides with
	/// the tutorial settlement panel.
	/// </summary>
	public GameObject _guide1SettlementFrame;	     // 小局结算界面指示框
	public FlashingFrame _guide1SettleFlashingFrame; // 小局结算界面指示框
// 新手引导关卡2
	// 关卡2步骤12
	public GameObject _guide2Step1Tips;     // 2-1 摇点箭头与引导tips
	/// <summary>
	/// NewGuideTip4 and NewGuideTip3 are singular "Tip" names, while the stage-three tip is
	/// NewGuideTips3. The paths must be kept exactly as written.
	/// </summary>
	public GameObject _guide2Step2Tips;     // 2-2 摇点结果引导tips

// 关卡3步骤1
	public GameObject _guide3Step1Tips;     // 3_1 骰子瞬间引导tips1

// 关卡4
	// 技能卡引导框
	public GameObject _guideRollSkillTips1;	// 骰子技能卡引导提示条1
	public GameObject _guideRollSkillTips2; // 骰子技能卡引导提示条2

	public GameObject _guideRollSkillTips3; // 骰子技能卡引导提示条3
	public GameObject _guide2Step12_1;      // 第二小局引导提示条3
	/// <summary>
	/// GuideFrame under SeeInformation/Showcase11, the player card panel. It carries the
	/// FlashingFrame below and starts hidden.
	/// </summary>
	public GameObject _guideplayerMsgFrame;	// 玩家名片引导框
	public FlashingFrame _guidePlayerMsgFlashingFrame;//玩家名片引导框

	// 4_3 引导玩家关注公园指示框
	public GameObject _guide4FrameObj;  // 4-3 引导玩家关注公园指示框
	public UIFollowTarget _guide4Frame_1; // 4-3 引导玩家关注公园指示框
	public UIFollowTarget _guide4Frame_2; // 4-3 引导玩家关注公园指示框
	public UIFollowTarget _guide4Frame_3; // 4-3 引导玩家关注公园指示框
	public UIFollowTarget _guide4Frame_4; // 4-3 引导玩家关注公园指示框
	public UIFollowTarget _guide4Frame_5; // 4-3 引导玩家关注公园指示框

	/// <summary>
	/// Three tips, NewGuide5Tips1 to NewGuide5Tips3, under NewGuide. All start hidden.
	/// </summary>
	public GameObject _guide5Tips1;// 5_1 引导玩家诠释起点和价格对话框
	public GameObject _guide5Tips2;// 5_1 引导玩家诠释起点和价格对话框
	public GameObject _guide5Tips3;// 5_1 引导玩家诠释起点和价格对话框


	/// <summary>
	/// Frame child of CityIntroduce with its FlashingFrame. It starts hidden, and it also shows
	/// only while the city intro panel is active.
	/// </summary>
	public GameObject _guide5CityIntroFrame; // 5-5 城市控制框指示框
	public FlashingFrame _guide5CityInfoFlahsingFrame; // 5-5 城市控制框指示框
	// 5-6引导玩家关心的框
	public GameObject _guide5FrameObj; // 5-6引导玩家关心的框
	public UIFollowTarget _guide5AirportFrame; // 5-6引导玩家关心的框
	public UIFollowTarget _guide5OlympicFrame; // 5-6引导玩家关心的框
	public UIFollowTarget _guide5PrisonFrame; // 5-6引导玩家关心的框
	public UIFollowTarget _guide5StartFrame; // 5-6引导玩家关心的框


	/// <summary>
	/// Player card at SeeInformation. Its widgets sit under Showcase11, apart from AddFriendTips
	/// and HeadPortraitsUI, and the card starts hidden.
	/// </summary>
	public GameObject PlayerInfo;
	public UITexture PlayerInfoTex;
	public UITexture PlayerInfoIcon;
	
	
	/// <summary>
	/// Seven property values. Each is the Number1 label of Showcase11/Property/item1 to item7, and
	/// the digit in the field name matches the item digit.
	/// </summary>
	public UILabel PlayerInfoPro1;
	public UILabel PlayerInfoPro2;
	public UILabel PlayerInfoPro3;
	public UILabel PlayerInfoPro4;
	public UILabel PlayerInfoPro5;
	public UILabel PlayerInfoPro6;
	public UILabel PlayerInfoPro7;
	/// <summary>
	/// Read from PlayerMessage/Honour, while PlayerLocation reads PlayerMessage/Charm. The field
	/// names and child names differ, so the paths are what tie these fields to the prefab.
	/// </summary>
	public UILabel PlayerSignature;
	public UILabel PlayerLocation;
	public UIButton PlayerInfoAddFriend;
	public UIButton PlayerInfoSetAuto;
	public GameObject PlayerInfoBack;
	public UILabel PlayerInfoName;
	public UILabel PlayerInfoLv;
	/// <summary>
	/// Auto panel directly under the root. Its AutoBack child is stored separately, and the whole
	/// panel starts hidden.
	/// </summary>
	public GameObject MainPlayerAuto;    // 设置主界面玩家托管信息
	public GameObject MainPlayerAutoBack;
	/// <summary>
	/// Button at Auto/Auto, a child with the same name as its parent.
	/// </summary>
	public UIButton MainPlyerAutoButton;
    /// <summary>
    /// AddFriendTips sits under PlayerInfo with Confirm, Cancel and Label children. It starts
    /// hidden, on top of being inside the hidden player card.
    /// </summary>
    public GameObject PlayerInfoAddFriendTips;
    public UIButton PlayerInfoAddFriendSure;
    public UIButton PlayerInfoAddFriendCancel;
	public UILabel PlayerInfoAddFriendContent;

    //头像
    public GameObject HeadPortraits;

	/// <summary>
	/// Initialize replaces this with a new empty list. Anything still holding the old list does not
	/// see later additions.
	/// </summary>
	public List<UILabel> StepTipLabelList;  //两小局游戏，引导步骤提示

	/// <summary>
	/// Starts at 4 and is not changed by Initialize.
	/// </summary>
	public int TotoalCeilNum = 4;    // 新手引导提示容器数量

	/// <summary>
	/// PVE相关 
	/// </summary>

	public GameObject PVEPassSuccessObj;     // 通关成功标识
	public GameObject PVEPassFailedObj;     // 通关失败标识
	/// <summary>
	/// Found at ResonLabel and cleared to string.Empty at start, like the description label.
	/// </summary>
	public UILabel PVEFailedReasonLabel;     // 通关失败原因文本
	public UILabel PVEPassConditionDescLabel;     // 通关条件描述文本
	public UIButton PVEPassConditionsButton; //玩家通关条件按钮
	public GameObject PVEPassConditionsBGButton;   //通关条件遮罩
	public GameObject PVEPassConditionsObj; //背景
	public UIButton PVEPassConditionsCloseButton; //关闭通关条件检查结果按钮
	/// <summary>
	/// UIGrid at DragPanel/ConidtionsGrid. The seven condition items are its children Conidtion_0
	/// to Conidtion_6.
	/// </summary>
	public UIGrid PVEPassConditionsGrid;//通关条件表格

	/// <summary>
	/// Built from the seven PassConditionItem fields in order, so element i is the grid child
	/// Conidtion_i. The array has seven entries, indexes 0 to 6.
	/// </summary>
	public PassConditionItem[] PVEPassConditionItems;//通关条件数组
	public PassConditionItem PassConditionItem_0;
	public PassConditionItem PassConditionItem_1;
	public PassConditionItem PassConditionItem_2;
	public PassConditionItem PassConditionItem_3;
	public PassConditionItem PassConditionItem_4;
	public PassConditionItem PassConditionItem_5;
	public PassConditionItem PassConditionItem_6;



	/// <summary>
	/// Awards panel at PVE/PVEPassAwards with Close and Random buttons. It starts hidden, and so
	/// does the button that opens it.
	/// </summary>
	public GameObject PVEAwardsObj;//奖励结果
	public UIButton PVEShowAwardsButton;//弹出奖励按钮
	public UIButton PVEAwardsRandomButton; //奖励随机按钮
	public UIButton PVEAwardsCloseButton; //关闭奖励结果按钮

	/// <summary>
	/// Three AwardItems at Grid/Item_00 to Item_02. The array keeps that order, so element 0 is
	/// Item_00.
	/// </summary>
	public AwardItem[] PVEAwardItems;//奖励结果数组
	public AwardItem PVEAwardsButton_0;
	public AwardItem PVEAwardsButton_1;
	public AwardItem PVEAwardsButton_2;

	/// <summary>
	/// PVE settlement at SettleMent/PVESettlement. Win and lose sprites sit directly under it, the
	/// player info sits under SettlementInfo, and the whole panel starts hidden.
	/// </summary>
	public GameObject PVESettlementObj;       // PVE小局结算界面父物体
	public GameObject PVEWinObj;              // PVE小局结算界面胜利标志
	public GameObject PVELoseObj;             // PVE小局结算界面失败标志
	public GameObject PVEStObj;               // PVE小局结算界面页眉

	public GameObject PVESettleInfoObj;       // PVE小局结算界面玩家信息Obj
	/// <summary>
	/// Gold, Honor and Chip labels are found under the table's children, while the name, sex and
	/// icon sit directly under SettlementInfo.
	/// </summary>
	public UITable PVESettleInfoTable;        // 玩家获得金币、荣誉、芯片表格
	public UILabel PVEGoldLabel;              // 玩家获得金币标签
	public UILabel PVEHonorLabel;             // 玩家获得荣誉标签
	public UILabel PVEChipLabel;              // 玩家获得芯片标签
	public UILabel PVENameLabel;              // 玩家名称标签
	public UISprite PVESexSprite;             // 玩家性别
	public UITexture PVEPlayerIconTex;        // 玩家头像

	public UIButton PVESettleSureButton;      // PVE小局结算界面确认按钮


	/// <summary>
	/// Returns the class name through typeof, so the value is "GameUI". It changes if the class is
	/// renamed, and it matches the last segment of the root path used in Initialize.
	/// </summary>
	public static string UIName
	{
		get{ return typeof(GameUI).Name; }
	}
	/// <summary>
	/// 寻找控件
	/// </summary>
	public void Initialize()
	{
		//********************************ui根目录*************************
		_uiRoot = GameObject.Find ("UIsystem/Camera/Anchor/Panel/GameUI");
		//称号
		PlayerTipsRoot = _uiRoot.transform.FindChild ("PlayerTips");
		//位置
		PlayerPosRoot = _uiRoot.transform.FindChild ("PlayerPos");
		//地图上提示框
		CeilTipsRoot = _uiRoot.transform.FindChild ("CeilTips");
		//头像
		PlayerIconRoot = _uiRoot.transform.FindChild ("PlayerIcon");
		//技能
		SkillMsgRoot = _uiRoot.transform.FindChild ("Skill");
		//骰子
		DiceNumRoot = _uiRoot.transform.FindChild ("DiceNum");
		//其他玩家破产ui
		OthersBankrupt = _uiRoot.transform.FindChild ("OthersBankrupt").gameObject;
		// Everything in Initialize hangs off _uiRoot. GameObject.Find returns only active objects,
		// so the GameUI object and its parents must be active when Initialize runs, or _uiRoot is
		// null and the first transform access throws. OthersBankrupt is the only root-level group
		// hidden in this block.
		OthersBankrupt.SetActive (false);
		//金钱
		MoneyNumRoot = _uiRoot.transform.FindChild ("MoneyNum");


		//******************************游戏信息***************************
		_playerMsg = _uiRoot.transform.FindChild ("PlayerMsg").gameObject; // 玩家信息

		//玩家一
		_p1Msg = _playerMsg.transform.FindChild ("PlayerMsg1").gameObject;
		// Msg and MoneyChange are reached by full paths from PlayerMsg. The later widgets are then
		// found relative to _p1MsgNormal or to PlayerMsg1, depending on where they sit in the
		// prefab.
		_p1MsgNormal = _playerMsg.transform.FindChild ("PlayerMsg1/Msg").gameObject;
		_p1MsgMoney = _playerMsg.transform.FindChild ("PlayerMsg1/MoneyChange").gameObject;
		// Cash, total asset, rank, team icon and frame texture are resolved under Msg. Name, name
		// back and icon are resolved from PlayerMsg1 directly. Moving a widget between these
		// parents in the prefab breaks its lookup.
		_p1Cash = _p1MsgNormal.transform.FindChild ("Cash").GetComponent<UILabel>();
		_p1TotleAsset = _p1MsgNormal.transform.FindChild ("TotleAsset").GetComponent<UILabel>();
		_p1Name = _playerMsg.transform.FindChild ("PlayerMsg1/Playername").GetComponent<UILabel> ();
		_p1AssetRank = _p1MsgNormal.transform.FindChild ("AssetRank").GetComponent<UISprite>();
		_p1NameBack = _playerMsg.transform.FindChild ("PlayerMsg1/nameback").GetComponent<UISprite> ();
		_p1TeamSprite = _p1MsgNormal.transform.FindChild ("TeamIcon").GetComponent<UISprite>();
		_p1Icon = _playerMsg.transform.FindChild ("PlayerMsg1/PlayerIcon").GetComponent<UITexture> ();
		_p1Msgback = _p1MsgNormal.transform.FindChild ("PlayerMsgBack").GetComponent<UITexture> ();
		// BubbleChatItem is found relative to _p1Msg, the seat root, not under Msg.
		_p1BubbleChat = _p1Msg.transform.FindChild ("BubbleChatItem").gameObject;
		// Seat one's Quit child is stored as _bankruptGetDeduct_2. Seats two to four have no
		// matching lookup.
		_bankruptGetDeduct_2 = _p1Msg.transform.FindChild ("Quit").GetComponent<UIButton>();		//退出游戏按钮

		//玩家二
		_p2Msg = _playerMsg.transform.FindChild ("PlayerMsg2").gameObject;
		_p2MsgNormal = _playerMsg.transform.FindChild ("PlayerMsg2/Msg").gameObject;
		_p2MsgMoney = _playerMsg.transform.FindChild ("PlayerMsg2/MoneyChange").gameObject;
		_p2Cash = _p2MsgNormal.transform.FindChild ("Cash").GetComponent<UILabel>();
		_p2TotleAsset = _p2MsgNormal.transform.FindChild ("TotleAsset").GetComponent<UILabel>();
		_p2Name = _playerMsg.transform.FindChild ("PlayerMsg2/Playername").GetComponent<UILabel> ();
		_p2AssetRank = _p2MsgNormal.transform.FindChild ("AssetRank").GetComponent<UISprite>();
		_p2NameBack = _playerMsg.transform.FindChild ("PlayerMsg2/nameback").GetComponent<UISprite> ();
		_p2TeamSprite = _p2MsgNormal.transform.FindChild ("TeamIcon").GetComponent<UISprite>();
		_p2Icon = _playerMsg.transform.FindChild ("PlayerMsg2/PlayerIcon").GetComponent<UITexture> ();
		_p2BubbleChat = _p2Msg.transform.FindChild ("BubbleChatItem").gameObject;
		// Bankrupt sits under the seat's Msg child and is hidden right after lookup, for seats two
		// to four.
		_p2Bankrupt = _p2MsgNormal.transform.FindChild ("Bankrupt").gameObject;
		_p2Msgback = _p2MsgNormal.transform.FindChild ("PlayerMsgBack").GetComponent<UITexture>();
		_p2Bankrupt.SetActive (false);

		//玩家三
		_p3Msg = _playerMsg.transform.FindChild ("PlayerMsg3").gameObject;
		_p3MsgNormal = _playerMsg.transform.FindChild ("PlayerMsg3/Msg").gameObject;
		_p3MsgMoney = _playerMsg.transform.FindChild ("PlayerMsg3/MoneyChange").gameObject;
		_p3Cash = _p3MsgNormal.transform.FindChild ("Cash").GetComponent<UILabel>();
		_p3TotleAsset = _p3MsgNormal.transform.FindChild ("TotleAsset").GetComponent<UILabel>();
		_p3Name = _playerMsg.transform.FindChild ("PlayerMsg3/Playername").GetComponent<UILabel> ();
		_p3AssetRank = _p3MsgNormal.transform.FindChild ("AssetRank").GetComponent<UISprite>();
		_p3NameBack = _playerMsg.transform.FindChild ("PlayerMsg3/nameback").GetComponent<UISprite> ();
		_p3TeamSprite = _p3MsgNormal.transform.FindChild ("TeamIcon").GetComponent<UISprite>();
		_p3Icon = _playerMsg.transform.FindChild ("PlayerMsg3/PlayerIcon").GetComponent<UITexture> ();
		_p3BubbleChat = _p3Msg.transform.FindChild ("BubbleChatItem").gameObject;
		_p3Bankrupt = _p3MsgNormal.transform.FindChild ("Bankrupt").gameObject;
		_p3Msgback = _p3MsgNormal.transform.FindChild ("PlayerMsgBack").GetComponent<UITexture>();
		_p3Bankrupt.SetActive (false);

		//玩家四
		_p4Msg = _playerMsg.transform.FindChild ("PlayerMsg4").gameObject;
		_p4MsgNormal = _playerMsg.transform.FindChild ("PlayerMsg4/Msg").gameObject;
		_p4MsgMoney = _playerMsg.transform.FindChild ("PlayerMsg4/MoneyChange").gameObject;
		_p4Cash = _p4MsgNormal.transform.FindChild ("Cash").GetComponent<UILabel>();
		_p4TotleAsset = _p4MsgNormal.transform.FindChild ("TotleAsset").GetComponent<UILabel>();
		_p4Name = _playerMsg.transform.FindChild ("PlayerMsg4/Playername").GetComponent<UILabel> ();
		_p4AssetRank = _p4MsgNormal.transform.FindChild ("AssetRank").GetComponent<UISprite>();
		_p4NameBack = _playerMsg.transform.FindChild ("PlayerMsg4/nameback").GetComponent<UISprite> ();
		_p4TeamSprite = _p4MsgNormal.transform.FindChild ("TeamIcon").GetComponent<UISprite>();
		_p4Icon = _playerMsg.transform.FindChild ("PlayerMsg4/PlayerIcon").GetComponent<UITexture> ();
		_p4BubbleChat = _p4Msg.transform.FindChild ("BubbleChatItem").gameObject;
		_p4Bankrupt = _p4MsgNormal.transform.FindChild ("Bankrupt").gameObject;
		_p4Msgback = _p4MsgNormal.transform.FindChild ("PlayerMsgBack").GetComponent<UITexture>();
		_p4Bankrupt.SetActive (false);

		// 轮到该玩家操作时提示
		_p1Turn = _playerMsg.transform.FindChild ("PlayerMsg1/Msg/MyTurn").gameObject;
		_p2Turn = _playerMsg.transform.FindChild ("PlayerMsg2/Msg/MyTurn").gameObject;
		_p3Turn = _playerMsg.transform.FindChild ("PlayerMsg3/Msg/MyTurn").gameObject;
		_p4Turn = _playerMsg.transform.FindChild ("PlayerMsg4/Msg/MyTurn").gameObject;
		// 捐赠后玩家脚下特效
		_p1Eff = _playerMsg.transform.FindChild ("PlayerMsg1/DonateEff");
		_p2Eff = _playerMsg.transform.FindChild ("PlayerMsg2/DonateEff");
		_p3Eff = _playerMsg.transform.FindChild ("PlayerMsg3/DonateEff");
		_p4Eff = _playerMsg.transform.FindChild ("PlayerMsg4/DonateEff");
		_p1Turn.SetActive (false);
		_p2Turn.SetActive (false);
		_p3Turn.SetActive (false);
		_p4Turn.SetActive (false);

		// 托管标识
		_p1Auto = _playerMsg.transform.FindChild ("PlayerMsg1/Auto").gameObject;
		_p2Auto = _playerMsg.transform.FindChild ("PlayerMsg2/Auto").gameObject;
		_p3Auto = _playerMsg.transform.FindChild ("PlayerMsg3/Auto").gameObject;
		_p4Auto = _playerMsg.transform.FindChild ("PlayerMsg4/Auto").gameObject;
		_p1Auto.SetActive(false);
		_p2Auto.SetActive(false);
		_p3Auto.SetActive(false);
		_p4Auto.SetActive(false);

		// 卡牌标识
		_p1Card = _playerMsg.transform.FindChild ("PlayerMsg1/Card").gameObject;
		_p2Card = _playerMsg.transform.FindChild ("PlayerMsg2/Card").gameObject;
		_p3Card = _playerMsg.transform.FindChild ("PlayerMsg3/Card").gameObject;
		_p4Card = _playerMsg.transform.FindChild ("PlayerMsg4/Card").gameObject;
		_p1Card.SetActive(false);
		_p2Card.SetActive(false);
		_p3Card.SetActive(false);
		_p4Card.SetActive(false);

		// 玩家金钱变化
		_p1MsgMoney.GetComponent<MoneyChangeEffect> ().Init ();
		_p2MsgMoney.GetComponent<MoneyChangeEffect> ().Init ();
		_p3MsgMoney.GetComponent<MoneyChangeEffect> ().Init ();
		_p4MsgMoney.GetComponent<MoneyChangeEffect> ().Init ();
		_p1MsgMoney.SetActive (false);
		_p2MsgMoney.SetActive (false);
		_p3MsgMoney.SetActive (false);
		_p4MsgMoney.SetActive (false);

		//玩家等级
		_p1Level = _playerMsg.transform.FindChild ("PlayerMsg1/Level").GetComponent<UILabel>();
		_p2Level = _playerMsg.transform.FindChild ("PlayerMsg2/Level").GetComponent<UILabel>();
		_p3Level = _playerMsg.transform.FindChild ("PlayerMsg3/Level").GetComponent<UILabel>();
		_p4Level = _playerMsg.transform.FindChild ("PlayerMsg4/Level").GetComponent<UILabel>();
		_p1LevelBack = _playerMsg.transform.FindChild ("PlayerMsg1/LevelBack").GetComponent<UISprite>();
		_p2LevelBack = _playerMsg.transform.FindChild ("PlayerMsg2/LevelBack").GetComponent<UISprite>();
		_p3LevelBack = _playerMsg.transform.FindChild ("PlayerMsg3/LevelBack").GetComponent<UISprite>();
		_p4LevelBack = _playerMsg.transform.FindChild ("PlayerMsg4/LevelBack").GetComponent<UISprite>();

		//玩家倒计时
		_p1CountDown = _playerMsg.transform.FindChild ("PlayerMsg1/Msg/CountDown").GetComponent<UISlider> (); 
		_p2CountDown = _playerMsg.transform.FindChild ("PlayerMsg2/Msg/CountDown").GetComponent<UISlider> ();
		_p3CountDown = _playerMsg.transform.FindChild ("PlayerMsg3/Msg/CountDown").GetComponent<UISlider> ();
		_p4CountDown = _playerMsg.transform.FindChild ("PlayerMsg4/Msg/CountDown").GetComponent<UISlider> ();
		// Only the slider GameObjects are hidden. The UISlider references stay valid for later
		// use.
		_p1CountDown.gameObject.SetActive (false);
		_p2CountDown.gameObject.SetActive (false);
		_p3CountDown.gameObject.SetActive (false);
		_p4CountDown.gameObject.SetActive (false);


		// The four seat cards are hidden after their children are set up, so no seat shows until
		// game code activates it.
		_p1Msg.SetActive(false);
		_p2Msg.SetActive(false);
		_p3Msg.SetActive(false);
		_p4Msg.SetActive(false);

		//玩家征收箭头
		_p1Arrow = _playerMsg.transform.FindChild ("PlayerMsg1/Arrow").gameObject;
		_p2Arrow = _playerMsg.transform.FindChild ("PlayerMsg2/Arrow").gameObject;
		_p3Arrow = _playerMsg.transform.FindChild ("PlayerMsg3/Arrow").gameObject;
		_p4Arrow = _playerMsg.transform.FindChild ("PlayerMsg4/Arrow").gameObject;
		_p1Arrow.SetActive(false);
		_p2Arrow.SetActive(false);
		_p3Arrow.SetActive(false);
		_p4Arrow.SetActive(false);

		//******************************摇骰子 ***************************
		//当前玩家
		_lable = _uiRoot.transform.FindChild ("ActivePlayer").GetComponent<UILabel>();
		//摇骰子界面
		_rollTips = _uiRoot.transform.FindChild ("RollButton").gameObject;
		//第二局引导中摇点按钮下方提示
		_rollGuideStepTip = _rollTips.transform.FindChild("GuideStepTip").gameObject;
		// Uses true so that inactive guide sprites are collected as well. Without it, sprites
		// hidden in the prefab would be left out of the array.
		_rollGuideSprites = _rollGuideStepTip.transform.GetComponentsInChildren<UISprite>(true);
		//第三局引导中摇点按钮下方提示
		_rollPressedTip = _rollTips.transform.FindChild("GuidePressedTip").gameObject;
		_rollNextBtn = _rollPressedTip.transform.FindChild("NextButton").gameObject;
		_rollPressHandSprite = _rollPressedTip.transform.FindChild("HandSprite").GetComponent<UISprite>();
		// The pressed tip is hidden here. The step tip above is left in its prefab state.
		_rollPressedTip.SetActive(false);

		// Ensure, Input1, Input2, Odd, Even, Roll, RollProgress/Progress and Num are all direct or
		// nested children of RollButton.
		_btnEnsure = _rollTips.transform.FindChild ("ensure").GetComponent<UIButton>();//骰子确认按钮
		_input1 = _rollTips.transform.FindChild ("Input1").gameObject;//骰子输入框1
		_input2 = _rollTips.transform.FindChild ("Input2").gameObject;//骰子输入框2
		_tgOdd = _rollTips.transform.FindChild ("Odd").GetComponent<UIToggle>();//单数
		_tgEven = _rollTips.transform.FindChild ("Even").GetComponent<UIToggle>();//双数
		_btnRoll = _rollTips.transform.FindChild ("Roll").GetComponent<UIButton>();//摇点按钮
		_rollProgress = _rollTips.transform.FindChild ("RollProgress/Progress").GetComponent<UISprite>();//摇点进度条
		_rollNum = _rollTips.transform.FindChild ("Num").gameObject;//摇点数字

		// The roll panel is hidden after all its children are found, and the lookups above do not
		// depend on this order.
		_rollTips.SetActive(false);

		//*****************使用道具界面********************************
		_orderCardTips = _uiRoot.transform.FindChild ("OrderCard").gameObject;
		// Card N sits at the child named N, and its flipped image at N/fanpai1.
		_orderCard1 = _orderCardTips.transform.FindChild ("1").GetComponent<UIButton>();//打开道具1显示图片
		_nativeCard1 = _orderCardTips.transform.FindChild ("1/fanpai1").gameObject;
		_orderCard2 = _orderCardTips.transform.FindChild ("2").GetComponent<UIButton>();//打开道具2显示图片
		_nativeCard2 =  _orderCardTips.transform.FindChild ("2/fanpai1").gameObject;
		_orderCard3 = _orderCardTips.transform.FindChild ("3").GetComponent<UIButton>();//打开道具3显示图片
		_nativeCard3 = _orderCardTips.transform.FindChild ("3/fanpai1").gameObject;
		_orderCard4 = _orderCardTips.transform.FindChild ("4").GetComponent<UIButton>();//打开道具4显示图片
		_nativeCard4 = _orderCardTips.transform.FindChild ("4/fanpai1").gameObject;
		
		// Hide the four card buttons, then their flipped images, then the whole OrderCard panel.
		_orderCard1.gameObject.SetActive (false);
		_orderCard2.gameObject.SetActive (false);
		_orderCard3.gameObject.SetActive (false);
		_orderCard4.gameObject.SetActive (false);
		
		_nativeCard1.SetActive (false);
		_nativeCard2.SetActive (false);
		_nativeCard3.SetActive (false);
		_nativeCard4.SetActive (false);
		
		_orderCardTips.SetActive (false);

		//***********************地图上提示菜单

		//建造建筑物菜单
		_buyCityTips = _uiRoot.transform.FindChild ("CityTips/OccupyBuild").gameObject;
		// Name, Sure and Cancel are direct children of OccupyBuild.
		_buyCityName = _buyCityTips.transform.FindChild ("CityName").GetComponent<UILabel>();							//当前城市名
		_btnSureToBuild= _buyCityTips.transform.FindChild ("Sure").GetComponent<UIButton>();							//确认按钮
		_btnCancelBuild = _buyCityTips.transform.FindChild ("Cancel").GetComponent<UIButton>();							//取消按钮

		//建造选项菜单
		_tgOccupy = _buyCityTips.transform.FindChild ("Toggles/Occupy").GetComponent<UIToggle> ();						//占领选项
		_occupyPrice = _buyCityTips.transform.FindChild ("Toggles/Occupy/Price").GetComponent<UILabel>();				//占领价格

		_tgBuilding1 = _buyCityTips.transform.FindChild ("Toggles/Building1").GetComponent<UIToggle>();					//建造1选项
		_building1Price = _buyCityTips.transform.FindChild ("Toggles/Building1/Price").GetComponent<UILabel>();			//建造1价格
		_building1CantBuildTips = _buyCityTips.transform.FindChild ("Toggles/Building1/CantBuildTips").gameObject;		//无法建造提示 
		_building1RemainRound = _building1CantBuildTips.transform.FindChild("RemainRound").GetComponent<UILabel>();

		_tgBuilding2 = _buyCityTips.transform.FindChild ("Toggles/Building2").GetComponent<UIToggle>();					//建造2选项
		_building2Price = _buyCityTips.transform.FindChild ("Toggles/Building2/Price").GetComponent<UILabel>();			//建造2价格
		_building2CantBuildTips = _buyCityTips.transform.FindChild ("Toggles/Building2/CantBuildTips").gameObject;		//无法建造提示 
		_building2RemainRound = _building2CantBuildTips.transform.FindChild("RemainRound").GetComponent<UILabel>();
		
		_tgBuilding3 = _buyCityTips.transform.FindChild ("Toggles/Building3").GetComponent<UIToggle>();					//建造3选项
		_building3Price = _buyCityTips.transform.FindChild ("Toggles/Building3/Price").GetComponent<UILabel>();			//建造3价格
		_building3CantBuildTips = _buyCityTips.transform.FindChild ("Toggles/Building3/CantBuildTips").gameObject;		//无法建造提示 
		_building3RemainRound = _building3CantBuildTips.transform.FindChild("RemainRound").GetComponent<UILabel>();

		_buildingTotlePrice = _buyCityTips.transform.FindChild ("Totleprice/Price").GetComponent<UILabel>();			//价值
		_buildingDiscountPrice = _buyCityTips.transform.FindChild ("DiscountPrice/Price").GetComponent<UILabel>();		//折扣
		_buildingBuyPrice = _buyCityTips.transform.FindChild ("Sure/Price").GetComponent<UILabel>();					//确认按钮上的价格
		_buildingRoadToll = _buyCityTips.transform.FindChild ("RoadToll/Price").GetComponent<UILabel>();				//过路费

		_building1Texture = _buyCityTips.transform.FindChild ("Toggles/Building1/Icon").GetComponent<UITexture>();
		_building2Texture = _buyCityTips.transform.FindChild ("Toggles/Building2/Icon").GetComponent<UITexture>();
		_building3Texture = _buyCityTips.transform.FindChild ("Toggles/Building3/Icon").GetComponent<UITexture>();
		_occupyTexture = _buyCityTips.transform.FindChild ("Toggles/Occupy/Icon").GetComponent<UITexture>();

		//建造地标城市菜单
		_landMarkTips = _uiRoot.transform.FindChild ("CityTips/LandMark").gameObject;
		_landmarkCityName = _landMarkTips.transform.FindChild ("CityName").GetComponent<UILabel>();						//城市名
		_btnSureToBuildLM = _landMarkTips.transform.FindChild ("Sure").GetComponent<UIButton>();						//确认按钮
		_landMarkIcon = _landMarkTips.transform.FindChild("Icon").GetComponent<UITexture>();							//地标图片
		_btnCancelBuildLM = _landMarkTips.transform.FindChild ("Cancel").GetComponent<UIButton>();						//取消按钮
		_landmarkTotlePrice = _landMarkTips.transform.FindChild ("Totleprice/Price").GetComponent<UILabel>();			//话费
		_landmarkDiscountPrice = _landMarkTips.transform.FindChild ("DiscountPrice/Price").GetComponent<UILabel>();		//折扣
		_landmarkTruePrice = _landMarkTips.transform.FindChild ("Sure/Price").GetComponent<UILabel>();					//确认按钮 上的价值
		_landmarkoldToll = _landMarkTips.transform.FindChild ("Toll/OldPrice").GetComponent<UILabel>();					//旧去路费
		_landmarknewToll = _landMarkTips.transform.FindChild ("Toll/NewPrice").GetComponent<UILabel>();					//新过路费
	

		// Values are set to false first, then the components are disabled, so every option starts
		// unchecked and cannot change until the components are enabled again.
		_tgOccupy.value = false;
		_tgBuilding1.value = false;
		_tgBuilding2.value = false;
		_tgBuilding3.value = false;
		_tgOccupy.enabled = false;
		_tgBuilding1.enabled = false;
		_tgBuilding2.enabled = false;
		_tgBuilding3.enabled = false;
		
		// Both purchase menus are hidden after their toggles are reset.
		_buyCityTips.SetActive (false);
		_landMarkTips.SetActive (false);

		//强制购买引导城市（后期购买）
		_forceOccupyTips = _uiRoot.transform.FindChild ("CityTips/ForceOccupy").gameObject;
		_forceOccupyCityName = _forceOccupyTips.transform.FindChild ("CityName").GetComponent<UILabel>();							//城市名
		_forceOccupyTotleprice = _forceOccupyTips.transform.FindChild ("Totleprice/Price").GetComponent<UILabel>();					//价值
		_forceOccupyDiscountprice = _forceOccupyTips.transform.FindChild ("DiscountPrice/Price").GetComponent<UILabel>();			//折扣
		_forceOccupyBuyprice = _forceOccupyTips.transform.FindChild ("Sure/Price").GetComponent<UILabel>();							//购买价格
		_forceOccupyRoadTollprice = _forceOccupyTips.transform.FindChild ("RoadToll/Price").GetComponent<UILabel>();					//过路费
		_btnSureToForceOccupy = _forceOccupyTips.transform.FindChild ("Sure").GetComponent<UIButton>();									//确定按钮
		_btnCancelForceOccupy = _forceOccupyTips.transform.FindChild ("Cancel").GetComponent<UIButton>();									//取消按钮
		_forceOccupyTips.SetActive (false);

		//占领公园菜单
		_occupyParkTips = _uiRoot.transform.FindChild ("ParkTips/OccupyPark").gameObject;
		_buyParkName = _occupyParkTips.transform.FindChild ("ParkName").GetComponent<UILabel>();				//公园名
		_btnSureTOoccupyPark = _occupyParkTips.transform.FindChild ("Sure").GetComponent<UIButton>();			//确认按钮
		_btnCancelToOccupyPark = _occupyParkTips.transform.FindChild ("Cancel").GetComponent<UIButton>();		//取消按钮

		// Park price labels follow the same Totleprice, DiscountPrice and Sure/Price pattern as
		// the city menus, plus RemainSum and three ParkInfo level labels.
		_parkDiscountPrice = _occupyParkTips.transform.FindChild ("DiscountPrice/Price").GetComponent<UILabel>();		//折扣
		_parkTotlePrice = _occupyParkTips.transform.FindChild ("Totleprice/Price").GetComponent<UILabel>();			//购买价格
		_parkTruePrice = _occupyParkTips.transform.FindChild ("Sure/Price").GetComponent<UILabel>();					//确认按钮上的价格
		_parkRemainSum = _occupyParkTips.transform.FindChild ("RemainSum/Price").GetComponent<UILabel>();				//剩余的数量
		_parkPricelv1 = _occupyParkTips.transform.FindChild ("ParkInfo/lv1Price").GetComponent<UILabel>();				//不同级别价格
		_parkPricelv2 = _occupyParkTips.transform.FindChild ("ParkInfo/lv2Price").GetComponent<UILabel>();				
		_parkPricelv3 = _occupyParkTips.transform.FindChild ("ParkInfo/lv3Price").GetComponent<UILabel>();

		_parkIcon = _occupyParkTips.transform.FindChild ("ParkInfo/Icon").GetComponent<UITexture>();

		_occupyParkTips.SetActive (false);


		//监狱菜单设置
		_wentInPrisonTips =  _uiRoot.transform.FindChild ("PrisonTips/WentInPrisonTips").gameObject;	//进入监狱菜单
		// Control menu at PrisonTips/PrisonControl. All escape buttons, shades and frames below
		// are found under it.
		_prisonTips =  _uiRoot.transform.FindChild ("PrisonTips/PrisonControl").gameObject;				//监狱控制菜单
		
		_btnEscapebyCard = _prisonTips.transform.FindChild ("EscapeCard").GetComponent<UIButton>();		//使用卡片脱逃
		_btnEscapebyMoney = _prisonTips.transform.FindChild ("EscapeByMoney").GetComponent<UIButton>();	//使用金钱脱逃
		_btnEscapebyRoll = _prisonTips.transform.FindChild ("EscapeByRollDice").GetComponent<UIButton>();//通过摇骰子脱逃

		// Both price labels sit under EscapeByMoney/Child, next to the money shade and the guide
		// frame.
		_prisonTotlePrice = _prisonTips.transform.FindChild ("EscapeByMoney/Child/TotlePrice").GetComponent<UILabel>();					//价值
		_prisonDiscountPrice = _prisonTips.transform.FindChild ("EscapeByMoney/Child/DiscountPrice").GetComponent<UILabel>();				//折扣
		_prisonEscapeMoneyShade = _prisonTips.transform.FindChild ("EscapeByMoney/Child/Shade").GetComponent<UISprite>();					//类型蒙版
		_prisonEscapeCardShade = _prisonTips.transform.FindChild ("EscapeCard/GameObject/Shade").GetComponent<UISprite>();					
		_prisonEscapeCardTex = _prisonTips.transform.FindChild ("EscapeCard/GameObject/EscapeCardTex").GetComponent<UISprite>();				
		_prisonRollShade = _prisonTips.transform.FindChild ("EscapeByRollDice/GameObject/Shade").GetComponent<UISprite>();
		// The guide frame is a UISprite, and its FlashingFrame is taken from the same GameObject.
		_prisonGuideMoneyEscapeFrame = _prisonTips.transform.FindChild ("EscapeByMoney/Child/Frame").GetComponent<UISprite>();              // 金钱脱狱指示按钮框
		_prisonGuideFlashingFrame = _prisonGuideMoneyEscapeFrame.GetComponent<FlashingFrame>();												// 金钱脱狱指示按钮闪烁框
		
		// Hide the roll shade, the guide frame and the money and card shades. The card texture is
		// left visible.
		_prisonRollShade.gameObject.SetActive(false);
		_prisonGuideMoneyEscapeFrame.gameObject.SetActive(false);
		_prisonEscapeMoneyShade.gameObject.SetActive(false);
		_prisonEscapeCardShade.gameObject.SetActive(false);

		// Both prison panels start hidden.
		_wentInPrisonTips.SetActive (false);
		_prisonTips.SetActive (false);
		

		//机场菜单设置
		_wentInAirportTips = _uiRoot.transform.FindChild ("AirPortTips/WentInAirportTips").gameObject;				//进入机场菜单
		_airportTips = _uiRoot.transform.FindChild ("AirPortTips/AirportTips").gameObject;							//机场控制菜单
		_cancelFly =  _airportTips.transform.FindChild ("Cancel").GetComponent<UIButton>();						//取消按钮
		
		_wentInAirportTips.SetActive (false);
		_airportTips.SetActive (false);

		//占领资产奖励界面
		_revenueTips = _uiRoot.transform.FindChild ("RevenueTips/RevenueTips").gameObject;
		// Revenue labels use the shared Totleprice, DiscountPrice, Sure and RemainSum paths, then
		// the panel is hidden.
		_revenueTotlePrice = _revenueTips.transform.FindChild ("Totleprice/Price").GetComponent<UILabel>();					//价值
		_revenueDiscountPrice = _revenueTips.transform.FindChild ("DiscountPrice/Price").GetComponent<UILabel>();			//折扣
		_revenueTruePrice = _revenueTips.transform.FindChild ("Sure/Price").GetComponent<UILabel>();						//奖励金额
		_revenueRemainSum = _revenueTips.transform.FindChild ("RemainSum/Price").GetComponent<UILabel>();					//剩余次数
		
		_revenueSure = _revenueTips.transform.FindChild ("Sure").GetComponent<UIButton>();									//确认按钮
		
		_revenueTips.SetActive (false);

		//游戏奖励界面
		_olympicTips = _uiRoot.transform.FindChild ("OlympicTips").gameObject;
		// Factor and Cancel are direct children of OlympicTips.
		_olympicFactor = _olympicTips.transform.FindChild ("Factor").GetComponent<UILabel>();								//奖励乘数
				
		_cancelOlympic = _olympicTips.transform.FindChild ("Cancel").GetComponent<UIButton>();								//取消按钮

		_olympicTips.SetActive (false);


		//游戏经过起点奖励界面
		_startTips = _uiRoot.transform.FindChild ("StartTips/OnStartTips").gameObject;

		// Cancel is the only stored child of StartTips/OnStartTips.
		_startCancel =  _startTips.transform.FindChild ("Cancel").GetComponent<UIButton>();									//取消按钮

		_startTips.SetActive (false);

		//小游戏界面
		_minigameTips = _uiRoot.transform.FindChild ("GameTips").gameObject;												//小游戏菜单

		// Minigame lookups all start from GameTips, except the two others-playing panels, which
		// are found under the root.
		_minigameResult = _minigameTips.transform.FindChild("MiniGameResult").gameObject;											//小游戏结果

		_minigameRewardTips = _minigameTips.transform.FindChild ("StopRewardTips").gameObject;					//停止按钮上的提示框

		_minigameFaceUp = _minigameTips.transform.FindChild ("FaceUp").GetComponent<UISprite>();				//翻板子
		_minigameFaceDown = _minigameTips.transform.FindChild ("FaceDown").GetComponent<UISprite>();
		_minigameStop = _minigameTips.transform.FindChild ("Stop").GetComponent<UISprite>();

		_minigameStake1 = _minigameTips.transform.FindChild ("Stakes/Stake1").GetComponent<UIButton>();				//下注
		_minigameStake2 = _minigameTips.transform.FindChild ("Stakes/Stake2").GetComponent<UIButton>();
		_minigameStake3 = _minigameTips.transform.FindChild ("Stakes/Stake3").GetComponent<UIButton>();

		_minigameStake1Mark = _minigameTips.transform.FindChild ("Stakes/Stake1/Checkmark").gameObject;			//显示下注标记
		_minigameStake2Mark = _minigameTips.transform.FindChild ("Stakes/Stake2/Checkmark").gameObject;
		_minigameStake3Mark = _minigameTips.transform.FindChild ("Stakes/Stake3/Checkmark").gameObject;

		// Found by the full path MiniGameResult/... from GameTips rather than from
		// _minigameResult. Both forms reach the same children.
		_minigameResultWin = _minigameTips.transform.FindChild ("MiniGameResult/ResultWin").gameObject;			//获胜了
		_minigameResultLose = _minigameTips.transform.FindChild ("MiniGameResult/ResultLose").gameObject;		//结果界面
		
		_minigameRewardFactor = _minigameTips.transform.FindChild ("RewardFactor").GetComponent<UILabel>();		//奖励乘数

		_minigameRound1 = _minigameTips.transform.FindChild ("GameRound/GameRound1").GetComponent<UIButton>();	//选择第几轮（1,2,3）
		_minigameRound2 = _minigameTips.transform.FindChild ("GameRound/GameRound2").GetComponent<UIButton>();
		_minigameRound3 = _minigameTips.transform.FindChild ("GameRound/GameRound3").GetComponent<UIButton>();

		_minigameRound1Mark = _minigameTips.transform.FindChild ("GameRound/GameRound1/Checkmark").gameObject;	//回合选择标记
		_minigameRound2Mark = _minigameTips.transform.FindChild ("GameRound/GameRound2/Checkmark").gameObject;	
		_minigameRound3Mark = _minigameTips.transform.FindChild ("GameRound/GameRound3/Checkmark").gameObject;


		// Reward number inside StopRewardTips. It shows only when that tip is active.
		_minigameRewardNum = _minigameTips.transform.FindChild ("StopRewardTips/RewardNum").GetComponent<UILabel>();	//奖励数


		_minigameStake1Num =  _minigameTips.transform.FindChild ("Stakes/Stake1/stakenum").GetComponent<UILabel>();   //赌注
		_minigameStake2Num =  _minigameTips.transform.FindChild ("Stakes/Stake2/stakenum").GetComponent<UILabel>();
		_minigameStake3Num =  _minigameTips.transform.FindChild ("Stakes/Stake3/stakenum").GetComponent<UILabel>();
		_minigamePlayerName =  _minigameTips.transform.FindChild ("PlayingPlayer/PlayerName").GetComponent<UILabel>();	//正在进行游戏玩家名字

		// Player card fields of the minigame panel, all under GameTips/PlayerMsg.
		_minigameMsgPlayerName =  _minigameTips.transform.FindChild ("PlayerMsg/PlayerNameIcon").GetComponent<UILabel>();		//正在进行游戏玩家的信息
		_minigameMsgPlayerIcon =  _minigameTips.transform.FindChild ("PlayerMsg/Icon").GetComponent<UITexture>();
		_minigameMsgPlayerHonour =  _minigameTips.transform.FindChild ("PlayerMsg/Honour").GetComponent<UILabel>();
		_minigameMsgPlayerCharm =  _minigameTips.transform.FindChild ("PlayerMsg/charm").GetComponent<UILabel>();
		_minigameMsgPlayerStateName =  _minigameTips.transform.FindChild ("PlayerMsg/PlayerState").GetComponent<UILabel>();
		// Each prop slot N contributes PropQuality, PropIcon and PropBg sprites from
		// PlayerMsg/Props/PropN.
		_minigameMsgProp1Quality = _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop1/PropQuality").GetComponent<UISprite>();
		_minigameMsgProp1Icon = _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop1/PropIcon").GetComponent<UISprite>();
		_minigameMsgProp1Bg = _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop1/PropBg").GetComponent<UISprite>();
		_minigameMsgProp2Quality =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop2/PropQuality").GetComponent<UISprite>();
		_minigameMsgProp2Icon =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop2/PropIcon").GetComponent<UISprite>();
		_minigameMsgProp2Bg =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop2/PropBg").GetComponent<UISprite>();
		_minigameMsgProp3Quality =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop3/PropQuality").GetComponent<UISprite>();
		_minigameMsgProp3Icon =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop3/PropIcon").GetComponent<UISprite>();
		_minigameMsgProp3Bg =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop3/PropBg").GetComponent<UISprite>();
		_minigameMsgProp4Quality =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop4/PropQuality").GetComponent<UISprite>();
		_minigameMsgProp4Icon =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop4/PropIcon").GetComponent<UISprite>();
		_minigameMsgProp4Bg =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop4/PropBg").GetComponent<UISprite>();
		_minigameMsgProp5Quality =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop5/PropQuality").GetComponent<UISprite>();
		_minigameMsgProp5Icon =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop5/PropIcon").GetComponent<UISprite>();
		_minigameMsgProp5Bg =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop5/PropBg").GetComponent<UISprite>();
		_minigameMsgProp6Quality =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop6/PropQuality").GetComponent<UISprite>();
		_minigameMsgProp6Icon =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop6/PropIcon").GetComponent<UISprite>();
		_minigameMsgProp6Bg =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop6/PropBg").GetComponent<UISprite>();

		// Root-level panels for another player's game and its result. Both start hidden.
		_minigameOthersPlaying = _uiRoot.transform.FindChild ("OthersPlayingMiniGame").gameObject;
		_minigameOthersPlayingResult = _uiRoot.transform.FindChild ("OthersPlayingMiniGameResult").gameObject;

		_minigameOthersPlaying.SetActive (false);
		_minigameOthersPlayingResult.SetActive (false);

		// Slot objects are looked up after their sprites. Either order works, since lookups do not
		// depend on active state.
		_minigamePlayingPlayer =  _minigameTips.transform.FindChild ("PlayingPlayer").gameObject;
		_minigameMsgProp1 =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop1").gameObject;
		_minigameMsgProp2 =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop2").gameObject;
		_minigameMsgProp3 =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop3").gameObject;
		_minigameMsgProp4 =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop4").gameObject;
		_minigameMsgProp5 =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop5").gameObject;
		_minigameMsgProp6 =  _minigameTips.transform.FindChild ("PlayerMsg/Props/Prop6").gameObject;
		_minigameCurrentReward =  _minigameTips.transform.FindChild ("RewardMoney").GetComponent<UILabel>();
		
		// Hide all six prop slots, then the reward tip, the menu and the result.
		_minigameMsgProp1.SetActive (false);
		_minigameMsgProp2.SetActive (false);
		_minigameMsgProp3.SetActive (false);
		_minigameMsgProp4.SetActive (false);
		_minigameMsgProp5.SetActive (false);
		_minigameMsgProp6.SetActive (false);
		_minigameRewardTips.SetActive (false);
		_minigameTips.SetActive (false);

		_minigameResult.SetActive (false);


		//机会菜单设置
		_chanceTips = _uiRoot.transform.FindChild ("ChanceTips/Card").gameObject;										//机会菜单

		// Frame, texture, name and introduction are direct children of ChanceTips/Card.
		_chanceCardFrame = _chanceTips.transform.FindChild ("CardFrame").GetComponent<UITexture>();						//tips框边框
		_chanceCardTexture = _chanceTips.transform.FindChild ("CardTexture").GetComponent<UITexture>();					//卡片贴图
		_chanceCardName = _chanceTips.transform.FindChild ("CardName").GetComponent<UILabel>();							//卡片名
		_chanceCardIntroduce = _chanceTips.transform.FindChild ("CardIntroduce").GetComponent<UILabel>();				//卡片介绍

		_chanceNormalCardButton = _chanceTips.transform.FindChild ("NormalButton").gameObject;							//一般卡片按钮组
		// Buttons are found relative to their group, so each group keeps its own Sure, Close,
		// EquipCard, CancelEquip, UseCard or CancelCard child.
		_chanceSure = _chanceNormalCardButton.transform.FindChild ("Sure").GetComponent<UIButton>();					//确认按钮

		_chanceNetPlayerButton = _chanceTips.transform.FindChild ("NetplayerButton").gameObject;						//用C卡片时的按钮组
		_chanceClose = _chanceNetPlayerButton.transform.FindChild ("Close").GetComponent<UIButton>();					//关闭按钮

		_chanceGetPropCardButton= _chanceTips.transform.FindChild ("GetPropCardButton").gameObject;								//取得道具时的按钮组
		_chanceEquipCard = _chanceGetPropCardButton.transform.FindChild ("EquipCard").GetComponent<UIButton>();						//装备道具
		_chanceCancelEquipCard = _chanceGetPropCardButton.transform.FindChild ("CancelEquip").GetComponent<UIButton>();				//取消装备道具

		_chanceUsePropCardButton = _chanceTips.transform.FindChild ("UsePropButton").gameObject;									//使用道具时的按钮组
		_chanceUse = _chanceUsePropCardButton.transform.FindChild ("UseCard").GetComponent<UIButton>();								//使用按钮
		_chanceCancelUse = _chanceUsePropCardButton.transform.FindChild ("CancelCard").GetComponent<UIButton>();						//取消使用按钮	

		// The card panel is hidden after its button groups are found.
		_chanceTips.SetActive (false);

		//各种机会菜单
		_chanceEarthquakeTips = _uiRoot.transform.FindChild ("ChanceTips/EarthQuake").gameObject;						//地震菜单
		// Each event panel is a sibling of Card under ChanceTips. The cancel buttons are found
		// relative to their panel.
		_chanceEarthquakeCancel = _chanceEarthquakeTips.transform.FindChild ("Cancel").GetComponent<UIButton>();			//地震取消

		_chancePoweroutagesTips = _uiRoot.transform.FindChild ("ChanceTips/PowerOutages").gameObject;					//停电菜单
		_chancePoweroutagesCancel = _chancePoweroutagesTips.transform.FindChild ("Cancel").GetComponent<UIButton>();		//停电取消

		_chanceSandStormTips = _uiRoot.transform.FindChild ("ChanceTips/SandStorm").gameObject;							//沙尘暴菜单
		_chanceSandStormCancel = _chanceSandStormTips.transform.FindChild ("Cancel").GetComponent<UIButton>();			//沙尘暴取消

		_chanceDonateCityTips = _uiRoot.transform.FindChild ("ChanceTips/DonateCity").gameObject;							//捐赠菜单
		_chanceDonateCityLabel1 = _chanceDonateCityTips.transform.FindChild ("DonateLabel1").GetComponent<UILabel>();		//捐赠提示
		_chanceDonateCityLabel2 = _chanceDonateCityTips.transform.FindChild ("DonateLabel2").GetComponent<UILabel>();		//选择捐赠的目标的提示

		_chanceAuctionTips = _uiRoot.transform.FindChild ("ChanceTips/Auction").gameObject;								//拍卖菜单

		_chanceExchangeCityTips = _uiRoot.transform.FindChild ("ChanceTips/ExchangeCity").gameObject;					//交换菜单
		_chanceExchangeCityLabel1 = _chanceExchangeCityTips.transform.FindChild ("ExchangeLabel1").GetComponent<UILabel>();	//交换菜单提示
		_chanceExchangeCityLabel2 = _chanceExchangeCityTips.transform.FindChild ("ExchangeLabel2").GetComponent<UILabel>();	//交换提示
		_chanceExchangeCancel = _chanceExchangeCityTips.transform.FindChild ("Cancel").GetComponent<UIButton>();		//交换菜单取消

		_chanceRootTips = _uiRoot.transform.FindChild ("ChanceTips/Root").gameObject;									//扎根菜单
		_chanceRootCancel = _chanceRootTips.transform.FindChild ("Cancel").GetComponent<UIButton>();					//扎根取消

		_chanceRobTips = _uiRoot.transform.FindChild ("ChanceTips/Rob").gameObject;										//强占菜单
		_chanceRobCancel = _chanceRobTips.transform.FindChild ("Cancel").GetComponent<UIButton>();						//强占取消

		// The eight event panels start hidden.
		_chanceEarthquakeTips.SetActive (false) ;																		//地震
		_chancePoweroutagesTips.SetActive (false);																		//停电
		_chanceSandStormTips.SetActive (false);																			//沙尘暴
		_chanceDonateCityTips.SetActive (false);																		//捐赠
		_chanceAuctionTips.SetActive (false);																			//拍卖
		_chanceExchangeCityTips.SetActive (false);																		//交换
		_chanceRootTips.SetActive (false);																				//扎根
		_chanceRobTips.SetActive (false);																				//强占

		//破产菜单
		_bankruptTips = _uiRoot.transform.FindChild ("BankruptTips/BankruptTips").gameObject;
		// Amount labels under NormalBankruptLabel.
		_bankruptTotleMoney = _bankruptTips.transform.FindChild ("NormalBankruptLabel/TotleMoney").GetComponent<UILabel>();//需要支付的金额
		_bankruptRemainMoney = _bankruptTips.transform.FindChild ("NormalBankruptLabel/AfterPayMoney").GetComponent<UILabel>();	//剩余金额
		
		// The three toggles sit directly under the bankrupt panel. Initialize leaves their values
		// as the prefab set them.
		_bankruptSellLand = _bankruptTips.transform.FindChild ("BMFC").GetComponent<UIToggle>();								//进入卖地状态
		_bankruptLoan = _bankruptTips.transform.FindChild ("DK").GetComponent<UIToggle>();									//进入贷款
		_bankruptImmediate = _bankruptTips.transform.FindChild ("PC").GetComponent<UIToggle>();								//立即破产
		_bankruptSure = _bankruptTips.transform.FindChild ("Sure").GetComponent<UIButton>();								//确定按钮
		
		// The main bankrupt panel starts hidden.
		_bankruptTips.SetActive (false);

		//贷款菜单
		_bankruptLoanTips = _uiRoot.transform.FindChild ("BankruptTips/Loan").gameObject;	//贷款界面
		// The double option is found the same way, under Toggle/Loan_Double.
		_loanSingleToggle =  _bankruptLoanTips.transform.FindChild ("Toggle/Loan_Single").GetComponent<UIToggle>();			//单倍贷款
		_loanSingleCostLabel =  _loanSingleToggle.transform.FindChild ("Cost/CostNumLabel").GetComponent<UILabel>();		//单倍贷款花费
		_loanSingleCashLabel =  _loanSingleToggle.transform.FindChild ("LoanCash/LoanCashLabel").GetComponent<UILabel>();	//单倍贷款收益
		_loanSingleTypeSp = _loanSingleToggle.transform.FindChild ("Cost/TypeSprite").GetComponent<UISprite>();			//单倍贷款类型贴图
		
		_loanDoubleToggle =  _bankruptLoanTips.transform.FindChild ("Toggle/Loan_Double").GetComponent<UIToggle>();			//双倍贷款
		_loanDoubleCostLabel =  _loanDoubleToggle.transform.FindChild ("Cost/CostNumLabel").GetComponent<UILabel>();		//双倍贷款花费
		_loanDoubleCashLabel =  _loanDoubleToggle.transform.FindChild ("LoanCash/LoanCashLabel").GetComponent<UILabel>();	//双倍贷款收益
		_loanDoubleTypeSp = _loanDoubleToggle.transform.FindChild ("Cost/TypeSprite").GetComponent<UISprite>();			//双倍贷款类型贴图
		// This lookup uses Find instead of FindChild and reaches the same kind of path.
		_loanDoubleMaskSp = _loanDoubleToggle.transform.Find("Cost/PVEMarkSprite").GetComponent<UISprite>();
		_loanDoubleMaskSp.gameObject.SetActive(false);//双倍贷款pve蒙版
		
		// Current gold and diamond labels sit directly under the loan panel.
		_loanCurrentGold = _bankruptLoanTips.transform.FindChild ("CurrentGoldLabel").GetComponent<UILabel>();				//当前金币
		_loanCurrentDiamond = _bankruptLoanTips.transform.FindChild ("CurrentDiamondLabel").GetComponent<UILabel>();			//当前钻石
		
		
		_loanTypeSprite = _bankruptLoanTips.transform.FindChild ("Sure/gold").GetComponent<UISprite>();						//确认按钮金币显示
		_loanBtnNumberLabel = _bankruptLoanTips.transform.FindChild ("Sure/Price").GetComponent<UILabel>();					//确认按钮上的价值
		
		// Sure and Cancel are direct children of BankruptTips/Loan.
		_bankruptSureToLoan = _bankruptLoanTips.transform.FindChild ("Sure").GetComponent<UIButton>();						//确认按钮
		_bankruptCancelLoan = _bankruptLoanTips.transform.FindChild ("Cancel").GetComponent<UIButton>();					//不需要贷款按钮
		

		//卖地菜单
		_bankruptSellLandTips = _uiRoot.transform.FindChild ("BankruptTips/SellLand").gameObject;						//卖地界面
		// The sell-land confirm button is the Sure child of BankruptTips/SellLand.
		_bankruptSureToSellLand = _bankruptSellLandTips.transform.FindChild ("Sure").GetComponent<UIButton>();			//确认卖地按钮

		//方便退出的菜单
		_bankruptQuitGameTips = _uiRoot.transform.FindChild ("BankruptTips/BankruptQuitGame").gameObject;
		// The quit button of BankruptTips/BankruptQuitGame, distinct from seat one's Quit button.
		_bankruptGetDeduct = _bankruptQuitGameTips.transform.FindChild ("Quit").GetComponent<UIButton>();				//退荣誉

		//结算
		NormalBankruptLabel = _bankruptTips.transform.FindChild ("NormalBankruptLabel").gameObject;						//正常破产标签菜单
		// The sell-land label group holds its own debt and remaining labels.
		SellLandBankruptLabel = _bankruptTips.transform.FindChild ("SellLandBankruptLabel").gameObject;					//卖地破产标签菜单
		_bankruptSellLandLackMoney = SellLandBankruptLabel.transform.FindChild ("LackMoney").GetComponent<UILabel>();		//卖地时欠款显示
		_bankruptSellLandRemainMoney = SellLandBankruptLabel.transform.FindChild ("RemainMoney" ).GetComponent<UILabel>();	//卖地时剩余钱显示

		//单机模式结算界面
		_settlementSingle = _uiRoot.transform.FindChild ("SettleMent/SettleMentSingle").gameObject;							//单机模式结算控制

		// Win and lose result objects at the top of the single-mode panel.
		_settlementGameResultSingleWin = _settlementSingle.transform.FindChild ("GameResultWin").gameObject;				//单机模式胜利文字
		_settlementGameResultSingleLose = _settlementSingle.transform.FindChild ("GameResultLose").gameObject;				//单机模式失败文字

		_settlementP1single = _settlementSingle.transform.FindChild ("Player1").gameObject;									//玩家一
		// Team flag, sex, name, gold and honour for each row PlayerN.
		_settlementP1TeamSpritesingle = _settlementSingle.transform.FindChild ("Player1/TeamSprite").GetComponent<UISprite>();//国旗
		_settlementP1Sexsingle = _settlementSingle.transform.FindChild ("Player1/Sex").GetComponent<UISprite>();			//性别icon
		_settlementP1Namesingle = _settlementSingle.transform.FindChild ("Player1/Name").GetComponent<UILabel>();//名字
		_settlementP1Goldsingle = _settlementSingle.transform.FindChild ("Player1/Gold").GetComponent<UILabel>();			//获得的钱
		_settlementP1Honoursingle = _settlementSingle.transform.FindChild ("Player1/Honour").GetComponent<UILabel>();		//获得的荣誉

		_settlementP2single = _settlementSingle.transform.FindChild ("Player2").gameObject;									//玩家二
		_settlementP2TeamSpritesingle = _settlementSingle.transform.FindChild ("Player2/TeamSprite").GetComponent<UISprite>();//国旗
		_settlementP2Sexsingle = _settlementSingle.transform.FindChild ("Player2/Sex").GetComponent<UISprite>();			//性别icon
		_settlementP2Namesingle = _settlementSingle.transform.FindChild ("Player2/Name").GetComponent<UILabel>();//名字
		_settlementP2Goldsingle = _settlementSingle.transform.FindChild ("Player2/Gold").GetComponent<UILabel>();			//获得的钱
		_settlementP2Honoursingle = _settlementSingle.transform.FindChild ("Player2/Honour").GetComponent<UILabel>();		//获得的荣誉

		_settlementP3single = _settlementSingle.transform.FindChild ("Player3").gameObject;									//玩家三
		_settlementP3TeamSpritesingle = _settlementSingle.transform.FindChild ("Player3/TeamSprite").GetComponent<UISprite>();//国旗
		_settlementP3Sexsingle = _settlementSingle.transform.FindChild ("Player3/Sex").GetComponent<UISprite>();			//性别icon
		_settlementP3Namesingle = _settlementSingle.transform.FindChild ("Player3/Name").GetComponent<UILabel>();//名字
		_settlementP3Goldsingle = _settlementSingle.transform.FindChild ("Player3/Gold").GetComponent<UILabel>();			//获得的钱
		_settlementP3Honoursingle = _settlementSingle.transform.FindChild ("Player3/Honour").GetComponent<UILabel>();		//获得的荣誉

		_settlementP4single = _settlementSingle.transform.FindChild ("Player4").gameObject;									//玩家四
		_settlementP4TeamSpritesingle = _settlementSingle.transform.FindChild ("Player4/TeamSprite").GetComponent<UISprite>();//国旗
		_settlementP4Sexsingle = _settlementSingle.transform.FindChild ("Player4/Sex").GetComponent<UISprite>();			//性别icon
		_settlementP4Namesingle = _settlementSingle.transform.FindChild ("Player4/Name").GetComponent<UILabel>();//名字
		_settlementP4Goldsingle = _settlementSingle.transform.FindChild ("Player4/Gold").GetComponent<UILabel>();			//获得的钱
		_settlementP4Honoursingle = _settlementSingle.transform.FindChild ("Player4/Honour").GetComponent<UILabel>();		//获得的荣誉

		// Coin sprites for each row, left in their prefab state.
		_settlementP1Coinsingle = _settlementSingle.transform.FindChild ("Player1/Coin").GetComponent<UISprite>();			//拿到钱的效果
		_settlementP2Coinsingle = _settlementSingle.transform.FindChild ("Player2/Coin").GetComponent<UISprite>();
		_settlementP3Coinsingle = _settlementSingle.transform.FindChild ("Player3/Coin").GetComponent<UISprite>();
		_settlementP4Coinsingle = _settlementSingle.transform.FindChild ("Player4/Coin").GetComponent<UISprite>();


		// Gold factors for each row, hidden right after lookup.
		_settlementP1GoldFactorsingle = _settlementSingle.transform.FindChild ("Player1/GoldFactor").gameObject;			//金币奖励乘数
		_settlementP2GoldFactorsingle = _settlementSingle.transform.FindChild ("Player2/GoldFactor").gameObject;
		_settlementP3GoldFactorsingle = _settlementSingle.transform.FindChild ("Player3/GoldFactor").gameObject;
		_settlementP4GoldFactorsingle = _settlementSingle.transform.FindChild ("Player4/GoldFactor").gameObject;
		_settlementP1GoldFactorsingle.SetActive(false);
		_settlementP2GoldFactorsingle.SetActive(false);
		_settlementP3GoldFactorsingle.SetActive(false);
		_settlementP4GoldFactorsingle.SetActive(false);

		// Honour factors for each row, hidden right after lookup.
		_settlementP1HonourFactorsingle = _settlementSingle.transform.FindChild ("Player1/HonourFactor").gameObject;			//荣誉奖励乘数
		_settlementP2HonourFactorsingle = _settlementSingle.transform.FindChild ("Player2/HonourFactor").gameObject;
		_settlementP3HonourFactorsingle = _settlementSingle.transform.FindChild ("Player3/HonourFactor").gameObject;
		_settlementP4HonourFactorsingle = _settlementSingle.transform.FindChild ("Player4/HonourFactor").gameObject;
		_settlementP1HonourFactorsingle.SetActive(false);
		_settlementP2HonourFactorsingle.SetActive(false);
		_settlementP3HonourFactorsingle.SetActive(false);
		_settlementP4HonourFactorsingle.SetActive(false);

		// Rows and panel are hidden before the result markers are found.
		_settlementP1single.SetActive(false);
		_settlementP2single.SetActive(false);
		_settlementP3single.SetActive(false);
		_settlementP4single.SetActive(false);
		_settlementSingle.SetActive(false);


		// Win and lose markers are found after _settlementSingle is hidden. Transform.Find still
		// resolves inactive children, and then all eight markers are hidden.
		_settlementP1ResultWin = _settlementSingle.transform.FindChild ("Player1/ResultWin").gameObject;					//胜利
		_settlementP2ResultWin = _settlementSingle.transform.FindChild ("Player2/ResultWin").gameObject;
		_settlementP3ResultWin = _settlementSingle.transform.FindChild ("Player3/ResultWin").gameObject;
		_settlementP4ResultWin = _settlementSingle.transform.FindChild ("Player4/ResultWin").gameObject;
		_settlementP1ResultLose = _settlementSingle.transform.FindChild ("Player1/ResultLose").gameObject;					//失败
		_settlementP2ResultLose = _settlementSingle.transform.FindChild ("Player2/ResultLose").gameObject;
		_settlementP3ResultLose = _settlementSingle.transform.FindChild ("Player3/ResultLose").gameObject;
		_settlementP4ResultLose = _settlementSingle.transform.FindChild ("Player4/ResultLose").gameObject;
		_settlementP1ResultWin.SetActive(false);
		_settlementP2ResultWin.SetActive(false);
		_settlementP3ResultWin.SetActive(false);
		_settlementP4ResultWin.SetActive(false);
		_settlementP1ResultLose.SetActive(false);
		_settlementP2ResultLose.SetActive(false);
		_settlementP3ResultLose.SetActive(false);
		_settlementP4ResultLose.SetActive(false);

		 //团队结算
		_settlementTeam = _uiRoot.transform.FindChild ("SettleMent/SettleMentTeam").gameObject;								//团队赛结算控制

		// Win and lose result objects of the team panel.
		_settlementGameResultTeamWin = _settlementTeam.transform.FindChild ("GameResultWin").gameObject;					//团队结果成功
		_settlementGameResultTeamLose = _settlementTeam.transform.FindChild ("GameResultLose").gameObject;					//团队结果失败

		_settlementP1team = _settlementTeam.transform.FindChild ("Player1").gameObject;										//玩家一
		_settlementP1Sexteam = _settlementTeam.transform.FindChild ("Player1/Sex").GetComponent<UISprite>();				//性别
		_settlementP1Nameteam = _settlementTeam.transform.FindChild ("Player1/Name").GetComponent<UILabel>();				//名字
		_settlementP1Goldteam = _settlementTeam.transform.FindChild ("Player1/Gold").GetComponent<UILabel>();				//金钱
		_settlementP1Honourteam = _settlementTeam.transform.FindChild ("Player1/Honour").GetComponent<UILabel>();			//得到的荣誉

		_settlementP2team = _settlementTeam.transform.FindChild ("Player2").gameObject;										//玩家二
		_settlementP2Sexteam = _settlementTeam.transform.FindChild ("Player2/Sex").GetComponent<UISprite>();				//性别
		_settlementP2Nameteam = _settlementTeam.transform.FindChild ("Player2/Name").GetComponent<UILabel>();				//名字
		_settlementP2Goldteam = _settlementTeam.transform.FindChild ("Player2/Gold").GetComponent<UILabel>();				//金钱
		_settlementP2Honourteam = _settlementTeam.transform.FindChild ("Player2/Honour").GetComponent<UILabel>();			//得到的荣誉

		_settlementP3team = _settlementTeam.transform.FindChild ("Player3").gameObject;										//玩家三
		_settlementP3Sexteam = _settlementTeam.transform.FindChild ("Player3/Sex").GetComponent<UISprite>();				//性别
		_settlementP3Nameteam = _settlementTeam.transform.FindChild ("Player3/Name").GetComponent<UILabel>();				//名字
		_settlementP3Goldteam = _settlementTeam.transform.FindChild ("Player3/Gold").GetComponent<UILabel>();				//金钱
		_settlementP3Honourteam = _settlementTeam.transform.FindChild ("Player3/Honour").GetComponent<UILabel>();			//得到的荣誉

		_settlementP4team = _settlementTeam.transform.FindChild ("Player4").gameObject;										//玩家四
		_settlementP4Sexteam = _settlementTeam.transform.FindChild ("Player4/Sex").GetComponent<UISprite>();				//性别
		_settlementP4Nameteam = _settlementTeam.transform.FindChild ("Player4/Name").GetComponent<UILabel>();				//名字
		_settlementP4Goldteam = _settlementTeam.transform.FindChild ("Player4/Gold").GetComponent<UILabel>();				//金钱
		_settlementP4Honourteam = _settlementTeam.transform.FindChild ("Player4/Honour").GetComponent<UILabel>();			//得到的荣誉

		// Team factor objects are stored, but Initialize does not change their active state.
		_settlementP1GoldFactorteam = _settlementTeam.transform.FindChild ("Player1/GoldFactor").gameObject;				//奖励金额乘数
		_settlementP1HonourFactorteam = _settlementTeam.transform.FindChild ("Player1/HonourFactor").gameObject;			//奖励荣誉乘数
		_settlementP2GoldFactorteam = _settlementTeam.transform.FindChild ("Player2/GoldFactor").gameObject;
		_settlementP2HonourFactorteam = _settlementTeam.transform.FindChild ("Player2/HonourFactor").gameObject;
		_settlementP3GoldFactorteam = _settlementTeam.transform.FindChild ("Player3/GoldFactor").gameObject;
		_settlementP3HonourFactorteam = _settlementTeam.transform.FindChild ("Player3/HonourFactor").gameObject;
		_settlementP4GoldFactorteam = _settlementTeam.transform.FindChild ("Player4/GoldFactor").gameObject;
		_settlementP4HonourFactorteam = _settlementTeam.transform.FindChild ("Player4/HonourFactor").gameObject;

		// Team flags come from the fixed Team1 and Team2 children.
		WinTeamSprite = _settlementTeam.transform.FindChild ("Team1/TeamSprite").GetComponent<UISprite>();					//胜利的队伍显示图标
		LoseTeamSprite = _settlementTeam.transform.FindChild ("Team2/TeamSprite").GetComponent<UISprite>();					//失败的队伍显示图标

		_settlementP1Cointeam = _settlementTeam.transform.FindChild ("Player1/Coin").GetComponent<UISprite>();				//拿到金钱的效果
		_settlementP2Cointeam = _settlementTeam.transform.FindChild ("Player2/Coin").GetComponent<UISprite>();
		_settlementP3Cointeam = _settlementTeam.transform.FindChild ("Player3/Coin").GetComponent<UISprite>();
		_settlementP4Cointeam = _settlementTeam.transform.FindChild ("Player4/Coin").GetComponent<UISprite>();

		// Each confirm button is the Sure child of its own settlement panel.
		_sureToSettlementsingle = _settlementSingle.transform.FindChild ("Sure").GetComponent<UIButton>();					//确认结算
		_sureToSettlementteam = _settlementTeam.transform.FindChild ("Sure").GetComponent<UIButton>();						//确认结算

		
		//保级
		_settlementKeepHonour = _uiRoot.transform.FindChild ("SettleMent/KeepHonour").gameObject;							//保级诠释
		// KeepHonour has an Info label and No and Yes buttons.
		_settlementKeepHonourMoneyNum = _settlementKeepHonour.transform.FindChild ("Info").GetComponent<UILabel>();
		_settlementKeepHonourNo = _settlementKeepHonour.transform.FindChild ("No").GetComponent<UIButton>();				//取消保级
		_settlementKeepHonourYes = _settlementKeepHonour.transform.FindChild ("Yes").GetComponent<UIButton>();				//进行保级	

		// Hide the team rows, the team panel and the keep-honour menu.
		_settlementP1team.SetActive(false);
		_settlementP2team.SetActive(false);
		_settlementP3team.SetActive(false);
		_settlementP4team.SetActive(false);
		_settlementTeam.SetActive(false);
		_settlementKeepHonour.SetActive(false);

		//获胜之后效果
		WinEffShade = _uiRoot.transform.FindChild ("SettleMent/WinEffShade").gameObject;
		// The win effect shade at SettleMent/WinEffShade starts hidden.
		WinEffShade.SetActive(false);

		//道具强化菜单
		_propStrengthenTips = _uiRoot.transform.FindChild ("SettleMent/PropStrength").gameObject;
		// Sure and Cancel under PropStrength, which then starts hidden.
		_propStrengthenSure = _propStrengthenTips.transform.FindChild ("Sure").GetComponent<UIButton>();					//确定
		_propStrengthenCancel = _propStrengthenTips.transform.FindChild ("Cancel").GetComponent<UIButton>();				//取消
		_propStrengthenTips.SetActive(false);

		//时间菜单
		_timeBoard = _uiRoot.transform.FindChild ("TimeBoard").gameObject;
		// Remaining time and round labels, then the board is hidden.
		_remainTime = _timeBoard.transform.FindChild ("RemainTime").GetComponent<UILabel>();								//时间
		_remainRound = _timeBoard.transform.FindChild ("RemainRound").GetComponent<UILabel>();								//回合
		_timeBoard.SetActive (false);

		//聊天按钮
		_chatButton = _uiRoot.transform.FindChild ("ChatButton/ChatBtn").GetComponent<UIButton>();
		// Only the button's GameObject is hidden. Its parent ChatButton is left as is.
		_chatButton.gameObject.SetActive (false);

		//退出游戏
		_singleModeQuitTips = _uiRoot.transform.FindChild ("SingleModeQuit").gameObject;
		// The choose tips, quit button, Yes and No are all found by full paths from the root
		// through SingleModeQuit.
		_singleModeQuitChooseTips = _uiRoot.transform.FindChild ("SingleModeQuit/SingleModeQuitChooseTips").gameObject;
		_singleButtonQuit = _uiRoot.transform.FindChild ("SingleModeQuit/SingleModeQuitButton").GetComponent<UIButton>();
		_singleButtonYes = _uiRoot.transform.FindChild ("SingleModeQuit/SingleModeQuitChooseTips/Yes").GetComponent<UIButton>();
		_singleButtonNo = _uiRoot.transform.FindChild ("SingleModeQuit/SingleModeQuitChooseTips/No").GetComponent<UIButton>();
		// Hide the quit button, the outer panel and the choose tips.
		_singleButtonQuit.gameObject.SetActive (false);
		_singleModeQuitTips.SetActive (false);
		_singleModeQuitChooseTips.SetActive (false);

		//格子介绍菜单
		_cityIntroduce = _uiRoot.transform.FindChild ("CeilIntroduce/CityIntroduce").gameObject;
		// City intro: name and icon first, then the CityPrices labels.
		_cityIntroduceCityName = _cityIntroduce.transform.FindChild ("CityName").GetComponent<UILabel>();				//城市名
		_cityIntroduceLandMarkIcon = _cityIntroduce.transform.FindChild ("LandMarkIcon").GetComponent<UITexture>();		//城市图片

		// Five prices, then value and toll.
		_cityIntroducePrice0 = _cityIntroduce.transform.FindChild ("CityPrices/Cityprice0").GetComponent<UILabel>();			//花费文本显示
		_cityIntroducePrice1 = _cityIntroduce.transform.FindChild ("CityPrices/Cityprice1").GetComponent<UILabel>();
		_cityIntroducePrice2 = _cityIntroduce.transform.FindChild ("CityPrices/Cityprice2").GetComponent<UILabel>();
		_cityIntroducePrice3 = _cityIntroduce.transform.FindChild ("CityPrices/Cityprice3").GetComponent<UILabel>();
		_cityIntroducePrice4 = _cityIntroduce.transform.FindChild ("CityPrices/Cityprice4").GetComponent<UILabel>();
		_cityIntroduceCityValue = _cityIntroduce.transform.FindChild ("CityPrices/CityValue").GetComponent<UILabel>();	//价值
		_cityIntroduceToll = _cityIntroduce.transform.FindChild ("CityPrices/Toll").GetComponent<UILabel>();				//过路费
		_cityIntroduceClose = _cityIntroduce.transform.FindChild ("Close").GetComponent<UIButton>();						//关闭
        _cityIntroduceSign = _cityIntroduce.transform.FindChild("SignCity").GetComponent<UIButton>();                      //签到
		// Background child of the city intro panel.
		_cityIntroBack = _cityIntroduce.transform.FindChild ("bgIntroduce").gameObject;										// 城市背景
		// The city intro panel is hidden before its Frame is looked up. The lookup still works
		// because Transform.Find searches inactive children.
		_cityIntroduce.SetActive (false);
		// The guide frame and its FlashingFrame sit inside the city intro panel, and the frame
		// starts hidden.
		_guide5CityIntroFrame = _cityIntroduce.transform.FindChild("Frame").gameObject;									// 地价指示框
		_guide5CityInfoFlahsingFrame = _guide5CityIntroFrame.GetComponent<FlashingFrame>();								// 地价闪烁框
		_guide5CityIntroFrame.SetActive(false);


		//公园格子介绍
		_parkIntroduce =  _uiRoot.transform.FindChild ("CeilIntroduce/ParkIntroduce").gameObject;
		// Park intro name, read from the CityName child.
		_parkIntroduceParkName = _parkIntroduce.transform.FindChild ("CityName").GetComponent<UILabel>();					//公园名
		
		_parkIntroducePrice0 = _parkIntroduce.transform.FindChild ("CityPrices/Cityprice0").GetComponent<UILabel>();		//花、地
		_parkIntroducePrice1 = _parkIntroduce.transform.FindChild ("CityPrices/Cityprice1").GetComponent<UILabel>();		//等级1价格
		_parkIntroducePrice2 = _parkIntroduce.transform.FindChild ("CityPrices/Cityprice2").GetComponent<UILabel>();		//等级2价格
		_parkIntroducePrice3 = _parkIntroduce.transform.FindChild ("CityPrices/Cityprice3").GetComponent<UILabel>();		//等级3价格
		_parkIntroduceToll = _parkIntroduce.transform.FindChild ("CityPrices/Toll").GetComponent<UILabel>();				//过路费
		
		_parkIntroduceClose = _parkIntroduce.transform.FindChild ("Close").GetComponent<UIButton>();						//关闭按钮
        _parkIntroduceSign = _parkIntroduce.transform.FindChild("SignCity").GetComponent<UIButton>();                      //签到
		
		_parkIntroduceIcon  = _parkIntroduce.transform.FindChild ("ParkIcon").GetComponent<UITexture>();					//公园图标
		_parkIntroBack = _parkIntroduce.transform.FindChild ("bgIntroduce").gameObject;										// 公园背景
		// The park intro panel starts hidden.
		_parkIntroduce.SetActive (false);

		//监狱”介绍“tips框
		_prisonIntroduce = _uiRoot.transform.FindChild ("CeilIntroduce/PrisonIntroduce").gameObject;
		// Fine label and close button of the prison intro, and then its background.
		_prisonIntroducePrice = _prisonIntroduce.transform.FindChild ("Price").GetComponent<UILabel>();						//罚金
		_prisonIntroduceClose = _prisonIntroduce.transform.FindChild ("Close").GetComponent<UIButton>();					//关闭按钮
		_prisonIntroBack = _prisonIntroduce.transform.FindChild ("bgIntroduce").gameObject;										// 监狱背景
		_prisonIntroduce.SetActive (false);


		//机会”介绍“tips框
		_chanceIntroduce = _uiRoot.transform.FindChild ("CeilIntroduce/ChanceIntroduce").gameObject;
		// The chance intro has only a close button and a background.
		_chanceIntroduceClose = _chanceIntroduce.transform.FindChild ("Close").GetComponent<UIButton>();					//关闭按钮
		_chanceIntroBack = _chanceIntroduce.transform.FindChild ("bgIntroduce").gameObject;										// 机会背景
		_chanceIntroduce.SetActive (false);

		//起点”介绍“tips框
		_startIntroduce = _uiRoot.transform.FindChild ("CeilIntroduce/StartIntroduce").gameObject;
		// Start intro close button and pass reward label.
		_startIntroduceClose = _startIntroduce.transform.FindChild ("Close").GetComponent<UIButton>();						//关闭按钮
		_startIntroducePrice = _startIntroduce.transform.FindChild ("Price").GetComponent<UILabel>();						//路过 奖励
		_startIntroBack = _startIntroduce.transform.FindChild ("bgIntroduce").gameObject;										// 起点背景
		//机场”介绍“tips框
		_airportIntroduce = _uiRoot.transform.FindChild ("CeilIntroduce/AirPortIntroduce").gameObject;
		// Airport intro close button and stay cost label.
		_airportIntroduceClose = _airportIntroduce.transform.FindChild ("Close").GetComponent<UIButton>();					//关闭按钮
		_airportIntroducePrice = _airportIntroduce.transform.FindChild ("Price").GetComponent<UILabel>();					//停留价格
		_airportIntroBack = _airportIntroduce.transform.FindChild ("bgIntroduce").gameObject;									// 机场背景
		//公益“介绍”tips框
		_revenueIntroduce = _uiRoot.transform.FindChild ("CeilIntroduce/RevenueIntroduce").gameObject;
		// Revenue intro close button.
		_revenueIntroduceClose = _revenueIntroduce.transform.FindChild ("Close").GetComponent<UIButton>();					//关闭按钮
		_revenueIntroBack = _revenueIntroduce.transform.FindChild ("bgIntroduce").gameObject;									// 公益背景
		//小游戏”介绍“tips框
		_minigameIntroduce = _uiRoot.transform.FindChild ("CeilIntroduce/MiniGameIntroduce").gameObject;
		// Minigame intro close button and price label.
		_minigameIntroduceClose = _minigameIntroduce.transform.FindChild ("Close").GetComponent<UIButton>();					//关闭按钮
		_minigameIntroducePrice = _minigameIntroduce.transform.FindChild ("Price").GetComponent<UILabel>();					//价格
		_minigameIntroBack = _minigameIntroduce.transform.FindChild ("bgIntroduce").gameObject;								// 小游戏背景
		//奥运”介绍“tips框
		_olympicIntroduce = _uiRoot.transform.FindChild ("CeilIntroduce/OlympicIntroduce").gameObject;
		// Olympic intro close button and price label.
		_olympicIntroduceClose = _olympicIntroduce.transform.FindChild ("Close").GetComponent<UIButton> ();					//关闭按钮
		_olympicIntroducePrice = _olympicIntroduce.transform.FindChild ("Price").GetComponent<UILabel>();					//价格
		_olympicIntroBack = _olympicIntroduce.transform.FindChild ("bgIntroduce").gameObject;									// 奥运背景


		//头像退赛菜单
		BankruptQuitTipsObj = _uiRoot.transform.FindChild ("BankruptQuitTips").gameObject;
		// Quit confirmation buttons of the root-level BankruptQuitTips panel.
		BankruptQuitYes = BankruptQuitTipsObj.transform.FindChild ("Yes").GetComponent<UIButton>();						//确认退赛
		BankruptQuitNo = BankruptQuitTipsObj.transform.FindChild ("No").GetComponent<UIButton>();						//取消退赛
		
		// Reward labels under Grid/Gold, Grid/Chip and Grid/Honor.
		BankruptGoldLabel = BankruptQuitTipsObj.transform.FindChild ("Grid/Gold/GoldLabel").GetComponent<UILabel>();	//退赛获得金币
		BankruptChipLabel = BankruptQuitTipsObj.transform.FindChild ("Grid/Chip/ChipLabel").GetComponent<UILabel>();	//退塞获得芯片 
		BankruptHonorLabel = BankruptQuitTipsObj.transform.FindChild ("Grid/Honor/HonorLabel").GetComponent<UILabel>();	//退赛获得荣誉

		//*********************新手引导***************************
		// 提示框
		_guideTips = _uiRoot.transform.FindChild ("NewGuide/NewGuide").gameObject;
		// Tutorial tip text and the button on its background.
		_guideLabel = _guideTips.transform.FindChild ("Content").GetComponent<UILabel>();				// 文本
		_guideNext = _guideTips.transform.FindChild ("bg").GetComponent<UIButton>();					// 下一个按钮
		_guideTips.SetActive (false);
		
		// 玩家信息引导提示框
		_guidePlayerMsgTips = _uiRoot.transform.FindChild ("NewGuide/NewGuideTips1").gameObject;
		// The next button of the player-info tip, reached by its full path.
		_guidePlayerMsgNext = _uiRoot.transform.FindChild ("NewGuide/NewGuideTips1/bg").gameObject.GetComponent<UIButton>();// 玩家头像下一个按钮
		_guidePlayerMsgTips.SetActive (false);
		
		// 引导标识框
		_guideFrame = _uiRoot.transform.FindChild ("NewGuide/NewGuideFrame").gameObject;
		// The flashing frame on NewGuideFrame/Sprite.
		_guideFlashingFrame = _guideFrame.transform.FindChild("Sprite").GetComponent<FlashingFrame>();	// 新手引导之闪烁框预设
		_guideFrame.SetActive (false);


		
		_guideSettlement = _uiRoot.transform.FindChild ("SettleMent/SettleMentGuide").gameObject;									// 关卡1小局引导结算界面
		// Tutorial settlement rows Player1 and Player2, four widgets each.
		_guideSettlementP1Sex = _guideSettlement.transform.FindChild ("Player1/Sex").GetComponent<UISprite>();		// 关卡1小局引导结算界面性别
		_guideSettlementP1Name = _guideSettlement.transform.FindChild ("Player1/Name").GetComponent<UILabel>();		// 关卡1小局引导结算界面名称
		_guideSettlementP1Gold = _guideSettlement.transform.FindChild ("Player1/Gold").GetComponent<UILabel>();		// 关卡1小局引导结算界面金币
		_guideSettlementP1Honour = _guideSettlement.transform.FindChild ("Player1/Honour").GetComponent<UILabel>();	// 关卡1小局引导结算界面荣誉
		_guideSettlementP2Sex = _guideSettlement.transform.FindChild ("Player2/Sex").GetComponent<UISprite>();		// 关卡1小局引导结算界面性别
		_guideSettlementP2Name = _guideSettlement.transform.FindChild ("Player2/Name").GetComponent<UILabel>();		// 关卡1小局引导结算界面名称
		_guideSettlementP2Gold = _guideSettlement.transform.FindChild ("Player2/Gold").GetComponent<UILabel>();		// 关卡1小局引导结算界面金币
		_guideSettlementP2Honour = _guideSettlement.transform.FindChild ("Player2/Honour").GetComponent<UILabel>();	// 关卡1小局引导结算界面荣誉
		_guideSettlementSure = _guideSettlement.transform.FindChild ("Sure").GetComponent<UIButton>();				// 关卡1小局引导结算界面确认按钮
		_guideSettlement.SetActive (false);
		
		_guideFinalSettlement = _uiRoot.transform.FindChild ("SettleMent/FinalSettleMentGuide").gameObject;			// 关卡1最终结算界面
		// Continue button of the final tutorial settlement, found by full path.
		_guideFinalSettlementSure = _uiRoot.transform.FindChild ("SettleMent/FinalSettleMentGuide/Sure").GetComponent<UIButton>();// 关卡1最终结算界面继续挑战按钮
		_guideFinalSettlement.SetActive (false);

		// 关卡1
		// 关卡1步骤2，1_2 玩家称谓指示框
		// 步骤3
		_guide1playerMsgFrame1 = _uiRoot.transform.FindChild ("PlayerMsg/PlayerMsg1/NewGuideFrame1").gameObject;	// 1_2 玩家名字指示框
		// Both frames are reached through PlayerMsg/PlayerMsg1 from the root.
		_guide1playerMsgFrame2 = _uiRoot.transform.FindChild ("PlayerMsg/PlayerMsg1/NewGuideFrame2").gameObject;	// 1_2 玩家名字指示框
		_guide1FlashFrame1 = _guide1playerMsgFrame1.GetComponent<FlashingFrame>();									// 1_2 玩家名字指示框
		_guide1FlashFrame2 = _guide1playerMsgFrame2.GetComponent<FlashingFrame>();									// 1_2 玩家名字指示框
		_guide1playerMsgFrame1.SetActive(false);													// 1_2 玩家名字指示框
		_guide1playerMsgFrame2.SetActive(false);													// 1_2 玩家名字指示框

		// 关卡1步骤4，1_3 土地价格引导框
		_guide1BuildingColorTips = _uiRoot.transform.FindChild ("NewGuide/NewGuideTips2").gameObject;				// 1_3 建筑土地介绍框
		// Two FlashingFrames inside NewGuideTips2, which then starts hidden.
		_guide1BulidingFlashingFrame1 = _guide1BuildingColorTips.transform.FindChild("NewGuideFrame2/Frame/Frame").GetComponent<FlashingFrame>();	// 1_3 地价引导框
		_guide1BuildingFlashingFrame2 = _guide1BuildingColorTips.transform.FindChild("NewGuideFrame2/Sprite").GetComponent<FlashingFrame>();	// 1_3 建筑引导框
		_guide1BuildingColorTips.SetActive(false);													// 1_3 建筑土地介绍框

		// Tip NewGuide1Tips1 under NewGuide starts hidden.
		_guide1Tips1 = _uiRoot.transform.FindChild ("NewGuide/NewGuide1Tips1").gameObject;							// 1_1 tips框
		_guide1Tips1.SetActive(false);																				// 1_1 tips框
		// 1_4 结算界面指示框
		_guide1SettlementFrame = _uiRoot.transform.FindChild ("SettleMent/SettleMentGuide/GuideHonour").gameObject;	// 1_4 结算界面指示框		
		// FlashingFrame on the GuideHonour frame.
		_guide1SettleFlashingFrame = _guide1SettlementFrame.GetComponent<FlashingFrame>();							// 1_4 结算界面指示框

		// 新手引导关卡2
		// 关卡2步骤12
		_guide2Step1Tips = _uiRoot.transform.FindChild ("NewGuide/NewGuideTip3").gameObject;							// 2_1 摇点箭头与引导tips
		// Tips NewGuideTip3 and NewGuideTip4 under NewGuide.
		_guide2Step2Tips = _uiRoot.transform.FindChild ("NewGuide/NewGuideTip4").gameObject;							// 2_2 摇点结果引导tips
		// 3
		_guide3Step1Tips = _uiRoot.transform.FindChild ("NewGuide/NewGuideTips3").gameObject;							// 3_1 骰子瞬间引导tips
		// Hide the stage-two and stage-three tips.
		_guide2Step1Tips.SetActive(false);
		_guide2Step2Tips.SetActive(false);
		_guide3Step1Tips.SetActive(false);																			// 3_1 骰子瞬间引导tips

		// 新手引导关卡4
		// 技能卡引导框
		_guideRollSkillTips1 = _uiRoot.transform.FindChild ("NewGuide/NewGuideRollSkillTips1").gameObject;			// 7_1 用户升级了诠释框7
		// Three skill tips and NewGuide2Step12_1, all under NewGuide.
		_guideRollSkillTips2 = _uiRoot.transform.FindChild ("NewGuide/NewGuideRollSkillTips2").gameObject;			// 7_2 引导玩家购买盾牌技能卡

		_guideRollSkillTips3 = _uiRoot.transform.FindChild ("NewGuide/NewGuideRollSkillTips3").gameObject;			// 7_4 跳转到第二条时
		_guide2Step12_1 = _uiRoot.transform.FindChild ("NewGuide/NewGuide2Step12_1").gameObject;					// 第二小局摇点引导提示条2
		
		// Hide the skill tips and the step tip.
		_guideRollSkillTips1.SetActive(false);
		_guideRollSkillTips2.SetActive(false);
		_guideRollSkillTips3.SetActive(false);
		_guide2Step12_1.SetActive(false);

		// 引导玩家名片框
		_guideplayerMsgFrame = _uiRoot.transform.FindChild ("SeeInformation/Showcase11/GuideFrame").gameObject;		// 点击玩家头像指示框
		// FlashingFrame of the player-card guide frame, which starts hidden.
		_guidePlayerMsgFlashingFrame = _guideplayerMsgFrame.GetComponent<FlashingFrame>();							// 点击玩家头像指示框
		_guideplayerMsgFrame.SetActive(false);																		// 点击玩家头像指示框

		// 4_3 引导玩家关注公园指示框
		_guide4FrameObj = _uiRoot.transform.FindChild ("NewGuide/NewGuide4Frames").gameObject;						// 4-3 引导玩家关注公园指示框
		// Five park frames under NewGuide4Frames, whose parent then starts hidden.
		_guide4Frame_1 = _guide4FrameObj.transform.FindChild ("ParkSprite_1").GetComponent<UIFollowTarget>();		// 4-3 引导玩家关注公园指示框
		_guide4Frame_2 = _guide4FrameObj.transform.FindChild ("ParkSprite_2").GetComponent<UIFollowTarget>();		// 4-3 引导玩家关注公园指示框
		_guide4Frame_3 = _guide4FrameObj.transform.FindChild ("ParkSprite_3").GetComponent<UIFollowTarget>();		// 4-3 引导玩家关注公园指示框
		_guide4Frame_4 = _guide4FrameObj.transform.FindChild ("ParkSprite_4").GetComponent<UIFollowTarget>();		// 4-3 引导玩家关注公园指示框
		_guide4Frame_5 = _guide4FrameObj.transform.FindChild ("ParkSprite_5").GetComponent<UIFollowTarget>();		// 4-3 引导玩家关注公园指示框
		_guide4FrameObj.SetActive(false);
		// 5_1 引导玩家诠释起点和价格对话框
		_guide5Tips1 = _uiRoot.transform.FindChild ("NewGuide/NewGuide5Tips1").gameObject;							// 5_1 引导玩家诠释起点和价格对话框
		_guide5Tips2 = _uiRoot.transform.FindChild ("NewGuide/NewGuide5Tips2").gameObject;							// 5_1 引导玩家诠释起点和价格对话框
		_guide5Tips3 = _uiRoot.transform.FindChild ("NewGuide/NewGuide5Tips3").gameObject;							// 5_1 引导玩家诠释起点和价格对话框
		// 5-6引导玩家关心的框
		_guide5FrameObj = _uiRoot.transform.FindChild ("NewGuide/NewGuide5Frames").gameObject;						// 5-6引导玩家关心的框
		// Start, airport, olympic and prison frames under NewGuide5Frames.
		_guide5StartFrame = _guide5FrameObj.transform.FindChild ("StartSprite").GetComponent<UIFollowTarget>();		// 5-6引导玩家关心的框
		_guide5AirportFrame = _guide5FrameObj.transform.FindChild ("Airportprite").GetComponent<UIFollowTarget>();		// 5-6引导玩家关心的框
		_guide5OlympicFrame = _guide5FrameObj.transform.FindChild ("OlympicSprite").GetComponent<UIFollowTarget>();		// 5-6引导玩家关心的框
		_guide5PrisonFrame = _guide5FrameObj.transform.FindChild ("PrisonSprite").GetComponent<UIFollowTarget>();		// 5-6引导玩家关心的框
		// Hide the frame group and the three tips.
		_guide5FrameObj.SetActive(false);
		_guide5Tips1.SetActive(false);																				// 5_1 引导玩家诠释起点和价格对话框
		_guide5Tips2.SetActive(false);																				// 5_1 引导玩家诠释起点和价格对话框
		_guide5Tips3.SetActive(false);																				// 5_1 引导玩家诠释起点和价格对话框


		//**********玩家查看介绍框****************
		PlayerInfo = _uiRoot.transform.FindChild ("SeeInformation").gameObject;
		// Player card background texture and icon under Showcase11.
		PlayerInfoTex= PlayerInfo.transform.FindChild ("Showcase11/BackGround/Texture").GetComponent<UITexture>();
		PlayerInfoIcon= PlayerInfo.transform.FindChild ("Showcase11/PlayerMessage/PlayerIcon").GetComponent<UITexture>();	
		
		// Seven property labels at Property/item1 to item7.
		PlayerInfoPro1 = PlayerInfo.transform.FindChild ("Showcase11/Property/item1/Number1").GetComponent<UILabel>();
		PlayerInfoPro2 = PlayerInfo.transform.FindChild ("Showcase11/Property/item2/Number1").GetComponent<UILabel>();
		PlayerInfoPro3 = PlayerInfo.transform.FindChild ("Showcase11/Property/item3/Number1").GetComponent<UILabel>();
		PlayerInfoPro4 = PlayerInfo.transform.FindChild ("Showcase11/Property/item4/Number1").GetComponent<UILabel>();
		PlayerInfoPro5 = PlayerInfo.transform.FindChild ("Showcase11/Property/item5/Number1").GetComponent<UILabel>();
		PlayerInfoPro6 = PlayerInfo.transform.FindChild ("Showcase11/Property/item6/Number1").GetComponent<UILabel>();
		PlayerInfoPro7 = PlayerInfo.transform.FindChild ("Showcase11/Property/item7/Number1").GetComponent<UILabel>();
		// Signature, location, add-friend, set-auto, name and level are under PlayerMessage. The
		// background object is found at background1.
		PlayerSignature = PlayerInfo.transform.FindChild ("Showcase11/PlayerMessage/Honour").GetComponent<UILabel>();
		PlayerLocation = PlayerInfo.transform.FindChild ("Showcase11/PlayerMessage/Charm").GetComponent<UILabel>();
		PlayerInfoAddFriend = PlayerInfo.transform.FindChild ("Showcase11/PlayerMessage/AddFriend").GetComponent<UIButton>();
		PlayerInfoBack = PlayerInfo.transform.FindChild ("Showcase11/background1").gameObject;
		PlayerInfoSetAuto = PlayerInfo.transform.FindChild ("Showcase11/PlayerMessage/SetAuto").GetComponent<UIButton>();
		PlayerInfoName = PlayerInfo.transform.FindChild ("Showcase11/PlayerMessage/Name").GetComponent<UILabel>();
		PlayerInfoLv = PlayerInfo.transform.FindChild ("Showcase11/PlayerMessage/Lv").GetComponent<UILabel>();
		
		// The player card is hidden, and later lookups under it still resolve.
		PlayerInfo.SetActive(false);

		// The root-level Auto panel, its AutoBack and its Auto button. The panel starts hidden.
		MainPlayerAuto = _uiRoot.transform.FindChild("Auto").gameObject;
		MainPlayerAutoBack = _uiRoot.transform.FindChild("Auto/AutoBack").gameObject;
		MainPlyerAutoButton = _uiRoot.transform.FindChild("Auto/Auto").GetComponent<UIButton>();
		MainPlayerAuto.SetActive(false);
		
		
		//*******add friend*********
        PlayerInfoAddFriendTips= PlayerInfo.transform.FindChild ("AddFriendTips").gameObject;
        // Confirm, Cancel and Label under AddFriendTips.
        PlayerInfoAddFriendSure = PlayerInfoAddFriendTips.transform.FindChild("Confirm").GetComponent<UIButton>();
        PlayerInfoAddFriendCancel = PlayerInfoAddFriendTips.transform.FindChild("Cancel").GetComponent<UIButton>();
		PlayerInfoAddFriendContent = PlayerInfoAddFriendTips.transform.FindChild("Label").GetComponent<UILabel>();
		
		
		// The add-friend tips start hidden.
		PlayerInfoAddFriendTips.SetActive(false);

		// A fresh empty list on each call to Initialize.
		StepTipLabelList = new List<UILabel> ();                // 两小局游戏，引导步骤提示

        //头像
        HeadPortraits = PlayerInfo.transform.FindChild("HeadPortraitsUI").gameObject;


		//***************PVE菜单********************
		PVEPassConditionsButton = _uiRoot.transform.FindChild ("PVE/PVEPassConditionsButton").GetComponent<UIButton>();//PVE回合限制提示按钮
		// The PVE buttons are found directly under the PVE child of the root.
		PVEShowAwardsButton = _uiRoot.transform.FindChild ("PVE/PVEShowAwardsButton").GetComponent<UIButton>();//PVE卡组按钮

		// The conditions panel, its close button, and the mask object at BG/MaskBGSprite.
		PVEPassConditionsObj = _uiRoot.transform.FindChild ("PVE/PVEPassConditions").gameObject;
		PVEPassConditionsCloseButton = PVEPassConditionsObj.transform.FindChild ("CloseButton").GetComponent<UIButton>();
		PVEPassConditionsBGButton = PVEPassConditionsObj.transform.FindChild ("BG/MaskBGSprite").gameObject;

		// Result objects under PVEPassConditions/Result.
		PVEPassSuccessObj = PVEPassConditionsObj.transform.FindChild ("Result/Success").gameObject;
		PVEPassFailedObj = PVEPassConditionsObj.transform.FindChild ("Result/Failed").gameObject;
		// Reason and description labels, found with Find and then cleared.
		PVEFailedReasonLabel = PVEPassConditionsObj.transform.Find ("ResonLabel").GetComponent<UILabel>();
		PVEPassConditionDescLabel = PVEPassConditionsObj.transform.Find ("DescLabel").GetComponent<UILabel>();

		PVEPassConditionsGrid = PVEPassConditionsObj.transform.FindChild ("DragPanel/ConidtionsGrid").GetComponent<UIGrid>();
		// Both labels start empty, whatever text the prefab held.
		PVEFailedReasonLabel.text = string.Empty;
		PVEPassConditionDescLabel.text = string.Empty;
		// Seven PassConditionItems at Conidtion_0 to Conidtion_6 under the grid.
		PassConditionItem_0 = PVEPassConditionsGrid.transform.FindChild ("Conidtion_0").GetComponent<PassConditionItem>();
		PassConditionItem_1 = PVEPassConditionsGrid.transform.FindChild ("Conidtion_1").GetComponent<PassConditionItem>();
		PassConditionItem_2 = PVEPassConditionsGrid.transform.FindChild ("Conidtion_2").GetComponent<PassConditionItem>();
		PassConditionItem_3 = PVEPassConditionsGrid.transform.FindChild ("Conidtion_3").GetComponent<PassConditionItem>();
		PassConditionItem_4 = PVEPassConditionsGrid.transform.FindChild ("Conidtion_4").GetComponent<PassConditionItem>();
		PassConditionItem_5 = PVEPassConditionsGrid.transform.FindChild ("Conidtion_5").GetComponent<PassConditionItem>();
		PassConditionItem_6 = PVEPassConditionsGrid.transform.FindChild ("Conidtion_6").GetComponent<PassConditionItem>();
		// The array order is fixed, 0 through 6, so an index into it maps to the child with the
		// same digit.
		PVEPassConditionItems = new PassConditionItem[]{PassConditionItem_0,PassConditionItem_1,PassConditionItem_2,PassConditionItem_3,PassConditionItem_4
			,PassConditionItem_5,PassConditionItem_6};



		// The awards panel with its close and random buttons.
		PVEAwardsObj = _uiRoot.transform.FindChild ("PVE/PVEPassAwards").gameObject;
		PVEAwardsCloseButton = PVEAwardsObj.transform.FindChild ("CloseButton").GetComponent<UIButton>();
		PVEAwardsRandomButton = PVEAwardsObj.transform.FindChild ("RandomButton").GetComponent<UIButton>();
		// Three AwardItems at Grid/Item_00 to Item_02.
		PVEAwardsButton_0 = PVEAwardsObj.transform.FindChild ("Grid/Item_00").GetComponent<AwardItem>();
		PVEAwardsButton_1 = PVEAwardsObj.transform.FindChild ("Grid/Item_01").GetComponent<AwardItem>();
		PVEAwardsButton_2 = PVEAwardsObj.transform.FindChild ("Grid/Item_02").GetComponent<AwardItem>();
		// The array order matches the child suffixes 00, 01 and 02.
		PVEAwardItems = new AwardItem[]{PVEAwardsButton_0,PVEAwardsButton_1,PVEAwardsButton_2};


		// Hide the conditions panel, the failed result and the conditions button.
		PVEPassConditionsObj.SetActive (false);
		PVEPassFailedObj.SetActive (false);
		PVEPassConditionsButton.gameObject.SetActive (false);

		// Hide the awards panel and the button that opens it.
		PVEAwardsObj.SetActive (false);
		PVEShowAwardsButton.gameObject.SetActive (false);

		// PVE结算
		PVESettlementObj = _uiRoot.transform.FindChild ("SettleMent/PVESettlement").gameObject;
		// Win and lose sprites directly under PVESettlement.
		PVEWinObj = PVESettlementObj.transform.FindChild ("LevelWinSprite").gameObject;
		PVELoseObj = PVESettlementObj.transform.FindChild ("LevelLoseSprite").gameObject;

		PVESettleInfoObj = PVESettlementObj.transform.FindChild ("SettlementInfo").gameObject;
		// Icon, name and table under SettlementInfo.
		PVEPlayerIconTex = PVESettleInfoObj.transform.FindChild ("IconTexture").GetComponent<UITexture>();
		PVENameLabel = PVESettleInfoObj.transform.FindChild ("NameLabel").GetComponent<UILabel>();
		PVESettleInfoTable = PVESettleInfoObj.transform.FindChild ("Table").GetComponent<UITable>();
		// Gold, Honor and Chip labels inside the table's children.
		PVEGoldLabel = PVESettleInfoTable.transform.FindChild ("Gold/GoldLabel").GetComponent<UILabel>();
		PVEHonorLabel = PVESettleInfoTable.transform.FindChild ("Honor/HonorLabel").GetComponent<UILabel>();
		PVEChipLabel = PVESettleInfoTable.transform.FindChild ("Chip/ChipLabel").GetComponent<UILabel>();
		PVESexSprite = PVESettleInfoObj.transform.FindChild ("SexSprite").GetComponent<UISprite>();

		// The confirm button is a direct child of the PVE settlement panel.
		PVESettleSureButton = PVESettlementObj.transform.FindChild ("PVESettlementSureButton").GetComponent<UIButton>();

		// The PVE settlement panel starts hidden, like the other settlement panels.
		PVESettlementObj.SetActive (false);




	}
	
	//卸载主界面
	public void Uninitialize()
	{
		
	}
}
