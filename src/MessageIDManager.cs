/// <summary>
/// 消息ID
/// </summary>
public class MessageIDManager
{
    #region 心跳和握手包
    /// <summary>
    /// Each constant is compared with MessageHeader.MessageID: TNetWork.ReceiveData looks the value
    /// up in NetWorkModule.Dispatcher and skips the body unread when no handler is registered, so a
    /// new ID also needs a Register call before its packets arrive.
    /// </summary>
    public const uint HandshakeRequestID = 1;

    /// <summary>
    /// Request and response here are consecutive values, 1 and 2. Handlers are looked up by exact
    /// value only, so this pairing is purely a numbering convention.
    /// </summary>
    public const uint HandshakeResonpseID = 2;

    /// <summary>
    /// The login handshake starts a separate range at 0x110 (272), far above the basic handshake
    /// pair at 1 and 2.
    /// </summary>
    public const uint LoginHandshakeRequestID = 0x110;

    public const uint LoginHandshakeResonpseID = 0x111;

    public const uint EnterServerID = 0x112;

    public const uint EnterPlatResponseID = 0x113;

    /// <summary>
    /// No constant in this class uses 0x114 to 0x119, the values between EnterPlatResponseID and
    /// this one.
    /// </summary>
    public const uint LogoutID = 0x11a;

    public const uint LogoutRespID = 0x11b;

    public const uint HeartbeatID = 0x11d;

    /// <summary>
    /// 0x120 to 0x123 form two request/response pairs, each response being its request plus one.
    /// </summary>
    public const uint ModifyCharInfoID = 0x120;

    public const uint ModifyCharInfoRespID = 0x121;

    public const uint CharNameReqID = 0x122;

    public const uint CharNameRespID = 0x123;
    /// <summary>
    /// This value is written in decimal: 286 is 0x11E, right after HeartbeatID 0x11D. Convert
    /// decimal values to hex before choosing a new ID here, since mixed bases hide clashes.
    /// </summary>
    public const uint CancelLoginID = 286;
    #endregion

    #region 通用引导开关命令码(交互指引)
    /// <summary>
    /// The guide requests run consecutively from 0x441 to 0x447. DoGuideResponseID takes 0x448,
    /// between them and DoExtractItemRequestID at 0x449.
    /// </summary>
    public const uint DoNormalGuideRequestID = 0x441;
    public const uint DoAddFriendGuideRequestID = 0x442;
    public const uint DoSendMailGuideRequestID = 0x443;
    public const uint DoInstallItemGuideRequestID = 0x444;
    public const uint DoIntensifyItemGuideRequestID = 0x445;
    public const uint DoEquipAvatarRequestID = 0x446;
    public const uint DoStandAloneRequestID = 0x447;
    public const uint DoGuideResponseID = 0x448;
    public const uint DoExtractItemRequestID = 0x449;
    #endregion

    #region 道具强化技能引导
    /// <summary>
    /// 0x550 sits directly before the level guide IDs 0x551 to 0x554, so 0x550 through 0x554 are
    /// all taken.
    /// </summary>
    public const uint DoIntensifyItemSkillGuideRequestID = 0x550;

    #endregion

    #region 游戏匹配相关的命令
    /// <summary>
    /// The decimal matching IDs 520 to 528 further down are 0x208 to 0x210. They fall into the gaps
    /// this block leaves between CreateGameRespID 0x207 and InviteFriendsID 0x211.
    /// </summary>
    public const uint GameMatchReqID = 0x200;

    public const uint GameMatchRespID = 0x201;

    public const uint RoommateInfoNotifyID = 0x202;

    public const uint RoomActionID = 0x203;

    public const uint ActionNotifyID = 0x204;

    public const uint CreateGameRespID = 0x207;

    public const uint InviteFriendsID = 0x211;

    /// <summary>
    /// 530 in decimal is 0x212, so it sits between InviteFriendsID 0x211 and InviteFriendsRespID
    /// 0x213.
    /// </summary>
    public const uint InviteFriendsCheckID = 530;

    public const uint InviteFriendsRespID = 0x213;

    /// <summary>
    /// The upper-case 0X prefix gives the same hexadecimal literal as 0x; 0X214 equals 532.
    /// </summary>
    public const uint BeenInvitedID = 0X214;

