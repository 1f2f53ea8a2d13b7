/// <summary>
/// Holds the game client's Chinese user-facing text as compile-time string constants, grouped into
/// regions by feature. It also holds a few integer thresholds for number display. The class has no
/// state and no methods; callers read the constants directly. Texts that contain {0}, {1} and so on
/// are composite format strings for string.Format: the arguments must follow the placeholder
/// numbers, and any literal brace would need doubling. A const value is copied into each compiled
/// caller, so after a change every assembly that reads it must be rebuilt. Amounts written
/// literally into a text, such as rewards or dice values, are not linked to any other value and
/// must be kept in step by hand.
/// </summary>
public static class ConstString
{
    #region
    /// <summary>
    /// Ends with a full-width colon and no space, so a notice body appended to it follows the colon
    /// directly.
    /// </summary>
    public const string SYSTEMNOTICE = "系统公告：";
    /// <summary>
    /// Plain title text with no placeholder, so it can be shown without formatting.
    /// </summary>
    public const string HELPDETIAL = "帮助说明";
    /// <summary>
    /// Title text only; the declaration itself has no companion body constant in this class.
    /// </summary>
    public const string TITLE_SIGNATURE = "交友宣言";

	/// <summary>
	/// 此功能暂未开放
	/// </summary>
    public const string NOSUCHFUNCTION = "此功能暂未开放";
    /// <summary>
    /// 字数太多，请修改后重新发送。
    /// </summary>
    public const string TOOMANYWORDS = "字数太多，请修改后重新发送。（最多35字）";

    /// <summary>
    /// 剩余鲜花 的数量。1st1
    /// </summary>
    public const string SURPLUSFLOWER = "剩余数量：{0}";
    /// <summary>
    /// 花费 的钻石数量。1st1
    /// </summary>
    public const string NEEDDIAMONDCOUNT = "{0}";

    /// <summary>
    /// 自定义短语最多25字！！
    /// </summary>
    public const string ADDWORDSMSG = "自定义短语最多25字！！";
 
	/// <summary>
	/// 邮件字数不得超过50字
	/// </summary>
    public const string SENDMAILMSG = "邮件字数不得超过50字！！";

    /// <summary>
    /// 邮件不能为空！
    /// </summary>
    public const string SENDMAILISNULL = "邮件不能为空！";

    /// <summary>
    /// 发送内容不能为空！
    /// </summary>
    public const string SENDCHATMSGISNULL = "发送内容不能为空！";

	/// <summary>
	/// 名字过长，请重新修改
	/// </summary>
    public const string NAMELENGTHOUT = "名字过长，请重新修改";

    /// <summary>
    /// 您确定要购买{0}吗？
    /// </summary>
    public const string STOREBUYITEMHINT = "您确定要购买{0}吗？";

	/// <summary>
	/// 购买月卡立即获得300钻！并且连续30天每天再领取120钻！确定要购买超值月卡吗？
	/// </summary>
    public const string STOREBUYMONTHCARDHINT = "购买月卡立即获得300钻！\n并且连续30天每天再领取120钻！\n\n确定要购买超值月卡吗？";
    /// <summary>
    /// Short title whose text matches the confirmation in STOREBUYMONTHCARDHINT above. The body
    /// breaks into lines with \n, and the title has none.
    /// </summary>
    public const string TITLE_STOREBUYMONTHCARDHINT = "购买月卡";

    /// <summary>
    /// 购买成功
    /// </summary>
    public const string BUYITEMWIN = "购买成功";

    /// <summary>
    /// 购买失败
    /// </summary>
    public const string BUYITEMlLOSE = "购买失败";

    /// <summary>
    /// 购买中,请稍后
    /// </summary>
    public const string BUYIING = "购买中,请稍后";


	/// <summary>
	/// 发送成功
	/// </summary>
    public const string SENDMSGSUCCESS = "发送成功";
    /// <summary>
    /// 发送失败
    /// </summary>
    public const string SENDMSGERROR = "发送失败";
	/// <summary>
	/// 赠送体力达到上限
	/// </summary>
    public const string SENDMSGERROR_SENDHPMAILFULL = "赠送体力达到上限";
    /// <summary>
    /// 可收取体力达到上限
    /// </summary>
    public const string SENDMSGERROR_GATHERHPMAILFULL = "可收取体力达到上限";
    /// <summary>
    /// 拥有体力已达上限
    /// </summary>
    public const string SENDMSGERROR_HPHASMAX = "拥有体力已达上限";

    /// <summary>
    /// 购买失败，鲜花数已达上限
    /// </summary>
    public const string FLOWERISMAX = "购买失败，鲜花数已达上限";

    /// <summary>
    /// 系统提示
    /// </summary>
    public const string TITLE_SENDMSG = "系统提示";
    /// <summary>
    /// 发送提示
    /// </summary>
    public const string TITLE_SENDEMAIL = "发送提示";

    /// <summary>
    /// 保存成功
    /// </summary>
    public const string SAVESUCCESS = "保存成功！";

    /// <summary>
    /// 保存失败
    /// </summary>
    public const string SAVEFAILE = "保存失败！";

	/// <summary>
	/// 钻石不足
	/// </summary>
    public const string DIAMONDNOTENOUGH = "钻石不足！";

    /// <summary>
    /// 彩豆不足
    /// </summary>
    public const string BEANNOTENOUGH = "彩豆不足！";

	/// <summary>
	/// 修改昵称
	/// </summary>
    public const string TITLE_RENAME = "修改昵称";
    /// <summary>
    /// 道具强化
    /// </summary>
    public const string TITLE_PROPSTRENGTH = "道具强化";
    
	/// <summary>
	/// 购买时装
	/// </summary>
    public const string TITLE_BUGFASHION = "购买时装";

	/// <summary>
	/// 抽取道具
	/// </summary>
    public const string TITLE_GETPROPCARD = "抽取道具";

	/// <summary>
	/// 抽取机会卡
	/// </summary>
    public const string TITLE_GETCHANCECARD = "抽取机会卡";

	/// <summary>
	/// 购买体力
	/// </summary>
    public const string TITLE_BUYHP = "购买体力";

	/// <summary>
	/// 购买金币
	/// </summary>
    public const string TITLE_BUYGOLD = "购买金币";

	/// <summary>
	/// 购买钻石
	/// </summary>
    public const string TITLE_BUYDIAMOND = "购买钻石";
    /// <summary>
    /// 购买技能书
    /// </summary>
    public const string TITLE_BUYSKILLBOOK = "购买技能书";
    /// <summary>
    /// 彩豆兑换
    /// </summary>
    public const string TITLE_BUYBEAN = "彩豆兑换";

    /// <summary>
    /// 缴纳入场费
    /// </summary>
    public const string TITLE_PAYFORENTER = "缴纳入场费";

	/// <summary>
	/// 领取成功
	/// </summary>
    public const string GETAWARDSUCCEED = "领取成功";
    /// <summary>
    /// 金币不足
    /// </summary>
    public const string GLODNOTENOUGH = "金币不足！";

	/// <summary>
	/// 免费
	/// </summary>
    public const string FREE = "免费";

	/// <summary>
	/// 永久
	/// </summary>
    public const string FOREVER = "永久";

    /// <summary>
    /// 小时
    /// </summary>
    public const string HONOUR = "{0}小时";
    /// <summary>
    /// 天
    /// </summary>
    public const string DAY = "{0}天";

	/// <summary>
	/// 重抽前置描述
	/// </summary>
    public const string NOFREECARDTYPE = "今天免费次数已用完";

	/// <summary>
	/// 重抽前置描述
	/// </summary>
    public const string FREECARDTYPE = "免费次数 {0}/{1}";

	/// <summary>
	/// 重抽时间冷却描述
	/// </summary>
    public const string TIMECARDTYPE = "{0} 后免费";

    /// <summary>
    /// 体力获取成功！
    /// </summary>
    public const string FETCHHPSUCCESS = "体力获取成功！";

    /// <summary>
    /// 物品获取成功！
    /// </summary>
    public const string FETCHPROPSUCCESS = "物品获取成功！";

    /// <summary>
    /// 添加好友失败！
    /// </summary>
    public const string ADDFRIENDLOSE = "添加好友失败！";

    /// <summary>
    /// 添加好友成功！
    /// </summary>
    public const string ADDFRIENDWIN = "添加好友成功";

    /// <summary>
    /// 好友已存在
    /// </summary>
    public const string FRIENDALREADYEXISTS = "对方已是您的好友！";

    /// <summary>
    /// 好友数量已达上限
    /// </summary>
    public const string FRIENDNUMMAX = "好友数量已达到上限！";

    /// <summary>
    /// 装扮过期提示
    /// </summary>
    public const string EQUIPDUENOTICE = "您有{0}件装扮已过期！";
    #endregion


    #region // 签到 ===================================================

    /// <summary>
    /// 签到奖励
    /// </summary>
    public const string TITLE_SIGNPRIZE = "签到奖励";

