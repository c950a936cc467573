/*
 * Defines the string keys and event names used for analytics reports, plus static methods that
 * build and send those reports. Every report starts from a fresh object returned by
 * ChanConnector.GetJsonData, is tagged with an sdk_event_type value from the private SdkEventType
 * enum, and is handed to ChanConnector.GameEvent. Dot checks the event name against a static
 * whitelist, fills role, server and player fields through GetRoleData from the game's global
 * managers, and attaches a numeric dataType per event. When entering the game, Dot sends the
 * super-properties report before the event itself. DotCreatRole sends the create-role report with
 * a caller-supplied name and id, and DotShuShuTrack and DotAdjustTrack send named track events.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Net;
using UnityEngine;
using UnityEngine.Networking;
using LitJson;
using System.Net.Sockets;

/// <summary>
///SDK统计上报
/// </summary>
public class SdkEvent
{
    /// <summary>
    /// 服ID,传数字
    /// </summary>
    public const string PARAM_SERVER_ID = "serverID";

    /// <summary>
    /// 服名称
    /// </summary>
    public const string PARAM_SERVER_NAME = "serverName";

    /// <summary>
    /// 角色id
    /// </summary>
    public const string PARAM_ROLE_ID = "roleID";

    /// <summary>
    /// 角色名称
    /// </summary>
    public const string PARAM_ROLE_NAME = "roleName";

    /// <summary>
    /// 角色等级,传数字类型json
    /// </summary>
    public const string PARAM_ROLE_LEVEL = "roleLevel";

    /// <summary>
    /// vip等级,传数字类型json
    /// ParamRoleLevelUpVip
    /// </summary>
    public const string PARAM_VIP_LEVEL = "vipLevel";

    /// <summary>
    /// 角色创建时间,传数字类型json
    /// </summary>
    public const string PARAM_CREATE_TIME = "roleCreateTime";

    /// <summary>
    /// 战斗力,传数字类型json
    /// </summary>
    public const string PARAM_FIGHT_POWER = "rolePower";

    /// <summary>
    /// 元宝余额
    /// </summary>
    public const string PARAM_USER_BALANCE = "leftYuanBao";

    /// <summary>
    /// 公会名称
    /// </summary>
    public const string PARAM_PART_NAME = "partyName";

    /// <summary>
    /// 公会id
    /// </summary>
    public const string PARAM_PART_ID = "partyId";

    /// <summary>
    /// 性别
    /// </summary>
    public const string PARAM_PART_SEX = "sex";

    /// <summary>
    /// 等级提升时间
    /// </summary>
    public const string PARAM_LEVELUP_TIME = "leveluptime";

    /// <summary>
    /// 角色创建
    /// </summary>
    public const string EVENT_CREATEROLE_SUCCESS = "EVENT_CREATEROLE_SUCCESS";

    /// <summary>
    /// 角色登陆
    /// </summary>
    public const string EVENT_SELECT_ROLE_SUCCESS = "EVENT_SELECT_ROLE_SUCCESS";

    /// <summary>
    /// 进入游戏
    /// </summary>
    public const string EVENT_ENTER_GAME = "EVENT_ENTER_GAME";

    /// <summary>
    /// 用户升级
    /// </summary>
    public const string EVENT_USER_ROLE_LEVELUP = "EVENT_USER_ROLE_LEVELUP";

    /// <summary>
    /// Vip升级
    /// </summary>
    public const string EVENT_USER_VIP_LEVELUP = "EVENT_USER_VIP_LEVELUP";

    /// <summary>
    /// 角色命名
    /// </summary>
    public const string EVENT_ROLENAME_CHANGE = "EVENT_ROLENAME_CHANGE";
    
    /// <summary>
    /// 新角色第一次创建
    /// </summary>
    public const string EVENT_ROLE_FIREST_CREATE = "EVENT__ROLE_FIREST_CREATE";

    /// <summary>
    /// 角色退出
    /// </summary>
    public const string EVENT_LOGOUT = "EVENT_LOGOUT";

    /// <summary>
    /// 游戏退出
    /// </summary>
    public const string EVENT_EXIT = "EVENT_EXIT";

    /// <summary>
    /// 平台现金值
    /// </summary>
    public const string EVENT_SYNC_COIN = "EVENT_SYNC_COIN";


    // 游戏开始.
    public const string EVENT_NAME_GAME_START = "EventGameStart";

    // 游戏初始化页面开始.
    public const string EVENT_NAME_INIT = "EventInit";

    // 游戏登录页面开始.
    public const string EVENT_NAME_GAME_LOGIN = "EventGameLogin";

    // 任务触发/任务完成.
    public const string EVENT_NAME_MISSION = "EventMission";

    // 角色升级.
    public const string EVENT_NAME_GET_LEVEL = "EventGetLevel";

    // 获得平台虚拟币.
    public const string EVENT_NAME_GET_STORE_COIN = "EventGetStoreCoin";

    // 获得游戏新虚拟币.
    public const string EVENT_NAME_GET_GAME_COIN = "EventGetGameCoin";

    // 本次登录时长 事件发起时间。
    public const string EVENT_NAME_GAME_RESUME = "EventGameResume";

    // 道具购买.
    public const string EVENT_NAME_PURCHASE_ITEM = "EventItemPurchase";

    // 道具使用.
    public const string EVENT_NAME_USE_ITEM = "EventItemUse";

    // 注册.
    public const string EVENT_NAME_REGISTRATION = "EventRegistration";

    //新用户激活应用event
    public const string EVENT_NAME_ACTIVATED_APP = "fb_mobile_activate_app";
    /// <summary>
    /// Event name with no extra documentation here; only its string value is defined, so callers
    /// must supply whatever parameters belong with it.
    /// </summary>
    public const string EVENT_NAME_SENDOPENID = "SendOpenIdToServer";

    //自定义事件上报
    public const string  EVENT_NAME_CUSTOM = "SendCustomEvent";
                                               /////////////////////////////////////////////////////////////////////
                                               // 2016-08-03 新增事件
                                               /////////////////////////////////////////////////////////////////////

    // 普通支付启动
    public const string EVENT_NAME_PURCHASE_START = "EventPurchaseStart";

    // 普通支付取消
    public const string EVENT_NAME_PURCHASE_CANCEL = "EventPurchaseCancel";

    // 普通支付成功
    public const string EVENT_NAME_PURCHASE_OK = "EventPurchaseOK";

    // 商店打开
    public const string EVENT_NAME_STORE_OPEN = "EventStoreOpen";

    // 聊天(公共聊天)
    public const string EVENT_NAME_CHAT = "EventChat";

    // 游戏内邮件 (小喇叭邮件)
    public const string EVENT_NAME_GAMEMAIL = "EventGameMail";

    // 游戏内邮件(领取)
    public const string EVENT_NAME_GAMEMAIL_RECEIVE = "EventGameMailReceive";

    // 技能升级
    public const string EVENT_NAME_SKILL_UP = "EventSkillUp";

    // 队伍创建
    public const string EVENT_NAME_TEAM_CREATE = "EventTeamCreate";

    // 队伍加入
    public const string EVENT_NAME_TEAM_JOIN = "EventTeamJoin";

    // 队伍退出
    public const string EVENT_NAME_TEAM_QUIT = "EventTeamQuit";

    // 发射背包打开
    public const string EVENT_NAME_OPEN_BACKPACK = "EventBackPackOpen";

    // 活动进入
    public const string EVENT_NAME_ENTER_ACTIVITY = "EventActivityEnter";

    // 聊天打开 (聊天的按钮点击).
    public const string EVENT_NAME_CHAT_OPEN = "EventChatOpen";

    // 公会聊天打开 (聊天的公会页签点击).
    public const string EVENT_NAME_CHAT_OPEN_GUILD = "EventChatOpenGuild";

    // 角色战斗力 (成功计算战斗力).
    public const string EVENT_NAME_COMBAT_POWER = "EventCombatPower";

    // 用户信息变更.
    public const string EVENT_NAME_GAME_USER_INFO = "EventGameUserInfo";

    // 商店关闭.
    public const string EVENT_NAME_STORE_CLOSE = "EventStoreClose";

    // 领取兑换码.
    public const string EVENT_NAME_GIFT_CODE = "EventGiftCode";

    // 新手引导起始点击.
    public const string EVENT_NAME_PATH_START = "EventPathStart";

    // 新手引导结束点击.
    public const string EVENT_NAME_PATH_END = "EventPathEnd";

    // 副本开始.
    public const string EVENT_NAME_STAGE_START = "EventStageStart";

    // 副本结束.
    public const string EVENT_NAME_STAGE_END = "EventStageEnd";

    // 道具获得.
    public const string EVENT_NAME_ITEM_GET = "EventItemGet";

    // 客服打开.
    public const string EVENT_NAME_CS_OPEN = "EventCSOpen";

    // 客服发送.
    public const string EVENT_NAME_CS_SEND = "EventCSSend";

    // 副本极速通关.
    public const string EVENT_NAME_STAGE_QUICK_PASS = "EventStageQuickPass";

    // 工具Tracking Link点击.
    public const string EVENT_NAME_TOOLLIST_TRACK_CLICK = "EventToollistTrackClick";

    /// <summary>
    /// 礼包领取.
    /// </summary>
    public const string EVENT_NAME_RECEIVE_GIFTS = "EventReceiveGifts";

    /// <summary>
    /// 玩家完成游戏
    /// </summary>
    public const string EVENT_NAME_LEVEL_END = "EventLevelEnd";

    /// <summary>
    /// 玩家开始游戏
    /// </summary>
    public const string EVENT_NAME_LEVEL_START = "EventLevelStart";

    /// <summary>
    /// 等级提升
    /// </summary>
    public const string EVENT_NAME_LEVEL_UP = "EventLevelUp";

    /// <summary>
    /// 解锁成就
    /// </summary>
    public const string EVENT_NAME_UNLOCK_ACHIEVEMENT = "EventUnlockAchievement";

    /// <summary>
    /// 加入组群
    /// </summary>
    public const string EVENT_NAME_JOIN_GROUP = "EventJoinGroup";

    /// <summary>
    /// 应用内点击
    /// </summary>
    public const string EVENT_NAME_IN_APP_CLICK = "EventInAppClick";

    /// <summary>
    /// 邀请好友
    /// </summary>
    public const string EVENT_NAME_JOIN_FRIENDS = "EventJoinFriends";

    /// <summary>
    /// 粉丝+1 或 iOS评分
    /// </summary>
    public const string EVENT_NAME_FANS_LIKE = "EventFansLike";

    /// <summary>
    /// 粉丝售物
    /// </summary>
    public const string EVENT_NAME_FANS_GIFT = "EventFansGift";


    /// <summary>
    /// 创建组群/部落
    /// </summary>
    public const string EVENT_NAME_CREATE_GROUP = "EventCreateGroup";

    /// <summary>
    /// 玩家启动活动
    /// </summary>
    public const string EVENT_NAME_ACTIVITY_START = "EventActivityStart";

    /// <summary>
    /// 玩家完成活动
    /// </summary>
    public const string EVENT_NAME_ACTIVITY_COMPLETE = "EventActivityComplete";

    /// <summary>
    /// 聊天，消息或帖子
    /// </summary>
    public const string EVENT_NAME_SELECT_CONTENT = "EventSelectContent";

    /// <summary>
    /// 角色在游戏内的扩展等级提升
    /// </summary>
    public const string EVENT_NAME_EXTEND_LEVEL_UP = "EventExtendLevelUp";

    /// <summary>
    /// 支付
    /// </summary>
    public const string EVENT_NAME_REVENUE_PAY = "EventRevenuePay";

    /// <summary>
    /// 获取道具
    /// </summary>
    public const string EVENT_NAME_ITEM_UNLOCK = "EventItemUnlock";

    /// <summary>
    /// 游戏内（某个重要的操作，不要用来记录过多）
    /// </summary>
    public const string EVENT_NAME_IN_GAME = "EventInGame";

    /// <summary>
    /// 道具点击
    /// </summary>
    public const string EVENT_NAME_TOOL_CLICK = "EventToolClick";

	/// <summary>
	/// 结算启动
	/// </summary>
	public const string EVENT_NAME_BILLING = "EventBilling";

	/// <summary>
	/// 订单验证返回
	/// </summary>
	public const string EVENT_NAME_BILLINGSERVERBACK = "EventBillingServerBack";

	/// <summary>
	/// 数英发送订单验证结果和购买信息
	/// </summary>
	public const string EVENT_NAME_BILLINGSENDINFO = "EventBillingSendParseInfo";

	/// <summary>
	/// 账户转移
	/// </summary>
	public const string EVENT_NAME_ACCOUNT_TRANSFER = "EventAccountTransfer";

	/// <summary>
	/// 账户绑定
	/// </summary>
	public const string EVENT_NAME_ACCOUNT_BINDING = "EventAccountBinding";

	/// <summary>
	/// 账户切换
	/// </summary>
	public const string EVENT_NAME_ACCOUNT_SWITCH = "EventAccountSwitch";

	/// <summary>
	/// 游戏事件堆栈数据存储
	/// </summary>
	public const string EVENT_NAME_STACKEVENT = "EventStackEvent";

	/// <summary>
	/// 签到点击
	/// </summary>
	public const string EVENT_NAME_DAILY_CHECK = "EventDailyCheck";

	/// <summary>
	/// 初次支付
	/// </summary>
	public const string EVENT_NAME_FIRST_PAY = "EventFirstPay";

	/// <summary>
	/// Event name string only; nothing in this class builds a payload for it.
	/// </summary>
	public const string EVENT_NAME_AFINFO = "EventAFInfo";

	/// <summary>
	/// 数英版本号
	/// </summary>
	public const string EVENT_PARAM_VERSION = "Version";

    /// <summary>
    /// 账号唯一ID.
    /// </summary>
    public const string EVENT_PARAM_UID = "UID";

    /// <summary>
    /// 服务器id.
    /// </summary>
    public const string EVENT_PARAM_SERVER_ID = "ServerID";

    /// <summary>
    /// 角色id.
    /// </summary>
    public const string EVENT_PARAM_ROLE_ID = "RoleID";

    /// <summary>
    /// 角色创建方式 1：快速，2：选择种族后创建</br>扩展参数：type
    /// </summary>
    public const string EVENT_PARAM_ROLE_CREATE_TYPE = "Type";

    /// <summary>
    /// 任务的类型.</br>
    /// 扩展参数：Type</br>
    /// 1：主线；</br>
    /// 2：支线；</br>
    /// 3：活动；</br>
    /// 4：日常；</br>
    /// 5：副本
    /// </summary>
    public const string EVENT_PARAM_MISSION_TYPE = "Type";

    /// <summary>
    /// 任务的状态.</br>扩展参数：Status</br>
    /// 1：触发 （触发任务时上传）；</br>
    /// 2：完成（任务完成时上传）
    /// </summary>
    public const string EVENT_PARAM_MISSION_STATUS = "Status";

    /// <summary>
    /// 任务ID
    /// </summary>
    public const string EVENT_PARAM_MISSION_ID = "MID";

    /// <summary>
    /// 类型！！ .</br>扩展参数：Type</br>
    /// 1：娱乐币；</br>
    /// 2：游戏币；</br>
    /// 3：练功经验
    /// </summary>
    public const string EVENT_PARAM_LEVEL_TYPE = "Type";

    /// <summary>
    /// 数量！！!
    /// </summary>
    public const string EVENT_PARAM_LEVEL_AMOUNT = "Amount";


    /// <summary>
    /// 类别.</br>
    /// 扩展参数：Type</br>
    /// 1：娱乐币</br>
    /// 2：其他
    /// </summary>
    public const string EVENT_PARAM_CHANNEL_TYPE = "Type";

    /// <summary>
    /// 数量
    /// </summary>
    public const string EVENT_PARAM_CHANNEL_AMOUNT = "Amount";


    /// <summary>
    /// 货币类型.
    /// </summary>
    public const string EVENT_PARAM_PURCHASE_COIN_TYPE = "Type";

    /// <summary>
    /// 道具ID.
    /// </summary>
    public const string EVENT_PARAM_PURCHASE_ITEM_ID = "ItemID";

    /// <summary>
    /// 货币消耗数.
    /// </summary>
    public const string EVENT_PARAM_PURCHASE_AMOUNT = "Amount";


    /// <summary>
    /// 道具ID.
    /// </summary>
    public const string EVENT_PARAM_USE_ITEM_ID = "ItemID";

    /// <summary>
    /// 道具个数.
    /// </summary>
    public const string EVENT_PARAM_USE_ITEM_AMOUNT = "Amount";

    /// <summary>
    /// 注册方式,若为手动注册时，与sdk和底层的开发沟通。</br>扩展参数：Registrationway</br>
    /// 注册方式：1 QQ，2 微信，3 邮箱
    /// </summary>
    public const string EVENT_PARAMS_REGISTRATION = "Registrationway";

    /// <summary>
    /// SkillID.
    /// </summary>
    public const string EVENT_PARAMS_SKILL_ID = "SkillID";

    /// <summary>
    /// 技能等级.
    /// SkillLevel
    /// </summary>
    public const string EVENT_PARAMS_SKIILL_LEVEL = "SkillLevel";

    /// <summary>
    /// 活动id.
    /// ActivityID
    /// </summary>
    public const string EVENT_PARAMS_ACTIVITY_ID = "ActivityID";

    /// <summary>
    /// 战斗力数值
    /// </summary>
    public const string EVENT_PARAM_POWER_AMOUNT = "Amount";

    /// <summary>
    /// 用户等级,传数字.
    /// </summary>
    public const string EVENT_PARAM_USER_LEVEL = "Level";

    /// <summary>
    /// 战力,传数字
    /// </summary>
    public const string EVENT_PARAM_USER_CP = "CP";

    /// <summary>
    /// 用户VIP等级,传数字.
    /// </summary>
    public const string EVENT_PARAM_USER_VIPLEVEL = "VIPLevel";

    /// <summary>
    /// 用户现金点数,传数字
    /// </summary>
    public const string EVENT_PARAM_USER_CASH_POINT = "CashPoint";

    /// <summary>
    /// 用户游戏点数,传数字
    /// </summary>
    public const string EVENT_PARAM_USER_GAME_POINT = "GamePoint";

    /// <summary>
    /// 礼品id
    /// </summary>
    public const string EVENT_PARAM_GIFT_ITEM_ID = "ItemID";

    /// <summary>
    /// /// 副本编号
    /// </summary>
    public const string EVENT_PARAM_STAGE_ID = "StageID";

    /// <summary>
    /// 通关次数
    /// </summary>
    public const string EVENT_PARAM_PASS_NUM = "PassNum";

    /// <summary>
    /// 当前游戏id.
    /// </summary>
    public const string EVENT_PARAM_APPID = "Appid";

    /// <summary>
    /// 事件类型.
    /// </summary>
    public const string EVENT_PARAM_SUBTYPE = "SubType";

    /// <summary>
    /// 链接URL.</br>
    /// 串基礼类型时：1 跳转社群</br>
    /// 内购类型时：串基照片显示的icon里内含url地址</br>
    /// 外链类型：url地址
    /// </summary>
    public const string EVENT_PARAM_LINKURL = "LinkUrl";

    /// <summary>
    /// 页面类型，11：串基调用页面
    /// </summary>
    public const string EVENT_PARAM_PAGETYPE = "PageType";

    /// <summary>
    /// 道具持有数量
    /// </summary>
    public const string EVENT_PARAM_ITEM_AMOUNT = "ItemAmount";

    /// <summary>
    /// 点击来源
    /// </summary>
    public const string EVENT_PARAM_SOURCE = "Source";

    //====================== 2016-08-03 新增事件参数 ===========================

    // team id.
    public const string EVENT_PARAM_TEAM_ID = "TeamID";

    // 副本状态.
    public const string EVENT_PARAM_STAGE_STATUS = "StageStatus";

    // 兑换码 礼品名称.
    public const string EVENT_PARAM_GIFT_NAME = "GiftName;";

    // 兑换码 礼品ID.
    public const string EVENT_PARAM_GIFT_ID = "GiftID;";

    // 兑换码 礼品数量.
    public const string EVENT_PARAM_GIFT_QUANTITY = "GiftQuantity;";

    // 关卡名.
    public const string EVENT_PARAM_LEVEL_NAME = "LevelName;";

    // 是否胜利.
    public const string EVENT_PARAM_LEVEL_SUCCESS = "Levelsuccess;";

    // 角色.
    public const string EVENT_PARAM_LEVEL_CHARACTER = "LevelCharacter";

    // 关卡等级.
    public const string EVENT_PARAM_LEVEL = "Level";

    // 成就ID.
    public const string EVENT_PARAM_ACHIEVEMENT_ID = "AchievementID";

    // 成就名称.
    public const string EVENT_PARAM_ACHIEVEMENT_NAME = "AchievementName";

    // 成就类型.
    public const string EVENT_PARAM_ACHIEVEMENT_TYPE = "AchievementType";

    // 工会Id.
    public const string EVENT_PARAM_GROUP_ID = "GroupID";

    // 工会名称.
    public const string EVENT_PARAM_GROUP_NAME = "GroupName";

    // 按钮id.
    public const string EVENT_PARAM_BUTTON_ID = "ButtonID";

    // 按钮name.
    public const string EVENT_PARAM_BUTTON_NAME = "ButtonName";

    // 按钮类型.
    public const string EVENT_PARAM_BUTTON_CLASS = "ButtonClass";

    // 道具名称.
    public const string EVENT_PARAM_ITEM_NAME = "ItemName";

    // 活动名称.
    public const string EVENT_PARAM_ACTIVITY_NAME = "ActivityName";

    // 活动ID.
    public const string EVENT_PARAM_ACTIVITY_ID = "ActivityID";

    // 活动类型.
    public const string EVENT_PARAM_ACTIVITY_CLASS = "ActivityClass";

    // 聊天类型.
    public const string EVENT_PARAM_CONTENT_TYPE = "ContentType";

    // 页面id.
    public const string EVENT_PARAM_PAGE_ID = "PageID";

    // Toollist tracking link 的 Token 值.
    public const string EVENT_PARAM_TOOLLIST_TOKEN = "ToollistToken";

    // Toollist tracking link 配置的地址.
    public const string EVENT_PARAM_TOOLLIST_URL = "ToollistUrl";

    //账号传递事件
    public const string EVENT_PARAMS_OLDUID = "OLDUID";
    /// <summary>
    /// Holds the same string as EVENT_PARAM_OPENID, so writing either constant into one JsonData
    /// sets the same key, and the later write replaces the earlier one.
    /// </summary>
    public const string EVENT_PARAMS_OPENID = "OpenID";
    /// <summary>
    /// Key for the target account id in account-transfer reports; it is distinct from
    /// EVENT_PARAMS_OLDUID so both ids can sit in one payload.
    /// </summary>
    public const string EVENT_PARAMS_TARGETUID = "TargetUID";
    /// <summary>
    /// Separate key from EVENT_PARAMS_OPENID, so the transferred open id does not overwrite the
    /// caller's own open id in the same object.
    /// </summary>
    public const string EVENT_PARAMS_TRANSFEROPENID = "TransferOpenID";
    /// <summary>
    /// The key text is "UtcTimeStamp", which differs from PARAM_CREATE_TIME ("roleCreateTime"), so
    /// the two timestamps are stored under different JSON keys.
    /// </summary>
    public const string EVENT_PARAMS_CREATETIME = "UtcTimeStamp";

    //串基事件
    /// <summary>
    /// banner
    /// </summary>
    public const string EVENT_NAME_FIVESTAR_BANNER = "EventFiveStarTrackBanner";

    /// <summary>
    /// 公告
    /// </summary>
    public const string EVENT_NAME_FIVESTAR_BOARD = "EventFiveStarTrackBoard";

    /// <summary>
    /// 会员
    /// </summary>
    public const string EVENT_NAME_FIVESTAR_MEMBER = "EventFiveStarTrackMember";

    //iOS评分事件位置
    /// <summary>
    /// 车载
    /// </summary>
    public const string EVENT_PARAM_ITEM = "Item";
                                            /// <summary>
                                            /// 玩法类型
                                            /// </summary>
    public const string EVENT_PARAM_TYPE = "Type";

    //facebook 支付
    /// <summary>
    /// 支付参数
    /// </summary>
    public const string EVENT_PARAMS_PAYMENTINFO = "PaymentInfo";
    /// <summary>
    /// Key string starting with a digit; it is only used as a dictionary key, so no identifier
    /// rules apply to it.
    /// </summary>
    public const string EVENT_PARAMS_PAYMENTGALLETECID = "9spaymentid";

    /// <summary>
    /// 货币类型
    /// </summary>
    public const string EVENT_PARAM_CURRENCY = "Currency";

    /// <summary>
    /// 订单ID
    /// </summary>
    public const string EVENT_PARAM_ORDERID = "OrderId";

    /// <summary>
    /// 运营审核参数
    /// </summary>
    public const string EVENT_PARAM_OPENID = "OpenID";

    /// <summary>
    /// 设置NPAPPID
    /// </summary>
    public const string EVENT_PARAM_NPAPPID = "NPAPPID";
    /// <summary>
    /// Sits between the NPAPPID and NPAPPKEY keys; the three are separate strings, so each can be
    /// set independently on one payload.
    /// </summary>
    public const string EVENT_PARAM_COMPANYNAME = "NPCOMPANYNAME";

    /// <summary>
    /// 设置NPAPPKEY
    /// </summary>
    public const string EVENT_PARAM_NPAPPKEY = "NPAPPKEY";

    /// <summary>
    /// 设置数字序列的参数EVENT_PARAMS_GAMEUID
    /// </summary>
    public const string EVENT_PARAM_GAMEUID = "gameuid";

    /// <summary>
    /// 设置数字序列的参数
    /// </summary>
    public const string EVENT_PARAM_GAMENUMBER = "gamenumber";

    /// <summary>
    /// 设置数字序列的参数
    /// </summary>
    public const string EVENT_PARAM_GAMESERVERID = "gameserverid";

    /// <summary>
    /// 设置数字序列的参数
    /// </summary>
    public const string EVENT_PARAM_GAMEEVENT = "gameevent";

    /// <summary>
    /// 签到点击参数
    /// </summary>
    public const string EVENT_PARAM_DAILY_CHECK_AMOUNT = "Amount";

    /// <summary>
    /// 媒体方
    /// </summary>
    public const string EVENT_PARAM_MEDIASOURCE = "MediaSource";

    /// <summary>
    /// 站点ID
    /// </summary>
    public const string EVENT_PARAM_SITEID = "SiteID";

    /// <summary>
    /// 合作方
    /// </summary>
    public const string EVENT_PARAM_PARTNER = "Partner";

    ///////////////////////////////////////////////

    enum SdkEventType
    {
        /// <summary>
        /// Each member's numeric value is written as a decimal string into the sdk_event_type
        /// field, so SDK becomes "1" and Adjust becomes "5". Renumbering a member changes the tag
        /// that receivers see.
        /// </summary>
        SDK = 1,
        /// <summary>
        /// Tag written by DotShuShuSetSuperProperties onto the object it serializes.
        /// </summary>
        ShuShuSetSuperProperties = 2,
        /// <summary>
        /// Tag written by DotShuShuTrack. A super-properties report therefore leaves with this
        /// value on its outgoing object, not with value 2.
        /// </summary>
        ShuShuTrack = 3,
        ShuShuUserSet = 4,
        /// <summary>
        /// Tag written by DotAdjustTrack.
        /// </summary>
        Adjust = 5,
        Firebase = 6
    }

    /// <summary>
    /// 数据过滤
    /// </summary>
    public const string EVENT_PARAMDATA = "Data";

    /// <summary>
    /// 技能统计第二版 ID 参数  EVENT_PARAMS_SKILL_ID 已存在
    /// </summary>
    public const string EVENT_PARAM_EVENT_PARAMS_SKILL_ID = "SkillID";

    /// <summary>
    /// 技能统计第二版 技能等级 参数 EVENT_PARAMS_SKIILL_LEVEL 已存在
    /// </summary>
    public const string EVENT_PARAM_SKIILL_LEVEL = "SkillLevel";

    /// <summary>
    /// 玩家价值提升的具体数值
    /// </summary>
    public const string EVENT_PARAM_VALUE_TO_SUM = "valueToSum";

    /// <summary>
    /// Static whitelist that Dot consults. Only the presence of a key is checked, so the true
    /// values have no effect. To report a new event through Dot, add it here and also add a
    /// dataType branch in Dot; otherwise Dot sends it without setting a dataType.
    /// </summary>
    private static Dictionary<string, bool> mDotEventDict = new Dictionary<string, bool>() {
        { EVENT_CREATEROLE_SUCCESS, true },
        { EVENT_ENTER_GAME, true },
        { EVENT_USER_ROLE_LEVELUP, true },
        { EVENT_NAME_PURCHASE_OK, true },
        { EVENT_LOGOUT, true },
        { EVENT_EXIT, true },
    };

    /// <summary>
    /// Reports one of the whitelisted lifecycle events. It merges the current role snapshot from
    /// GetRoleData with an event tag and a per-event dataType, then sends the object through
    /// ChanConnector.GameEvent.
    /// </summary>
    public static void Dot(string eventType)
    {
        // Names missing from mDotEventDict return silently. For example, EVENT_SELECT_ROLE_SUCCESS
        // is declared above but is not a key, so Dot(EVENT_SELECT_ROLE_SUCCESS) sends nothing.
        if (!mDotEventDict.ContainsKey(eventType)) return;

        // Starts from the shared role snapshot, so every Dot report carries whichever server, role
        // and currency fields are available at call time.
        var json = GetRoleData();
        // Marks the payload as a plain SDK report (value "1").
        json["sdk_event_type"] = ((int)SdkEventType.SDK).ToString();
        json["event_type"] = eventType;

        // The six branches below cover the six whitelist keys one-to-one, so every event that
        // passes the filter gets exactly one dataType. The codes are 2 for create role, 3 for
        // enter game, 4 for level up, 5 for exit, 104 for purchase OK and 900 for logout.
        if (eventType == SdkEvent.EVENT_ENTER_GAME)
        {
            // This call sends its own super-properties report before the enter-game report goes
            // out at the end of Dot. That ordering is fixed by where the call sits.
            DotShuShuSetSuperProperties();
            json["dataType"] = "3";
        }

        if (eventType == SdkEvent.EVENT_USER_ROLE_LEVELUP)
        {
            json["dataType"] = "4";
        }

        if (eventType == SdkEvent.EVENT_NAME_PURCHASE_OK)
        {
            json["dataType"] = "104";
        }

        if (eventType == SdkEvent.EVENT_LOGOUT)
        {
            json["dataType"] = "900";
        }

        if (eventType == SdkEvent.EVENT_EXIT)
        {
            json["dataType"] = "5";
        }

        if (eventType == SdkEvent.EVENT_CREATEROLE_SUCCESS)
        {
            json["dataType"] = "2";
        }

        // Single send point for all six events, reached only after the dataType has been chosen.
        ChanConnector.GameEvent(json);
    }

    /// <summary>
    /// 创建角色埋点
    /// </summary>
    /// <param name="roleName"></param>
    /// <param name="roleId"></param>
    public static void DotCreatRole(string roleName, string roleId)
    {
        // Local wall-clock time. It is compared below with an epoch that has also been moved into
        // local time, so the time-zone offset cancels out.
        DateTime nowTime = DateTime.Now; // 当前时间
        // The 1970-01-01 value is treated as UTC and converted to local time, and the difference
        // is taken in seconds, giving seconds since the UTC epoch. For example, in a UTC+8 zone
        // the epoch becomes 08:00 local, and a local now of 08:01:40 that same day yields 100.
        // Convert.ToInt64 rounds the fractional seconds to the nearest whole number.
        Int64 unixTime = Convert.ToInt64((nowTime - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalSeconds); // 转为时间戳

        // Reuses the common role snapshot, then overwrites role id, name and creation time with
        // the caller's values. The snapshot may still hold the previous main player's data or none
        // at all at this point.
        var json = GetRoleData();
        json["sdk_event_type"] = ((int)SdkEventType.SDK).ToString();
        // This method skips Dot's whitelist lookup but sets the same event name and dataType "2"
        // that Dot would use for EVENT_CREATEROLE_SUCCESS.
        json["event_type"] = SdkEvent.EVENT_CREATEROLE_SUCCESS;
        json["dataType"] = "2";

        // These assignments come after GetRoleData, so they replace any roleID, roleName or
        // roleCreateTime the snapshot already set.
        json[PARAM_ROLE_ID] = roleId;
        json[PARAM_ROLE_NAME] = roleName;
        // Stored as a string of whole seconds, matching the string form GetRoleData uses for this
        // key.
        json[PARAM_CREATE_TIME] = unixTime.ToString();
        
        ChanConnector.GameEvent(json);
    }

    /// <summary>
    /// Builds the common payload for Dot and DotCreatRole. Each group of fields is written only
    /// when its source object exists, so missing data leaves those keys absent rather than empty or
    /// zero.
    /// </summary>
    private static JsonData GetRoleData()
    {
        // 获取额外的角色参数
        JsonData json = ChanConnector.GetJsonData();
        // The role id is set only when a main player object exists, for example after entering the
        // scene. Earlier calls carry no roleID from here.
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            // The GUID is sent as its string form under the roleID key.
            json[PARAM_ROLE_ID] = Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString();
        }

        // Server id and name come from the login account data. If it is null, neither key is
        // written.
        LoginData.AccountData M = GameManager.gameManager.LoginInfo.AccData;
        if (M != null)
        {
            // The server id is converted to a string here, while DotShuShuSetSuperProperties keeps
            // it as an int for its own comparisons.
            json[PARAM_SERVER_ID] = M.m_nServerId.ToString();
            json[PARAM_SERVER_NAME] = M.m_strServerName;
        }

        // Player data supplies balance, VIP level, timestamps, combat value and guild fields in
        // one block that depends on a null check.
        PlayerData PDataPool = GameManager.gameManager.PlayerDataPool;
        string partyId = "0";
        if (PDataPool != null)
        {
            // The balance is read for money type 1 and sent as a string.
            json[PARAM_USER_BALANCE] = PDataPool.Money.GetMoneyByType(1).ToString();
            // Assigned without ToString, so LitJson keeps the value's own JSON type, unlike the
            // string-converted fields around it.
            json[PARAM_VIP_LEVEL] = PDataPool.VipLvl;
            json[PARAM_CREATE_TIME] = PDataPool.PlayerCreateTime.ToString();
            json[PARAM_LEVELUP_TIME] = PDataPool.LevelUpTime.ToString();
            json[PARAM_FIGHT_POWER] = PDataPool.AttrData.CombatValue.ToString();
            // A null or empty guild name is replaced by "default", so the partyName key always
            // holds a non-empty string once player data exists.
            json[PARAM_PART_NAME] = string.IsNullOrEmpty(PDataPool.GuildName) ? "default" : PDataPool.GuildName;
            // The guild id is sent as a string even when the player has no guild name.
            json[PARAM_PART_ID] = PDataPool.GuildId.ToString();

            // Role name and level are read only when the base attribute object exists, nested
            // inside the player data check.
            BaseAttr baseData = PDataPool.MainPlayerBaseAttr;
            if (baseData != null)
            {
                json[PARAM_ROLE_NAME] = baseData.RoleName;
                // Like the VIP level, the level is assigned directly and is not turned into a
                // string.
                json[PARAM_ROLE_LEVEL] = baseData.Level;

                // Sex is written only when both the base attributes and m_AttrData are present.
                if (PDataPool.m_AttrData != null)
                {
                    json[PARAM_PART_SEX] = PDataPool.m_AttrData.m_Sex;
                }
            }
        }
        // The caller receives the filled object and adds its own event-specific keys on top.
        return json;
    }

    public static void Dot(LitJson.JsonData jsonData)
    {
    }

    /// <summary>
    /// 设置神策公共属性
    /// </summary>
    public static void DotShuShuSetSuperProperties()
    {
        // Builds a separate object from GetRoleData. It holds only the VIP flags, server flags and
        // one amount, derived from login and player data.
        var json = ChanConnector.GetJsonData();

        LoginData.AccountData M = GameManager.gameManager.LoginInfo.AccData;
        PlayerData PDataPool = GameManager.gameManager.PlayerDataPool;
        // The value -1 stands in when account data is missing. It fails every server comparison
        // below, so both server flags become false.
        int gameServerId = -1;
        if (M != null)
        {
            gameServerId = M.m_nServerId;
        }
        // All VIP flags default to false, so a missing player data pool reports every flag as
        // false.
        bool isVip1 = false;
        bool isVip2 = false;
        bool isVip3 = false;
        bool isVip4 = false;
        long gold = 0;
        if (PDataPool != null)
        {
            // These are independent threshold checks, not exclusive bands. For example, VipLvl 8
            // gives is_vip1 true and is_vip3 true (8 ≥ 7), but is_vip2 false (8 < 9) and is_vip4
            // false (8 < 13).
            isVip1 = PDataPool.VipLvl > 0;
            isVip2 = PDataPool.VipLvl >= 9;
            isVip3 = PDataPool.VipLvl >= 7;
            isVip4 = PDataPool.VipLvl >= 13;
            // The value of AttrData.ReliveHp is what ends up under the ItemAmount key below. This
            // line runs whenever PDataPool is non-null without checking AttrData.
            gold = PDataPool.AttrData.ReliveHp;
        }
        // True for any id of 11001 or above, plus the three listed ids. For example, 10032 gives
        // true, while 10500 gives false here but true for the next flag.
        bool isGameserver1 = gameServerId >= 11001 || gameServerId == 10010 || gameServerId == 10032 || gameServerId == 10064;
        // True only for the exact id 10500.
        bool IsGameserver500 = gameServerId == 10500;

        // Tag value "2". The object is serialized below, so this tag travels inside that string.
        json["sdk_event_type"] = ((int)SdkEventType.ShuShuSetSuperProperties).ToString();
        // Stored as a JSON number because the long is assigned directly.
        json[SdkEvent.EVENT_PARAM_ITEM_AMOUNT] = gold;
        json["is_vip1"] = isVip1;
        json["is_vip2"] = isVip2;
        json["is_vip3"] = isVip3;
        json["is_vip4"] = isVip4;
        json["is_gameserver1"] = isGameserver1;
        json["is_gameserver500"] = IsGameserver500;

        // Serializes the flags object to a JSON string and passes it, with a fixed track name, to
        // DotShuShuTrack.
        DotShuShuTrack("DotShuShuSuperProperties", json.ToJson());
    }

    /// <summary>
    /// Looks up the host's own addresses through DNS and returns the first IPv4 address in list
    /// order. It returns an empty string when only non-IPv4 addresses are listed. Dns.GetHostEntry
    /// can throw if the host name cannot be resolved.
    /// </summary>
    private static string GetLocalIPAddress()
    {
        IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
        for (int i = 0; i < host.AddressList.Length; i++)
        {
            IPAddress ip = host.AddressList[i];

            // InterNetwork is the IPv4 family, so IPv6 entries are skipped even when they come
            // first in the list.
            if (ip.AddressFamily == AddressFamily.InterNetwork)
            {
                return ip.ToString();
            }
        }
        return "";
    }

    /// <summary>
    /// Sends a named track event. It takes a fresh object from ChanConnector.GetJsonData, tags it
    /// with "3", and passes the object and trackName to the two-argument ChanConnector.GameEvent
    /// call.
    /// </summary>
    public static void DotShuShuTrack(string trackName, string jsonMsg = "")
    {
        var json = ChanConnector.GetJsonData();
        // Only the tag is added here; no role or server fields are merged, unlike Dot.
        json["sdk_event_type"] = ((int)SdkEventType.ShuShuTrack).ToString();

        ChanConnector.GameEvent(json, trackName);
    }

    /// <summary>
    /// Same shape as DotShuShuTrack but tagged "5". The only difference between the two is the
    /// sdk_event_type value that accompanies trackName.
    /// </summary>
    public static void DotAdjustTrack(string trackName)
    {
        var json = ChanConnector.GetJsonData();
        json["sdk_event_type"] = ((int)SdkEventType.Adjust).ToString();

        // Uses the same two-argument GameEvent call as DotShuShuTrack, so the track name travels
        // separately from the JSON object.
        ChanConnector.GameEvent(json, trackName);
    }
}