    public const uint AnswerInvitationID = 0X215;

    public const uint AnswerInvitationRespID = 0X216;

    public const uint StandAloneGameID = 0x217;

    public const uint VerifyGameResultID = 0x21b;

    public const uint ChooseChannelID = 0x21d;

    public const uint ChooseChannelRespID = 0x21e;

    public const uint ChooseChannelConfirmID = 0x21f;

    public const uint ChooseChannelConfirmRespID = 0x220;

    /// <summary>
    /// 0x235 and 0x236 follow StartGameReqID 560 (0x230), StartGameRespID 561 (0x231) and
    /// NotifyMultiRewardInfoID 0x232, which are declared later in the class.
    /// </summary>
    public const uint EnterStandAloneGameRespID = 0x235;

    public const uint SyncClearanceInfoID = 0x236;
    #endregion

    #region 闯关指引
    // 请求指引列表
    public const uint LevelGuideListRequestID = 0x551;
    // 指引列表响应
    public const uint LevelGuideListRespID = 0x552;
    // 请求指引
    public const uint DoLevelGuideRequestID = 0x553;
    // 开关指引响应
    public const uint DoLevelGuideResponseID = 0x554;
    #endregion

    #region RPC消息
    //rpc用消息包
    public const uint RpcID = 0x600;

    /// <summary>
    /// RpcNetWork.RegisterMessage binds RpcID to OnRpc and this value to OnAckRpc. Packets with
    /// this ID are parsed as RpcAck rather than Rpc.
    /// </summary>
    public const uint RpcAckID = 0x601;
    #endregion

    #region 游戏逻辑的包
    /// <summary>
    /// This block, together with the deduct IDs 0x33B and 0x33C below, covers 0x300 to 0x33C. The
    /// only unused value in that span is 0x32F.
    /// </summary>
    public const uint NotifyChooseOrderStartID = 0x300;

    public const uint PlayerChooseOrderID = 0x301;

    public const uint SyncPlayerChooseOrderID = 0x302;

    public const uint NotifyChooseOrderResultID = 0x303;

    public const uint NotifyStartTurnID = 0x304;

    public const uint PlayerRollID = 0x305;

    public const uint SyncPlayerRollResultID = 0x306;

    public const uint PlayerOperateLandID = 0x307;

    public const uint SyncPlayerOptLandId = 0x308;

    public const uint NotifyPlayerStartMiniGameID = 0x309;

    public const uint NotifyPlayerTriggerEventID = 0x30A;

    public const uint NotifyPlayerGetCardID = 0x30B;

    public const uint NotifyPlayerMoneyChangeID = 0x30C;

    public const uint PlayerSetAutoID = 0x30D;

    public const uint SyncPlayerSetAutoId = 0x30E;

    public const uint PlayerStepsToCashStrappedID = 0x30F;

    public const uint SyncPlayerStepsToCashStrappedID = 0x310;

    public const uint PlayerJailBreakOptID = 0x311;

    public const uint SyncPlayerJailBreakOpt = 0x312;

    public const uint SyncLandStateID = 0x313;

    public const uint PlayerFinishTurnID = 0x314;

    public const uint NotifyPlayerCashStrappedID = 0x315;

    public const uint PlayerFlyToID = 0x316;

    public const uint NotifyPlayerTreasureID = 0x317;

    public const uint NotifyShowTipsID = 0x318;

    public const uint PrompPlayerOptID = 0x319;

    public const uint NotifyGameResultID = 0x31A;

    public const uint PlayerMoveToDestID = 0x31b;

    public const uint NotifyPlayerMoveToID = 0x31c;

    public const uint NotifyPlayerJailBreakID = 0x31d;

    public const uint PlayerOptMiniGameID = 0x31e;

    public const uint SyncPlayerOptMiniGameID = 0x31f;

    public const uint PlayerLeaveGameID = 0x320;

    public const uint InitPlayerCashID = 0x321;

    public const uint NotifySkillTriggerID = 0x322;

    public const uint NotifyPlayerDoubleTollID = 0x323;

    public const uint PlayerEquipCardID = 0x324;