	/// <summary>
	/// 未领取体力将会丢失
	/// </summary>
    public const string DELETEHPMAIL = "删除体力邮件,体力将不会被得到";

    /// <summary>
    /// 确认删除邮件？
    /// </summary>
    public const string TITLE_DELETEMAIL = "删除邮件";
    /// <summary>
    /// Title for the bulk-delete confirmation below; it differs from TITLE_DELETEMAIL only by the
    /// one-key wording.
    /// </summary>
    public const string TITLE_ONEKEYDELETEMAIL = "一键删除邮件";
    /// <summary>
    /// A confirmation question with no placeholder, so the number of mails is never shown in it.
    /// </summary>
    public const string ONEKEYDELETEMAIL = "确认删除所有邮件？";

    /// <summary>
    /// A generic failure text with no placeholder, so it cannot say which mail failed.
    /// </summary>
    public const string DELETEMAILFAILED = "删除失败";

	/// <summary>
	/// 确定删除与此人的聊天记录吗？
	/// </summary>
    public const string DELETEFLOWERMAIL = "确定删除与此人的聊天记录吗？";

	/// <summary>
	/// 删除此出邮件，邮件中的物品将会被删除！
	/// </summary>
    public const string DELETEPROP = "删除此邮件，邮件中的物品将会被删除！";

	/// <summary>
	/// 送出礼物
	/// </summary>
    public const string SENDFLOWERTOOTHER = "送出礼物";
    /// <summary>
    /// 收到礼物
    /// </summary>
    public const string SENDFLOWERTOME = "收到礼物";

    /// <summary>
    /// 收到鲜花
    /// </summary>
    public const string GETFLOWER = "收到鲜花{0}朵";

    /// <summary>
    /// 任务进度
    /// </summary>
    public const string COMPLETE = "完成：";

    /// <summary>
    /// 获得奖励
    /// </summary>
    public const string GETAWARDTITTLE = "获得奖励";

    /// <summary>
    /// 弹出框文字
    /// </summary>
    public const string OFFNETTIPS = "建议确认网络\n正常后重试";
    /// <summary>
    /// Title for the OFFNETTIPS body just above, whose \n splits the advice onto two lines.
    /// </summary>
    public const string OFFNETTIPSTITLE = "网络异常";
    /// <summary>
    /// Label for the retry button of the network dialog. It is a single word, unlike
    /// CONFIRMBTNINFO, which is padded with spaces.
    /// </summary>
    public const string OFFNETTIPSBUTTON = "重试";


    /// <summary>
    /// 帐号在另一地登录
    /// </summary>
    public const string KICKOUTTIPS = "帐号已在另一地点登录";
    /// <summary>
    /// Title to pair with KICKOUTTIPS, the body shown when the account signs in somewhere else.
    /// </summary>
    public const string TITLE_KICKOUT = "帐号异常";

    /// <summary>
    /// 注销登陆
    /// </summary>
    public const string LOGOUT = "确认注销此次登陆？";
    /// <summary>
    /// Title to pair with the LOGOUT confirmation question.
    /// </summary>
    public const string TITLE_LOGOUT = "注销登陆";

    /// <summary>
    /// 通用 确认按钮
    /// </summary>
    public const string CONFIRMBTNINFO = "确    定";

    /// <summary>
    /// 通用 弹出框标题
    /// </summary>
    public const string MESSAGEBOXTITLE = "温馨提示";
    /// <summary>
    /// An alternative dialog title to MESSAGEBOXTITLE, worded as a call to go to the store, for
    /// prompts like GOTOSTORE.
    /// </summary>
    public const string MESSAGEBOXTITLEGOTOSTORE = "前往商店";



	/// <summary>
	/// 确定要加{0}为好友 ?
	/// </summary>
    public const string Room_AddFriendTips = "确定要加{0}为好友 ?";
    /// <summary>
    /// Title to pair with Room_AddFriendTips, whose {0} takes the other player's name. For example,
    /// formatting with the name "A" yields 确定要加A为好友 ?
    /// </summary>
    public const string TITLE_ADDFRIEND = "添加好友";



	/// <summary>
	/// 亲密度
	/// </summary>
    public const string FRIENDINTIMACY = "亲密度";

    /// <summary>
    /// 未知
    /// </summary>
    public const string ADDRESSUNKNOWN = "二次元";


    #endregion
    #region// 数目换算 =============================================
    /// <summary>
    /// +{0}
    /// </summary>
    public const string ROLEMESSAGE_HP_NUMBER = "+ {0}";
    /// <summary>
    /// {0}W
    /// </summary>
    public const string ROLEMESSAGE_NUMBER_W = "{0} W";
    /// <summary>
    /// 123,456
    /// </summary>
    public const string ROLEMESSAGE_NUMBER = "{0},{1}";
    /// <summary>
    /// 1000
    /// </summary>
    public const int THOUSAND = 1000;
    /// <summary>
    /// 02
    /// </summary>
    public const string NUMTWO = "0{0}";
    /// <summary>
    /// 002
    /// </summary>
    public const string NUMONE = "00{0}";
    /// <summary>
    /// 10000
    /// </summary>
    public const int TEN_THOUSAND = 10000;
    /// <summary>
    /// 100000
    /// </summary>
    public const int HUNDRED_THOUSAND = 100000;
    /// <summary>
    /// 999999
    /// </summary>
    public const int HUNDRED_THOUSAND_FULL = 999999;
    /// <summary>
    /// 999
    /// </summary>
    public const int HUNDRED_HUNDRED_FULL = 999;
    /// <summary>
    /// 100
    /// </summary>
    public const int HUNDRED = 100;
    /// <summary>
    /// 10
    /// </summary>
    public const int TEN = 10;
    /// <summary>
    /// 万
    /// </summary>
    public const string NUM_TENTHOUSAND = "万";
    /// <summary>
    /// 千万
    /// </summary>
    public const string NUM_TENMILLION = "千万";
    /// <summary>
    /// {0}级
    /// </summary>
    public const string LV = "Lv.{0}";
    #endregion
    #region // 道具相关 ===========================================

	/// <summary>
	/// 强化成功提示
	/// </summary>
    public const string STRENGTHSUCCESS = "恭喜你强化到{0}级";
    /// <summary>
    /// Takes two arguments, the reached level then the critical multiplier. For example,
    /// string.Format(STRENGTHSUCCESS1, 5, 2) yields 恭喜你强化到5级，暴击2倍.
    /// </summary>
    public const string STRENGTHSUCCESS1 = "恭喜你强化到{0}级，暴击{1}倍";
    /// <summary>
    /// Has no placeholder, so it can be shown without a level or multiplier.
    /// </summary>
    public const string STRENGTHSUCCESS2 = "强化成功";
    /// <summary>
    /// Takes only the multiplier as {0}. For example, 3 gives 强化成功，暴击3倍.
    /// </summary>
    public const string STRENGTHSUCCESS3 = "强化成功，暴击{0}倍";
    /// <summary>
    /// {0} is the maximum level reached. It differs from STRENGTHSUCCESS only by the 满级 wording.
    /// </summary>
    public const string STRENGTHSUCCESSFULLLV = "恭喜你强化到满级{0}级";

    #endregion
    #region // 装扮相关 =========================================

    /// <summary>
    /// 购买avatar价格
    /// </summary>
    public const string BUYAVATARCOUNT = "{0}件";

    /// <summary>
    /// 装备图Icon
    /// </summary>
    public const string HAVENOICON = "0";

    /// <summary>
    /// item图片名维
    /// </summary>
    public const string FASHIONITEMSNAME = "items{0}";
    #endregion
    #region // 进入游戏 ===========================================

    /// <summary>
    /// 选择类型道具确定入场提示
    /// </summary>
    public const string Choosetypetis = "是否消耗{0}{1}入场";

    /// <summary>
    /// 金币
    /// </summary>
    public const string Gold = "金币";
    /// <summary>
    /// 钻石
    /// </summary>
    public const string Diamond = "钻石";

    /// <summary>
    /// 0/7天
    /// </summary>
    public const string AWEEK = "{0}/{1}天";

    /// <summary>
    /// 超值月卡
    /// </summary>
    public const string MonthCard = "超值月卡";

    #endregion
    #region // 扭蛋机 =============================================

    /// <summary>
    /// 阁下不足提示
    /// </summary>
    public const string Tipsno = "阁下{0}不足,请充值";

    /// <summary>
    /// 删除好友提示
    /// </summary>
    public const string DeleteTips = "确定要删除好友[ff00ff]{0}[-]么？";
    /// <summary>
    /// Title to pair with DeleteTips, whose {0} friend name is wrapped in [ff00ff]…[-] tags. The
    /// tags are part of the string and are passed on with it.
    /// </summary>
    public const string TITLE_DeleteFriend = "删除好友";

    /// <summary>
    /// 卡牌价格
    /// </summary>
    public const string CardTips = "是否花费[ff0000]{0}{1}[-]抽取{2}抽";

    #endregion
    #region// 登陆提示 ===============================================