    public const uint SyncPlayerEquipCardID = 0x325;

    public const uint UpdatePlayerCountdownID = 0x326;

    public const uint PlayerUseCardOptID = 0x327;

    public const uint SyncPlayerUseCardID = 0x328;

    public const uint PlayerExchangeLandID = 0x329;

    public const uint PlayerDisplayEndID = 0x32A;

    public const uint KeepHonourID = 0x32B;

    public const uint KeepHonourRespID = 0x32C;

    public const uint PlayerLoanID = 0x32D;

    public const uint PlayerSellLandsID = 0x32E;

    public const uint NotifyPlayerBankruptID = 0x330;

    public const uint PlayerChooseOrderResultID =0x331;

    public const uint PlayerCancelOptID = 0x332;

    public const uint SyncPlayerCancelOptID = 0x333;

    public const uint PlayerSignLandID = 0x334;

    public const uint SyncPlayerSignLandID = 0x335;
    public const uint PlayerRootOtherID = 0x336;

    public const uint SyncPlayerRootedID = 0x337;

    public const uint PlayerRobOtherID = 0x338;

    /// <summary>
    /// 0x33A is declared before 0x339. Declaration order has no effect, because only the values
    /// matter when handlers are looked up.
    /// </summary>
    public const uint UpdateLevelPassConditionID = 0x33A;

    public const uint NotifyLevelGameResultID = 0x339;

    #endregion

    #region 匹配相关的消息
    /// <summary>
    /// Decimal 520 to 528 are 0x208 to 0x210. 524 (0x20C) and 527 (0x20F) are not assigned anywhere
    /// in this class.
    /// </summary>
    public const uint TransferPlayerInfoToGameID = 520;
    public const uint TransferPlayerInfoToGameResultID = 521;
    public const uint EnterGameReqID = 522;
    public const uint EnterGameRespID = 523;
    public const uint PlayerLoadEndID = 525;
    public const uint StartGameNotifyID = 526;
    public const uint CancelGameMatchID = 528;
    /// <summary>
    /// These two return to the game logic range at 0x33B and 0x33C, right after
    /// UpdateLevelPassConditionID 0x33A.
    /// </summary>
    public const uint PlayerLeaveGameDeductReqID = 0x33b;
    public const uint PlayerLeaveGameDeductRespID = 0x33c;
    #endregion

    #region 人机对战相关的消息
    /// <summary>
    /// 560 and 561 are 0x230 and 0x231, directly below NotifyMultiRewardInfoID 0x232.
    /// </summary>
    public const uint StartGameReqID = 560;

    public const uint StartGameRespID = 561;
    #endregion

    #region 钻石操作
    /// <summary>
    /// The purchase IDs 0x51A to 0x51D follow OtherBuyRequestID 0x518 and OtherBuyResponseID 0x519.
    /// UpdateChipsID 0x51C is declared after PlayerBuyChipsRespID 0x51D.
    /// </summary>
    public const uint PromptPlayerBuyChipsID = 0x51a;

    public const uint PlayerBuyChipsID = 0x51b;

    public const uint PlayerBuyChipsRespID = 0x51d;

    public const uint UpdateChipsID = 0x51c;

    /// <summary>
    /// 0x340 lies in the game logic range, not beside the 0x51x purchase IDs grouped with it here.
    /// </summary>
    public const uint NotifyLackOfMoneyID = 0x340;
    #endregion
    
    #region 意见反馈
    //发送意见
    public const uint SuggestionFeedbackRequestID = 2154;
    //反馈响应
    public const uint SuggestionFeedbackResponseID = 2155;
    //充值后主动通知前台玩家的操作
    public const uint UpdateRechargeInfoID = 0x89E;

    #endregion

    #region 道具相关数值协议
    //服务器将用户的道具信息同步给客户端
    public const uint ItemInfoNotifyRequestID = 0x81A;
    //客户端通知服务器给道具应用到角色上
    public const uint ItemInfoNotifyResponseID = 0x81B;
    #endregion

    #region 装备时装通用属性更新协议(所有客户端)
    //当玩家的属性发生变化的时候,服务器将新的数据推送到客户端
    public const uint UpdatePlayerPropertiesID = 0x150;
    #endregion

    #region 时装相关通讯服务
    //装备时装请求
    public const uint LoadAvatarRequestID = 0x500;
    //装备时装响应
    public const uint LoadAvatarResponseID = 0x501;
    //卸载时装请求
    public const uint UnloadAvatarRequestID = 0x502;
    //卸载时装响应
    public const uint UnloadAvatarResponseID = 0x503;
    //装备到期推送
    public const uint EquipDueNoticeID = 0x504;
    //强制装备时装(强制客户端替换成默认时装)
    public const uint UpdateAvatarEquipOnID = 0x2004;
    //装备续费请求
    public const uint AvatarRenewReqID = 0x506;
    //装备续费响应
    public const uint AvatarRenewRespID = 0x507;
    #endregion

    #region 购买商城装备时装
    //查询商城物品请求
    public const uint GetMallCommodityListRequestID = 0x514;
    //查询商城物品响应
    public const uint GetMallCommodityListResponseID = 0x515;
    //购买商城物品请求
    public const uint BuyCommodityRequestID = 0x516;
    //购买商城物品响应
    public const uint BuyCommodityResponseID = 0x517;
    #endregion

    #region 时装赠送
    //系统赠送装备
    public const uint AddAvatarID = 0x818;
    #endregion
    #region 道具功能
    //装备道具协议
    public const uint InstallItemRequestID = 0x800;
    //装备道具响应
    public const uint InstallItemResponseID = 0x801;
    //卸载道具协议
    public const uint UninstallItemRequestID = 0x802;
    //卸载道具响应
    public const uint UninstallItemResponseID = 0x803;
    //强化道具协议
    public const uint IntensifyItemRequestID = 0x804;
    //强化道具响应
    public const uint IntensifyItemResponseID = 0x805;
    //提取道具协议
    public const uint ExtractItemRequestID =0x806;
    //提取道具响应
    public const uint ExtractItemResponseID = 0x807;
    //房间内提取道具响应
    public const uint ExtractItemInRoomResponseID = 0x808;
    //添加道具(获取道具)
    public const uint AddItemID = 0x809;
    //变更装备中的道具
    public const uint ChangeItemInRoomID = 0x819;
    //提取实例
    public const uint OperateLevelItemID = 0x850;
    #endregion

    #region 道具强化技能
    //强化道具技能请求
    public const uint IntensityItemSkillRequestID = 0x874;
    //强化道具技能返回
    public const uint IntensityItemSkillResponseID = 0x875;
    #endregion

    #region 道具系统
    //收到物品信息(添加道具)
    public const uint SendItemInfoID = 0x80A;
    //请求道具提取信息协议
    public const uint GetExtractItemInfoRequestID = 0x80B;
    //请求道具提取信息响应
    public const uint GetExtractItemInfoResponseID = 0x80C;
    //道具栏位解锁请求
    public const uint ItemSoltsUnlockRequestID = 0x80D;
    //道具栏位解锁响应
    public const uint ItemSoltsUnlockResponseID = 0x80E;
    #endregion
    #region 聊天功能相关
    //添加聊天短语请求
    public const uint AddChatPhraseRequestID = 0x810;
    //添加聊天短语响应
    public const uint AddChatPhraseResponseID = 0x811;
    //删除聊天短语请求
    public const uint DeleteChatPhraseRequestID = 0x812;
    //删除聊天短语响应
    public const uint DeleteChatPhraseResponseID = 0x813;
    //聊天信息请求
    public const uint ChatRequestID = 0x814;
    //聊天信息响应
    public const uint ChatResponseID = 0x815;
    //聊天信息广播
    public const uint ChatBroadcastID = 0x816;
    #endregion