    /// <summary>
    /// 帐号在一地登陆提示
    /// </summary>
    public const string LoginTips = "用户已在线，是否强制登录？";

    /// <summary>
    /// 密码为空时登陆提示
    /// </summary>
    public const string LoginTips1 = "帐号和密码不能为空，请重新输入！";

    #endregion
    #region// 退出游戏 ===============================================

    /// <summary>
    /// 退出游戏提示
    /// </summary>
    public const string QuitGameTips = "确定要退出游戏吗？";
    /// <summary>
    /// Title to pair with QuitGameTips.
    /// </summary>
    public const string TITLE_QuitGame = "退出游戏";

    #endregion
    #region// 抽卡 ===================================================

    /// <summary>
    /// 抽卡500金币
    /// </summary>
    public const string CARDINROOM = "确定消耗[ff0000]500金币[-]抽卡？";

    #endregion
    #region// 强化提示 ===============================================

    /// <summary>
    /// 强化道具提示
    /// </summary>
    public const string STRENGTHTIPS = "主卡已选，请选择副卡";

    #endregion
    #region// 装备道具 ===============================================

    /// <summary>
    /// 选择道具
    /// </summary>
    public const string TITLE_CHOOSEPROP = "选择道具";


    /// <summary>
    /// 装备道具达上限
    /// </summary>
    public const string ENOUGHEQUIP = "装备道具达到最大限制";
    /// <summary>
    /// Title to pair with ENOUGHEQUIP, the equip-limit message.
    /// </summary>
    public const string TITLE_ENOUGHEQUIP = "装备道具";

    #endregion
    #region// 强化道具 ===============================================

    /// <summary>
    /// 强化道具达顶级
    /// </summary>
    public const string PROPTOPTIPS = "道具强化达到顶级";

    /// <summary>
    /// 强化主卡提示
    /// </summary>
    public const string NOMAINCARD = "该道具卡不能作为强化主卡";

    /// <summary>
    /// 强化副卡提示
    /// </summary>
    public const string ADDITIONALCARD = "该道具卡不能作为强化副卡";

    /// <summary>
    /// 技能道具提示
    /// </summary>
    public const string NOTPROP = "经验卡不能装备";

    #endregion

    /// <summary>
    /// 修改昵称提示
    /// </summary>
    public const string RENAMEMSG = "确定花费[ff0000]{0}[-]个钻石修改昵称吗？";
    /// <summary>
    /// 确定后转到商城提示
    /// </summary>
    public const string GOTOSTORE = "钻石不足,点击确定前往商城购买!";
    /// <summary>
    /// 确定后转到商城提示
    /// </summary>
    public const string GOTOSTOREGOLD = "金币不足,点击确定前往商城购买!";
    public const string RESTATE = "";
    /// <summary>
    /// 修改昵称成功
    /// </summary>
    public const string RENAMESUCCESS = "修改成功";

    #region// 性别 =================================================

    /// <summary>
    /// 男性
    /// </summary>
    public const string MAN = "男";
	
    /// <summary>
    /// 女性
    /// </summary>
    public const string WOMAN = "女";

    #endregion


    #region// 强化技能 =================================================

    /// <summary>
    /// 当前等级
    /// </summary>
    public const string CURRENTLV = "Lv.{0}:";

    /// <summary>
    /// 消耗技能书
    /// </summary>
    public const string NEEDCOSTBOOK = "消耗\n{0}个";

    /// <summary>
    /// 技能已经升到最大等级
    /// </summary>
    public const string STRENGTHSKILLDMAXLV = "该技能已经升到最大等级";
    #endregion

    #region// 新手教程 =================================================

    /// <summary>
    /// 引导开始提示
    /// </summary>
    public const string GoonProp = "为了您更好的游戏，请跟我了解完道具的基本玩法吧！";
    /// <summary>
    /// Tutorial closing line. Its ~ and ！ characters are literal text and contain no format
    /// placeholder.
    /// </summary>
    public const string Prop1 = "恭喜您已经学会玩大富翁了~如果还想再研究研究，可以从设置界面再次进入新手教学哟~！";
    public const string Prop2 = "欢迎进入道具界面，您不但可以在这装备、强化您的物品，还能通过抽奖获得更多的道具！现在就快去试试你的手气吧！";
    /// <summary>
    /// The 5000 gold amount is written into the text, so a change to the actual grant must be
    /// mirrored here by hand.
    /// </summary>
    public const string Prop3 = "赠送您5000金币，以用于抽奖的花费！";


    /// <summary>
    /// Tutorial step text that leads from equipping to strengthening. It has no placeholder.
    /// </summary>
    public const string EQQUIPEDTIPS = "恭喜您已经学会了装备道具，下面我们来强化道具！";
    public const string EQQUIPTIPS = "赶紧装备道具，让自己变得更强大吧！";
    /// <summary>
    /// Tutorial completion text that points the player on to the strengthening screen.
    /// </summary>
    public const string EQUIPEDSUCESSTIPS = "恭喜你完成道具新手教学，获得任务奖励！现在进入强化界面强化你的道具吧！";

	/// <summary>
	///现在我来教你如何装备道具吧，装备道具可以让自己变的更强大哦！
	/// </summary>
    public const string GOTOEQUIPPROP = "现在我来教你如何装备道具吧，装备道具可以让自己变的更强大哦！";

	/// <summary>
	/// 强化道具需要消耗其他道具作为强化材料，现在选择一个要强化的道具
	/// </summary>
    public const string GOTOSTRENGTH = "强化道具需要消耗其他道具作为强化材料，请先选择要进强化的道具。";


	/// <summary>
	/// 再选择作为强化材料的其他道具
	/// </summary>
    public const string CHOOSEADDITIONCARD = "再选择作为强化材料的其他道具";

    /// <summary>
    /// Tutorial prompt shown once materials are chosen; the code has no check behind it.
    /// </summary>
    public const string STRENGTH = "选好强化材料后就可以进行强化了，快来试试吧！";
    /// <summary>
    /// States level 5 literally, so the text does not follow the real result of the strengthening.
    /// </summary>
    public const string STRENGTHED = "道具道具被成功强化到了5级，属性大幅提升的同时，道具的技能也被激活了！快去看看都有些什么技能吧~";
    public const string strengthenskill1 = "如果想在游戏中获得更大的胜算。那么，提高道具的附加技能等级则是个不错的好办法哦！";
    /// <summary>
    /// Tutorial text about skill books; it takes no count of books.
    /// </summary>
    public const string strengthenskill2 = "升级技能会消耗不同品阶的技能书，但既然有我在，那必须得免费来一发！快去升级您的技能吧!";
    public const string strengthenskill3 = "如果担心技能书不够的话，可以点击“特殊物品”分页查看剩余的数量，也可以在商城里直接购买！";

    /// <summary>
    /// An error text for strengthening an item that is already equipped; it asks the player to
    /// unequip first.
    /// </summary>
    public const string STRENGTHEQUIP = "该道具已经装备，请先卸载该道具！";
    public const string STRENGTHFULLEXP = "该道具经验已满！";
    public const string CHOOSEMAINCARD = "该道具已经是在强化中！";
    /// <summary>
    /// An error text for a strengthening attempt with no secondary item chosen.
    /// </summary>
    public const string EMPTYPROP = "副道具为空无法强化";

	/// <summary>
	/// 是否花费X钻石强化至X级？
	/// </summary>
    public const string ONEKEYSTRENGTHONE = "是否花费[ff0000]{0}[-]钻石强化至[ff0000]{1}[-]级？";
    /// <summary>
    /// Title to pair with ONEKEYSTRENGTHONE and ONEKEYSTRENGTHAGAIN. The first takes the cost then
    /// the target level, so (50, 6) gives 50 and 6, both inside red tags. The second takes three
    /// values in order: reached level, cost, next level.
    /// </summary>
    public const string TITLE_DIAMONDSTRENGTH = "钻石强化";

    /// <summary>
    /// 恭喜你已强化到X级，是否继续花费X钻石强化至x级
    /// </summary>
    public const string ONEKEYSTRENGTHAGAIN = "恭喜你已强化到[ff0000]{0}[-]级,\n\n是否继续花费[ff0000]{1}[-]钻石强化至[ff0000]{2}[-]级？";

    /// <summary>
    /// Current value over required value. For example, (30, 100) gives 30/100. It has the same
    /// shape as WORDSLIMIT, but the two are separate constants.
    /// </summary>
    public const string EXP = "{0}/{1}";

	/// <summary>
	/// 最大经验
	/// </summary>
    public const string MAXEXP = "MAX";

	/// <summary>
	/// 最大
	/// </summary>
    public const string MAX = "Max";

	/// <summary>
	/// {0}倍暴击
	/// </summary>
    public const string MULTIPLENO = "{0}倍暴击";
    /// <summary>
    /// {0} is the item level at which the skill becomes active. For example, 5 gives 道具等级达到5级后激活技能.
    /// </summary>
    public const string PROPUNLOCKTIPS = "道具等级达到{0}级后激活技能";
    /// <summary>
    /// A refusal text with no placeholder, for items already at the maximum level.
    /// </summary>
    public const string PROPFULLLV = "道具已达满级不可再升级技能";