    #region 关系相关消息包
    //添加好友请求
    public const uint AddFriendRequestID = 0x401;
    //添加好友响应
    public const uint AddFriendResponseID = 0x402;
    //删除好友请求
    public const uint DelFriendRequestID = 0x403;
    //删除好友响应
    public const uint DelFriendResponseID = 0x404;
    //查询好友信息请求
    public const uint GetSingleFriendInfoRequestID = 0x405;
    //查询好友信息响应
    public const uint GetSingleFriendInfoResponseID = 0x406;
    //拉取好友列表
    public const uint GetFriendListRequestID = 0x407;
    //拉取好友列表响应
    public const uint GetFriendListResponseID = 0x408;
    //搜索用户请求
    public const uint SearchFriendRequestID = 0x409;
    //搜索用户响应
    public const uint SearchFriendResponseID = 0x410;
    //拉取平台玩家列表请求
    public const uint GetPlatPlayerListRequestID = 0x411;
    //拉取平台玩家列表响应
    public const uint GetPlatPlayerListResponseID = 0x412;
    //报告个人信息
    public const uint ReportSelfToFriendID = 0x413;
    #endregion

    #region 单个玩家排行榜信息请求
    // 客户端请求单个玩家排名信息
    public const uint GetRankSingleRoleInfoRequestID = 0x1006;

    // 服务器响应玩家排名信息
    public const uint GetRankSingleRoleInfoResponseID = 0x1007;
    #endregion

    #region 全局排行榜相关
    // 客户端请求玩家排行榜信息
    public const uint ClientFetchRankRequestID = 0x1003;
    // 服务器排行榜信息
    public const uint ClientFetchRankResponseID = 0x1004;
    #endregion

    #region 邮箱 MailBox
    // 发送邮件
    public const uint SendMailRequestID = 0x900;
    /// <summary>
    /// Each mail response is its request ID plus one: 0x900/0x901, 0x902/0x903, 0x906/0x907 and
    /// 0x908/0x909. MailAllReadRequestID 0x90A has no response constant in this class.
    /// </summary>
    public const uint SendMailResponseID = 0x901;
    // 获取信件列表
    public const uint MailListRequestID = 0x902;
    public const uint MailListResponseID = 0x903;
    // 提取信件附件
    public const uint FetchMailAttachmentRequestID = 0x906;
    public const uint FetchMailAttachmentResponseID = 0x907;
    // 删除信件
    public const uint DeleteMailRequestID = 0x908;
    public const uint DeleteMailResponseID = 0x909;
    // 全部标记为已读
    public const uint MailAllReadRequestID = 0x90a;
    // 私聊信息
    public const uint SingleChatRecordRequestID = 0x911;
    /// <summary>
    /// The chat record pairs 0x911/0x912 and 0x913/0x914 share the 0x9xx range with mail. Grouping
    /// in a region has no effect on dispatch.
    /// </summary>
    public const uint SingleChatRecordResponseID = 0x912;
    // 聊天记录列表
    public const uint ChatRecordListRequestID = 0x913;
    public const uint ChatRecordListResponseID = 0x914;

    //邮件推送通知
    public const uint RecvMailNoticeID = 0x90e;
    //邮件列表数量信息推送
    public const uint MailCountNoticeID = 0x90f;
    //当有体力自动恢复后,主动推送的协议
    public const uint UpdateHpTimeID = 0x910;
    ///体力赠送信息
    public const uint UpdateViableFlowerCountID = 0x2005;
    /// <summary>
    /// 0x917 and 0x918 come after the notice IDs 0x90E to 0x910. No constant here uses 0x915 or
    /// 0x916.
    /// </summary>
    public const uint MailClearReqID = 0x917;

    public const uint MailClearRespID = 0x918;

    #endregion


    #region 体力赠送API
    ///体力赠送请求
    public const uint MallFlowerReqID = 0x919;
    ///体力赠送响应
    public const uint MallFlowerRespID = 0x920;

    #endregion

    #region 新手任务相关信息
    //推送新手任务签到次数
    public const uint TaskSignNotifyID = 0x1100;
    //客户端请求任务信息
    public const uint TaskInfoReqID = 0x1101;
    //服务器响应玩家任务信息
    public const uint TaskInfoRespID = 0x1102;
    //客户端领取奖励
    public const uint GetTaskAwardID = 0x1103;
    //客户端领取奖励响应
    public const uint GetTaskAwardResultID = 0x1104;
    //推送未领取的任务
    public const uint UnclaimedTaskNumNotifyID = 0x1105;
    #endregion



    #region 自定义头像
    //消息号
    public const uint SetHeadPictureID = 0x88B;
    //客户端请求更新玩家头像,此包用于更新客户端md5码时
    public const uint SetMd5IconReqID = 0x88C;