    /// <summary>
    /// {0} is the diamond cost of unlocking a slot for good. For example, 100 gives
    /// 花费100钻石永久解锁该道具格.
    /// </summary>
    public const string UNLOCKTIPS = "花费{0}钻石永久解锁该道具格";
    /// <summary>
    /// Title to pair with UNLOCKTIPS.
    /// </summary>
    public const string UNLOCKTOTLE = "道具解锁";

    /// <summary>
    /// Text for the case where another player picked the same card first. It names no card.
    /// </summary>
    public const string CHOOSEORDERFAILED = "手慢一步，这张卡已被其他玩家选择了，再选一张吧！";

    /// <summary>
    /// First line of the friends tutorial. The texts from here to SUCCESSEDADDFRIEND form that
    /// sequence.
    /// </summary>
    public const string ADDFRIENDONE = "欢迎来到好友界面，在这里我们可以添加、删除好友以及给好友发送消息。";
    public const string ADDFRIENDTWO = "添加好友界面可以添加附近的人为好友，现在我们就来添加更多的好友吧！";
    public const string SENDMESSAGE = "恭喜你完成好友部分的新手教学。";
    /// <summary>
    /// Says that replying to mail costs no gift. This is text only and enforces nothing.
    /// </summary>
    public const string SENDMESSAGEED = "信件已经发送成功了，顺带一提回复邮件时是不需要消耗礼物的！";
    /// <summary>
    /// Completion text for the friends tutorial; it mentions the remaining tabs without naming a
    /// reward amount.
    /// </summary>
    public const string SUCCESSEDADDFRIEND = "恭喜你完成好友部分的新手教学，还有我的好友和邀请好友页签您可以自行探索，邀请好友还可以获得意外的礼物哟~";

	/// <summary>
	/// 来换上你自己的照片，让更多的人仰慕的你吧！
	/// </summary>
    public const string CHANGEICON = "来换上您自己的照片，让更多的人仰慕您吧！";

	/// <summary>
	/// 点击设置按钮，进入个人信息界面可以修改头像，现在试试把头像换成你喜欢的头像吧！
	/// </summary>
    public const string SETTING = "点击设置按钮，进入个人信息界面可以修改头像，现在试试把头像换成你喜欢的头像吧！";
    /// <summary>
    /// Tutorial step between SETTING and CHANGEPHOTOED in the avatar-photo sequence.
    /// </summary>
    public const string CHANGEPHOTO = "点击头像的位置就可以对当前头像进行修改替换哦！";

    public const string CHANGEPHOTOED = "恭喜你，已经学会了修改头像，以后也可以经常修改头像哦！";

	/// <summary>
	/// 现在我来教你如何装备avatar吧，装备avatar可以让自己变得更有魅力更强大哦！
	/// </summary>
    public const string EQUIPAVATAR = "现在我来教你如何装备avatar吧，装备avatar可以让自己变得更有魅力更强大哦！";
    /// <summary>
    /// Reminds the player that avatar changes take effect only after saving. The constant itself
    /// does not enforce this.
    /// </summary>
    public const string SAVAAVATAR = "选择了心仪的avatar就点击保存吧，保存才有效果哦！";
    /// <summary>
    /// Avatar tutorial completion text about the charm and stat gains.
    /// </summary>
    public const string EQUIPENAVATAR = "恭喜你获得属性和魅力的提升，魅力值可以在排行帮众查看到哦！在商城中有更多的avatar在等着你哦";

    /// <summary>
    /// Greeting text for the first entry to the hall; it has no placeholder.
    /// </summary>
    public const string FIRSTENTERHALLUI = "尊敬的主人，欢迎来到大富翁的世界，您的女仆为您服务！让我们来玩一局游戏吧！";

    public const string PVEENDTIPS = "恭喜您，您已顺利完成有关基本规则的练习，现在您可以继续完成其他新手练习，也可以从普通模式开始积累资本或者直接进入多人对战模式去挑战其他玩家了！";

    /// <summary>
    /// Both this text and CHANGEICONED state 500 gold literally, separately from any real reward
    /// value.
    /// </summary>
    public const string GAMEED = "恭喜您获得胜利！获得500金币！";

    public const string CHANGEICONED = "强大的主人,请收下这500金币，来秀一局游戏！";

    /// <summary>
    /// A short instruction naming the beginner room, with no room identifier inserted.
    /// </summary>
    public const string CHOOSECHUJI = "选择初级房间";

	public const string PVEGAMEED = "恭喜您获得胜利~下面我们来了解下道具的强大吧！";
    public const string NEARFRIEND = "去附近找找看有没有缘分就在眼前！";
    public const string NEARFRIEND1 = "说点悄悄话！";
    public const string NEARFRIEND2 = "选择一朵花，输入真心话！";
    /// <summary>
    /// The diamond reward of 20 is written into the text, as it is in NEARFRIEND5.
    /// </summary>
    public const string NEARFRIEND3 = "对方收到了您的内心独白，您获得了钻石20！";
    public const string NEARFRIEND4 = "既然大家聊得这么嗨，试试加几个好友吧！";
    /// <summary>
    /// Repeats the literal 20-diamond amount of NEARFRIEND3, so both texts need editing together.
    /// </summary>
    public const string NEARFRIEND5 = "有了小伙伴，我在送您钻石20，多去交朋友吧！";

    /// <summary>
    /// Final line of the nearby-friends tutorial; it has no placeholder.
    /// </summary>
    public const string NEARFRIEND6 = "请记得每天看看其他的任务哟~完成任务可以获得丰厚的奖励！";
    #endregion

    /// <summary>
    /// {0} is the reward description inserted after 奖励.
    /// </summary>
    public const string FORMAT_SIGN_DESC = "奖励{0}";

    /// <summary>
    /// Same text as DAY; the two are separate constants, so editing one leaves the other unchanged.
    /// </summary>
    public const string FORMAT_SIGN_AVATAR_DAY = "{0}天";
  
    /// <summary>
    /// {0} is the sign-in count within the month. For example, 3 gives 本月第3次签到即可获取.
    /// </summary>
    public const string FORMAT_SIGN_SIGNDAY = "本月第{0}次签到即可获取";

    /// <summary>
    /// A message for an already active month card; it takes no remaining-days value.
    /// </summary>
    public const string TIP_IN_MONTH_CARD = "您已在月卡优惠当中，无需再购买";

    /// <summary>
    /// The text appends 万 after {0}, so the argument must already be in units of ten thousand. For
    /// example, 20 reads as 初始资产20万, which is 200000.
    /// </summary>
    public const string GAMESTARTMONEY = "初始资产{0}万";

    /// <summary>
    /// {0} is the count consumed. The string names no unit, so the caller must show the item type
    /// elsewhere.
    /// </summary>
    public const string GAMETYPECOSTHP = "消耗{0}个";

    /// <summary>
    /// {0} is the full entry cost, including any unit text the caller puts into the argument.
    /// </summary>
    public const string GAMETYPECOSTCHIPS = "{0}即可入场";

    /// <summary>
    /// The run of spaces between the level and 解锁 is literal and is kept when the text is
    /// formatted.
    /// </summary>
    public const string GAMETYPELOCKLEVEL = "{0}级      解锁";

    /// <summary>
    /// Used count over daily limit. For example, (1, 3) gives 当日限制次数1/3.
    /// </summary>
    public const string FEEDBACKLIMITTIMES = "当日限制次数{0}/{1}";

    public const string WORDSLIMIT = "{0}/{1}";

    /// <summary>
    /// The \n splits the renewal hint onto two short lines.
    /// </summary>
    public const string AVATAROUTDATETIP = "点击\n续费";
    public const string TITLE_BUYAVATAROUTDATE = "时装续费";
    /// <summary>
    /// Takes the amount then the currency name. For example, (100, Diamond) gives 是否花费100钻石续费时装？,
    /// reusing the Diamond constant of this class.
    /// </summary>
    public const string BUYAVATAROUTDATE = "是否花费{0}{1}续费时装？";
    public const string SUCCESSBUYAVATAROUTDATE = "续费成功";
    /// <summary>
    /// Failure counterpart of SUCCESSBUYAVATAROUTDATE.
    /// </summary>
    public const string FIELDBUYAVATAROUTDATE = "续费失败";

    #region// 称号属性描述=========================================

    /// <summary>
    /// Describes a raised chance of escaping from the island. Like the rest of this region, it has
    /// no placeholder for a strength value.
    /// </summary>
    public const string DISCOUNTSPECIALFEE = "提高从孤岛逃出的几率";

    /// <summary>
    /// Describes a higher chance of a gold card when drawing chance cards.
    /// </summary>
    public const string ESCAPEPROB = "抽取机会卡时获得黄金卡的几率增加";

    /// <summary>
    /// Describes lower fees at special events.
    /// </summary>
    public const string ROLLPRECISION = "特殊事件时需支付的费用减少";

    /// <summary>
    /// Describes lower costs for building houses.
    /// </summary>
    public const string BUILDDISCOUNT = "建设房屋时需支付的费用减少";

    /// <summary>
    /// Describes better dice-throw accuracy.
    /// </summary>
    public const string GOODCARDSPROB = "提高投掷骰子的准确率";

    /// <summary>
    /// Describes lower costs for buying out houses.
    /// </summary>
    public const string BUYDISCOUNT = "收购房屋时需支付的费用减少";

    /// <summary>
    /// Describes more honour at the end of a game.
    /// </summary>
    public const string INCREASEHONOR = "游戏结算时获得的荣誉值增加";

    /// <summary>
    /// Describes taking the first move on drawing a gold card.
    /// </summary>
    public const string EXTRACTCARD = "抽到黄金卡可获得先手";

    #endregion =================================================

    /// <summary>
    /// {0} is the bankrupt player's name, wrapped in the red tag pair.
    /// </summary>
    public const string PLAYERBANKRUPT = "[ff0000]{0}[-] 玩家已破产";

    /// <summary>
    /// {0} is the salary paid on passing the start, shown in red.
    /// </summary>
    public const string STARTGETCASH = "经过起点，获得月薪[ff0000]{0}[-]";

    public const string ROLLSAME = "丢出豹子可继续行走";

    /// <summary>
    /// A warning text only; the three-doubles rule it describes is not held here.
    /// </summary>
    public const string ROLLSAMETHREETIMES = "连续三次丢出豹子你将被关进监狱";

    public const string OTHERSUSEPROTECTCARD = "玩家使用天使卡";

    public const string OTHERSUSEDISCOUNTCARD = "玩家使用折扣卡，过路费打折";

    /// <summary>
    /// One of three texts about other players' card use; none of them takes a player name.
    /// </summary>
    public const string OTHERSUSEDEFENSECARD = "玩家使用防御卡，攻击失败";

    public const string EMPETHP = "体力不足，请前往商店购买！";
    /// <summary>
    /// The spaces between the two characters are literal padding, as they are in ROOMENT_READY and
    /// ROOMENT_MASTER. ROOMENT_CANCELREADY has four characters and no padding.
    /// </summary>
    public const string ROOMENT_START = "开   始";
    public const string ROOMENT_READY = "准   备";
    public const string ROOMENT_CANCELREADY = "取消准备";
    //主机
    public const string ROOMENT_MASTER = "房  主";

    /// <summary>
    /// {0} is a distance in kilometres. For example, 3 gives 相距3公里. PLAYERMINDISTANCE and
    /// PLAYERUNKNOWNDISTANCE hold the texts without a number.
    /// </summary>
    public const string PLAYERDISTANCE = "相距{0}公里";

    public const string PLAYERUNKNOWNDISTANCE = "可能来自星星";

    public const string PLAYERMINDISTANCE = "一公里以内";

    /// <summary>
    /// Ends with an ASCII colon, unlike the full-width colon in SYSTEMNOTICE.
    /// </summary>
    public const string PLAYERADDRESS = "地址:";

    public const string LOCATEFAILURE = "您确定在地球上？";

    /// <summary>
    /// {0} is the monthly sign-in count. For example, 12 gives 本月累计签到12次.
    /// </summary>
    public const string SIGNINDATS = "本月累计签到{0}次";

    public const string OTHERSPLAYINGMINIGAME = "[ff0000]{0}[-] 正在豪赌中";

    /// <summary>
    /// Takes the player name then the amount, and a literal " W" follows the amount. For example,
    /// ("A", 5) gives A and 5 in red, then W.
    /// </summary>
    public const string OTHERSPLAYINGMINIGAMELOSE = "[ff0000]{0}[-] 失去了 [ff0000]{1}[-] W";

    /// <summary>
    /// Winning counterpart of OTHERSPLAYINGMINIGAMELOSE, with the same argument order and the same
    /// " W" suffix.
    /// </summary>
    public const string OTHERSPLAYINGMINIGAMEWIN = "[ff0000]{0}[-] 豪赚了 [ff0000]{1}[-] W";

    public const string PLAYMINIGAMEWIN = "恭喜你赢得了[ff0000]{0}[-]";

    public const string PLAYMINIGAMELOSE = "很遗憾，你输掉了[ff0000]{0}[-]";

    public const string AUTOMINIGAME = "正在自动豪赌，请耐心等待。";

    /// <summary>
    /// {0} is the loan amount to confirm. CANNOTLOAN is the text for when the player cannot take a
    /// loan.
    /// </summary>
    public const string GAMELOANTIPS = "确定支付 {0} 贷款？";

    public const string CANNOTLOAN = "财产不足,不能贷款!";

    /// <summary>
    /// The \n puts the tutorial question on its own line.
    /// </summary>
    public const string ENTERGAMENEWGUID = "欢迎进入天天大富翁的游戏场\n是否先进入新手教程？";

    /// <summary>
    /// {0} is the dice value the tutorial asks for. For example, 6 gives 请Roll 6 点, with the 6 in
    /// red.
    /// </summary>
    public const string GAMENEWGUIDEROLLAGAIN = "与目标点数不符，请Roll[ff0000] {0} [-]点";

    public const string GAMENEWGUIDEOLYMPICCEIL = "此处为你拥有的土地中最昂贵的，快来给他举办奥运会吧！";

	/// <summary>
	/// 情选择正确的城市！
	/// </summary>
    public const string GAMENEWGUIDECHOOSERIGHTCITY = "请选择提示的城市！";

    /// <summary>
    /// 请选择正确的方法！
    /// </summary>
    public const string GAMENEWGUIDECHOOSERIGHTWAY = "请选择提示的方法！";


    #region 新手引导---步骤一

	/// <summary>
	/// 自己的信息永远显示右下角。
	/// </summary>
    public const string GAMENEWGUIDE1TIP1 = "[ff0000]自己[-]的信息永远显示在[ff0000]右下角[-]。";

    public const string GAMENEWGUIDE1TIP1_1 = "[ff0000]现金[-]可用于购地和缴纳过路费，[ff0000]总资产[-]是房产和现金的总和。";

    public const string GAMENEWGUIDE1TIP1_2 = "下面我们就开始[ff0000]买地建房[-]、收取[ff0000]过路费[-]、赚光对手的钱、走上人生巅峰！";

	/// <summary>
	/// 先到西安修个房子！
	/// </summary>
    public const string GAMENEWGUIDE1TIP2 = "先到[ff0000]西安[-]修个房子！（要掷出[ff0000]6[-]点哟~）";

    public const string GAMENEWGUIDE1TIP2_1 = "通过按住roll的时间长短可以控制力度大小哦！";

	/// <summary>
	/// 第1圈只能建造2级建筑。第2圈可建造3级建筑。
	/// </summary>
    public const string GAMENEWGUIDE1TIP3 = "第[ff0000]1[-]圈只能建造[ff0000]2[-]级建筑。\n第[ff0000]2[-]圈才能建造[ff0000]3[-]级建筑。";

    public const string GAMENEWGUIDE1TIP3_1 = "自己的建筑和自己的颜色是一样的哦。";

	/// <summary>
	/// 拥有的房产越多越容易获胜，掷出4点走进对手的红色城市。
	/// </summary>
    public const string GAMENEWGUIDE1TIP4 = "拥有的房产越多越容易获胜，掷出[ff0000]4[-]点去占领对手的[ff0000]红色[-]城市吧！";

	/// <summary>
	/// 漂亮！你已经把对手的红色建筑变成自己的蓝色了。
	/// </summary>
    public const string GAMENEWGUIDE1TIP5 = "漂亮！你已经把对手的[ff0000]红色[-]建筑变成自己的[ff0000]蓝色[-]了。";

    public const string GAMENEWGUIDE1TIP6 = "升级成地标后不会再被反购，花小钱赚大钱！";

    public const string GAMENEWGUIDE1TIP6_1 = "好厉害，你把对手的资产赢光了！";

    public const string GAMENEWGUIDE1TIP7 = "恭喜您获得胜利！不但获得了金币奖励，还提升了您的[ff0000]荣誉[-]，排行榜上即将会有您的名号！";


	#endregion


	#region 新手引导---步骤二
	/// <summary>
    /// 除了让对手破产，收集三个颜色的地域可以直接获胜！
	/// </summary>
    public const string GAMENEWGUIDE2TIP1 = "除了让对手破产，[ff0000]垄断三个颜色[-]的地域可以直接获胜！";

    /// <summary>
    /// 现在让我们投掷6点去收集深绿色地域吧！
    /// </summary>
    public const string GAMENEWGUIDE2TIP2 = "让我们掷出[ff0000]6[-]点去垄断深绿色地域吧！";