    #endregion


    #region 推送消息
    //角色名通知
    public const uint UpdateCharnameID = 0x880;
    //通知金币变更
    public const uint UpdateGoldID = 0x881;
    //通知钻石变更
    public const uint UpdateDiamondID = 0x882;
    //通知客户端等级有变化
    public const uint UpdateExpLevelID = 0x883;
    //通知客户端荣誉改变了
    public const uint UpdateHonourID = 0x884;
    //通知客户端魅力变化了
    public const uint UpdateCharmID = 0x885;
    //通知客户端体力变化了
    public const uint UpdateHpID = 0x886;
    //通知客户端更新玩家数据
    public const uint UpdatePlayerDataID = 0x887;
    //通知客户端玩家签名
    public const uint UpdateSignatureID = 0x888;
    #endregion

    #region 月卡相关的消息号
    //推送每日珍宝信息
    public const uint UpdateMonthCardInfoID = 0x88D;
    #endregion

    #region 三张卡渠道
    //三张卡通道 直购请求
    public const uint OtherBuyRequestID = 0x518;
    //非月卡直购返回
    public const uint OtherBuyResponseID = 0x519;
    #endregion

    #region 推送
    //通知客户端珍宝信息，如果玩家领取了，那么这张卡需要修改
    public const uint UpdateSpecialItemID = 0x88E;

    //针对sLL渠道修改
    public const uint SLLOrderNumRequestID = 0x857;
    /// <summary>
    /// As decimal, 0x857 and 0x858 are 2135 and 2136. The decimal SuggestionFeedback IDs 2154 and
    /// 2155 are 0x86A and 0x86B.
    /// </summary>
    public const uint SLLOrderNumResponseID = 0x858;
    #endregion

    #region 服务器客户端请求角色信息数据下发(MsgID=ChargeCharInfoDataReq)

    /// <summary>
    /// 0x2002 and 0x2003 share the 0x2000 range with UpdateAvatarEquipOnID 0x2004 and
    /// UpdateViableFlowerCountID 0x2005, which are declared elsewhere in this class.
    /// </summary>
    public const uint ChargeCharInfoDataReqID = 0x2002;
    public const uint ChargeCharInfoDataRespID = 0x2003;
	#endregion

	#region 位置和邻居
	//用户推送自己的位置和身体朝向,向服务器推送自己的最新信息
	public const uint MyLocationID = 0x420;
	//邻居请求
	public const uint NeighborRequestID = 0X423;
	//邻居响应
	public const uint NeighborResponseID = 0X424;
	//GetSingleNeighbor
	public const uint GetSingleNeighborRequestID = 0X426;
	//邻居响应
	public const uint GetSingleNeighborResponseID = 0X427;
	#endregion
	
	#region 断线重连-探测包开关控制
	//心跳探测包开关控制
	public const uint OpenOrCloseHearBeat = 0x124;
	#endregion

	#region GM系统消息通知
	//GM系统消息通知
	public const uint SystemNoticeID = 0x876;
    #endregion
    
    #region 特权码相关
    //使用特权码请求
    public const uint PrivilegeCodeRequestID = 0x868;

    //使用特权码响应
    public const uint PrivilegeCodeResponseID = 0x869;
    #endregion

    #region 新防沉迷
    //验证消息
    public const uint AuthorizeRequestID = 0x125;
    /// <summary>
    /// 0x125 and 0x126 continue the 0x11x/0x12x login range after OpenOrCloseHearBeat 0x124. 0x150
    /// to 0x152 start a separate run.
    /// </summary>
    public const uint AuthorizeResponseID = 0x126;

    //成年用户减少防沉迷措施(客户端发送)
    public const uint SetPlayerIsAdultID = 0x151;

    /// <summary>
    /// 防沉迷信息通知(除成人外的所有用户)
    /// </summary>
    public const uint NotifyPlayerAddictionID = 0x152;
    #endregion

    #region  多倍经验相关
    //服务器当玩家退出多倍服务器的时候,服务器通知客户端多倍经验的剩余时间
    public const uint NotifyMultiRewardInfoID = 0x232;
    #endregion
}