	/// <summary>
    /// 漂亮！您已经收集了深绿色地域，此时所有深绿色地域的过路翻翻倍！
	/// </summary>
    public const string GAMENEWGUIDE2TIP2_1 = "漂亮！您已经垄断了[ff0000]深绿色地域[-]，此地域过路费统统翻倍！";

    /// <summary>
    /// 太好了！您已经收集了天蓝色地域，剩下中山没收集到，继续投掷出7点即可完成三色收集！
    /// </summary>
    public const string GAMENEWGUIDE2TIP2_3 = "真厉害！您又垄断了[ff0000]天蓝色地域[-]，还差[ff0000]中山[-]就完成三色垄断了，掷出[ff0000]7[-]点占领它！";

    /// <summary>
    /// 再接再厉，投掷4点收集天蓝色地域
    /// </summary>
    public const string GAMENEWGUIDE2TIP2_2 = "再接再厉，掷[ff0000]4[-]点垄断[ff0000]天蓝色地域[-]吧！";


    public const string GAMENEWGUIDE2TIP2_4 = "[ff0000]三色垄断[-]胜利后会获得[ff0000]3倍收益[-]哦！";

    /// <summary>
    /// 好可惜，没能获得想要的6点。
    /// </summary>
    public const string GAMENEWGUIDE2TIP2_5 = "好可惜，没能获得想要的6点。";

    /// <summary>
    /// 让我来帮你临时提高骰子准确率，准确率越高越能掷的准！这次一定可以！
    /// </summary>
    public const string GAMENEWGUIDE2TIP2_6 = "我来帮您临时提高骰子准确率，准确率越高越能掷的准！这次一定可以！";

    /// <summary>
    /// 我把你的控骰能力加强了，再去试试吧。
    /// </summary>
    public const string GAMENEWGUIDE2TIP2_7 = "我把您的控骰能力加强了，再去试试吧。";

    /// <summary>
    /// 赢啦！不知道你有没有发现结算的时候获得了双倍的奖励哟！我们继续来学下一种取胜方法吧
    /// </summary>
    public const string GAMENEWGUIDE2TIP3 = "赢啦！不知道你有没有发现结算的时候获得了双倍的奖励哟！我们继续来学下一种取胜方法吧";
    #endregion

	#region 新手引导---步骤三

	/// <summary>
	/// 你可以在任意一边建立一个城市即为单边垄断，收益很多哦 让我们试试吧！
	/// </summary>
    public const string GAMENEWGUIDE3TIP1 = "占领任意一边的地域和景点即为[ff0000]单边垄断[-]，收益更加可观~我们来试试看！";

    /// <summary>
    /// 那么赶快投掷出9点抢占乌镇吧 让我们试试吧！
    /// </summary>
    public const string GAMENEWGUIDE3TIP2 = "那么赶快丢出[ff0000]9[-]点抢占[ff0000]乌镇[-]吧";


    /// <summary>
    /// 单边垄断后，收益是4倍哦
    /// </summary>
    public const string GAMENEWGUIDE3TIP3 = "[ff0000]单边垄断[-]胜利后，收益是[ff0000]4倍[-]哦";
	#endregion 

	#region 新手引导---步骤四

	/// <summary>
	/// 占领5个景点达成独占旅游设施是收获最大的胜利方式！
	/// </summary>
    public const string GAMENEWGUIDE4TIP1 = "占领[ff0000]5[-]个景点达成[ff0000]景点垄断[-]是收获最大的胜利方式！";
	/// <summary>
	/// 地图上有五个景点，但是景点不能被反购! 所以要达成景点垄断是很难的哦~
	/// </summary>
    public const string GAMENEWGUIDE4TIP2 = "地图上有5个景点，但是景点[ff0000]不能被反购[-]，所以要达成景点垄断是很难的哦";

    public const string GAMENEWGUIDE4TIP2_1 = "掷出[ff0000]4[-]点抢占[ff0000]凤凰古城[-]吧！";

	/// <summary>
	/// 恭喜您达成景点垄断，获得了5倍收益
	/// </summary>
    public const string GAMENEWGUIDE4TIP3 = "恭喜您达成景点垄断，获得了[ff0000]5倍收益[-]";
	#endregion 

	#region 新手引导---步骤五

	/// <summary>
	/// 游戏中有4个特殊地点，有不同的特殊作用
	/// </summary>
    public const string GAMENEWGUIDE5TIP1 = "游戏中有[ff0000]4[-]个特殊地点，有不同的特殊作用";

	/// <summary>
	/// 直接支付可以快速逃出
	/// </summary>
    public const string GAMENEWGUIDE5TIP2 = "选择支付金钱可以快速逃出监狱！";

	/// <summary>
	/// 恭喜您完成新手引导，下次可以通过设置界面重新进行新手引导
	/// </summary>
    public const string GAMENEWGUIDE5TIP3 = "恭喜您完成新手引导，下次可以通过设置界面重新进行新手引导哦";

	/// <summary>
	/// 直接点击地图上的城市地块就可以立刻到达想要去的地方。
	/// </summary>
    public const string GAMENEWAIRPLANE = "直接点击地图上的城市地块就可以立刻到达想要去的地方。";

	/// <summary>
	/// 点击地图上的格子可以查看该地点的详细信息，您可以查看下北京！
	/// </summary>
    public const string GAMENEWGUIDE5TIP4 = "点击地图上的格子可以查看该地点的[ff0000]详细信息[-]，您可以查看下[ff0000]北京[-]！";

	/// <summary>
	/// 北京是当前过路费最贵的城市
	/// </summary>
    public const string GAMENEWGUIDE5TIP5 = "北京是当前[ff0000]过路费最贵[-]的城市，期待其他玩家的来访吧！";

	/// <summary>
	/// 恭喜您成功秒杀对手
	/// </summary>
    public const string GAMENEWGUIDE5TIP6 = "恭喜您成功秒杀对手！！！";

    /// <summary>
    /// 缴纳保释金可以快速逃离
    /// </summary>
    public const string GAMENEWGUIDE5TIP7 = "缴纳保释金可以快速逃出监狱！";


	#endregion 


	/// <summary>
	/// 现金不足，支付保证金后破产
	/// </summary>
	public const string GAMENEWGUIDEBROKETIP="对手现金不足,支付所有{0}现金后破产！";

    /// <summary>
    /// Ends with a full-width colon, so the target value appended after it follows directly.
    /// </summary>
    public const string GAMENEWGUIDEROLLTIP = "请Roll：";

	/// <summary>
	/// 体力值已达上限
	/// </summary>
    public const string ERROR_STORE_MAXHP = "体力已达到上限,无法继续购买";
    /// <summary>
    /// Body text to pair with TITLE_NOHP. The diamond and gold pairs below follow the same
    /// error/title layout.
    /// </summary>
    public const string ERROR_NOHP = "体力值不足,无法开始游戏";
    public const string TITLE_NOHP = "体力值不足";

    public const string ERROR_NODIAMOND = "钻石不足,无法开始游戏";
    public const string TITLE_NODIAMOND = "钻石不足";

    public const string ERROR_NOGOLD = "金币不足,无法开始游戏";
    public const string TITLE_NOGOLD = "金币不足";

    /// <summary>
    /// A follow-up question with no placeholder, so it can go with any of the shortage texts.
    /// </summary>
    public const string GOLDTOSTORE = "是否前往商店购买？";

    public const string TITLE_NOSKILLBOOKTOSTORE = "技能书不足";

    
    /// <summary>
    /// An empty-cart message; it takes no item count.
    /// </summary>
    public const string EMPEYBUYLIST = "购物栏没有物品";
    public const string INPUTTIPS = "请输入账号和密码";
    public const string CREATACCONUTINPUTTIPS = "用户名不能为空";
    public const string UNSERCHID = "未查到此ID";
    public const string TITLE_SERCHFRIEND = "查找好友";
    public const string CREATACCONUTINPUTTIPSEMPTY = "用户名或密码不能为空";
    /// <summary>
    /// Text for rejected search input; it does not name the rule that failed.
    /// </summary>
    public const string UNVALIDATEDINPUT = "搜索输入不合法";
    public const string CREATACCONUTINPUTTIPSPASSWORDSAME = "两次输入的密码不相同，请重新输入！";
    public const string ERRORINPUT = "密码错误";
    public const string REPETACCOUNT = "账号已注册";
    /// <summary>
    /// Same text as REPETACCOUNT. The two are separate constants, so editing one leaves the other
    /// unchanged.
    /// </summary>
    public const string NAMEERROR = "账号已注册";

    /// <summary>
    /// Text for an empty account field. It is stored under a CDKEY-style name, and its text is what
    /// is shown.
    /// </summary>
    public const string EMPTYCDKEY = "账号为空";

    public const string TITLE_REGIST = "账号注册";
    /// <summary>
    /// 房间不存在
    /// </summary>
    public const string ROOMNOTEXIST = "指定房间不存在";

    /// <summary>
    /// Title for friend-invite dialogs. ROOMFULL, UNINVITED and INVIATIONOVERDUE are the failure
    /// bodies that follow it.
    /// </summary>
    public const string TITLE_INVITED = "好友邀请";
    public const string TITLE_ENTERROOM = "进入房间";
    public const string ROOMFULL = "房间已满";
    public const string UNINVITED = "未被邀请";
    public const string INVIATIONOVERDUE = "邀请已失效";
    public const string HPNOTENOUGH = "体力值不足";

    public const string LOGIN_VERIFY_FAILED = "账号密码验证失败";
    public const string TITLE_LOGIN = "登录验证";
    public const string LOGIN_SERVER_CLOSED = "服务器未开启,请稍后再试!";
    /// <summary>
    /// Same text as LOGIN_SERVER_ERROR, stored as a separate constant.
    /// </summary>
    public const string LOGIN_INVALID_SESSION = "服务器异常";
    public const string LOGIN_ACCOUNT_FAILED = "加载账号失败";
    public const string LOGIN_SERVER_BUSY = "服务器繁忙";
    /// <summary>
    /// 发生错误
    /// </summary>
    public const string LOGIN_SERVER_ERROR = "服务器异常";

    /// <summary>
    /// 道具背包已满
    /// </summary>
    public const string BAGFULL = "道具背包已满";

    /// <summary>
    /// {0} is the level the mode requires. For example, 10 gives 该模式等级需要达到10级！
    /// </summary>
    public const string LEVELLIMIT = "该模式等级需要达到{0}级！";

    /// <summary>
    /// 装备道具数量已达上线
    /// </summary>
    public const string EQUIPFULL = "道具装备数量已达上限";

    /// <summary>
    /// {0} is the player level needed to equip the item.
    /// </summary>
    public const string PLAYERLEVEVLIMIT = "玩家等级未达到{0}级，不能装备改道具";

    public const string EQUIPEXP = "该道具不能被装备";

    public const string EQUIPEED = "道具已装备";

    /// <summary>
    /// A length error for code input; it names no length range.
    /// </summary>
    public const string LACKOFCDKEYLENGH = "长度不合法，请重新输入！";

    public const string CDKEYEXCHANGESUCCESS = "兑换成功，请前往邮箱领取。";

    public const string CDKEYEXCHANGEERROR = "特权码输入错误！请重新输入";

    public const string CDKEYEXCHANGEPASTDUE = "您输入的特权码已过期！请重新输入";

    public const string CDKEYEXCHANGEUSED = "您输入的特权码已被使用过！请重新输入";

    /// <summary>
    /// CDKEY result texts from CDKEYEXCHANGESUCCESS to this one each carry a single outcome and
    /// take no placeholders.
    /// </summary>
    public const string CDKEYACCOUNTUSED = "此帐号已兑换过同类型奖励";

    public const string INCORRECTNAME = "名字不合法！";
	/// <summary>
	/// 内容中含有非法字符！
	/// </summary>
    public const string INCORRECTCONTENT = "内容中含有非法字符！";

    /// <summary>
    /// 等待登陆过渡界面
    /// </summary>
    public const string WAITINGLOGIN = "登陆中，请稍后";
    /// <summary>
    /// Prompt shown in place of WAITINGLOGIN text once tapping can start the game.
    /// </summary>
    public const string NOWAITINGLOGIN = "点击屏幕进入游戏";

    public const string LOGINERROR = "登陆错误";

    /// <summary>
    /// 版本检测
    /// </summary>
    public const string CHECKVERSION = "版本检测中，请稍后";

    /// <summary>
    /// 检测到版本更新弹出框
    /// </summary>
    public const string CHECKVERSIONTITLE = "请下载新版本";
    /// <summary>
    /// Body to pair with CHECKVERSIONTITLE. CHECKVERSIONDOWNLOAD is its button label.
    /// </summary>
    public const string CHECKVERSIONCONTENT = "为了您更好的体验游戏,请下载最新版本!";
    public const string CHECKVERSIONDOWNLOAD = "下载";

    /// <summary>
    /// 版本检测时失败后
    /// </summary>
    public const string CHECKVERSIONLOSE = "更新检测失败";
    /// <summary>
    /// Body to pair with CHECKVERSIONLOSE.
    /// </summary>
    public const string CHECKVERSIONLOSECONTENT = "更新检测失败，请检测网络重新连接!";

    /// <summary>
    /// 不能进入关卡提醒
    /// </summary>
    public const string ENTERLEVELLVSHORTAGE = "等级不足";
    /// <summary>
    /// One of the entry-refusal reasons that follow ENTERLEVELLVSHORTAGE; each names a single unmet
    /// condition.
    /// </summary>
    public const string ENTERLEVELHONOURSHORTAGE = "荣誉值不足";
    public const string ENTERLEVELCHARMSHORTAGE = "魅力值不足";
    public const string EBTERLEVELFRONTLEVELSHORTAGE = "前置关卡未解锁";
    public const string ENTERLEVELHPSHORTAGE = "体力不足";
    public const string ENTERLEVELGOLDSHORTAGE = "金币不足";
    public const string ENTERLEVELDIAMONDSHORTAGE = "钻石不足";

    /// <summary>
    /// Refusal texts for an unusable dungeon ID or level ID. They do not show the ID.
    /// </summary>
    public const string ERRORDUNGEONID = "无法进入副本";
    public const string ERRORLEVELID = "无法进入关卡";

    /// <summary>
    /// 彩豆相关提示
    /// </summary>
    public const string BEANS = "彩豆";
    public const string TITLE_NOBEANS = "彩豆不足";
    public const string TITLE_BUYBEANS = "彩豆购买";

    /// <summary>
    /// Takes three arguments in order: bean threshold, ordinal of this gift, amount given. For
    /// example, (1000, 2, 5000) gives 1000, 第2次 and 5000.
    /// </summary>
    public const string BEANSTIP_PRESENTED = "您的彩豆低于{0}无法在频道游戏，我们将第{1}次赠送您{2}彩豆";
    /// <summary>
    /// Starts with a red header and a blank line. {0} is the beans still needed and {1} is the
    /// diamond price. BEANSTIP_BUYADVANCETYPE is the same text without the header.
    /// </summary>
    public const string BEANSTIP_BUY = "[FF0000]今日免费赠送次数已用完[-]\n\n您还需要{0}彩豆才能在该频道游戏，是否花费{1}钻石购买？";
    public const string BEANSTIP_BUYADVANCETYPE = "您还需要{0}彩豆才能在该频道游戏，是否花费{1}钻石购买？";
    #region // 技能强化 ===========================================

    public const string STRENGTHENSKILLSUCCESS = "技能强化成功";

    public const string SKILLMAXLV = "技能已达到最大级";

    public const string NOSKIIBOOK = "技能书数量不足";

    /// <summary>
    /// The double \n leaves a blank line before the instruction to raise the item level.
    /// </summary>
    public const string SKILLLVHIGHTPROPLV = "技能等级无法高于道具本身等级\n\n请先提升道具的等级";

    public const string STRENGTHENFAILD = "技能升级失败";

    #endregion
    #region // 意见反馈 ===========================================

    public const string FEEDBACKTIMESUSEUP = "意见反馈次数已用完";

    #endregion

    public const string PVENEWBIEGUIDE = "新手教学";

    /// <summary>
    /// The \n\n puts the announcement hint in its own paragraph.
    /// </summary>
    public const string NOINTERATIPS = "此活动暂未开放\n\n具体开放时间敬请关注公告!";

    #region Game中的提示

    public const string GAMETIPS_NOOLYMPICCITY = "当前没有城市举办奥运会";
    /// <summary>
    /// 没有选任何城市
    /// </summary>
    public const string GAMETIPS_NOCITY = "没有城市";


    /// <summary>
    /// {0} is the cost of keeping honour unchanged. It is the full cost text, with any unit
    /// supplied by the caller.
    /// </summary>
    public const string GAMETIPS_KEEPHONOUR = "是否花费{0}保持荣誉不变？";
    public const string GAMETIPS_KEEPHONOUROUTTIME = "操作无效，已超时！";
    /// <summary>
    /// Money-change reason labels run from here to GAMETIPS_MONEYCHANGEREASON_LOAN. Each is a bare
    /// noun phrase with no amount.
    /// </summary>
    public const string GAMETIPS_MONEYCHANGEREASON_TOLL = "过路费";
    public const string GAMETIPS_MONEYCHANGEREASON_TAX = "缴税";
    public const string GAMETIPS_MONEYCHANGEREASON_START = "工资";
    public const string GAMETIPS_MONEYCHANGEREASON_PRISON = "保释金";
    public const string GAMETIPS_MONEYCHANGEREASON_PLANE = "机票";
    public const string GAMETIPS_MONEYCHANGEREASON_OLYMPIC = "举办奥运会";
    public const string GAMETIPS_MONEYCHANGEREASON_LOAN = "贷款";

    /// <summary>
    /// {0} is the player name in red. GAMETIPS_PLAYERROOTEDCANCEL is the matching release text.
    /// </summary>
    public const string GAMETIPS_PLAYERROOTED = "[ff0000]{0}[-]本回合不能移动！";
    public const string GAMETIPS_PLAYERROOTEDCANCEL = "[ff0000]{0}[-]恢复自由！";

    public const string GAMETIPS_BUYINGLAND = "正在购买地区";
    public const string GAMETIPS_FORCEBUYING = "正在收购";
    public const string GAMETIPS_CANTBUILD = "无法再建设";
    /// <summary>
    /// The \n splits the tip into two lines.
    /// </summary>
    public const string GAMETIPS_SAMEROLL = "骰子点数相同\n请再掷一次";

    public const string GAMETIPS_CHOOSINGTUR = "正在选择旅游地";
	
    /// <summary>
    ///正在选择逃出方法
    /// </summary>
    public const string GAMETIPS_CHOOSEESCAPE = "正在选择逃出方法";
    public const string GAMETIPS_FAILESCAPE = "逃出失败";
    public const string GAMETIPS_CHOOSINGOLYMPIC = "正在选择举办地";
    public const string GAMETIPS_STARTBUILD = "起点优惠（建设中）";
    public const string GAMETIPS_LACKCASH = "现金不足\n什么都不能做";
    public const string GAMETIPS_CHOOSEDONATE = "正在选择捐赠的城市";
    public const string GAMETIPS_CHOOSEFIGHTCITY = "正在选择要攻击的城市";
    public const string GAMETIPS_CHOOSEFIGHTPLAYER = "正在选择要攻击的玩家";
    public const string GAMETIPS_CHOOSEEXCHANGECITY = "正在选择要交换的城市";
    public const string GAMETIPS_SELLINGCITY = "正在出售地区";

    /// <summary>
    /// Each warning text has a matching chance text below it, with the same \n layout.
    /// </summary>
    public const string GAMETIPS_WARNTHREECOLOR = "独占三色\n警告！";
    public const string GAMETIPS_WARNONEAREA = "独占单边\n警告！！";
    public const string GAMETIPS_WARNALLTOUR = "旅游景点独占\n警告！";

    public const string GAMETIPS_CHANCETHREECOLOR = "独占三色\n机会！";
    public const string GAMETIPS_CHANCEONEAREA = "独占单边\n机会！";
    public const string GAMETIPS_CHANCEALLTOUR = "旅游景点独占\n机会！";

    public const string GAMETIPS_REMAINTHREECOLOR = "剩余的独占三色地区";
    public const string GAMETIPS_REMAINONEAREA = "剩余的独占单边城市";
    public const string GAMETIPS_REMAINALLTOUR = "剩余的独占旅游景点地区";

    public const string GAMETIPS_REMAINTHREEROUNDS = "只剩3轮";

    public const string GAMETIPS_LACKOFBUILDCASH = "建设现金不足\n很遗憾，下次再来吧~";

    public const string GAMETIPS_POWEROUTAGEAREA = "停电地区\n通行费免费";
    /// <summary>
    /// The 30% reduction is written into the text and is not tied to any value in this class.
    /// </summary>
    public const string GAMETIPS_SANDSTORMAREA = "沙暴蔓延\n过路费减少30%";

    public const string GAMETIPS_PROTECTEFF = "天使卡效果\n免除通行费";
    public const string GAMETIPS_DISCOUNTEFF = "半价卡打折\n过路费减半";
    public const string GAMETIPS_DEFENSEEFF = "城市保护卡\n保护城市";

    public const string GAMETIPS_ONEAREA = "独占一色";

    public const string GAMETIPS_LOANING = "正在贷款";

    public const string GAMETIPS_LUCKYTOPRISON = "连续三次点数相同\n超速，被抓进监狱";

    public const string GAMETIPS_SECONDROUNDBUILD = "转一圈后才能建设";
    public const string GAMETIPS_THIRDROUNDBUILD = "转两圈后才能建设";

    public const string GAMETIPS_ROLLSKILL = "控骰技术";

    /// <summary>
    /// {0} is the name of the player who stays for one turn.
    /// </summary>
    public const string GAMETIPS_ROOT = "{0}停留在此一回合";
    public const string GAMETIPS_PLAYERROOT = "此间乐，不思蜀";
    public const string GAMETIPS_ROB = "真倒霉，遇上打劫的了";

    public const string GAMETIPS_AIRPORTDESCRIBLE = "旅游费用{0}";
    public const string GAMETIPS_MINIGAMEDESCRIBLE = "游戏费用{0}";
    public const string GAMETIPS_OLYMPICDESCRIBLE = "举办费用{0}";
    /// <summary>
    /// Begins with a literal "2.", so its numbered position is part of the text.
    /// </summary>
    public const string GAMETIPS_PRISONDESCRIBLE = "2.花费{0}可逃出监狱";
    public const string GAMETIPS_STARTDESCRIBLE = "本人月薪{0}";
    /// <summary>
    /// {0} is the toll multiplier. For example, 2 gives 举办奥运会的城市获得2倍过路费.
    /// </summary>
    public const string GAMETIPS_HOSTOLYMPICDESCRIBLE = "举办奥运会的城市获得{0}倍过路费";
    #endregion


    #region 防沉迷的提示

    /// <summary>
    /// Anti-addiction notice for halved earnings. ANTIADDICTIONTIPS_HIGH is the zero-earnings
    /// level.
    /// </summary>
    public const string ANTIADDICTIONTIPS_MIDDLE = "防沉迷：游戏收益（经验，金钱）减半";

    public const string ANTIADDICTIONTIPS_HIGH = "防沉迷：游戏收益为0";

    #endregion

    public const string AUTHORIZERESPONSELOSE = "登陆验证失败";

    /// <summary>
    /// 大厅地图选关界面
    /// </summary>
    #region 
    public const string MAPREWARDSHINTTIME = "{0}点-{1}点";

    public const string MAPCRAZYMODE = "疯狂模式";

    public const string MAPNORMALMODE = "普通模式";

    /// <summary>
    /// Takes the gold amount then the honour multiplier. For example, (500, 2) gives 500金币,荣誉2倍奖励!
    /// </summary>
    public const string MAPREWARDHINT = "{0}金币,荣誉{1}倍奖励!";

    /// <summary>
    /// {0} is the player name shown in red.
    /// </summary>
    public const string OTHERSPLAYMINIGAME = "[ff0000]{0}[-]正在游戏";
    #endregion


    ///副本通关条件/////////////////////////////////////////////////////////

    /// <summary>
    /// 通关条件，让敌方破产
    /// </summary>
    public const string PVE_PASS_BANKRUPTCY = "让敌方破产";

    public const string PVE_PASS_THREECOLOR = "完成三色垄断";

    public const string PVE_PASS_ONEAREA = "完成单边垄断";

    public const string PVE_PASS_PARK = "完成景点垄断";

    /// <summary>
    /// {0} is a number of rounds. PVE_PASS_PRESISTTIMES takes seconds instead.
    /// </summary>
    public const string PVE_PASS_PRESISTROUNDS = "坚持{0}回合";

    public const string PVE_PASS_PRESISTTIMES = "坚持{0}秒";

    /// <summary>
    /// {0} is the asset target. PVE_PASS_CASHENOUGH takes a cash target in the same way.
    /// </summary>
    public const string PVE_PASS_ASSETSENOUGH = "资产达到{0}";

    public const string PVE_PASS_CASHENOUGH = "现金达到{0}";

    public const string PVE_PASS_LANDMARKENOUGH = "拥有地标{0}个";

    public const string PVE_PASS_LANDENOUGH = "拥有地产{0}个";

    /// <summary>
    /// {0} is the round limit for wiping out all enemies.
    /// </summary>
    public const string PVE_PASS_WIPEOUTINROUND = "{0}回合内全灭敌人";

    public const string PVE_PASS_BUILDLANDMARKINROUND = "{0}回合内建立地标";

    /// <summary>
    /// 失败条件提示
    /// </summary>
    public const string PVE_FAILED_SELF = "失败原因：自己";
    /// <summary>
    /// Like PVE_FAILED_SELF, it ends with a full-width colon. Appending PVE_FAILED_BANKRUPT gives
    /// 失败原因：对手破产了。
    /// </summary>
    public const string PVE_FAILED_OTHER = "失败原因：对手";
    public const string PVE_FAILED_DEFAULT = "未完成通关条件。";
    public const string PVE_FAILED_ALLPARKS = "占领所有景点。";
    public const string PVE_FAILED_ONEAREA = "占领单边。";
    public const string PVE_FAILED_THREECOLOR = "占领三色。";
    public const string PVE_FAILED_BANKRUPT = "破产了。";
    /// <summary>
    /// Failure reason texts each end with 。, so they can be shown alone or after the reason
    /// prefixes above.
    /// </summary>
    public const string PVE_FAILED_MORETREASURE = "资产最多。";

    #region // 内购 ============================================

    /// <summary>
    /// 内购环境未初始化
    /// </summary>
    public const string NOTREADYTOPAY = "正在初始化内购环境，请耐心等待";

    #endregion
}
