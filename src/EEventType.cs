/// <summary>
/// Gives each message name a fixed int code for use as a message or event identifier. Every member
/// from Event_NONE to Event_SwitchVipMainPanelTab gets its value implicitly: 0 for the first, then
/// one more than the member before it, in declaration order. A member's number is therefore just
/// its position in that run, so inserting, removing or reordering a member renumbers every implicit
/// member after it. Code that casts such as (int)EEventType.X or (EEventType)n still compiles after
/// such a change, but it then works with the new numbers. The final block sets small explicit
/// values from 0 to 14, which reuse numbers already held by the earliest members, so those pairs
/// compare equal. The comments between members only group and label them; they have no effect on
/// any value.
/// </summary>
public enum EEventType : int
{
    //这个消息是空的消息
    Event_NONE = 0,
    //玩家登录成功
    Event_LoginSuccess,
    //UI面板与HP相关的的消息
    //更新主玩家的HP
    Event_UpdateMainPlayerHp,
    //更新主玩家的等级
    Event_UpdateMainPlayerLevel,
    //更新主玩家转职名字
    Event_UpdateMainPlayerChangeJobName,
    //更新经验条
    Event_UpdateExpLabel,
    //更新目标信息
    Event_UpdateTargetInfo,
    //更新目标信息
    Event_UpdateTargetInfo_Other,
    //更新目标等级
    Event_UpdateTargetLevel,
    //更新目标HP
    Event_UpdateTargetHp,
    //更新目标HP Other
    Event_UpdateTargetHp_Other,
    //增加目标Buff
    Event_AddTargetImpact,
    //删除目标Buff
    Event_DeleteTargetImpact,
    //检查目标信息 Other
    Event_CheckTargetInfo_Other,
    //查看其他人信息
    Event_LookTargetInfo_Other,
    //使用技能
    Event_SkillUse,
    //自动战斗状态
    Event_AutoCombatStatus,
    //手动战斗状态
    Event_TempManualStatus,
    //当AP值改变的时候
    Event_UpdateAp,
    //当AP值Max改变的时候
    Event_ResetApMax,
    //进入游戏主界面
    Event_CloseRelifeUI,
    //刷新小地图
    Event_UpdateMiniMap,
    //主聊天频道按钮的类容读取
    Event_MainChatBtnOpt,
    //点击大地图上面的小地图
    Event_OnOpenMiniMap,
    //修改光标
    Event_ChangeMiniMapTuTengEffect,
    //更新技能升级材料显示
    Event_UpdateSkillLevelUpItem,
    //更新小技能升级材料显示
    Event_UpdateSTLevelUpItem,
    //更新技能升级金钱显示
    Event_UpdateSkillLevelUpPanelMoney,
    //更新技能升级详细显示
    Event_UpdateSkillInfo,
    //更新主线任务 快捷面板
    Event_UpdateMissionShortcut,
    //更新任务状态
    Event_UpdateMissionState,
    //更新任务条件 界面
    Event_UpdateMissionParam,
    //更新任务列表 界面
    Event_UpdateMissionList,
    //配置其他任务条件
    Event_SetOtherMissionParam,
    //更新副本内的任务界面
    Event_UpdateCSMission,
    //关闭副本内的任务界面
    Event_CloseCSMission,
    //任务完成
    Event_MissionComplete,
    //关闭副本
    Event_CloseCS,
    //开启副本内的任务界面
    Event_OpenCS,
    //添加临时技能
    Event_AddTmpSkill,
    //删除临时技能
    Event_DeleteTmpSkill,
    //关闭活动菜单的小红点
    Event_CloseActivityMenuRedPoint,
    //限时活动开放
    Event_InitLimitActivityOpen,
    //添加玩法传闻
    Event_AddPlayMethodChat,
    //发送消息给 客户端 FIFA排名兑换界面
    Event_InitFIFAExchange,
    //运营活动，按大分类拉取数据
    Event_InitItemMissionByClass,
    //运营活动，按ID拉取数据
    Event_InitItemMissionById,
    //更新人物属性经验相关
    Event_UpdateMainPropertyExp,
    //更新人物属性体魄相关
    Event_UpdateMainPropertyPhysicPower,
    //更新人物属性基础相关
    Event_UpdateMainPropertyNormalPropertis,
    //更新人物属性高级属性相关
    Event_UpdateMainPropertyAdvancedPropertis,
    //更新人物属性五行属性相关
    Event_UpdateMainPropertyFiveElemPropertis,
    //更新人物属性 体力部分
    Event_UpdateMainPropertyVitality,
    //档位卡牌缓存更新
    Event_AllCardsCacheUpdate,
    //更新图鉴面板相关Item数据
    Event_CardItemInfoUpdate,
    //章节详细信息初始化
    Event_ChapterDetailInfoInit,
    //卡牌评分更新
    Event_UpdateCardScore,
    //优先卡牌数量变化
    Event_UpdateMainCardCount,
    //单张卡牌数量变化
    Event_UpdateSingleCardCount,
    //点亮星图上特定格子的状态同步
    Event_UpdateSingleLightenState,
    //刷新星图子节点点亮状态
    Event_UpdateStarPictureItemRedraw,
    //刷新星图面板显示状态
    Event_UpdateStarPictureDlgRedraw,
    //档位／单张图鉴的额外属性
    Event_UpdateStarPictureExtraProperty,
    //星图挑战问题信息
    Event_UpdateStarPictureChallengeInfo,
    //刷新已点亮的章节总数
    Event_UpdateChapterStarPictureLightenedCount,
    //卡牌类的GM命令
    Event_UpdateCardGMCommand,
    //刷新星图中的卡牌信息
    Event_UpdateCardInfoInStarPicturePanel,

    //剧情对话相关的消息 ---
    //设置NPC的对话脚本**
    Event_SetNpcScriptRequst,
    //设置当前NPC的数据脚本**
    Event_SetNpcData,
    //任务选择界面
    Event_OpenMissionDialog,
    //全屏文字故事界面
    Event_OpenMissionStory,
    //打开全屏自动播放文字故事界面
    Event_ShowTxtStory,
    //ugui带标题文字自动移动的故事消息界面
    Event_ShowFubenStory,
    //镜头移动摄像机
    Event_USStoryPurseControl,
    //点星激活技能气泡提示
    Event_StarSoulLevelUp,
    //主界面打开星灵升级 面板
    Event_ShowStarSoul,
    //更新星灵界面标签小红点
    Event_UpdateStarSoulTabRedPoint,
    //技能气泡连线
    Event_ShowStarSoulSkillTip,
    //显示星灵特殊界面
    Event_ShowNormalPassiveSkill,
    //星灵血脉觉醒界面
    Event_ShowNormalBloodSkill,
    //星灵血脉界面
    Event_ShowBloodSkill,
    //神兽培养界面
    Event_ShowShenShouSkill,
    //被动技能界面
    Event_ShowPassiveSkillPanel,
    //神谱进化界面
    Event_ShowShenPuJinHuaPanel,
    //更新俘魂界面（特殊星灵）
    Event_UpdateHunJiangUI,
    //星灵关闭技能气泡
    Event_StarSoulCloseJiBanSkillTips,
    //更新普通星灵界面数据
    Event_UpdateStarSoulInfo,
    //主界面打开星灵界面
    Event_OpenStarSoulPanel,
    //重置星灵窗口
    Event_ResetStarSoulSC,

    //更新扼咽池信息
    Event_UpdateHunJiangYokeInfo,
    //更新指定俘魂魂息
    Event_UpdateHunJiangSoulInfo,
    //更新俘魂物品数量
    Event_UpdateHunJiangSoulItemInfo,

    //更新俘魂战斗力信息
    Event_UpdateHunJiangBattleInfo,

    //更新俘魂战力标记
    Event_UpdateHunJiangBattleUnlockInfo,

    //打开空中地图界面
    Event_FlyShowSkyUI,
    //飞行速度
    Event_UpdateFlySpeedup,
    //降落的时候开启陆地地图
    Event_FlyShowLandUI,
    //异常状态的时候功能只能开启的一些
    Event_IsOpenlyBtn,

    //货币类物品相关
    //绑定金币
    Event_UpdateBindGold,
    //非绑定金币
    Event_UpdateUnBindGold,
    //元宝
    Event_UpdateYuanBao,
    //绑定元宝
    Event_UpdateBindYuanBao,
    //灵力
    Event_UpdateSense,
    //宠物魂点
    Event_UpdatePetPoint,
    //军团贡献
    Event_UpdateGuildMoney,
    //侠义币
    Event_UpdataChivalrousMoney,
    //斗神殿分数，符文晶石
    Event_UpdateRuneSpar,
    //符文附灵经验
    Event_UpdateRuneExp,

    //竞技场积分
    Event_UpdataPvpMoney,
    //组队积分
    Event_UpdataTeamMoney,
    //聚魂经验值
    Event_UpdataJuHunExp,
    //副本积分
    Event_UpdataCopySceneScore,
    //聚魂石
    Event_UpdataJuHunStone,
    //聚魂晶石
    Event_UpdataJuHunSpar,
    //紫晶
    Event_UpdateWuHunNewPoint,

    //扶灵币
    Event_UpdateFuLingMoney,

    //物品相关
    //背包容量发生变化的时候（扩充位置，更新描述OR服务器端完成的回调）
    Event_UpdateBagSize,
    //TIP中如果认为背包不够大需要扩大的时候
    Event_UpdateToAddBackPackCapacity,
    //背包中发生变化的时候更新背包中物品的显示
    Event_UpdateBackPackItem,
    //装备穿上之后的显示更新
    Event_UpdateEquipedEquip,
    //物品穿上脱下的时候的显示更新
    Event_UpdateEquipedAndUnEquiped,
    //物品脱下来的时候的显示更新
    Event_UpdateUnEquiped,
    //快捷栏中的物品显示更新
    Event_UpdateItemCD,
    //物品CD倒计时中物品的显示
    Event_AddItem,
    /// <summary>
    /// Has no comment of its own. Its value is one above Event_AddItem's and one below
    /// Event_UpdateTmpBagItem's, and that spacing lasts only while nothing is inserted between them
    /// or removed from the members before them.
    /// </summary>
    Event_SortItemBag,
    //添加临时背包物品
    Event_UpdateTmpBagItem,
    //服务器端更新物品的接口 --- 主背包、副背包 里的
    Event_UpdateItem,
    //拆分物品
    Event_SplitItem,
    //显示物品（添加TIP 点击穿戴均调用）
    Event_ShowItemInBag,
    //直接穿戴的背包中的装备
    Event_UpdateBagSetUpTempList,
    //创建新角色时清空上一角色还未进行穿戴操作的物品信息
    Event_ClearBagSetUpTempList,
    //查看背包的TYPE功能
    Event_OpenBagUIType,

    //进度条消息，具体参数再定义
    Event_SetProgressBar,
    //设置开始采集后背景透明值
    Event_SetProgressBarAlpha,
    //初始化打断按钮
    Event_InitProgressBtn,
    //打断进度条
    Event_BreakProgressBar,
    /// <summary>
    /// Sits in the progress-bar run between Event_BreakProgressBar and Event_ProgressBarOpenNotify
    /// with no comment. The run has no explicit values, so moving this member anywhere else would
    /// renumber every member between its old and new place.
    /// </summary>
    Event_SetProgressBarDelegate,
    //显示提示opent界面
    Event_ProgressBarOpenNotify,
    //采集完成
    Event_FinishProgressBar,

    //面板相关的消息
    //战斗力Value更新
    Event_CombatPower,
    //更新Realm Level
    Event_UpdateRealmLevel,
    //更新Realm Exp
    Event_UpdateRealmExp,
    //更新Realm Item Cost
    Event_UpdateRealmItemCost,
    //UI互相切换的时候更新UI面板上面所有的红点显示
    Event_PanelsCall,
    //UI界面上方按钮切换的时候小红点的显示
    Event_ShowRedPointOnSwitchUI,
    //UI界面上方按钮切换的时候熔炼--淬体细节信息的显示
    Event_ShowSmeltBodyOnSwitchUI,
    //普通商店界面相关事件
    //购买商品
    Event_ShopBuy,
    //区域商品界面相关
    //直接购买
    Event_ExShopBuy,
    //转换到商品购买面板
    Event_ExShopBuyTab,
    //存储数据,获取完数据进入读取
    Event_ExShopOpenTab,
    //打开区域界面
    Event_ExShopOpen,
    //商店红点
    Event_ShopRedPoint,
    //出售物品
    Event_ShopSell,
    //商店三大类型按钮列表数据更新
    Event_ShopTypeBtnList,
    //钻石兑换
    Event_ShopCheng,
    //积分兑换
    Event_ShopJifen,
    //商店刷新
    Event_ShopRefresh,
    //打开Keyboard
    Event_OpenKeyBoard,
    //监听接收
    Event_GetKeyBoardNum,
    //返回按键
    Event_GetKeyBoardBack,
    //确认按键
    Event_GetKeyBoardSumbit,
    //更改金钱盒子,tipType切换
    Event_MoneyChangeBox,
    //钱包挪位置
    Event_MoneyCangePanel,
    //角色按钮红点显示
    Event_ShowRedPointOnRoleBtn,
    //角色面板（血脉按钮）红点显示
    Event_ShowRedPointOnBlood,
    //境界按钮红点显示
    Event_ShowRedPointOnRealmBtn,
    //技能按钮红点显示
    Event_ShowRedPointOnSkillBtn,
    //军团按钮红点显示
    Event_ShowRedPointOnGuildBtn,
    //邮件按钮红点显示
    Event_ShowRedPointOnMailBtn,
    //第一次显示图腾面板
    Event_ShowRedPointOnTattooBtn,
    //宠物角色产生小红点
    Event_UpdatePetRedPoint,
    //卡牌入口产生小红点
    Event_ShowRedPointOnCardBtn,
    //卡牌章节红点检测
    Event_CheckChapterTabRedPoint,
    //翅膀红点检测
    Event_ShowRedPointOnWingBtn,

    //翅膀批量激活
    Event_UpdateBreakInfoByBatchBreakOpr,
    //删除宠物幻化
    Event_DelPetMount,
    //设置当前淬体属性
    Event_SetCuiTiMoneys,

    //设置采集图标显示影藏
    Event_ShowCollectIcon,

    //显示熔炼部位
    Event_SmeltBody,
    //当淬体的时候
    Event_SmeltBodyForQuenchLevel,
    //熔炼暴击提示
    Event_SmeltBodyCriticalTips,
    //熔炼升级
    Event_SmeltBodyUpgrade,
    //重铸
    Event_SmeltBodyElementUpgrade,
    //隐藏附加属性
    Event_SmeltBodyCloseAttrEx,

    //神装强化
    Event_GodEquipStrengthen,
    /// <summary>
    /// A member in its own right, one above Event_GodEquipStrengthen rather than a second name for
    /// the same number. An equality test or case label for one of the two never matches the other.
    /// </summary>
    Event_GodEquipStrengthenNew,
    //神装强化成功
    Event_GodEquipStrSucc,
    //神装改造
    Event_GodEquipSop,
    //神装改造保存
    Event_GodEquipSopSave,
    //预览面板切换
    Event_GodEquipSopThree,
    //预览从扩展界面回到原预览
    Event_GodEquipShopBackToSopThree,
    //追加附加属性
    Event_GodEquipAddExAttr,
    //追加面板界面跳转
    Event_GodEquipShopCallBackToExtend,
    //药材兑换改变一个进行过的属性值
    Event_GodEquipChangeAttr,
    //显示基础装备列表
    Event_GodEquipShowEquipsList,
    //隐藏基础装备列表
    Event_GodEquipCloseEquipsList,
    //从改造界面开始到扩展界面
    Event_GodEquipChangeToExtend,
    //药材兑换扩展切换界面
    Event_GodEquipShopChangeToExtend,
    //药材兑换界面打开的时候原有遮罩自动关闭
    Event_BagToGodEquip,
    //神装洗练
    Event_EquipHandMade,

    //Wing界面相关的消息
    //翅膀强化 消耗更新
    Event_UpdateWingPromoteItemCost,
    //翅膀强化 界面数据 更新
    Event_UpdateWingPromoteLevel,
    //翅膀强化 经验值更新
    Event_UpdateWingPromoteExp,
    //翅膀强化 成功与失败的消息回调
    Event_UpdateWingChange,
    /// <summary>
    /// Starts four uncommented wing-panel members that continue straight after
    /// Event_UpdateWingChange. They hold four consecutive values, so
    /// Event_UpdateWingPromoteProgress is Event_UpdateWingChange plus four.
    /// </summary>
    Event_UpdateWingPanelBindMoney,
    Event_UpdateWingPanelGoldMoney,
    Event_UpdateWingPanelBreakBtnState,
    /// <summary>
    /// Last of that run. The group comment after it starts the forging members, but comments and
    /// blank lines never influence implicit values, so the next member is simply this value plus
    /// one.
    /// </summary>
    Event_UpdateWingPromoteProgress,

    //锻造界面
    //刻印升级
    Event_TatooLevelUp,
    //图腾锻造显示
    Event_TattooHandmadePanel,

    //快捷锻造相关
    //快捷锻造银两消耗修改
    Event_UpdateQuickCompoundPanelBindMoney,
    //快捷锻造钻石商店列表修改
    Event_UpdateDiamondShopList,
    //快捷锻造目标刻印信息修改
    Event_UpdateQuickCompoundTargetDiamondInfo,
    //快捷锻造目标刻印所需材料信息修改
    Event_UpdateQuickCompoundMaterialInfo,
    //快捷锻造消耗银两信息修改
    Event_UpdateQuickCompoundMoneyCost,
    //快捷锻造消耗银两信息修改
    Event_QuickCompoundRequestShopList,
    //快捷锻造后更新面板
    Event_UpdateQuickCompoundByResult,

    //关闭图腾面板
    Event_CloseTattooPanel,

    //装备改造
    //预览面板切换
    Event_SopChangeTab,
    //预览从扩展界面回到原预览
    Event_SopThreeCallBackTab,

    //宝石镶嵌
    //镶嵌面板消息
    Event_UpdateDiamondInlayInfo,
    //镶嵌面板低下“已镶嵌”物品信息修改
    Event_UpdateDiamondTakeOffInfoForInlayPanel,
    //快捷锻造面板低下“已镶嵌”物品信息修改
    Event_UpdateDiamondTakeOffInfoForQuickCompoundPanel,

    //一般合成
    // 设置一般合成信息
    Event_UpdateNormalCompoundInfo,
    // 设置图腾面板活动栏
    Event_SetTattooPanelActiveTab,
    // 设置一般合成目标
    Event_SetNormalCompoundPanelTarget,
    // 一般合成需求更新
    Event_UpdateNormalCompoundMaterialInfo,
    // #选择当前淬体物品
    Event_SelectSecondCompoundType,

    //宠物相关
    //宠物数据更新 - 主界面宠物形象、幻化面板、出战面板处理
    Event_UpdatePetData,
    //宠物属性数据更新 - 宠物面板上的属性数据、Main UI上的属性数据
    Event_UpdatePetAttr,
    //获得新幻化物时处理
    Event_PetGetNewMount,
    //选择当前幻化物时处理
    Event_PetChangeSelMoutIdx,
    //宠物技能升级的时候
    Event_PetSkillLevelUp,
    //获得新的技能的时候
    Event_GetNewPetSkill,
    //添加宠物魂石
    Event_AddPetSoulStone,

    //生活技能
    // 每次打开界面的时候更新所有的银两显示
    Event_UpdateLifeSkillPanelMoney,
    // 每次打开下方列表的时候更新下方列表公会贡献值的显示
    Event_UpdateLifeSkillPanelGuildContribute,
    //更新生活技能界面下方列表的显示
    Event_UpdateLifeSkillPanelByLearn,

    /// <summary>
    /// Together with Event_UpdateLifeSkillPanelByLearn above, the learn and make variants are
    /// adjacent values. The money comment right after this member heads the next group and has no
    /// bearing on it.
    /// </summary>
    Event_UpdateLifeSkillPanelByMake,
    //Money
    //绑定铜钱（绑定的银两更新）
    Event_ChangeToBindMoney,
    //铜钱改变
    Event_ChangeToUnBindMoney,
    //当绑定的铜钱发生变化的时候
    Event_ChangeToBindMoneyAfter,
    //当铜钱发生变化的时候
    Event_ChangeToUnBindMoneyAfter,

    //商城消息
    //切换货币种类发送消息
    Event_ChangeShopMoney,
    //绑定货币种类商城返回
    Event_ChangeShopBindMoney,
    //货币种类商城返回
    Event_ChangeShopUnBindMoney,
    //元宝种类商城返回
    Event_ChangeSHopYuanBao,
    //商城切换花费货币种类
    Event_ChangeTabToShopMoney,

    //好友界面消息
    //更新搜索结果
    Event_UpdateSearchFriend,
    //更新添加好友面板
    Event_UpdateAddFreiendPanel,
    //更新好友界面
    Event_UpdateFriend,
    //更新最近联系人界面
    Event_UpdateRecent,
    //更新黑名单界面
    Event_UpdateBlackName,
    //更新消息窗口
    Event_UpdateFriendMessage,
    //按名字或ID查找
    Event_UpdateSearchByNameOrGuid,
    //按推荐查找
    Event_UpdateSearchByRecommend,
    //操作 -- 私聊
    Event_DoSendMessageTroubleOperation,
    //操作 -- 赠送物品
    Event_DoSendGiftTroubleOperation,
    //跳转到赠送界面
    Event_JumoToSendGiftPanel,
    //跳转到好友界面
    Event_JumoToFriendPanel,
    //更新礼物
    Event_UpdateAllGift,
    //从交互界面切换回好友界面时清除送礼界面的缓存
    Event_ClearCacheGift,
    //更改送礼物界面赠送物品的叠加数
    Event_UpdateSendItemCount,
    //设置红点
    Event_SetRedPointActive,
    //设置选择状态为false
    Event_SetNotSelectFriend,
    //设置选择状态为false
    Event_SetNotSelectPeople,
    //发送私聊界面设置默认的好友
    Event_ShowSendMessageUI,
    //设置发送私聊界面信息
    Event_SetInfoToSendMessagePanel,
    //存储选中的好友
    Event_SetSelectFriendGuid,
    //存储选中的人
    Event_SetSelectPeopleGuid,
    //在发送私聊时设置系统消息选中状态为false
    Event_SetSysMsgNotSelect,
    //每次打开好友界面就请求最近联系人
    Event_SyncRecnetList,
    //打开或者关闭
    Event_AddOrDelPanel,
    //好友信息界面
    Event_SetOutLine,
    //设置当前选中好友信息
    Event_SetOutLineInfo,
    //关闭按钮隐藏
    Event_CloseBtnFalse,
    //关闭按钮显示
    Event_CloseBtnTrue,
    //发私聊界面关闭
    Event_CloseSendMessagePanel,
    //点击系统消息显示系统消息界面
    Event_ShowSystemMessagePanel,
    //显示通知界面
    Event_ShowFriendNotice,
    //关闭通知界面
    Event_CloseFriendNotice,
    //在发送私聊后情况系统消息选中列表的状态
    Event_ClearSystemItemSelect,

    //邮件界面消息
    //清理邮件面板
    Event_CleanUpMailUI,
    //更新邮件
    Event_UpdateMails,
    //显示邮件详情界面
    Event_ShowMails,
    //显示邮件详情界面附件物品列表
    Event_ShowAttachment,
    //点击取出所有
    Event_GetAllMails,
    //打开邮件
    Event_OpenMail,
    //操作邮件附件物品
    Event_GetMailAttachment,
    //离开邮件NPC
    Event_LeaveForMailNpc,
    //邮件红点
    Event_SetMailPointActive,
    //刷新聊天邮件红点
    Event_RefreshChatMailPoint,
    //刷新好友邮件红点
    Event_RefreshFriendMailPoint,
    //选择邮件
    Event_SelectMail,

    //军团相关的消息
    //接收军团列表
    Event_GetAllGuilds,
    //接收军团成员列表
    Event_GetAllGuildMems,
    //显示军团列表
    Event_ShowGuildList,
    //关闭军团界面
    Event_CloseGuild,
    //切换右侧标签页
    Event_SwitchRightTabBtns,
    //团队有新加入人------组队名单
    Event_TeamPanelHaveExGroupClicked,
    //刷新成员和团队页签红点
    Event_GuildRefreshForMemberAndTeam,
    //军团成员点击
    Event_GuildMemberItemClickedGameobject,
    //军团列表点击
    Event_GuildClickedGameObject,
    //创建军团
    Event_CreateGuild,
    //伏魔殿刷新冠军榜
    Event_RefreshChampionReward,
    //捐赠建设资金
    Event_CreateGuildAddMoney,

    //军团界面 - 军团详细信息界面
    //公会详细信息
    Event_GuildInfo,
    //军团成员事件，用于主界面展开
    Event_GuildMember,
    //搜索公会列表
    Event_GetSearchGuild,
    //申请入会
    Event_ApplyGuild,
    //退出军团
    Event_QuitGuild,
    //会长退会并解散军团 or 选择新会长
    Event_ChiefQuitGuild,
    //快速申请军团
    Event_QuickApplyGuild,
    //设置军团微信
    Event_SetGuildWx,
    //进入军团场景
    Event_EneterScene,
    //设置军团公告
    Event_SetGuildDesc,
    //设置军团名字
    Event_SetGuildName,
    //点击了军团列表中的一个军团，在公会和军团同时展开显示
    Event_OnClickGuildListItem,
    //点击了军团成员，改变邀请按钮和管理按钮的状态
    Event_OnClickGuildMemItem,
    //点击了军团成员，改变邀请按钮和管理按钮的状态
    Event_OnClickGuildGroupItem,
    //显示自动科举界面
    Event_ShowProposersList,
    //清除军团申请玩家信息
    Event_ClearProposersList,
    //设置公会设置界面自动按钮选项
    Event_SetAutoAccept,
    //显示军团公告界面
    Event_ShowAnnouncementList,
    //改变军团职位
    Event_ChangeGuildPosition,
    //改变军团成员分组
    Event_ChangeGuildPositionForTeam,
    //清除军团成员
    Event_DelelteGuildMember,
    //接受玩家加入军团
    Event_AddPlayerToGuild,
    //拒绝玩家加入军团
    Event_RefusePlayerToGuild,
    //点击了军团成员分组，改变邀请按钮和管理按钮的状态
    Event_OnClickGroupMemItem,
    //玩家申请加入军团成员分组
    Event_ApplyPlayerGuildGroup,
    //请求获取军团分组信息
    Event_GetGuildGroups,
    //退出军团成员分组
    Event_QuitGuildGroup,
    //获取军团分组团队申请加入列表
    Event_GetGroupProposersList,
    //批准加入成员分组
    Event_AgreeJionGroup,
    //拒绝加入成员分组
    Event_RefuseJionGroup,
    //清除团队申请玩家信息
    Event_ClearGroupProposer,
    //普通成员所在分组改变，始终使用此事件
    Event_ChangeMemGroup,
    //解散军团
    Event_DisbandGuild,

    //军团界面 - 军团详细界面
    //军团升级
    Event_UpgradeGuild,
    //军粮购买完成，军团增加效果
    Event_UpgradeGuildEffect,
    //军团捐赠军粮
    Event_DonateGuildFood,
    //打开军粮捐赠界面
    Event_OpenGuildFoodDonateUI,
    //充值按钮点击
    Event_OnClickDonateFoodBtn,
    //军阵更新
    Event_UpgradeGuildFormation,
    //修改公会公告
    Event_UpdateGuildNameBoard,
    //军团产出加成界面请求数据
    Event_GuildTemporaryAttrList_Ret,
    //军团产出界面捐赠物品
    Event_GuildTemporaryAttrDonate_Ret,
    //充值产出请求
    Event_GuildTemporaryAttrRequest_Ret,
    /// <summary>
    /// Keeps the _Ret suffix of the three guild temporary-attribute members above it. The suffix is
    /// only part of the identifier and gives the member nothing beyond the next number in sequence.
    /// </summary>
    Event_GuildTemporaryAttrMember_Ret,
    /// <summary>
    /// Drops that _Ret suffix but still directly follows Event_GuildTemporaryAttrMember_Ret, so the
    /// five temporary-attribute members span five consecutive values.
    /// </summary>
    Event_GuildTemporaryAttrItemsTip,
    //军团红点 - 帮助界面 
    Event_ChangeGuildChooseTabRed,   //选项卡
    /// <summary>
    /// In this run each label is a trailing comment on the same line as its member, not a block
    /// comment above the next one. Each label therefore belongs to the member it shares a line
    /// with.
    /// </summary>
    Event_ChangeGuildSwitchRed,      //开关
    Event_ChangeGuildMemberApplyRed, //申请入帮
    Event_ChangeGuildGroupRed,       //成员组队
    Event_ChangeGuildWelfareRed,     //军团红包
    /// <summary>
    /// Ends the guild red-point run. The six names from Event_ChangeGuildChooseTabRed to this
    /// member hold six consecutive values.
    /// </summary>
    Event_GetGuildSharedRed,         //军团分享

    //军团界面 - 军团成员分组
    //邀请玩家加入军团成员分组
    Event_InvitedPlayerGuildGroup_Ret,
    //玩家申请加入军团成员分组
    Event_InviteGuildGroupToPlayer_Ret,
    //邀请玩家加入军团
    Event_InvitedPlayerGuild_Ret,
    //玩家申请加入军团
    Event_InviteGuildToPlayer_Ret,

    //军团界面 - 军团boss
    //军团捐赠boss要求物品
    Event_DonateGuildBossItem,
    // 开始军团boss活动
    Event_StartGuildBoss,
    //军团红包相关
    Event_SendGuildLuckyPacket,
    /// <summary>
    /// This member and the two after it share the lucky-packet group with
    /// Event_SendGuildLuckyPacket. The four lucky-packet names occupy four consecutive values,
    /// starting at the send member.
    /// </summary>
    Event_OpenGuildLuckyPacket,
    Event_CheckGuildLuckyPacket,
    Event_ShareGuildLuckyPacket,
    //军团boss红点
    Event_RefreshGuildBossAlert,
    //军阵红点
    Event_RefreshGuildFormationAlert,
    /// <summary>
    /// Stands after the guild alert members without a comment of its own. The two comments below it
    /// head Event_SelectStarSkyIndex, not this member.
    /// </summary>
    Event_PlayerIsOnLine,
    //搜索界面星空消息
    //选中图片
    Event_SelectStarSkyIndex,

    //拍卖功能
    //拍卖背包刷新
    Event_UpdateAuctionBag,
    //热卖界面显示信息
    Event_SetRecommendPrices,
    //拍卖背包可拍卖禽兽装备刷新
    Event_SetRecommendPricesForFurlItem,
    //调用拍卖请求数量接口后进行的刷新操作
    Event_UpdateAuctionItemCount,
    //出售稀有物播中拍照交易选中的按钮
    Event_ChoseNumBoard,
    //稀有物播设置零时信息
    Event_SetRareItemStallPrices,
    //更新自己出售的物品界面
    Event_UpdateMySaleItem,
    //更新自己的拍卖背包
    Event_UpdateAuctionBackPack,
    //搜索到别人的出售界面
    Event_UpdateOtherPlayerSaleItem,
    //搜索到别人的求购界面
    Event_UpdateOtherPlayerSellItem,
    //发送物品的拍卖信息
    Event_SetSellCurrentItemOrEquipInfo,
    //发送禽兽装备的拍卖信息
    Event_SetSellFurlItemInfo,
    //请求搜索以后选中与关闭
    Event_ChoseOtherSalePanel,
    //一口价根据情况套取命令
    Event_SetSoldOutFurlItemPrices,
    //缓存一口价的信息
    Event_SetSoldOutItemOrEquipPrices,
    //缓存稀有物播一口价的信息
    Event_SetSoldOutRareItemOrEquipPrices,
    //显示交易统一展示面板
    Event_ShowAfterSaleTitle,
    //将Pos设置为0
    Event_SetPositionZero,
    //将背包中的物品给拿出来显示
    Event_MoveOutBackPack,
    //tip初始化
    Event_InitAuctionItemTip,
    /// <summary>
    /// Shares the single tip comment above Event_InitAuctionItemTip with that member and with
    /// Event_InitAuctionBuyTip. The three take consecutive values.
    /// </summary>
    Event_InitAuctionEquipTip,
    Event_InitAuctionBuyTip,
    //筛选功能的实现
    Event_UpdateEquipSfit,
    /// <summary>
    /// Opens a long run of uncommented filter members, ending at Event_NumBoardForPage, that all
    /// sit under the one filter comment above Event_UpdateEquipSfit. Each takes the previous value
    /// plus one, so the whole run shifts together if anything is added before it.
    /// </summary>
    Event_UpdateItemSfit,
    /// <summary>
    /// The _BenYuan suffix makes a separate member, one above Event_UpdateItemSfit and two above
    /// Event_UpdateEquipSfit. It is not a variant sharing either of their values.
    /// </summary>
    Event_UpdateEquipSfit_BenYuan,
    Event_CloseSiftPanel,
    Event_SetFirstTypeSelectAllFalse,
    /// <summary>
    /// Splits the first-type and second-type select-all members. Because this reset member sits
    /// between them, Event_SetSecondTypeSelectAllFalse is Event_SetFirstTypeSelectAllFalse plus
    /// two.
    /// </summary>
    Event_ResetFirstType,
    Event_SetSecondTypeSelectAllFalse,
    Event_ShowSecondPanel,
    Event_ShowThirdPanel,
    Event_SetSecondTitle,
    Event_UpdateSecondList,
    Event_ShowSelect1Btn,
    /// <summary>
    /// The digit in Event_ShowSelect1Btn and in this name is only spelling. The two hold adjacent
    /// values purely because they are declared one after the other.
    /// </summary>
    Event_ShowSelect2Btn,
    Event_CloseAllSift,
    Event_UpdateSelectPanel,
    Event_UpdateSelectBtName,
    Event_UpdateSelectName,
    Event_UpdateThirdList,
    Event_MoveSelect1Panel,
    /// <summary>
    /// Likewise, Event_MoveSelect2Panel is Event_MoveSelect1Panel plus one by position alone.
    /// </summary>
    Event_MoveSelect2Panel,
    Event_UpdateSiftByEquip,
    Event_UpdatePageInfo,
    Event_SetThirdAllSelectFase,
    Event_SetBuyFurlItemPricesInfo,
    Event_ShowCareBtn,
    Event_UpdateCareList,
    Event_UpdateFirstList,
    /// <summary>
    /// Its own member, one above Event_UpdateFirstList, not another name for that value. Handling
    /// one of the two by an equality test or case label does not cover the other.
    /// </summary>
    Event_UpdateFirstList2,
    Event_SetFasleByChannel,
    Event_UpdateAfter,
    Event_SetCareFirstItemSelectTrue,
    /// <summary>
    /// Last of the uncommented filter run. The comment that follows starts the post-search trade
    /// members at Event_ShowShoppingTitle.
    /// </summary>
    Event_NumBoardForPage,
    //搜索到以后进行的交易
    Event_ShowShoppingTitle,
    /// <summary>
    /// Directly follows Event_ShowShoppingTitle, so this close member is that show member plus one.
    /// </summary>
    Event_CloseShoppingTitle,
    Event_SetBuyRareItemInfo,
    Event_SetSelectNoticeFalse,
    Event_SetSearchNoticeTrue,
    Event_SetSearchNoticeFalse,
    Event_UpdateRecordList,
    Event_CloseAuctionSearchUI,
    /// <summary>
    /// Ends the trade run. The achievement members below do not restart the numbering; they
    /// continue from this value.
    /// </summary>
    Event_UpdateByAuctionSearch,

    //成就界面
    Event_UpdatePanelByAchievementList,
    /// <summary>
    /// Second achievement-panel member, holding the value right after
    /// Event_UpdatePanelByAchievementList.
    /// </summary>
    Event_UpdatePanelByAchievementReward,
    //成就分享界面
    Event_NewAchievement,
    /// <summary>
    /// Shares its group comment with Event_NewAchievement directly above. The two are adjacent
    /// values.
    /// </summary>
    Event_ShareAchievement,
    //成就红点
    Event_AchievementTabShowRedPoint,
    /// <summary>
    /// Falls under the same red-point comment as Event_AchievementTabShowRedPoint and holds the
    /// next value after it.
    /// </summary>
    Event_PlayFirstEnterAni,

    //称号界面
    Event_TitleTabShowRedPoint,

    //聚魂红点
    Event_JuHunTabShowRedPoint,

    //组队相关
    Event_JointTeam,
    /// <summary>
    /// This and the uncommented team members after it, up to Event_SetTeamPlayformTargetId, share
    /// the team comment above Event_JointTeam. They are numbered in the order written.
    /// </summary>
    Event_UpdateTeamUI,
    Event_UpdateTeamShortCut,
    Event_UpdateTeamAllMembersInfo,
    Event_AddNewMember,
    Event_AddApplicant,
    Event_ShowTeamPlayformUI,
    Event_UpdateTeamMemberInfo,
    Event_UpdateTeamInfo,
    Event_AutoGotoTarget,
    Event_TeamGotoCopyScene,
    Event_GetTeamInfoList,
    Event_UpdateUserAutoMatch,
    Event_GetAutoMatchTeamCount,
    /// <summary>
    /// Closes that team run. Event_UpdateTeamShip, under the next comment, is this value plus one.
    /// </summary>
    Event_SetTeamPlayformTargetId,
    //切换阵法
    Event_UpdateTeamShip,
    Event_GetTeamShip,
    Event_SelectTeamShip,
    /// <summary>
    /// With Event_GetTeamShip and Event_SelectTeamShip before it, completes four consecutive values
    /// beginning at Event_UpdateTeamShip.
    /// </summary>
    Event_TeamShipTimeOut,
    //获得属于同一场景的
    Event_GetSameSceneUserInfo,
    Event_LearnNewZhenFa,
    Event_ImproveZhenFa,
    Event_ChangeZhenFa,
    Event_OpenGoToCopyScene,
    Event_AgreeGoToCopyScene,
    /// <summary>
    /// Last of six members, Event_LearnNewZhenFa through this one, that follow
    /// Event_GetSameSceneUserInfo without comments. Event_UpdateChatTeam holds the next value.
    /// </summary>
    Event_GoToCopySceneChangeScene,
    //刷新聊天栏
    Event_UpdateChatTeam,
    //切换队伍变更前往副本按钮状态
    Event_GoToCopySceneTeamChange,

    //称号相关
    Event_UpdateMainTitlePanel,
    Event_UpdateWareTitle_1,
    /// <summary>
    /// The _1 and _2 suffixes are only part of the names. Declaration order alone makes
    /// Event_UpdateWareTitle_2 equal to Event_UpdateWareTitle_1 plus one, and
    /// Event_UpdateWareTitleByNewList_1 equal to Event_UpdateWareTitle_1 plus two.
    /// </summary>
    Event_UpdateWareTitle_2,
    Event_UpdateWareTitleByNewList_1,
    /// <summary>
    /// Ends the four suffixed title members, which span four consecutive values.
    /// </summary>
    Event_UpdateWareTitleByNewList_2,
    Event_UpdatePlayerShowTitleSprite,
    Event_UpdateTitleBtnRedPoint,
    /// <summary>
    /// Ends the uncommented title run begun by Event_UpdateMainTitlePanel. The eight members there
    /// take eight consecutive values.
    /// </summary>
    Event_UpdateTitleActivity,

    //杀戮界面 & 证道界面
    Event_UpdateGodWordCharm,
    //修罗塔刷新概况界面
    Event_UpdateTowerData,
    //修罗塔刷新排行榜消息
    Event_UpdateTowerBigRankingList,
    //小排行榜刷新
    Event_UpdateTowerSmallRankingList,

    //开始副本 -- 倒计时界面 & 副本内倒计时
    Event_UpdateTowerCountDownEnterPanel,
    //结束副本 -- 退出界面 & 副本内退出界面
    Event_UpdateTowerCopyEndPanel,
    //结束副本 -- 商经退出界面
    Event_UpdateShangTelvarelEndPanel,
    /// <summary>
    /// Starts five uncommented end-panel members that directly follow
    /// Event_UpdateShangTelvarelEndPanel, so each is the one before it plus one.
    /// </summary>
    Event_UpdateCardEndPanel,
    Event_UpdateModuoEndPanel,
    Event_UpdateJuLingEndPanel,
    Event_UpdateJuHunCSPanel,
    Event_UpdateBindCSPanel,
    //宝箱协议数据更新
    Event_UpdateBoxInfo,
    Event_SelectYuanBao,
    /// <summary>
    /// Sits between the box-info and trial-boss groups without a comment. With Event_SelectYuanBao
    /// between them, it is Event_UpdateBoxInfo plus two.
    /// </summary>
    Event_CloseBloodTips,
    //消息事件 更新试炼BOSS时间信息
    Event_UpdateShiLianBossCountDown,
    //消息事件 领取按钮状态更新
    Event_EndShiLianBossCountDown,
    //消息事件
    Event_RewardByShiLianBox,
    //消息事件
    Event_ChangeStageShiLianBoss,
    //消息事件
    Event_ClearCSEvaluetion,
    //消息事件
    Event_ShiLianBossTips,
    //消息事件
    Event_CloseCSEvaluetion,
    //宝箱准备开启
    Event_PrepareSLBox,
    //宝箱开始开启
    Event_StartSLBox,

    //镶嵌物品
    //装备点击之后综合GemInfo，穿戴装备小孔及已镶嵌物品信息更新
    Event_UpadeEquipSlotStoneList,
    //装备小孔信息集合更新之后装备小孔均恢复到未点击前的状态
    Event_SetEquipAllFales,
    //关闭装备选择面板时更新综合装备孔（镶嵌之后不需要更新装备小孔）
    Event_UpdateEquipByInsertStone,
    //因添加了新物品而实时更新装备物品
    Event_SetEquipHoleCItem,
    //镶嵌面板选择物品节点点击之后更新items - 可镶嵌的物品列表
    Event_ShowHoleList,
    //镶嵌面板物品选择节点关闭之前item状态恢复到未点击前的样式
    Event_SetHoleSelectAllFasle,
    //镶嵌物品
    Event_UpdateholeByInsertStone,

    //强化物品
    //砸孔物品反选
    Event_SetStoneAllFalse,
    //砸孔物品选择之后更新stoneList
    Event_UpdateStoneList,
    //砸孔预测
    Event_UpdateStoneEffect,
    //砸孔界面切换
    Event_ShowActivePanel,
    //PlayLevelUp
    Event_ShowLevelUpPanel,
    //鉴定特效UI
    Event_InitStoneEffectPanel,
    /// <summary>
    /// Carries no comment and follows Event_InitStoneEffectPanel. Event_WorldTransferRespond after
    /// it is this value plus one.
    /// </summary>
    Event_UpdateActiveEffect,
    // 世界传送 响应
    Event_WorldTransferRespond,
    // 修改小地图上的自己头像的显示方式
    Event_ChangeMiniMapHeroSign,
    //更改队员在小地图上的坐标
    Event_UpdateMiniMapTeamerPosits,
    //隐藏小地图上的队员
    Event_HideAllMiniMapTeamerPoints,
    // 显示目标信息面板
    Event_ShowTargetInfoBoard,
    // 关闭目标信息面板
    Event_CloseTargetInfoBoard,
    // 显示目标信息面板
    Event_ShowTargetInfoBoard_Player,
    // 关闭目标信息面板
    Event_CloseTargetInfoBoard_Player,
    // 显示寻路界面
    Event_ShowAutoFindWay,
    // 关闭寻路界面
    Event_CloseAutoFindWay,
    //更新客户端服务端返回的ping值
    Event_UpdatePing,
    //限时活动超时
    Event_LimitActivityTimeOutReset,
    //限时活动提示
    Event_ActivityTip,
    // 检查所有活动的红点状态
    Event_CheckAllRedPoint,
    // 检查该活动的红点状态
    Event_CheckTimeLimitActRetPoint,
    //竞技活动显示按钮
    Event_ShowPvpBtn,
    /// <summary>
    /// Directly follows Event_ShowPvpBtn, so it is that value plus one; in this pair the show
    /// member comes first.
    /// </summary>
    Event_ClosePvpBtn,
    //打开菜单按钮界面
    Event_OpenMenuBtn,

    //节日庆典相关
    Event_SwicthTreasurePlacePanel,
    /// <summary>
    /// Spelled Swicth, like the member above, and identifiers stay as declared. A text search for
    /// Switch misses these two but does match Event_SwitchXianShiQiangGou right after this one.
    /// </summary>
    Event_SwicthDuanWu,
    Event_SwitchXianShiQiangGou,
    Event_SwitchTianXingBaoGe,
    Event_SwitchTelvarelCaiHuoDong,
    /// <summary>
    /// Ends six festival switch members that take six consecutive values from
    /// Event_SwicthTreasurePlacePanel.
    /// </summary>
    Event_SwitchKuangHuan,

    //显示 隐藏 技能区域
    Event_CloseSkillRoot,
    /// <summary>
    /// Here the close member comes first, so this show member is Event_CloseSkillRoot plus one. For
    /// the joystick, fly, chat and take-off pairs just below, the order flips from pair to pair, so
    /// no parity rule such as show even and close odd holds across the enum.
    /// </summary>
    Event_ShowSkillRoot,
    //显示 隐藏 摇杆
    Event_ShowJoyStickRoot,
    /// <summary>
    /// For the joystick pair, show comes before close, the reverse of the skill-root pair above.
    /// </summary>
    Event_CloseJoyStickRoot,
    //飞行界面关闭按钮 图腾飞行
    Event_CloseFlyRoot,
    /// <summary>
    /// For the fly pair, close comes before show again.
    /// </summary>
    Event_ShowFlyRoot,
    //关闭主聊天界面
    Event_CloseChatUI,
    Event_ShowChatUI,
    //飞行按钮起飞界面
    Event_ShowFlyTakeOff,
    /// <summary>
    /// The take-off pair goes back to show first and close second.
    /// </summary>
    Event_CloseFlyTakeOff,
    //自动拾取界面显示与关闭
    Event_ShowAutoEquipUI,
    Event_CloseAutoEquipUI,
    Event_ShowBossAttentionUI,
    /// <summary>
    /// Event_ShowBossAttentionUI and this close member continue straight after the auto-equip pair
    /// with no comment of their own. This member is therefore Event_ShowAutoEquipUI plus three.
    /// </summary>
    Event_CloseBossAttentionUI,
    //必须放置在主UI上显示的按钮
    Event_MoveSpecialForMainUI,
    //当界面被关闭以后重置的时候
    Event_ResetSpecialForMainUI,
    /// <summary>
    /// Declared without a comment between Event_ResetSpecialForMainUI and
    /// Event_MoveSpecialForMainUICanSetTime. It takes the value right after the reset member.
    /// </summary>
    Event_ResetgAnchor,
    //当移动聊天到右上角不在设置里面的那些东西的时候
    Event_MoveSpecialForMainUICanSetTime,
    /// <summary>
    /// Adjacent to its move member, so this is Event_MoveSpecialForMainUICanSetTime plus one.
    /// Because Event_ResetgAnchor sits in between, it is also Event_ResetSpecialForMainUI plus
    /// three.
    /// </summary>
    Event_ResetSpecialForMainUICanSetTime,

    /// <summary>
    /// Opens an uncommented rank group after a blank line. Event_SetRankTypeSubSelectFalse and
    /// Event_UpdateRankList follow as the next two values.
    /// </summary>
    Event_SetRankTypeSelectFalse,
    Event_SetRankTypeSubSelectFalse,
    Event_UpdateRankList,

    Event_SetRankTypeSubItemFalse,
    /// <summary>
    /// After a second blank line, Event_SetRankTypeSubItemFalse and this member continue the same
    /// count. This member is Event_SetRankTypeSelectFalse plus four.
    /// </summary>
    Event_UpdateRankPlayerInfo,
    //pvp匹配排队
    Event_UpdatePvpContestPanelByRequestMsg,
    //pvp匹配结果界面
    Event_UpdatePvpMatchResultPanel,
    //pvp副本结束面板
    Event_UpdatePvpCopyEndPanel,
    //pvp匹配按钮状态恢复
    Event_PvpResetMatchBtn,
    //pvp面板金钱刷新
    Event_UpdatePvpMoney,

    /// <summary>
    /// Stands alone with no comment after the pvp group. Its value is Event_UpdatePvpMoney plus
    /// one.
    /// </summary>
    Event_ShowPuzzleEnd,
    //更新人物属性 境界部分
    Event_UpdateMainPropertyPanelRealmExp,
    /// <summary>
    /// Pairs with Event_UpdateMainPropertyPanelRealmExp directly above as adjacent values. Both are
    /// separate from Event_UpdateRealmExp and Event_UpdateRealmLevel, which are declared much
    /// earlier.
    /// </summary>
    Event_UpdateMainPropertyPanelRealmLevel,
    //显示跟踪玩家
    Event_ShowFocusOtherPlayer,

    //增加显示 表情 的消息
    Event_ShowPose,
    /// <summary>
    /// Directly follows Event_ShowPose, so the pose pair holds two adjacent values with the show
    /// member first.
    /// </summary>
    Event_ClosePose,

    /// <summary>
    /// Only blank lines separate it from the pose pair, so it is Event_ClosePose plus one.
    /// </summary>
    Event_UpdateActivityNum,

    //指引
    Event_SetGuide,
    //当UI切换的时候
    Event_UIChangeNotify,
    //升级
    Event_UpdatePlayerLevel,

    //loading界面相关事件
    Event_ShowLoadingFaceIn,
    /// <summary>
    /// The loading members are ordered face-in, face-out, main-UI mask face-out, begin, end,
    /// progress, then main-UI mask face-in. This member is the face-in member plus one.
    /// </summary>
    Event_ShowLoadingFaceOut,
    Event_MainUIMaskFaceOut,
    Event_LoadingBegin,
    Event_LoadingEnd,
    Event_SetLoadingProgress,
    /// <summary>
    /// Not next to Event_MainUIMaskFaceOut. Begin, end and progress sit between them, so this
    /// member is that one plus four.
    /// </summary>
    Event_MainUIMaskFaceIn,

    //主场景changFight 界面相关事件
    Event_AddImpact,
    Event_DeleteImpact,
    /// <summary>
    /// Completes three consecutive impact values starting at Event_AddImpact. They are distinct
    /// from Event_AddTargetImpact and Event_DeleteTargetImpact near the top, which hold 11 and 12.
    /// </summary>
    Event_UpdateImpactList,

    //朱雀军团战
    Event_UpdateZhuQueRankList,
    /// <summary>
    /// Second of the two members under the same group comment, at Event_UpdateZhuQueRankList plus
    /// one.
    /// </summary>
    Event_UpdateZhuQueTeamInfo,

    //创建一个新物品（UI效果）
    Event_CreateItemFlyEffect,
    /// <summary>
    /// Shares one comment with Event_CreateItemFlyEffect and is that value plus one.
    /// </summary>
    Event_PlayItemFlyEffect,

    //显示镶嵌小红点
    Event_InlayTabShowRedPoint,

    //退出副本的label
    Event_QuitCopySceneLabel,

    //SetCardGame界面
    Event_SetCardGamePanelTab,

    //检查任务和成就面板的小红点的显示
    Event_CheckAchvPanelHints,

    //继续显示新的成就----如果当前有新手进度达成
    Event_ContinueShowNewAchv,

    //自动战斗特效开启
    Event_ShowAutoCombatEffect,

    //更新
    Event_SetDailyDone,
    Event_SetLevelUpDone,
    Event_SetOnLineDone,
    /// <summary>
    /// The four Done members, from Event_SetDailyDone to this one, share the comment above the
    /// daily member. They hold four consecutive values.
    /// </summary>
    Event_SetSevenDayDone,

    //运营活动，大富翁交互界面红点
    Event_UpdateDiceInfo,
    Event_SetDicePoint,
    /// <summary>
    /// The comment above Event_UpdateDiceInfo also spans Event_SetDicePoint and this member. This
    /// member is the dice-info value plus two.
    /// </summary>
    Event_SetCacheTipItem,

    Event_UpdateFirstGift,
    /// <summary>
    /// Event_UpdateFirstGift and this member stand after a blank line without a comment, as
    /// adjacent values.
    /// </summary>
    Event_UpdateFirstBtn,

    Event_UpdatePayGiftDone,
    Event_UpdateConsumeGiftDone,
    Event_UpdateSignBtnState,
    Event_UpdatePrizeRedPoint,
    Event_CloseFirstEffect,
    /// <summary>
    /// Ends six uncommented members that begin at Event_UpdatePayGiftDone. This member is that
    /// value plus five.
    /// </summary>
    Event_UpdateOperationActivityRedPoint,
    //血脉进阶界面
    Event_ChangeBloodAwaken,
    Event_BloodActive,
    /// <summary>
    /// Event_BloodActive and this member follow Event_ChangeBloodAwaken as its next two values.
    /// </summary>
    Event_BloodCD,

    //聊天相关
    Event_ChatShowEquip,
    Event_ChatShowItem,
    Event_ChatJoinGuild,
    Event_RefreshGuildDinnerQuestion,
    Event_AnswerGuildDinnerQuestion,
    Event_ShowGuildDinnerQuestionUI,
    Event_ShowGuildLuckyPacket,
    Event_ChatSetSpeechState,
    Event_OpenChat,
    /// <summary>
    /// Ends ten uncommented chat members, from Event_ChatShowEquip through this one, numbered in
    /// declaration order.
    /// </summary>
    Event_PlayChatSound,
    //聊天器多任务key
    Event_OpenChatMissionPanel,
    //关闭聊天面板时关闭TIP
    Event_OnMainChatClose,
    //更新聊天红点机制
    Event_UpdateChatRedPoint,
    /// <summary>
    /// Comes after the chat red-point member with no comment, at Event_UpdateChatRedPoint plus one.
    /// </summary>
    Event_CleanChat,
    //更新队伍聊天开关位置
    Event_UpdateTeamChatBtn,

    //pk面板关闭
    Event_ClosePkPanel,
    //模式红名初始化
    Event_InitPkModelName,

    //HP进入场景更新
    Event_UpdateHpByEnterScen,

    //登录结果返回
    Event_SDKLoginSuccess,
    /// <summary>
    /// Directly follows Event_SDKLoginSuccess. Both are distinct from Event_LoginSuccess, which
    /// holds 1, and from Event_LoginSDK and Event_StartSDKLogin, which are declared further down.
    /// </summary>
    Event_SDKLoginFail,

    //CreateRole界面剧情模式选择
    Event_StorySceneSelectAllFalse,
    /// <summary>
    /// Second of the create-role story members, holding the value one above
    /// Event_StorySceneSelectAllFalse.
    /// </summary>
    Event_UpdateStorySceneInfo,

    //更新界面状态
    Event_UpdateMainUIRideBtnState,
    Event_UpdateMainUIFlyBtnState,
    Event_UpdateMainUIFuTiBtnState,
    Event_UpdateMainUIActivityBtnState,
    /// <summary>
    /// Ends five main-UI button-state members that start at Event_UpdateMainUIRideBtnState. This
    /// member is that value plus four.
    /// </summary>
    Event_UpdateMainUIJiFenBtnState,

    //红名积分
    Event_UpateTipIntegral,
    /// <summary>
    /// Follows Event_UpateTipIntegral under the same comment. The Upate spelling in the member
    /// above is the identifier as declared.
    /// </summary>
    Event_RenderTip,

    Event_FindEventUnit,
    /// <summary>
    /// Event_FindEventUnit and this member carry no comment. Event_UpdateNewCurEvent, under the
    /// next comment, is this value plus one.
    /// </summary>
    Event_UpdateCurEvent,
    //联服红名 --- 事件
    Event_UpdateNewCurEvent,
    //情缘
    //更新情缘信息
    Event_UpdateVipPanel,
    Event_VipDayGiftRedPoint,
    Event_UpdatePkState,
    Event_UpdateBloodRed,
    /// <summary>
    /// Event_VipDayGiftRedPoint through this member follow Event_UpdateVipPanel without comments of
    /// their own. This member is the panel value plus four.
    /// </summary>
    Event_CheckPkState,
    //充值消息
    Event_OnOpenRechargeUI,
    Event_UpdateRMBGift,
    Event_ClearRMBGiftRedPoint,
    /// <summary>
    /// Ends four recharge members that start at Event_OnOpenRechargeUI. It is distinct from
    /// Event_OpenRechargeUI, which is declared much later and holds a different value.
    /// </summary>
    Event_BuyRMBGift,

    Event_UpdateNameEffectColor,

    /// <summary>
    /// Spelled with the Evnet prefix as declared, so any code that finds members by the Event_
    /// prefix on their names skips it. Its value is still Event_UpdateNameEffectColor plus one.
    /// </summary>
    Evnet_AddNewObj,

    Event_ShowRedPointOnRealmPanel,
    //阵法
    Event_ShowFormation,
    /// <summary>
    /// Follows Event_ShowFormation. Both are distinct from Event_UpdateTeamShip and its neighbours
    /// higher up.
    /// </summary>
    Event_UpdateFormation,

    //冒险手册
    Event_GetGuideGrowUpData,
    Event_GetGuideGrowUpAward,
    Event_GetChapterGuideGrowUpAward,
    Event_UpdateRealmPanelRoleLevelLimit,
    Event_SwitchToAchievementPanel,
    /// <summary>
    /// Ends six consecutive members that start at Event_GetGuideGrowUpData. This member is that
    /// value plus five.
    /// </summary>
    Event_SwitchToZhuanTelvarelPanel,

    //军团战
    Event_GuildBattleUpdateInfo,
    Event_GuildBattleFlagStateChange,
    Event_RetRequestGuildBattleInfo,
    /// <summary>
    /// Event_GuildBattleFlagStateChange, Event_RetRequestGuildBattleInfo and this member follow
    /// Event_GuildBattleUpdateInfo as its next three values.
    /// </summary>
    Event_GuildBattleEnd,
    //刷新军团战职位信息
    Event_RefreshGuildBattleAssign,
    //军团战时间到响应
    Event_GuildBattleTimeChange,
    //打开军团战界面
    Event_ShowGuildBattleUI,
    /// <summary>
    /// Has no comment and a lower-case battletag in its name. Its value is Event_ShowGuildBattleUI
    /// plus one.
    /// </summary>
    Event_Guildbattletag,
    //时装
    //刷新时装界面数据
    Event_UpdateFittingView,
    //刷新时装信息
    Event_UpdateFittingNode,
    //涂装
    Event_UpdateAvatarDye,
    //播放翅膀强化特效
    Event_WingPanelPlayBreakEffect,
    Event_GoldServerBox,
    Event_SilverServerBox,
    /// <summary>
    /// Ends the three server-box members, in the order gold, silver, putong. They hold consecutive
    /// values after Event_WingPanelPlayBreakEffect.
    /// </summary>
    Event_PutongServerBox,
    //设置宝箱位置
    Event_SetBoxSeat,
    //添加时装经验
    Event_AddAvatarExp,
    //时装缘分分解档次解锁提示
    Event_ShowAvatarDecomposePanel,
    //时装红点刷新
    Event_UpdateAvatarRedPoint,
    //时装升级特效
    Event_ShowAvatarLevelUp,
    //VIP升级特效
    Event_ShowVIPLevelUp,
    //开启特殊时装模块
    Event_ShowSpecialFittingPanel,
    //特殊时装升阶
    Event_FittingLevelUp,
    //打开时装界面(内部)
    Event_OpenFittingUI,
    //特殊时装解锁
    Event_FittingUnLock,
    //关闭拍照
    Event_CloseTakePhotoUI,
    //服务器等级
    Event_UpdateServerLevel,

    //物品使用
    Event_OnItemButtonClick,
    //带来点Boss
    Event_InitBossTips,
    //系统提示
    Event_InitSystemTips,

    Event_ShowMountBtn,
    Event_CloseMountBtn,
    Event_UpdateVitality,
    /// <summary>
    /// Ends four members declared without comments after Event_InitSystemTips. It is distinct from
    /// Event_UpdateVitality directly above and from Event_UpdateMainPropertyVitality near the top.
    /// </summary>
    Event_UpdateMainVitality,

    //小地图
    Event_OpenMiniMapPanel,        //打开小地图界面
    /// <summary>
    /// From Event_OpenMiniMapPanel to Event_CloseAllCSRankPanel, each member carries its own
    /// trailing label. The blank line after Event_OpenGuildDinnerUI does not interrupt the count.
    /// </summary>
    Event_OpenCSRankUI,            //打开副本排行榜界面
    Event_OpenGBRankUI,            //打开世界Boss排行榜界面
    Event_OpenGuildDefenceUI,      //打开军团守卫面板
    Event_OpenGuildGasRefiningUI,  //打开炼气二阶段界面
    Event_OpenGuildDinnerUI,       //打开军团晚宴界面

    Event_ChangeMinMapPanel,       //地图界面不同样式切换
    Event_OpenMiniMapBossScene,    //打开Boss排行榜界面
    Event_GetCSRank,               //副本排行榜数据响应
    Event_UpdateGuildDefence,      //军团守卫数据响应
    Event_OnExitBtnClick,          //排行榜界面退出攻略
    Event_OnAutoExitShow,          //关闭排行榜界面
    /// <summary>
    /// Last of thirteen consecutive map and rank members begun by Event_OpenMiniMapPanel.
    /// </summary>
    Event_CloseAllCSRankPanel,     //关闭所有副本排行榜界面
    /// <summary>
    ///新手引导相关begin
    /// </summary>
    Event_ShowJoyStick,
    Event_HideJoyStick,
    /// <summary>
    /// With Event_HideJoyStick, this is the last member inside the begin and end markers. The three
    /// joystick members there are distinct from Event_ShowJoyStickRoot and Event_CloseJoyStickRoot,
    /// which are declared earlier.
    /// </summary>
    Event_ReleaseJoyStick,
    /// <summary>
    /// 新手引导相关end
    /// </summary>
    Event_CopySceneFinish,
    Event_ShowPropsCompoundMsgBox,      //道具合成
    Event_ShowEquipDecomposeMsgBox,     //装备分解
    /// <summary>
    /// The three message-box members here each carry a trailing label. They follow
    /// Event_CopySceneFinish as its next three values.
    /// </summary>
    Event_ShowStepUpChaiJieMsgBox,      //进阶拆解
    //军团守卫
    Event_UpdateGuildDefenceBattleEndUI,//战斗结束
    //仙盟林
    Event_UpdateTianMengLinCopyEndUI,

    Event_PvPWin,
    /// <summary>
    /// Event_PvPWin and this member are adjacent values with no comment. Their PvP casing differs
    /// from Event_UpdatePvpMoney and the other Pvp members, so a case-sensitive name search must
    /// try both spellings.
    /// </summary>
    Event_PvPLose,

    //积分副本
    Event_IntegralItemBtnClick, //显示按钮

    //打开自动战斗设置图标
    Event_ShowAutoCombatBtn,
    //屏蔽左边菜单响应
    Event_OnMenuOpen,

    /// <summary>
    /// Placed between Event_OnMenuOpen and Event_OnMenuClose, so the menu pair is not adjacent:
    /// Event_OnMenuClose is Event_OnMenuOpen plus two.
    /// </summary>
    Event_IsOpenKaifu,//检查是否开服

    Event_OnMenuClose,

    Event_UpdateTopRightMenu,

    Event_OnGCServerConfigBack,//服务器配置请求返回

    Event_TopRightDropListBtn,//图标功能墙

    Event_InitAutoEquip,
    Event_InitBossAttention,

    Event_ResetExitState, //限时活动退出按钮状态

    Event_OpenFuncInit,

    Event_SetPvpMatchBtnState, //设置竞技匹配按钮状态
    /// <summary>
    /// Adjacent to Event_SetPvpMatchBtnState, and each carries its own trailing label.
    /// </summary>
    Event_SetPvpRewardState, //设置竞技领取按钮状态

    Event_SwitchToAchievementPage,

    Event_UpdateVitatlyLeftList,

    Event_InlayEquip,       //镶嵌物品成功

    Event_UpdateAuctionUnBindGold,

    Event_MinimapAddObjPoint,       //MiniMap增加点
    /// <summary>
    /// The minimap add and remove members are adjacent, with remove one above add.
    /// </summary>
    Event_MinimapRemoveObjPoint,    //MiniMap移除点

    Event_JumpWantSaleUIStep0,      //交易指引，跳转到出售界面下架物品

    Event_CheckTipInvite,   //检查邀请面板
    Event_UpdateInviteList, //更新邀请队列
    Event_UpdateTipInviteList,//通知界面的邀请禽兽信息
    /// <summary>
    /// Ends four invite and tip members that start at Event_CheckTipInvite. This member is that
    /// value plus three.
    /// </summary>
    Event_SetMessageTipSpeed,//设置提示的速度进行时Lt

    Event_CheckTopLeftMenuRedPoint,//检查菜单红点

    Event_WarehouseAddItem,
    Event_WarehouseDeleteItem,
    Event_WarehouseDoubleClick,
    /// <summary>
    /// Ends four warehouse members that start at Event_WarehouseAddItem. They are separate from the
    /// guild warehouse members further down.
    /// </summary>
    Event_WarehouseSizeChange,

    Event_UpdateTowerPanelFirstTimeReward,//更新修罗塔系统面板首次过塔奖励领取状态

    Event_UpdateEquipStone,         //背包装备镶嵌、取出灵珠物品后刷新列表
    /// <summary>
    /// Follows Event_UpdateEquipStone. It is distinct from Event_CheckEquipStrengthenRedPoint and
    /// the other equipment red-point checks declared later.
    /// </summary>
    Event_CheckEquipSetStoneRedPoint,//检查装备镶嵌的红点

    // 大风车展开(什么就不多解释了)
    Event_MiniMapLogicInit,
    // 大风车命格推位置(作用显而易见)
    Event_MiniMapLogicUpdateDestiny,

    // 跨服副本第几阶段
    Event_ConversionsCsStage,
    // 界面关闭时，关闭倒计时刷新
    Event_CsCountDownControl,

    // 开启副本内的任务显示
    Event_OpenCsMissionStage,
    // 触发倒计时开启/关闭
    Event_CsCountDownOpen,
    // 刷新副本的倒计时
    Event_UpdateCopySceneStage,

    Event_SetJuhunPanel,
    /// <summary>
    /// Adjacent to Event_SetJuhunPanel. Juhun above and JuHun here differ in case, and each
    /// spelling is part of its identifier.
    /// </summary>
    Event_SetJuHunTowerHint,

    Event_OpenGuildDefencePanel,
    Event_OpenGuildBattlePanel,
    /// <summary>
    /// Ends three open-panel members that start at Event_OpenGuildDefencePanel. These differ from
    /// the similarly named Event_OpenGuildDefenceUI and Event_OpenGuildGasRefiningUI declared
    /// earlier.
    /// </summary>
    Event_OpenGuildGasRefiningPanel,

    Event_LockSelectButton,     //锁定目标按钮状态刷新  -1表示一个状态切换都不做
    /// <summary>
    /// Distinct from Event_SetInfoToSendMessagePanel higher up. This member is
    /// Event_LockSelectButton plus one.
    /// </summary>
    Event_SetBaseInfoToSendMessagePanel,    //私聊界面获得基本信息


    /// <summary>
    /// Stands alone between blank lines. Its value is Event_SetBaseInfoToSendMessagePanel plus one.
    /// </summary>
    Event_GreenHandDone,

    //刷新显示血条和目标选择按钮
    Event_ShowHpAndSelectTargetBtn,
    /// <summary>
    /// Shares one comment with Event_ShowHpAndSelectTargetBtn, and the two are adjacent values.
    /// </summary>
    Event_ShowBloodBtn,

    //显示 攻击预警
    Event_ShowAttackBtn,

    //显示 技能预警
    Event_ShowSkillBtn,

    Event_UpdateOpenCSBoxReward,

    Event_SetDiamondCompoundPanelActiveTab,
    /// <summary>
    /// Adjacent to Event_SetDiamondCompoundPanelActiveTab. Both are separate from
    /// Event_SetTattooPanelActiveTab, which is declared earlier.
    /// </summary>
    Event_SetDiamondCompoundPanelDiamondId,

    //控制 SystemMenu
    Event_ControlMenuEffect,

    Event_ControlMenuEffect_Blood,

    Event_ControlMenuEffect_FuncPer,

    Event_ControlMenuEffect_ZhanJiaCS,

    /// <summary>
    /// The control-effect members, from Event_ControlMenuEffect to this one, are separated by blank
    /// lines only. They hold five consecutive values.
    /// </summary>
    Event_ControlChangeMainUIEffect,

    Event_UpdateCardShopRefreshInfo,
    Event_UpdateBuyCardPacketResult,
    //装备信息
    Event_EquipListUpdate,
    Event_EquipItemUpdate,
    Event_EquipInfo,
    Event_EquipLeftUpdate,
    /// <summary>
    /// Ends five equipment members that share the comment above Event_EquipListUpdate.
    /// </summary>
    Event_UpdateEquipTag,
    //强化成功
    Event_EquipQHSuccess,

    //开关聊天面板
    Event_ChatWindowControl,
    Event_CloseChatWindow,
    //传话放回后是否显示卡牌主界面
    Event_GetBackToCardMainPanel,

    //关掉vipHp
    Event_CloseHpEffect,
    /// <summary>
    /// Event_CloseHpEffect comes first, and this show member is its value plus one.
    /// </summary>
    Event_ShowHpEffect,

    Event_SceneSoundControl,

    Event_ClosePlacard,//关镶嵌与转移，公告处理
    /// <summary>
    /// From here down to Event_UpdateShenWangLiLian runs the longest stretch without any grouping
    /// comment. Its several hundred members are each numbered purely by position, so inserting one
    /// near the top of it shifts all the rest.
    /// </summary>
    Event_CloseTopPKModelBtn,
    Event_ShowTopPKModelBtn,
    Event_InitFuncPer,
    Event_ShowFuncPer,
    /// <summary>
    /// Event_InitFuncPer, Event_ShowFuncPer and this member are three consecutive values.
    /// Event_InitFuncPerTip follows as the fourth.
    /// </summary>
    Event_CloseFuncPer,
    Event_InitFuncPerTip,
    Event_Update_MsgBox_Info,
    Event_UpdataFindRewardInfo,
    Event_FindTwiceInfo,
    Event_SetFindMaxNum,
    Event_UpdateFindMoneyInfo,
    Event_CheckEquipStrengthenRedPoint,
    Event_ShowHpUsed,
    Event_ShenTongRed,
    Event_InitEndStoryUI,
    Event_PropertyChange,
    Event_StopAllProperty,
    Event_ShowGetExp,
    Event_UpdateStarSky,
    Event_ShowExpByMinute,
    Event_UpdateTianFu,
    Event_ShowResetTianFuPanel,
    Event_InitGuildZhaoJi,
    Event_QuestionSuc,
    Event_UpdateQuestionStage,
    /// <summary>
    /// Event_QuestionSuc, Event_UpdateQuestionStage, this member and Event_UpdateAnswerInfo occupy
    /// four consecutive values.
    /// </summary>
    Event_QuestionEnd,
    Event_UpdateAnswerInfo,
    Event_EquipQHCancel,
    Event_EquipZhuHun,
    Event_PlayBossBoardTween,
    Event_InitBossTargetBoard,
    Event_UpdateBossTargetBoard,
    Event_ShowTargetBossBoard,
    /// <summary>
    /// Adjacent to Event_ShowTargetBossBoard. Both are distinct from Event_ShowTargetInfoBoard and
    /// Event_CloseTargetInfoBoard, which are declared earlier.
    /// </summary>
    Event_CloseTargetBossBoard,
    Event_InitCopyScenePanel,
    Event_InitCardCopyScenePanel,
    Event_InitMopUpPanel,
    Event_InitMopUpNeedUI,
    Event_InitJuHunMopUpNeedUI,
    Event_InitMopUpUI,
    Event_InitBuyCopySceneCountUI,
    Event_UpdateAfterBuyCopySceneCount,
    Event_InitJuLingChallenge,
    Event_OnModelLoadDone,
    Event_ActivityJump,
    Event_SwitchFind,
    Event_UpdateAfterMopUp,
    Event_InitAfterMopUpUI,
    Event_UpdateOffLineReward,
    Event_DiamondLevelUp,
    Event_UpdateGuildWarehouseMoney,
    Event_UpdateGuildWarehouseItem,
    Event_UpdateGuildWarehouseRecord,
    Event_ExitGuildWareManage,
    Event_UpdateDonationEquipList,
    Event_UpdateGuildWarehouseDonationBtn,
    Event_SetCombatUpAllFalse,
    Event_SwitctCombatUpPanel,
    Event_InitCombatUpReward,
    Event_SelectCombatUpItem,
    Event_YingYanOnLevelStart,
    /// <summary>
    /// This trio and the memory-challenge trio below each go start, end, then a rewards update,
    /// giving two runs of three consecutive values.
    /// </summary>
    Event_YingYanOnLevelEnd,
    Event_YingYanUpdateRewards,
    Event_OnMemoryChallengeStart,
    Event_OnMemoryChallengeEnd,
    /// <summary>
    /// Event_OnMemoryChallengeStart plus two, matching the layout of the YingYan trio above.
    /// </summary>
    Event_OnMemoryChallengeUpdateRewards,
    Event_MemoryCardOnClick,
    Event_UpdateXiLianEquip,
    Event_UpdateWishInfo,
    Event_GuildWarehouseCleanUp,
    Event_ShowActivateWingPanel,
    Event_SetChangeRingItem,
    Event_UpdateXiLianList,
    Event_CopySceneShopJie,
    Event_ShopSelect,
    Event_UpdateBossCopySceneInfo,
    Event_RefreshRandomShop,
    Event_RefreshCarnicalTop,
    Event_RefreshCarnicalBottom,
    Event_RefreshNumRandomShop,
    Event_GotoTeamInfo,
    Event_RefreshDailyRecharge,
    Event_GotoTeamPlatform,
    Event_SetScrollViewEnable,
    Event_UpdateBossState,
    Event_UpdateBossAttention,
    Event_AddBossAttention,
    Event_UpdateStarSoulAttr,
    Event_ShowPetSoulPanel,
    Event_SetMopUpLimitAllFalse,
    Event_SetCardLimitAllFalse,
    Event_UpdateMopUpGift,
    /// <summary>
    /// Adjacent to Event_UpdateMopUpGift, just as Event_SetMopUpLimitAllFalse and
    /// Event_SetCardLimitAllFalse above are adjacent.
    /// </summary>
    Event_UpdateCardGift,
    Event_AutoFindTeam,
    Event_CheckUnLockWing,
    Event_UpdateGodEngineryPanel,
    Event_InitGodEnginerySkill,
    Event_UpdateGuaJiSet,
    Event_ShowArtifactUI,
    Event_ShowGetNewArtifactUI,
    Event_ShowAttributeLessUI,
    Event_ShowArtifactUIEffect,
    /// <summary>
    /// Adjacent to Event_ShowArtifactUIEffect, with show first.
    /// </summary>
    Event_HideArtifactUIEffect,
    Event_ArtifactLevelUp,
    Event_ArtifactExpUp,
    Event_SetArtifactRedPoint,
    Event_ShowArtifactLevelUpPanel,
    Event_SelectArtifact,
    Event_SetJumpIdForReturn,
    Event_OpenExpCSUI,
    Event_OpenExpCSOpUI,
    Event_OpenJuHunCSStartUI,
    Event_OpenJuHunCSTowerUI,
    Event_OpenJuHunCSDSUI,
    Event_RefreshBrawlRewardState,
    Event_ShowBrawlCountDown,
    Event_InitStarSoulMessage,
    Event_UpdateMenPiaoCompoundResult,
    Event_UpdateChangeJob,
    Event_EquipStepUpSuccess,
    Event_RuneLevelUp,
    Event_RuneEquip,
    Event_RuneDecompose,
    Event_RuneCompose,
    Event_RuneUpdateRedPoint,
    Event_RuneShowLevelUpPanenl,
    Event_RuneDemount,
    Event_RuneDemountRet,
    /// <summary>
    /// Ends nine rune members that start at Event_RuneLevelUp. Event_RuneEquipOnDecompose and
    /// Event_SpecialRuneChange follow at the next two values.
    /// </summary>
    Event_RuneShowJieUpPanel,
    Event_RuneEquipOnDecompose,
    Event_SpecialRuneChange,
    Event_UpdateRuneExpAndSpar,
    Event_UPdateTreasureShopItem,
    Event_UpdateTreasureWarehouse,
    Event_TreasureItemSelect,
    Event_RunesTreasureItemSelect,
    Event_EquipTreasureItemSelect,
    Event_UpdateTreasureMoney,
    Event_UpdateTreasureValue,
    Event_InitTreasureShowPanel,
    Event_CsShopEChange,
    Event_CollectShopEChange,
    Event_EChangeTreasure,
    Event_EDoubleTreasure,
    Event_ActivityAllPeopleUpdate,
    Event_SetBuyFireWorks,
    Event_RefreshTreasure,
    Event_ShowBestRecord,
    Event_SwitchEncourageType,
    Event_CloseExpSubUI,
    Event_UpdateExpPotion,
    Event_UpdateExpEncourage,
    Event_ClearExpQueue,
    Event_ShowMoNengFeiXuUI,
    Event_UpdateMoNengFeiXuStage,
    Event_PlayXiLianEffect,
    Event_PlayOpenXiLianEffect,
    Event_ChangeJobCopyEndUI,
    Event_ExpCSEndUI,
    Event_GotoCombatSetPanel,
    Event_GotoAutoSellSet,
    Event_CheckXiLianRedPoint,
    Event_UpdateBestDamagePanel,
    Event_ShowBestDamagePanel,
    Event_ShowDamageRankPanel,
    Event_UpdateSettingState,
    Event_UsedBtnOpt_QiLing_Set0,
    /// <summary>
    /// Adjacent to Event_UsedBtnOpt_QiLing_Set0. The next two members use UseBtnOpt rather than
    /// UsedBtnOpt, so these four Set0 and Set1 members use two spellings but hold four consecutive
    /// values.
    /// </summary>
    Event_UsedBtnOpt_QiLing_Set1,
    Event_UseBtnOpt_QiLingItem_Set0,
    Event_UseBtnOpt_QiLingItem_Set1,
    Event_UpdateGodEngineryRedPoint,
    Event_UpdateMissionSectionReward,
    Event_UpdateSection,
    Event_EnQueueActivateWing,
    Event_ClearCopySceneCD,
    Event_UpdateGuildWelfare,
    Event_ShowGuildBoss,
    Event_InitTipSellItem,
    Event_UpdateUseGiftItemTip,
    Event_UpdateGiftItemList,
    Event_FlySectionProcEffect,
    Event_SetCurrentSection,
    Event_ShowSectionRewardEffect,
    Event_OnUIAdapt,
    Event_SelectEnterPanel,
    Event_SelectEnterPanel_NoActivity,
    Event_UpdateShopValue,
    Event_UpdateXianYuRecharge,
    Event_UpdataBloodLevelUp,
    Event_UpdataStarSoulPanel,
    Event_UpdataStarSoulHuanHua,
    Event_UpdataStarSoulLevelUp,
    Event_UpdataPlayLevelUpEff,
    Event_UpdataBloodMis,
    Event_BloodMisOnClick,
    Event_UpdataItemEff,
    Event_OpenBloodMixUp,
    Event_SetMissionListSelect,
    Event_ShowHideLeftMissionPanel,
    Event_ShowLeftMissionPanel,
    Event_ShowCSEvaluetion,
    Event_SetQXGoToBossBtnActive,
    Event_SetQXZhenYingBtnActive,
    Event_MoveCSEvaluetion,
    Event_UpdateShouHuPanel,
    Event_GotoShiZhuangRanSe,
    Event_PlayStarEffect,
    Event_OpenLevelGiftPanel,
    Event_ShowRedPointOnFantacyWingTabBtn,
    Event_SelectTag,
    Event_RunesTreasureRedPoint,
    Event_UnLockNewFuWen,
    Event_AddAndDeleteAutoCombatBtnEffect,
    Event_RefreshMissionRoundReward,
    Event_JumpZuoJiShouHun,
    Event_JumpZuoJiJiNeng,
    Event_ShenQiRenZhuPanel,
    Event_ShenQiRenZhuTag,
    Event_UpdateEquipRed,
    Event_FakeObjLoadOver,
    Event_OnHideFakeObj,
    Event_UpdateSignPanel,
    Event_ShowVipTimeInfo,
    Event_UpdateDropNoticeList,
    Event_UpdatePushItem,
    Event_UpdateVipUIPanel,
    Event_UpdateEnjoyGiftInfo,
    Event_UpdateDailyGiftInfo,
    Event_Update3DView,
    Event_InitSelectGiftPanel,
    Event_InitSelectGiftNumTip,
    Event_InitSelectGiftResultTip,
    Event_UpdateSelectGiftNum,
    Event_InitBuyGiftPanel,
    Event_FuLiPos,
    Event_InitGetSkill,
    Event_SetAnalyzeBtnState,
    Event_SetSkillRootOtherBtnState,
    Event_TreasureWarehouseRedPoint,
    Event_OnClickFindReward,
    Event_UpdateGuildWelfareRed,
    Event_ShenQiRenZhuTagRedPoint,
    Event_ChangeShader,
    Event_GodEngineryEffect,
    Event_UpdateStarSoulRedPoint,
    Event_ReachTheTaskExecutionPoint,
    Event_OnOpenTipWorldBossUI,
    Event_OnOpenTipWorldBossUIWithDel,
    Event_ScenePointChanged,
    Event_BossInfoChanged,
    Event_WorldBossRefresh,
    Event_InitBossInfo,
    Event_UpdateLevelScene,
    Event_OnOpenWorldBossUI,
    Event_ShowWorldBossSelectEffect,
    Event_OpenWorldBossDamagePanel,
    Event_UpdateWorldBossDamage,
    Event_CloseWorldBossRewardIcon,
    Event_RefreshTuTeng,
    Event_QuickExitScene,
    Event_MXYPersonBossRefresh,
    Event_TuTengChange,
    Event_InitActivityItemList,
    Event_CloseProgresSlider,
    Event_ShowXiLianFuBenUI,
    Event_UpdateXiLianFuBenStage,
    Event_ShowMoBaoPanel,
    Event_ShowSkillPanel,
    Event_UpdateMoBaiFlower,
    Event_UpdateMoBaiBomb,
    Event_UpdateKingMessage,
    Event_GetAllDanMu,
    Event_UpdateDanMu,
    Event_SelectKing,
    Event_UpdateActivityMenu,
    Event_UpdatePreActivityMenu,
    Event_UpdateActivityMenuRedPoint,
    Event_OpenZhuanJuHua,
    Event_CloseZhuanJuHua,
    Event_UpdateVIPInvestByBuy,
    Event_UpdateVIPInvestByGet,
    Event_RefreshVIPRedPoint,
    Event_BuyYuanBaoInvest,
    Event_InitYunGou,
    Event_UpdateBuyYunGou,
    Event_UpdateGetYunGou,
    Event_UpdateDemoSubGrid,
    Event_CheckSevenDayRedPoint,
    Event_BottomRightBtnOnClick,
    Event_Update_Common_FunctionOpen,
    Event_CommonUpdateMenuList,
    Event_UpdateBottomMenuRedPoint,
    Event_AvatarPaoPao,
    Event_CloseBottomRightMenuByWorldBoss,
    Event_SetMenuOpenState,
    Event_CloseBottomRightMenuByFly,
    /// <summary>
    /// Declared as EventCheckFuLiRedPoint, with no underscore after Event. It is still
    /// Event_CloseBottomRightMenuByFly plus one.
    /// </summary>
    EventCheckFuLiRedPoint,
    Event_ShowBottomMissionDesc,
    Event_HideBottomMissionDesc,
    Event_GetSkillEffect,
    Event_UpdateEquipCompoundResult,
    Event_UpdateYueKaPanel,
    Event_ClearPathPoints,
    Event_CloseOrOpenNpcPaoPaoRoot,
    Event_ShowStoryPaoPao,
    Event_CloseStoryPaoPao,
    Event_UpdateKaiFuActivity,
    Event_FirstFunOpenTower,
    Event_XiLianRedPoint,
    Event_OpenYuanBaoTouZi,
    /// <summary>
    /// The Plus member has its own value, one above Event_OpenYuanBaoTouZi; it is not a flag
    /// combined with it.
    /// </summary>
    Event_OpenYuanBaoTouZiPlus,
    Event_OpenFireWorks,
    Event_OpenShop,
    Event_OpenShop3,
    /// <summary>
    /// Event_OpenShop, Event_OpenShop3 and this member are consecutive values. No Event_OpenShop2
    /// is declared, and the digits in these names have no bearing on their values.
    /// </summary>
    Event_OpenDrop3,
    Event_InitMiniMapTip,
    Event_UpdateOCTime,
    Event_CheckChongZhoRedPoint,
    Event_CheckXianYuTag,
    Event_XianYuRedPoint,
    Event_YuanBanInestReq,
    Event_ChangeJobSkillTip,
    Event_InitCardInfo,
    Event_UpdateTitleRedPoint,
    Event_UpdateFirstRecharge,
    Event_AddNewJuHun,
    Event_EquipJuHun,
    Event_UnLockJuHunHole,
    Event_JuHunLevelUp,
    Event_UnEquipJuHun,
    Event_JuHunDecompose,
    Event_JuHunCompose,
    Event_ShowJuHunLevelUpPanel,
    Event_UpdateJuHunRedPoint,
    Event_ShowJuHunDecomposePanel,
    Event_JuHunSelectFirstItem,
    Event_SetSelectAllFalse,
    Event_UpdateZhuHun,
    Event_OnZhuHunLevelUp,
    Event_TianFuLevelUp,
    Event_TianFuReset,
    Event_UpdateTowerStageInfo,
    Event_UpdateTowerStageTargetInfo,
    Event_UpdateOwnedAccountList,
    Event_UpdateOwnePlacardInfo,
    Event_UpdateRechargeFirstBuyFlag,
    Event_SkillTipsInit,
    Event_ShowFunctionInit,
    Event_ShowFunctionInitStarSoul,
    Event_InitHunGeTips,
    Event_OpenRechargeUI,
    Event_UndateHunGeInfo,
    Event_UpdateRechargeAndConsumePanel,
    Event_ShowKaiFuJizi,
    Event_ShowShenQiRenZhu,
    Event_CloseSelectHunGe,
    Event_CloseRechargePanel,
    Event_UpdateKaiFuPaiHangRedPoint,
    Event_UpdateOnLineGiftList,
    Event_CancelAutoGodEnginery,
    Event_OnFocusTargetChange,
    Event_JianBao,
    Event_UpdateTianXingBaoGeRecord,
    Event_InitTipTreasurtePlace,
    Event_UpdateTreasurePlaceGift,
    Event_UpdateTreasurePlaceNextLayer,
    Event_UpdateTreasurePlaceMission,
    Event_SetAcvtivityAvatarAllFalse,
    Event_ActivityAvatarBtnOnClick,
    Event_AfterAvatarLevelUp,
    Event_AfterAvatarChangeModel,
    Event_AfterAvatarHideModel,
    Event_AfterAvatarUnLockNewModel,
    Event_XianShiQiangGouItem,
    Event_AddorDeleteShenShouItem,
    Event_EquipShenShouItem,
    Event_QuickUnEquipShenShou,
    Event_SelectShenShou,
    Event_AddShenShouSelectCount,
    Event_StrengthenShenShou,
    Event_UpdateShenShouRedPoint,
    Event_OpenShenShouStrengthenPanel,
    Event_SelectShenShouUnit,
    Event_ShowAddSelectCountPanel,
    Event_ShowAddShenShouSelectCountPanel,
    Event_ShouHuangXiLevelUp,
    Event_ShouHuangXiSkillTip,
    Event_UpdateShouHuangXiRedPoint,
    Event_LadderMatchTimeOut,
    Event_SkillLadderMove,
    Event_UpdateLadderRedPoint,
    Event_UpdateLadderHonorPanel,
    Event_UpdateLadderMission,
    Event_UpdateLadderTargetInfo,
    Event_ShowLadderMainUI,
    Event_CloseLadderMainUI,
    Event_ShowLadderRoundEffect,
    Event_UpdateRoundResult,
    Event_ShowLadderEndUI,
    Event_RestLadderCountTime,
    Event_UpdateLadderRank,
    Event_Start30CountTime,
    Event_InitLadderSeasionPanel,
    Event_OnChangeFlyUI,
    /// <summary>
    /// The digit in this name does not track its value. Event_UpdateChangeJob5RedPoint through
    /// Event_UpdateChangeJob8RedPoint lie much further down, at unrelated positions.
    /// </summary>
    Event_UpdateChangeJob4RedPoint,
    Event_FindRedPoint,
    Event_UpdateEquipGhostItem,
    Event_SetEquipGhostSelectAllFalse,
    Event_UpdateCurGhost,
    Event_UpdateBottomMoney,
    Event_OnGhostLevelUp,
    Event_OnGhostAttrEffectJieUp,
    Event_OnHuLingLevelUp,
    Event_CheckEquipGhostRedPoint,
    Event_UpdateGhostLevelUpRedPoint,
    Event_UpdateCompoundMaterial,
    Event_ShowChangeMenPaiUI,
    Event_OnChangeMenPai,
    Event_OnChangeName,
    Event_SetGuideBeautyVisible,
    Event_ShowRechargeRedPoint,
    Event_CloseCardTipsPanel,
    Event_CloseChapterDetailPanel,
    Event_ShowTelvarelXiXianGouButton,
    Event_TelvarelXiXianGouBuyOK,
    Event_TelvarelXiXianGouAnimator,
    Event_UpdateOppoRewardState,
    Event_UpdateOppoVipInfo,
    Event_UpdateOppoLaunchState,
    Event_ShowHideGongGao,
    Event_UpdateHuanTianShenDianStage,
    Event_WorldCupBetSuccess,
    Event_WorldCupKeyboardSubmit,
    Event_WorldCupKeyboardMaskClick,
    Event_WorldCupHotGameRefresh,
    Event_WorldCupShopRefresh,
    Event_WorldCupRankRefresh,
    Event_WorldCupTabClick,
    Event_WorldCupItemBuySuccess,
    Event_ShowHuanTianShenDian,
    Event_ShowTianDaoShengYuan,
    Event_BenYuanRefreshEquipAndBag,
    Event_BenYuanEquipEffect,
    Event_BenYuanUnEquipEffect,
    Event_BenYuanQiangHuaInit,
    Event_BenYuanItemClick,
    Event_UpdateBenYuanBagList,
    Event_UpdateJieYuanBagList,
    Event_SelectAuctionBagByType,
    Event_BenYuanItemLevelUpSuccess,
    Event_BenYuanStepUpInit,
    Event_BenYuanItemStepUpSuccess,
    Event_TianDaoShengYuanDropBox,
    Event_TianDaoShengYuanRank,
    Event_TianDaoShengYuanPanel,
    Event_ActiveTianDaoShengYuan,
    Event_BenYuanCompoundRefresh,
    Event_TianDaoShengYuanLvl,
    Event_ShouHuChangePanleInit,
    Event_UpdateLingBaoPoint,
    Event_LingBaoUnLockSuccess,
    Event_LingBaoLevelUpSuccess,
    Event_LingBaoQiLingSuccess,
    Event_LingBaoLevelUpInit,
    Event_LingBaoQiLingInit,
    Event_UpdateLingBaoRedPoint,
    Event_ReceiveFuLiDaTingReward,
    Event_UpdateHunLiStage,
    Event_XinHunDaJiPanelType,
    Event_UpdateYaoQingBinKePanel,
    Event_UpdateWedingPeopleMaxNum,
    Event_UpdateMarrySceneValue,
    Event_UpdateYuYueChengGongPanel,
    Event_OpenMarrySceneUI,
    Event_UpdateBinKeGuanLiPanel,
    Event_UpdateMarryExp,
    Event_UpdateMarryMeiShi,
    Event_UpdateBaiTang,
    Event_UpdateXiTangTime,
    Event_UpdateMarryItem,
    Event_CloseMarryPlayer,
    Event_UpdateMarryRedPoint,
    Event_UpdateMarryScene,
    /// <summary>
    /// Ends the long uncommented stretch. The red-bag members below each carry a trailing label.
    /// </summary>
    Event_UpdateShenWangLiLian,

    Event_SetGuildLuckyPacketBtnPos,  //定位军团红包按钮
    Event_SetAcRedBagBtnPos,          //定位首个运营红包按钮
    Event_ShowAcRedBagBtnList,        //显示运营红包按钮列表
    Event_SetAcRedBagNextStartTime,   //设置下个运营红包开启时间
    Event_ShowAcRedBagEffect,         //显示运营红包特效
    Event_StopAcRedBagEffect,         //隐藏运营红包特效	
    Event_ShowTipAcRedBag,            //发红包tip
    /// <summary>
    /// Last of eight red-bag members from Event_SetGuildLuckyPacketBtnPos, numbered in order.
    /// </summary>
    Event_PlayAcRedBagBtnItemBaoDian, //运营红包左下角爆点动画
    /// <summary>
    /// 神兽相关
    /// </summary>
    Event_OnShengLingUnLock, //神兽解锁
    Event_OnShengLingLevelUp,//神兽升阶段
    Event_OnShengLingJieLvlUp,//神兽升斩妖阶级
    Event_ShowShengLingPanel, //主界面显示神兽界面
    Event_UpdateShengLingRedPoint,
    Event_InitShengLingSpecial, //神兽入口界面数据
    /// <summary>
    /// The summary above Event_OnShengLingUnLock heads this run. The blank line after this member
    /// does not interrupt the numbering.
    /// </summary>
    Event_UpdateShengLingBossList,//更新神兽BOSS列表

    Event_SetShengLingTarget, //设置神兽的目标信息
    /// <summary>
    /// Event_SetShengLingTarget and this member continue after Event_UpdateShengLingBossList, so
    /// the group spans nine consecutive values.
    /// </summary>
    Event_InitShengLingAllDropList, //神兽BOSS掉落数据

    Event_QiLingQH_Step_0,
    /// <summary>
    /// Spelled Evnet as declared, so a lookup by the Event_ name prefix misses it. Its value is
    /// still Event_QiLingQH_Step_0 plus one.
    /// </summary>
    Evnet_QiLingQH_Step_1,
    Event_SanShengQH_Step_0,
    Event_SanShengQH_Step_1,
    Event_ShengLingJie_Step_0,
    /// <summary>
    /// The _Step_0 and _Step_1 suffixes are names only. The six step members hold six consecutive
    /// values from Event_QiLingQH_Step_0.
    /// </summary>
    Event_ShengLingJie_Step_1,

    //界魂
    Event_AddJieSoulStone,

    Event_JieYuanRefreshEquipAndBag,
    Event_UpdateJieYuanPoint,
    Event_JieYuanLevelUpSuccess,
    Event_JieYuanDecomposeSuccess,

    Event_ShowCardCompoundDlg,

    //2017.12.27 UIScrollBase
    Event_SwitchServer,

    Event_UpdateDuoMaoMaoInfo, //更新多么么界面信息
    Event_UpdateDuoMaoMaoPanel, //更新多么么界面
    /// <summary>
    /// Despite its name it is an ordinary member. Its value is Event_UpdateDuoMaoMaoPanel plus one,
    /// not 0 like Event_NONE.
    /// </summary>
    Event_ClearEvent,

    //佩饰
    Event_UpdatePeiShiCompoundInfo, //锻造佩饰铸成成功后的事件
    /// <summary>
    /// Declared without a label inside the PeiShi group, between Event_UpdatePeiShiCompoundInfo and
    /// Event_InitPeiShiPanel, so the PeiShi members around it are not contiguous.
    /// </summary>
    Event_JieYuanCompoundRefresh,
    Event_InitPeiShiPanel,
    Event_OnPeiShiSiftUpdate,
    Event_SetSelectPeiShi, //设置选中的佩饰，仅在打开的时候生效
    Event_OnPeiShiHeadChange,  //佩饰界面头像变化
    Event_OnPeiShiChatChange,  //佩饰聊天变化
    Event_OnPeiShiLvUpUpstae,  //佩饰升阶

    Event_InitTempCobat,           //创建日志内容 请求战斗细节

    Event_UpdateSealCopyEndPanel,//仙盟林结算面板
    Event_OpenSealCSUI, //仙盟林副本打开界面
    Event_CloseSealSubUI, //仙盟林副本关不面板
    /// <summary>
    /// The four Seal members, from Event_UpdateSealCopyEndPanel to this one, hold four consecutive
    /// values.
    /// </summary>
    Event_SwitchSealEncourageType, //仙盟林副本关不面板

    Event_UpdateTeZhiBag,
    Event_UpdateTeZhiComponent,
    Event_InitTeZhiQiangHua,
    Event_OnTeZhiLevelUp,

    Event_InitTeZhiSkillTip,   //特质 tips
    Event_SelectTeZhiFenJieItem,

    Event_CheckTeZhiFenJieRedPoint,
    Event_CheckTeZhiBagRedPoint,
    /// <summary>
    /// Event_CheckTeZhiFenJieRedPoint, Event_CheckTeZhiBagRedPoint and this member are three
    /// adjacent values.
    /// </summary>
    Event_CheckTeZhiRedPoint,

    Event_CheckZhuanTelvarelRedPoint,
    Event_CheckPeiYangRedPoint,
    Event_CheckHuanHuaRedPoint,

    Event_UpdateZhuanTelvarelItem,
    Event_ResetZhuanTelvarelList,
    Event_SetSelectZhuanTelvarelItem,
    Event_SelectZhuanTelvarelFenJieItem,
    Event_UpdateZhuanTelvarelCost,
    Event_OnItemZhuanTelvarelClick,
    /// <summary>
    /// Ends seven ZhuanTelvarel members that start at Event_UpdateZhuanTelvarelItem.
    /// Event_UpdateZhuanTelvarelDownRedPoint, after the TeZhi point member, is not part of this
    /// run.
    /// </summary>
    Event_OnItemZhuanTelvarelResetClick,

    Event_UpdateTeZhiPoint,        // 更新特质
    Event_UpdateZhuanTelvarelDownRedPoint, // 特质转精相关的红点

    //祝福
    Event_OnOpenWorldServerUI,
    Event_Blessing,
    Event_BlessingTips,
    Event_BlessingRed,
    Event_ExpBlessingRedPoint,
    Event_MainBlessingRed,
    Event_SetSealEffect,
    Event_BlessingRoleRed,
    /// <summary>
    /// Ends nine members under the group comment above Event_OnOpenWorldServerUI. This member is
    /// that value plus eight.
    /// </summary>
    Event_UpdateShenWangYouLeChangStage,

    //命格
    Event_UndateMingGeInfo, // 命格信息
    /// <summary>
    /// Sits between two MingGe members, so Event_CloseSelectMingGe is Event_UndateMingGeInfo plus
    /// two. The Undate spelling above is part of that identifier.
    /// </summary>
    Event_UpdateChangeJob5RedPoint,
    Event_CloseSelectMingGe,//关闭命格选中面板
    Event_InitMingGeTips,   //命格 tips
    Event_InitMingGeAllAttrTips,
    //千层幻塔
    Event_UpdateQianFaRank,
    Event_UpdateQianFaBoss,
    Event_ShowChiJiMainUI,
    Event_CloseChiJiMainUI,

    Event_InitKuaFuChiJi,
    Event_KuaFuChiJiStart,
    Event_UpdateChiJiGameStage,
    Event_InitChiJiEndPingJiaInfo,
    Event_ChiJiRuMoTime,
    Event_UpdateChijiSuoQuan,
    Event_UpdateQianFaStage,
    /// <summary>
    /// Ends eight members that start at Event_InitKuaFuChiJi. QianFa members also appear above and
    /// below this run, so the QianFa names are split across three places.
    /// </summary>
    Event_CloseChiJiUI,

    Event_OnOpenStarSoulSkill,
    /// <summary>
    /// Adjacent to Event_OnOpenStarSoulSkill. Both are separate from the star-soul members near the
    /// top.
    /// </summary>
    Event_OnLearnStarSoulSkill,

    Event_UpdateQianFaEndPanel,
    Event_CleanQianFaStage,
    Event_ShowQianFaSceneUI,
    Event_ChijiTips,
    Event_ShowEmotinTip,
    /// <summary>
    /// Event_ShowEmotinTip and this member follow Event_ChijiTips. Emotin is the identifier's
    /// spelling.
    /// </summary>
    Event_GetEmotion,
    //仙盟林守护
    Event_UpdateShouHuInfo,
    Event_InitDonationEquipList,
    /// <summary>
    /// Completes three members under the comment above Event_UpdateShouHuInfo.
    /// </summary>
    Event_SetGongChengOpen,
    //炼金城
    Event_UpdateGoldEndPanel,
    //吸脸
    Event_UpdateXiLianEndPanel,
    //Faceplant
    Event_SelectKneadFaceItem,
    Event_SelectKneadFaceItemShow,

    Event_SelectKneadFaceSelectItem,
    Event_ChangeKneadFaceData,
    Event_ChangeClothing,
    Event_ChangeInitClothing,
    Event_ChangeEyeBrow,
    Event_ChangeTatto,
    Event_ChangePupilColor,
    Event_ChangeLip,
    Event_ChangeEye,
    Event_BackCreateRoleUI,
    Event_ChangeKneadFaceTitleText,
    Event_SaveKneadFaceDataOnServer,
    Event_ChangeFaceMesh,
    Event_KneadFaceItem,
    Event_KneadFaceItemSaveStartState,
    /// <summary>
    /// The KneadFace save and reset start-state members are adjacent, with save first.
    /// </summary>
    Event_KneadFaceItemResetStartState,
    Event_KneadFaceSetPrefab,
    Event_Pillar_Rising,
    Event_AxeEffect,

    Event_CloseTheurgySetting,
    /// <summary>
    /// Adjacent to Event_CloseTheurgySetting; the two stand apart after a blank line.
    /// </summary>
    Event_CloseKneadFaceRoot,

    Event_LoadedFaceModel,
    Event_BigSkillShowTime,

    //钻石
    Event_OnDiamondTabSelect,
    Event_SelectDiamondTab,
    /// <summary>
    /// The three diamond-tab members from Event_OnDiamondTabSelect hold consecutive values.
    /// </summary>
    Event_SetDiamondTabRedPoint,

    //屏蔽环境
    Event_SelectShutWeatherMgr,
    Event_SetWeatherSystemState,

    Event_UpdateLevel2PwdPanel,

    //获得新翅膀
    Event_ShowGetNewModelUI,
    //右下角聊天界面任务动态显示
    Event_OpenChatMissionPanelInFriendUI,
    //钻石特效开关
    Event_ShowDiamondEffect,

    Event_UpdateFirstRechargeBtn,   //首充CD刷新
    Event_UpdateFirstRechargeUIModel,   //立即领奖按钮Model
    Event_UpdateBOSSInvestPanel,    //BOSS投资

    Event_ResetRuneTreasureEffect,  // 重置宝箱特效状态

    /// <summary>
    /// Trailing labels cover this run from Event_UpdateFirstRechargeBtn. The blank lines between
    /// the members do not change the count.
    /// </summary>
    Event_SetMissionTypeSelect,        //设置选中任务列表类型
    //场景变化
    Event_SceneChange,
    //回登陆界面
    Event_Back2Login,

    Event_LoginSDK,

    Event_OnChangeFunctionOpen,
    //福利设置指引按钮
    Event_ShowFuliSign,
    Event_ShowLevelGift,

    Event_SetUiModelFalse,
    //设置创建角色界面上的UI强制设置不允许隐藏
    Event_MoveSpecialForCreateRoleUICanSetTime,
    /// <summary>
    /// Its move counterpart, Event_MoveSpecialForCreateRoleUICanSetTime, sits directly above,
    /// making this that value plus one.
    /// </summary>
    Event_ResetMoveSpecialForCreateRoleUICanSetTime,
    //重置挂点高度
    Event_ResetGuaDianForRotateCamera,

    //快速换装
    Event_UpdateQuickChangeEquip,
    Event_UpdateUnlockQuickChangeEquip,

    Event_UpdateEquipQuickChangeItemUnlock, //更新快速换装Item解锁状态
    /// <summary>
    /// Event_UpdateEquipQuickChangeItemUnlock and this member follow the two quick-change members
    /// after a blank line. This member is therefore Event_UpdateQuickChangeEquip plus three.
    /// </summary>
    Event_ShowEquipQuickChangeItemUnlockTip,

    // 图鉴
    Event_InitCardTrainInfo,    //卡牌详细
    Event_UpdateCardTrainInfo,

    Event_UpdateJiBanTableItemInfo, //更新羁绊Item面板
    /// <summary>
    /// Follows Event_UpdateJiBanTableItemInfo as its next value. Event_UpdateJiBanPanel, under the
    /// following comment, is one above this member.
    /// </summary>
    Event_UpdateJiBanTableItemBtn,  

    //卡牌合成器
    Event_UpdateJiBanPanel, //更新羁绊界面

    //卡牌
    Event_ShowRedPointForCardPanel,         //显示 卡牌版卡组扩充界面 上面的小红点
    Event_UpdateCardExpanedTabRedPoint,     //更改对应标签小红点显示
    Event_UpdateCardExpanedMoney,           //更新链接技能界面的货币

    Event_UpdateBookItemChain, //更新卡牌图鉴 套装的对应物品的链接状态

    Event_UpdateCardGamePanel, //更新卡牌版主界面 卡组信息( 加血、套装、链接技能开启状态 )

    //卡牌
    Event_UpdateLockExpandPanel,        //更新卡牌版 解锁界面
    Event_UpdateUnLockExpandPanel,      //更新卡牌版 已经解锁的界面
    Event_UpdateLockExpandItem,         //更新卡牌版 解锁某个物品....对应Item选项变化
    /// <summary>
    /// Ends four card-expand members that start at Event_UpdateLockExpandPanel.
    /// </summary>
    Event_CardExpandIDecomposeSuccess,  //更新卡牌版 分解物品位置

    Event_BuyItemSuccess,
    Event_RefreshShopBtn,
    Event_KeyBoardValueChange,
    Event_PicturePuzzle,
    //获取新的题目
    Event_GetQuestionData,
    Event_UpdateDaTiAnswerInfo,
    Event_UpdateDaTiRankInfo,
    Event_UpdateLevel2PwdSelectUIType,
    /// <summary>
    /// Adjacent to Event_UpdateLevel2PwdSelectUIType. Both are distinct from
    /// Event_UpdateLevel2PwdPanel, which is declared earlier.
    /// </summary>
    Event_Level2PwdRet,

    //蜕凡相关
    Event_TheInherit,   //蜕凡副本结算界面
    Event_UpdateInheritMission, //默认的右侧任务
    Event_UpdateInheritEnterState,  //更新蜕凡入口状态

    Event_ShowRechargeBtn,  //显示充值按钮
    /// <summary>
    /// Follows Event_ShowRechargeBtn, and each carries its own trailing label.
    /// </summary>
    Event_UpdateTipUpBtns,  //根据右上按钮状态刷新

    //左下角配合右上角提示内容的相关处理
    Event_SetBottomDescDel,

    Event_BossCopySceneItemSelect,

    /// <summary>
    /// Holds a different value from Event_CheckAllRedPoint, which is declared far above. The suffix
    /// makes a new member, so the two names never compare equal.
    /// </summary>
    Event_CheckAllRedPoint_RightNow,    //直接检测所以红点  
                                        //-- UpdateLevel的时候会异步刷新红点，滑动到相应地点会刷新一下....目前发现的问题是---从npc副本回到正常的场景，副本入口红点不会刷新，会在UpdateLevel刷新红点之前刷新The
    Event_CheckOtherMissionIsNull,  //检测是否其他任务面板为空，需要隐藏右侧任务面板

    Event_UpdateCurSelectedMissionDiamondId,    //更新任务面板当前处于选中状态下的ItemID
    Event_UpdateGuildDinnerStagePanel,
    /// <summary>
    /// Event_UpdateGuildDinnerStagePanel and this member follow the mission diamond member without
    /// a group comment.
    /// </summary>
    Event_UpdateGuildDinnerStageCount,

    //属性红点显示
    Event_AttrTabShowRedPoint,

    Event_FlowerUIOpen,
    Event_FlowerRetOpen,
    Event_GetFlowerOpen,
    Event_ShowSpecialTipItem,
    /// <summary>
    /// Ends five uncommented members that start at Event_FlowerUIOpen. This member is that value
    /// plus four.
    /// </summary>
    Event_OnOpenBatchTip,

    Event_SwitchPanel,      //切换主界面
    Event_ChangeTelvarelXiXianGouYPos, //改变精选限购的y坐标

    Event_SwitchEquipPanelSelect, //点击主界面左三按钮

    //背景图片加载完成
    Event_OnSceneLoadEnd,
    Event_UpdateDingShiBaoXiang,    //定时宝箱

    //巅峰赛相关
    Event_InitXinRuiSeasonPanel,
    Event_UpdateXinRuiRank,

    //宗神殿
    Event_UpdateZhongShenDianPanel,

    //分析协议
    Event_UpdateAnalyzeItemState,      //更新分析Item面板
    Event_LadderResetTargetHp,          //重置对阵目标Hp
    /// <summary>
    /// The three analyze members each carry a trailing label and sit consecutively from
    /// Event_UpdateAnalyzeItemState.
    /// </summary>
    Event_UpdateAllTargetAnalyzeItem,   //四场比赛更换视角

    //会员充值
    Event_SetRechargeTipsLabel,     //设置充值提示
    Event_ShowFunctionQiPao, //触发功能气泡提示

    Event_FirstRechargeData,    //首冲主界面数据更新

    //问卷调查协议
    Event_SurveyOptionClick,             //选择问题，预留
    Event_SurveyAnswerReply,             //回复问题答案
    Event_SurveyGetReward,               //获得奖励
    Event_SurveyInputSelect,             //输入框选择
    /// <summary>
    /// Declared as EventCheckSurveyRedPoint, with no underscore. It is still the next value after
    /// Event_SurveyInputSelect.
    /// </summary>
    EventCheckSurveyRedPoint,

    Event_PurchaseAndRestitut, //重抽

    //灵纲协议
    Event_LingGangTabRedPoint,   //主界面灵纲红点
    Event_LingGangValueChange,      //灵值变化
    Event_UpdateTargetLingGang,  //灵纲快捷显示
    Event_UpdateLingGangModelShow,      //灵纲mode显示
    Event_AddLingGangExp,   //灵纲吞噬
    Event_LingGangLevelUp,  //灵纲升级
    Event_UpdateLingGangCombat,  //灵纲战斗力
    Event_LingGangDecompose,        //灵纲分解
    Event_LingGangStepLevelUp,      //灵纲进阶
    Event_LingGangSkillLevelUp,     //灵纲技能升级
    Event_LingGangSkillReset,       //灵纲技能重置
    Event_LingGangFenJieSuccess,//灵纲分解
    /// <summary>
    /// Ends thirteen LingGang members that start at Event_LingGangTabRedPoint. Two more LingGang
    /// members follow under the next comment, at the next two values.
    /// </summary>
    Event_UpdateLingGangZhiYuanRedPoint, //更新灵纲支援红点

    //累充界面相关处理
    Event_LingGangAccPageRefresh, //累计充值
    Event_LingGangXLingLvUp,      //灵纲洗炼

    //虚灵仙阵
    Event_XuLingXianZhen,   //开始
    Event_XuLingXianZhenBossEnter,  //boss出现
    Event_XuLingXianZhenBossEnterTip,//boss出现提示
    Event_XuLingXianZhenBossLeave,  //boss离开
    /// <summary>
    /// Ends five members that start at Event_XuLingXianZhen. The boss enter, enter tip and leave
    /// members sit between the start member and the end-panel member.
    /// </summary>
    Event_XuLingXianZhenEndPanel,   //结算面板

    Event_UpdateStrengthenEquipInfo,
    Event_OnClosePlacardUI,			//关闭自动寻路 和 PlacardUI

    Event_MondayLuckDrawMissionUpdate, //周年运营更新任务进度
    Event_MondayLuckDrawItemsUpdate,   //周年运营抽取物品成功
    Event_InitMondayLuckDrawShowPanel, //打开抽取面板
    Event_MondayLuckDrawRollItem,      //滚动物品选择动画
    Event_UpdateMLDNoticeList,
    /// <summary>
    /// The MondayLuckDraw members run from Event_MondayLuckDrawMissionUpdate to here, with
    /// Event_UpdateMLDNoticeList among them. They continue after a blank line with the two NewIcon
    /// members.
    /// </summary>
    Event_MondayLuckDrawRollFail,      //抽取OR重抽 失败

    Event_MondayLuckDrawRollNewIcon,
    /// <summary>
    /// Last MondayLuckDraw member, at Event_MondayLuckDrawMissionUpdate plus seven.
    /// </summary>
    Event_MondayLuckDrawSelectItemNewIcon, //周年运营抽取/刷新物品 刷新new图标状态

    /// <summary>
    /// Distinct from Event_LoginSDK and Event_SDKLoginSuccess, which are declared earlier. It is
    /// Event_MondayLuckDrawSelectItemNewIcon plus one.
    /// </summary>
    Event_StartSDKLogin,

    Event_UpdateGuildWarehouseBagSizeShow,

    //大乱斗-金庸
    Event_UpdateJinYongData,
    Event_StopJinYongData,

    //大乱斗-运购
    Event_YunGouResetRewardShowPanel,

    //运购换主界面
    Event_YunGouSwitchPanel,

    //天气宝箱转场
    Event_SpecialBeginWeatherToMOV,
    /// <summary>
    /// The begin and final weather members are adjacent, with begin first.
    /// </summary>
    Event_SpecialFinalWeatherToMOV,
    //天降猎宝初始化面板
    Event_InitHunJiangXunBaoPanel,
    //天降猎宝展示面板
    Event_ShowHunJiangXunBaoItem,
    //天降猎宝开始
    Event_ShowTreasureShowPanel,
    /// <summary>
    /// Has no comment and follows Event_ShowTreasureShowPanel. It is the last of four members
    /// starting at Event_InitHunJiangXunBaoPanel.
    /// </summary>
    Event_ShowHunJiangXunBaoFreeCount,

    //命运协议
    Event_DestinyClickObj,//命运功能点击魂卡
    Event_DestinyBloodUpdate,//命运功能血脉信息更新
    Event_DestinyBloodRedPoint,//设置红点
    Event_DestinyHideTab,//命运功能切换menu
    //手机端显示
    Event_DestinyNatalChartRedPoint,//设置命盘红点
    Event_DestinyNatalUpdateLevel,
    Event_DestinyNatalUnLock,
    Event_DestinyTemperLevelUp,
    Event_DestinyCultureLevelUp,
    Event_DestinyUpdateRedPoint,
    Event_DestinyInitRedPointFunc,
    Event_DestinyMainUIRedPoint,
    Event_DestinyUpRedPoint,
    Event_DestinyUpdateCombat,
    Event_DestinyHideOtherUI,
    Event_DestinyStoryEnd,
    Event_DestinyGalaxyStoryEnd,
    Event_DestinyGalaxyUnlock,
    Event_DestinyCuiLianTipsBtnClick,
    Event_DestinyCloseTips, // 命运相关界面小面板关闭显示主命运界面

    Event_DestinyCloseCommonItemTips,
    /// <summary>
    /// The Destiny members from Event_DestinyClickObj run to here. The comments and the blank line
    /// inside the run only label members and do not restart the count.
    /// </summary>
    Event_DestinyTemperRedPoint,

    //活动彩蛋面板
    Event_UpdateEasterEggPanel,
    //运购上一片中间面板的倍数刷新
    Event_UpdateLastYunGouOnLastPanel,

    Event_DestinySpiritUnlock,
    /// <summary>
    /// Destiny members resume here after two other groups. Event_DestinySpiritUnlock and this
    /// member are not contiguous with Event_DestinyTemperRedPoint.
    /// </summary>
    Event_DestinySpiritStoryEnd,

    //境界红点刷新
    Event_RealmRedPoint,
    Event_SwitchToChapterTabInRealm,
    /// <summary>
    /// Event_SwitchToChapterTabInRealm and this member follow Event_RealmRedPoint as its next two
    /// values.
    /// </summary>
    Event_JumpToCurentChapter,

    //太古遗宝
    Event_UpdateTargetJalsaBexYiBaoItem,
    Event_OnJalsaBexYiBaoItemMissTime,

    //礼包
    Event_UpdateIapGiftUI,

    //开服幸运抽卡 - 抽奖界面数据更新
    Event_InitLuckyRollShowPanel,
    /// <summary>
    /// The NoType member has its own value, one above Event_InitLuckyRollShowPanel.
    /// </summary>
    Event_InitLuckyRollShowPanelNoType,
    //开服幸运抽卡 - 单抽
    Event_StartOneRoll,
    //开服幸运抽卡 - 十连抽
    Event_StartTenRoll,
    //开服幸运抽卡 - 直接打开幸运之章界面
    Event_OpenLuckyRoll,
    //开服幸运抽卡 - 点击神器认主开服活动
    Event_OpenShenQiRenZhuTip,
    /// <summary>
    /// Has no comment and follows Event_OpenShenQiRenZhuTip. Event_OpenKaiFuActivityZheKouShop,
    /// after a blank line, is the next value.
    /// </summary>
    Event_OpenKaiFuActivityTip,

    Event_OpenKaiFuActivityZheKouShop,

    //Begin 首杀排行榜--------------
    Event_UpdateBossFirstKill,                      //网络去查询首杀排行榜
    Event_UpdateBossFirstKillTabRedPoint,           //切换挂机设置 或推荐挂机设置 标签页
    Event_InitBossFirstKillLikeOpen,                //服务器发消息给客户端锁定别人点赞按钮
    /// <summary>
    /// The four first-kill members between the begin and end markers hold four consecutive values
    /// from Event_UpdateBossFirstKill.
    /// </summary>
    Event_InitBossFirstKillLikeTimeOut,             //到时间了服务器通知客户端解锁点赞按钮
    //End --------------- 首杀排行榜


    //组队任务
    Event_HideMissionTeamUI,
    Event_ShowMissionTeamUI,
    /// <summary>
    /// Event_ShowMissionTeamUI and this member follow Event_HideMissionTeamUI as its next two
    /// values.
    /// </summary>
    Event_ShowMissionPanelByTween,
    //活动菜单
    Event_UpdateCommonActivityMenu,//更新快捷活动菜单
    //迁移数据以后
    Event_SetGetPathItemTuiJianState,
    Event_CheckTuiJianStateAfterBuyItem,

    //运营活动--七星召唤
    Event_RefreshSevenStarEnterBtn,     //刷新活动入口按钮
    Event_RefreshSevenStarUI,       //刷新活动主界面
    Event_RefreshSevenStarBtnItem,  //刷新按钮
    Event_RefreshSevenStarSelectBtn,    //用最后翻牌数据刷新选择物按钮
    /// <summary>
    /// Last of five SevenStar members from Event_RefreshSevenStarEnterBtn, each with its own
    /// trailing label.
    /// </summary>
    Event_SevenStarTabShowRedPoint,     //七星召唤相关红点

    Event_BreakDestinyCopySceneCollectCameraAnim,
    Event_DestinyCopySceneCollectCameraAnimOnEnd,

    Event_UpdateYunGouQiangGouCount,

    Event_UpdateRenewShouHu, //守护自动续费
    
    /// <summary>
    /// Stands alone with a trailing label. The blank and whitespace-only lines around it leave it
    /// at Event_UpdateRenewShouHu plus one.
    /// </summary>
    Event_ArtifactSwitchLevelUpPanel, //更改神器hud面板
   
    //藏影幻城 数据更新
    Event_QianKunDuoBaoData,
    //道具不足＋前往获取－消息
    Event_UpdateNeedItemInformation,
    //显示获得卡牌界面
    Event_ShowCardTreasureResult,
    
    
    //十二生肖
    Event_UpdateCardRankData,//刷新排行数据
    Event_UpdateCardRankRedPoint,//刷新排行奖励红点
    Event_CardChangeTabToFanPai,//切换到翻牌界面
    Event_UpdateCardJiBanGetReward,//刷新领取奖励状态
    Event_UpdateCardJiBanRedPoint,//更新羁绊选项卡红点
    /// <summary>
    /// The six members from Event_UpdateCardRankData to this one hold consecutive values.
    /// </summary>
    Event_UpdateCardFanPanState,//更新翻牌状态

    //军团灵气
    Event_UpdateGuildGasRefiningStage,//刷新灵气数据
    Event_RequestGuildGasRefiningRank,//请求灵气排行榜
    Event_HideGuildGasRefiningUI,//隐藏
    Event_GuildGasRefiningCountDown,//开启倒计时
    /// <summary>
    /// Adjacent to Event_GuildGasRefiningCountDown, with the start member first.
    /// </summary>
    Event_HideGuildGasRefiningCountDown,//结束倒计时
    /// <summary>
    /// Has no comment, at Event_HideGuildGasRefiningCountDown plus one.
    /// </summary>
    Event_UpdateBagEffectQueue,

    Event_PlayBigSkillEffect, //播放大招
    Event_CloseBigSkilEffect,  //关闭大招
    Event_PlaySnapShotEffect, //播放大招
    /// <summary>
    /// The play, close and snapshot effect members and this member run consecutively from
    /// Event_PlayBigSkillEffect.
    /// </summary>
    Event_OnAuctionPasswordUIOpen, //成功打开交易安全锁面板

    Event_OpenSkillEffectRoot,//主界面大招相关
    Event_CheckTunShiEvent,//主界面 窗口监测

    Event_RecyleActivityMenu, //限时活动快捷退出 防误触

    Event_AddTopRightFirstOpenDataId,    //开服优化，存储首次打开功能界面添加到动态菜单前端系统数据
    //灵宠优化
    Event_UpdateStarSoulAddExpIcon,

    Event_UpdateInfoAfterLingBaoDecompose,//界灵吞噬完成
    Event_AddNewPassiveSkill,   //获得了新的被动技能
    
    Event_UpdateMarryGiftPanelInfo,     //求婚界面数据更新侧边栏
    Event_UpdateMarryXinWuData,         //求婚数据
    Event_OnceShoutTeamTarget,
    /// <summary>
    /// Event_OnceShoutTeamTarget sits inside this Marry run. That makes this member
    /// Event_UpdateMarryXinWuData plus two, not plus one.
    /// </summary>
    Event_UpdateMarryCopyScenePanelInfo,//喜堂进度

    Event_UpdateMarryTestIconPanel,
    Event_UpdateMarryFubenEndPanel, //喜堂副本结算界面
    Event_UpdateMarryTabRedPoint, //刷新红点
    Event_UpdateMarryInfoPartnerInfo,//更新结婚界面伴侣信息
    Event_UpdateMarryShopItemList,//组队任务完成任务
    Event_UpdateMarryMissionItemList,//组组队任务完成任务
    
    Event_ShowYinYuanPanelBtn, //结婚申请界面小红点
    //远古秘境 - 限时职业
    Event_CoinSelectSceneEndPanel,
    Event_UpdateCoinSceneEndPanel,      //时魔面板数据更新
    Event_UpdateShenTongSelect,

    Event_OpenChatRobot,
    //远古秘境 - 星际争霸
    Event_SetDymaticSceneEffect,
    Event_SetDymaticSceneEffectBoss,
    /// <summary>
    /// Event_SetDymaticSceneEffect, its Boss variant and this member hold three consecutive values.
    /// </summary>
    Event_RemoveMonsterLine,

    //GM手动自动拾取界面
    Event_UpdateAutoEquipUIAfterDeletItem,

    //秘境副本
    Event_InheritBtnOnClick,
    Event_ResetInheritBtn,

    Event_PlaySnowEffectInBingPoYuan,
    Event_PlayDestinyCopySceneCameraEffect,//移动摄像头讲话
    Event_SetProgressBarShowByDestinyCopyScene,

    Event_MoveSpecialForMainUICanSetTime_DestinyCopyScene,
    Event_MoveSpecialForMainUIEnd_DestinyCopyScene,

    Event_UpdateRealmPracticePanel,
    Event_UpdateRealmPracticeRedPoint,

    Event_AcTreasHuntCheckAndAddShowHunt,//成就分享界面
    Event_AcTreasHuntCheckAndAddShowHuntEnter,//成就分享界面
    /// <summary>
    /// The GC_ inside this name is part of the identifier. The member is numbered like any other,
    /// one above Event_AcTreasHuntCheckAndAddShowHuntEnter.
    /// </summary>
    Event_GC_BuyAncientSealShop, //购买商品成功返回
    Event_GC_BuyAncientSealShopCostItem,//返回消耗物品和数量
    Event_AcTreasHuntCheckIsExitPoint,//检测阵法是否有红点
    Event_GC_RewardAncientSeal,//开启阵法成功回调
    Event_AcTreasHuntItemExplosionEffect,//开启阵法成功回调
    Event_AcTreasHuntSetRedShow,//世界传送现在限购宝箱红点
    /// <summary>
    /// AcTreasHunt and GC_ members interleave in declaration order, so the AcTreasHunt names are
    /// not contiguous. This member is Event_AcTreasHuntSetRedShow plus one but
    /// Event_AcTreasHuntCheckIsExitPoint plus four.
    /// </summary>
    Event_AcTreasHuntSetRedItemShow,//世界传送现在限购宝箱红点隐藏方法

    //藏影幻城
    Event_AcTreasHuntReset,

    Event_SetDiamondCzEffectActive,//点击壮大星象按钮

    Event_PlayFlowerEffect, //播放鲜花特效

    //战队
    Event_InitGuildShopSwitchInfo,

    Event_SetActivityRedPointFlag,//打开历史充值设置一下

    Event_SetRobotMemberData,
    //装备器灵
    Event_EquipFusionLeftSelect,
    Event_EquipFusionCenterItemUpdate,
    Event_EquipFusionBottomSelect,

    Event_UpdateFusionData,
    /// <summary>
    /// The five members from Event_EquipFusionLeftSelect to this one hold consecutive values across
    /// the blank line.
    /// </summary>
    Event_CheckEquipFusionRedPoint,

    Event_LimitActivityClose,//关闭限时活动
    // 吃鸡
    Event_GetChickenLittleGiftReward,  // 领取每日限时礼包奖励
    Event_GetChickenLittleMissionReward,  // 领取每日任务
    Event_ShowKuaFuActivityMainUI,
    Event_CloseKuaFuActivityMainUI,
    Event_OpenKuaFuUI,
    Event_CloseKuaFuUI,
    Event_UpdateKuaFuPoint,
    Event_UpdateChickenLittleWaitRoomNum,
    Event_InitKuaFuActivityPanel,
    Event_GetChickenLittleGuardData, // 获取吃鸡小宝箱数据
    Event_UpdateKuaFuSkill,
    Event_StopChickenFittleMatchSound, // 停止音效
    /// <summary>
    /// Ends thirteen KuaFu and ChickenLittle members that start at
    /// Event_GetChickenLittleGiftReward.
    /// </summary>
    Event_ChickenLittleGameOver, // 停止匹配
    ///开服活动：星星生卡
    Event_SingleStarWishUpdate,    ///单抽
    Event_TenStarWishUpdate,    ///十连抽
    Event_InitStarWishShowPanel,    ///打开抽取面板
    Event_UpdateStarWishNoticeList,
    Event_InitBottleReward,    ///寻宝魔瓶
    Event_UpdateCount,    ///更新次数
    Event_UpdateBottleData,    ///更新魔瓶
    //找找经验球
    Event_SetFindExpBallActive,
    /// <summary>
    /// Adjacent to Event_SetFindExpBallActive.
    /// </summary>
    Event_GetFindExpBallData,
    //活动红点
    Event_UpdateActivityRedPoint,
    //菲利斯城
    Event_UpdateEquipStrengthenTagInfo,
    Event_RequestOtherPlayerFaceInfo,

    //战队信息红点
    Event_UpdateGuildInfoTabRed,

    //-------------------------拜年活动，立夏活动
    Event_UpdateChickenLittleHp_Other,
    Event_PlayXiLianOpenRightPanelEffect,
    Event_RefreshChickenLittleDailyMissionRedPoint,
    /// <summary>
    /// ChickenLittle members appear here again after the run above, so those names are split. This
    /// member is Event_UpdateChickenLittleHp_Other plus three.
    /// </summary>
    Event_RefreshChickenLittleMysteriousGiftRedPoint,

    Event_UpdateGreetingCardPanel, // 刷新祝贺卡界面
    Event_UpdateGreetingCardGetReward, // 刷新领取情况
    Event_UpdateCheckCardPanelForDelete,// 刷新查看卡片界面 删除
    Event_UpdateCheckCardPanelForOpen,// 刷新查看卡片界面 打开
    Event_ShowSendCardUI,// 赠送卡片界面
    Event_GreetingCardSelect,// 挑选卡片时
    Event_UpdateGreetingCardRedPoint,// 卡片界面红点
    Event_ChangeShenTongName,
    /// <summary>
    /// Ends nine members that start at Event_UpdateGreetingCardPanel, two of which are not
    /// GreetingCard names.
    /// </summary>
    Event_CloseNpcPaoPaoUi,// fei

    Event_UpdateChickenLittleEndUi,
    //卡牌钱从外部获得 凑整卡包
    Event_MergeXianShiBoxBuy,
   
    //战甲界面消息事件
    Event_ZhanJiaDecomposeSuccess, //分解
    Event_ZhanJiaSellSuccess,//赠售
    Event_ZhanJiaLeftSelect,
    Event_ZhanJiaHistroyLeftSelect,
    Event_ZhanJiaActive,//点击 战甲 4个Panel 的按钮时 红点消失
    Event_EquipZhanJiaItem,//穿戴成功
    Event_ShowZhanJiaTrainPanel,
    Event_ShowZhanJiaBagPanel,
    Event_ShowZhanJiaHistroyPanel,
    Event_AddorDeleteZhanJiaItem,
    Event_CheckZhanJiaMainIconRedPoint,
    Event_ZhanJiaTrainUpdateMain,//更新卡牌界面回调
    Event_ZhanJiaTrainUpdate,//补充卡牌回调
    /// <summary>
    /// Ends fourteen ZhanJia members that start at Event_ZhanJiaDecomposeSuccess. Labels are
    /// trailing, so each describes the member on its own line.
    /// </summary>
    Event_CheckZhanJiaRedPoint, // 战甲界面 红点

    //战宠训练场
    Event_CombatPetCopySceneUnitItem, //训练生物item点击
    Event_UpdateCombatPetEndPanel,    //刷新训练结束奖励
    Event_CombatPetEndShowStar,      //训练结束播放星级动画
    Event_CombatPetCSUpdate,          //训练回调刷新界面
    Event_WarPetDecomposeSuccess,//战宠分解刷新
    Event_AddWarPet,                       //领取成功添加战宠
    Event_WarPetLevelUpGold,          //金币进阶进阶
    Event_WarPetLevelUp,              //战宠进阶
    Event_UpdateWarPetSkill,          //技能升级成功
    /// <summary>
    /// The _Sound member has its own value, one above Event_UpdateWarPetSkill; it is not a flag on
    /// it.
    /// </summary>
    Event_UpdateWarPetSkill_Sound,   //升级成功后技能处理与声音播放
    Event_GetWarPetTianFu,            //幻化成功
    Event_UpdateTianFuPanel,          //更新天赋面板数据
    Event_UpdateWarPetAddExpIcon,     //更新战宠经验药Icon
    Event_SelectWarPet,               //选中战宠刷新
    Event_UpdateLeftWarPetInherit,    //更新左边传承界面
    Event_UpdateRightWarPetInherit,   //更新右边传承界面
    Event_ShowWarPet,                 //进入界面显示
    Event_UpdateSkillLevelUp,         //更新战宠技能升级
    Event_UpdateMainUIWarPetSkillIcon,//更新战宠技能信息
    Event_Effect_SkillLevelUp,        //技能升级特效
    Event_Effect_UseSkill,            //戒指使用技能特效
    Event_RedPoint_SkillLevelUp,      //技能升级红点
    Event_RedPoint_WarPetTab,         //战宠界面红点
    Event_ShowTianFuTab,              //显示在天赋页签
    Event_UpDateDecomposesRedPoint,   //更新分解界面红点
    Event_AutoAnchorSkillBar,         //锚定技能
    Event_ActiveMainSkillBtn,         //激活主界面技能
    Event_CheckLevelUpRedPoint,       //检查升级红点
    Event_UpdateEvolvePanel,          //更新进化界面
    Event_GetWarPetModelShowStarCount,//获得战宠星星显示数
    Event_UpdateSwallowPanel,         //更新吞噬界面
    Event_ShowSwallowSuccessPanel,    //显示吞噬结果界面
    Event_WarPetCompoundSuccess,      //变异成功
    Event_UpdateTacticalLeftPanel,    //更新战术界面左
    /// <summary>
    /// Ends the run from Event_CombatPetCopySceneUnitItem to here, which spans thirty-five
    /// consecutive values with no break.
    /// </summary>
    Event_UpdateTacticalRightPanel,   //更新战术界面右

    Event_UpdateAcQBStepMissionRed,
    Event_UpdateAcQBStepMissionAwList,
    Event_UpdateAcQBPropExpRed,
    Event_UpdateAcQBPropRewardRed,
    Event_UpdateAcQBPropExp,
    Event_UpdateAcQBPropReward,
    Event_SetShopId,
    Event_UpdateZhanJiaCSEndPanel,
    Event_RefreshZhanJiaRank,
    Event_SetZhanJiaShopCSShop,
    Event_RefreshZhanJiaCSShop,
    Event_RefreshLSShopItemBtn,
    Event_RefreshJalsaBexRelicPanel,
    Event_UpdatePaintMissionItemState,
    Event_UpdatePaintLevelExp,
    Event_UpdatePaintRewardList,
    Event_UpdatePaintBuyPanel,
    Event_InitPaintShowPanel,
    Event_UpdateBuyLevelPanel,
    Event_CheckPaintRedPoint,
    Event_ResortMissionList,
    Event_ResetPaintPanelFakeObj,
    Event_SetNeedShowScene,
    Event_GC_SyncBattlefield,
    Event_GC_BattlefieldCampData,
    Event_QXuanJoinSuccess,
    Event_TipQingXuanCtrl,
    Event_QXuanRedBtnGoBattle,
    Event_QXuanUpdateZhenYingPanel,
    Event_QXuanUpdateBossInfoPanel,
    Event_UpdateCombatPetEquipPanel,
    Event_CombatPetEquipDecomposeSuccess,
    Event_CombatPetEquipStrengthenOrStarUpgradeSuccess,
    Event_OpenComatPetStarUpgradePanel,
    Event_CloseWarPetEquipBagUI,
    Event_UpdateQiYuanMission,
    Event_XingYunExtraData,
    Event_XingYunRollDraw,
    Event_UpdateXingYunMissionState,
    Event_UpdateRewardState,
    Event_UpdateXingYunSlider,
    Event_UpdateQiYuanRedPoint,
    Event_UpdateSoulPowerPanel,
    Event_SoulPowerDecomposeSuccess,
    Event_UpdateSoulPowerGold,
    Event_UpdateSoulPowerWood,
    Event_UpdateSoulPowerWater,
    Event_UpdateSoulPowerFire,
    /// <summary>
    /// Wood, Water, Fire and Soil follow Event_UpdateSoulPowerGold in that order. This member is
    /// Event_UpdateSoulPowerGold plus four.
    /// </summary>
    Event_UpdateSoulPowerSoil,
    Event_SetSoulPowerPanel,
    Event_UpdateChangeJob6RedPoint,
    Event_CloseSelectChangeJob6Tips,
    Event_UpdateChangeJob6Info,
    Event_InitChangeJob6Tips,
    Event_ZhuTianBaoLunUpdateMoneyAndDrawCount,
    /// <summary>
    /// Adjacent to Event_ZhuTianBaoLunUpdateMoneyAndDrawCount.
    /// </summary>
    Event_ZhuTianBaoLunUpdatePanelAfterBuy,
    Event_UpdateJLAttrPer,
    Event_JiLingGetReward,
    Event_JiLingChangeTreasureScene,
    Event_JiLingUpdateRewardList,
    Event_JiLingUpdateMapTips,
    Event_JLUpdateQiLing,
    Event_JLUpdateQiLingMoney,
    Event_JLUpdateQiLingDecompose,
    Event_JLUpdateTianmingMoney,
    Event_JLUpdateTianming,
    Event_JLUpdateTianmingRedPoint,
    Event_JLUpdateQiLingRedPoint,
    Event_JLUpdateTianMingDecompose,
    Event_JiLingTelvarelJieLevelUpSuccess,
    Event_JiLingUpdataBagItems,
    Event_JiLingWuHunLevelUpSuccess,
    Event_JiLingOnMapTipsClose,
    Event_JiLingAttrShowType,
    Event_JiLingRedPoint,
    Event_JLTreeIconState,
    Event_UpdateShenShiRedPoint,
    Event_SwitchShenShiPanel,
    Event_ShowResetShenShiPanel,
    Event_SwitchYuanShenPanel,
    Event_UpdateHuaShenInfo,
    Event_ShenShiLevelUp,
    Event_ShenShiReset,
    Event_ChangeExpBar,
    Event_ClearYuanShenExp,
    Event_YuanShenOpen,
    Event_UpdateChangeJob7RedPoint,
    Event_ShowYuanShenExp,
    Event_ShowYuanShenExpByMinute,
    Event_UpdateShenZhiTelvarelUnit,
    Event_ChangePanelShow,
    Event_UpdateYuanShenInfo,
    Event_CloseSelectYuanShen,
    Event_InitYuanShenTips,
    Event_UpdateCollectionEquip,
    Event_UpdateReplaceCollectionEquip,
    Event_UpdateShenZhuangStrengthenInfo,
    Event_UpdateShenZhuangCompound,
    Event_UpdateQuickChangeFavEquip,
    Event_UpdateUnlockQuickChangeFavEquip,
    Event_UpdateCollectRedPoint,
    Event_UpdateShenZhuangPoint,
    Event_DiamondCuiLianSuccess,
    Event_DiamondCuiLianMain,
    Event_DiamondChaiJieSuccess,
    Event_UpdateDiamondRedPoint,
    Event_DiamondGongZhenSuccess,
    Event_DiamondGongZhenRedPoint,
    Event_DiamondCuiLianRedPoint,
    Event_DiamondRedPoint,
    Event_ChaoFanTreasureSelectItem,
    Event_UpdateChaoFanTreasureInfo,
    Event_TreasureCheckLevel2Pwd,
    Event_UpdateShenYuFlag,
    Event_UpdateShenYuPanel,
    Event_UpdateShenYuScoreRewardPanel,
    Event_UpdateShenYuRankList,
    Event_UpdateShenYuRedPoint,
    Event_UpdateShenYuSCCount,
    Event_OnOpenShenYuServerPanel,
    Event_UpdateOccupyStar,
    Event_SetXingYuTuStarInfo,
    Event_OpenShenWangUIByOuter,
    Event_ShowShenWangUIByOuter,
    Event_ShenWangDianMainObjClick,
    Event_ShenWangDianSubObjClick,
    Event_ShenWangMainItemSelect,
    Event_ShenWangSecondItemSelect,
    Event_ShenWangSecondItemSelectRes,
    Event_ShenWangInterludeTween,
    Event_ShowShenWangMainAttrPanel,
    Event_ShowShenWangEquipOptTips,
    Event_ShenWangMemberActive,
    Event_ShenWangEquipActive,
    Event_ShenWangEquipLevelUp,
    Event_ShenWangEquiped,
    Event_ShenWangAnimationOver,
    Event_UpdateShenWangAttrView,
    Event_UpdateShenWangLegendSkillInfo,
    Event_UpdateShenWangEquipSlot,
    Event_UpdateShenWangFetterView,
    Event_UpdateShenWangFetterCondition,
    Event_UpdateShenWangFetterRedPoint,
    Event_UpdateShenWangDetailTabRedPoint,
    Event_ChengZhangLiBaoUpdate,
    Event_ZhanDouLiBaoUpdate,
    Event_ChengZhangLiBaoExtraRewardUpdate,
    Event_WuShuangZhanLingUpdate,
    Event_ShenWangZhanLingUpdate,
    Event_ShenWangZhanLingRedPoint,
    Event_UpdateXingYuData,
    Event_UpdateXingYuRankData,
    Event_ShowMineCountInfo,
    Event_CloseMineCountInfo,
    Event_ShowChestCountInfo,
    Event_CloseChestCountInfo,
    Event_SyncAllGroupPointObjPos,
    Event_BigMineCollectComplete,
    Event_SmallMineCollectComplete,
    Event_BigChestCollectComplete,
    /// <summary>
    /// The big mine, small mine, big chest and small chest collect-complete members hold four
    /// consecutive values in that order.
    /// </summary>
    Event_SmallChestCollectComplete,
    Event_XingYuCopySceneEndPanel,
    Event_TianJiBaoHe_Sync,
    Event_TianJiBaoHe_Refresh,
    Event_TianJiBaoHe_Confirm,
    Event_TianJiBaoHe_Reset,
    /// <summary>
    /// The five TianJiBaoHe members take consecutive values from Event_TianJiBaoHe_Sync, in the
    /// order Sync, Refresh, Confirm, Reset, OpenCell.
    /// </summary>
    Event_TianJiBaoHe_OpenCell,
    Event_XingYuFanPaiAfterClick,
    Event_XingYuCopySceneUpdateDamage,
    Event_InitChangeJob8TipPanel,
    Event_UpdateChangeJob8MissionTipPanel,
    Event_UpdateChangeJob8Panel,
    Event_UpdateChangeJob8StagePanel,
    Event_UpdateChangeJob8RedPoint,
    Event_Change8StageAutoPatrol,
    Event_InitShenMoJiangYuBuyCountUI,
    Event_ShowGetVipDayGifts,
    Event_UpdateRechargeModel,
    Event_UpdateTreasureActivityUI,
    Event_UpdateAllPeopleTreasurePanel,
    Event_UpdateTimeLimitedTreasurePanel,
    Event_UpdateTreasureHunterPanel,
    Event_GuShenOpenTab,
    Event_UpdateGuShenPoint,
    Event_UpdateGuShenTabRedPoint,
    Event_GuShenZhuZhanRedPoint,
    Event_GuShenRefreshEquipAndBag,
    Event_GuShenEquipItemUpdate,
    Event_GuShenUnLockUpdate,
    Event_GuShenSelectItem,
    Event_GuShenEquipEffect,
    Event_GuShenLevelUpSuccess,
    Event_GuShenDecomposeSuccess,
    Event_ShowGuShenAutoEquipUI,
    Event_CloseGuShenAutoEquipUI,
    Event_GuShenZhuZhanOpen,
    Event_GuShenZhuZhanUpdate,
    Event_CloseGuShenZhuZhanTip,
    Event_DiamondBagUpdate,
    Event_DiamondInlayUpdate,
    Event_DiamondInlayEffect,
    Event_DiamondDecomposeSuccess,
    Event_DiamondLevelUpSuccess,
    Event_UpdateEquipSfit_GuShenDiamond,
    Event_UpdateGuShenEquipCompound,
    Event_UpdateGuShenDiamondCompound,
    Event_InitGuShenAutoEquip,
    Event_UpdateOldGoldItemPoint,
    Event_QiYuanBaoGe_PlayRewardsAnim,
    Event_QiYuanBaoGe_AwardRecord,
    Event_BlackCard_Sync,
    Event_BlackCard_GetTaskRewards,
    Event_BlackCard_GetFreeRewards,
    Event_BlackCard_GetPaidRewards,
    Event_BlackCard_GetTotalFreeRewards,
    Event_BlackCard_GetTotalPaidRewards,
    /// <summary>
    /// Ends seven BlackCard members that start at Event_BlackCard_Sync.
    /// </summary>
    Event_BlackCard_VipCardUpdate,
    Event_ActivityPrayRecordUpdate,
    Event_ActivityPrayDrawOne,
    /// <summary>
    /// Adjacent to Event_ActivityPrayDrawOne. The One and Ten in the names have no link to the
    /// values.
    /// </summary>
    Event_ActivityPrayDrawTen,
    Event_UpdateActivityPrayPoint,
    Event_InitActivityPrayShowPanel,
    Event_ActivityPrayShopUpdate,
    Event_CommunityActivity,
    Event_CloseChatPanel_Shot,
    Event_JuBaoPen_SyncData,
    Event_JuBaoPen_DrawResult,
    Event_JuBaoPen_GlobalList,
    Event_UpdateTianYu,
    Event_ShowTianYuRechargeRedPoint,
    Event_CloseServerUI,
    Event_CloseQualitySetPanel,
    Event_CloseChatingSetPanel,
    Event_OpenDaZhiGouUI,
    Event_DaZhiGouDailyUpdate,
    Event_JianBaoGe,
    Event_JianBaoGeResult,
    Event_NiuDanJi,
    Event_OpenNiuDanJi,
    Event_MaiDianStarSoulMessageRet,
    Event_MaiDianStarSoulShowPartUnlockInfo,
    Event_MaiDianStarSoulChuZhanUpdate,
    Event_MaiDianStarSoulChuZhanInit,
    Event_UpdateGZLYPanel,
    Event_UpdateGZLYActivate,
    Event_UpdateGZLYJump,
    Event_GZLYPlayEffect,
    Event_ShowMaiDianStarSoul,
    Event_InitNewRecharge,
    Event_UpdateNewRecharge,
    Event_OpenMergeRankUI,
    Event_MergeConsumeRankUpdate,
    Event_OpenMergeRankTip,
    Event_Change2DMode,
    Event_UpdateHuiJiPanel,
    /// <summary>
    /// Adjacent to Event_UpdateHuiJiPanel. Event_RefHuiJiBtn, under the next comment, holds the
    /// next value.
    /// </summary>
    Event_UpdateHuiJiRedPoint,              //刷新回忆红点

    //BOSS转蛋
    Event_RefHuiJiBtn,                        //刷新评论
    Event_RefreshPenRewardItemBtnState,     //刷新夺宝奖品
    Event_RefreshFuDaiRewardItemBtnState,   //刷新伏兽奖品
    Event_InitFuDaiShowPanel,               //初始化数据
    Event_UpdateJuBaoRedPoint,              //刷新红点
    Event_UpdateJFuDaiReward,               //刷新奖品靠夺宝点
    Event_UpdateJWarehouseList,             //刷新仓库
    Event_UpdateFuDaiPanel,                 //刷新自动潜行面板
    /// <summary>
    /// Ends nine members that start at Event_RefHuiJiBtn, each with its own trailing label.
    /// </summary>
    Event_UpdateJuBaoPenPanel,              //刷新夺宝系统面板

    //天界确认战令协议
    Event_RecvPrivilegeData,
    Event_RecvVipHaoliData,
    Event_TakeVipHaoliTaskRewards,             //任务奖励
    Event_TakeVipHaoliStageRewards,            //阶段奖励

    //天界贸易吆喝！相关
    Event_ActivityZaDanList,
    Event_ActivityZaDanRecordUpdate,
    Event_ActivityZaDanFreeUpdate,
    Event_ActivityZaDanAwardUpdate,
    /// <summary>
    /// Ends five ZaDan members that start at Event_ActivityZaDanList.
    /// </summary>
    Event_ActivityZaDanRedPointUpdate,

    //百万有礼更新领取状态
    Event_UpdateBaiWanState,

    //荣耀奖章觉醒界面刷新
    Event_RongYaoAwakeLevelUp,
    Event_CloseNewSkillTips,    //关闭新进化的技能tips
    Event_CollectSuitJiHuo,

    Event_UpdateLongHunPanel,
    Event_UpdateLongHunActivate,
    Event_UpdateLongHunJump,
    Event_LongHunPlayEffect,

    //奥德赛杯决赛赛
    Event_OfflineCompetitionGetKeyBoardNum, //监听接收
    Event_OfflineCompetitionGetKeyBoardBack,    //返回按键
    Event_OfflineCompetitionGetKeyBoardSumbit, //确认按键
    Event_OfflineCompetitionSyncData, //刷新strData
    Event_OfflineCompetitionTopThreeData, // 前三名数据
    Event_OfflineCompetitionRewardShowPanel,  //刷新奖励展示
    Event_OfflineCompetitionEndPanel,  //结算面板
    Event_OfflineCompetitionBuyTicketRet,  //购票结果
    Event_RestOfflineCompetitionCountTime, // 重置 时间
    Event_OfflineCompetitionResetTargetHp, // 重置目标血量
    Event_ShowOfflineCompetitionMainUI,// 打开界面
    Event_CloseOfflineCompetitionMainUI,// 关闭界面
    /// <summary>
    /// Ends thirteen members that start at Event_OfflineCompetitionGetKeyBoardNum. They are
    /// separate from Event_GetKeyBoardNum, Event_GetKeyBoardBack and Event_GetKeyBoardSumbit, which
    /// are declared earlier.
    /// </summary>
    Event_OfflineCompetitionUpdatePanelAfterGetReward,// 更新panel 领取成功后

    //首冲
    Event_NewFirstRedPoint,
    Event_NewFirstRechargeUIModelUpdate,
    //充即送
    Event_ChongJiGiftBtnUpdate,
    
    /// <summary>
    /// Has its own value far below Event_UpdateBaiWanState and is not a second name for it. The
    /// trailing 2 does not relate to any number.
    /// </summary>
    Event_UpdateBaiWanState2,

    Event_MissionChange,//改变我的兔子任务状态45-->58做为32级福棍指引
    Event_SelectStarSoulSZId,
    Event_SendParagmaTokeInfo,
    Event_SendParamToStarSoulUnlockPanel,
    /// <summary>
    /// Last of four members following Event_MissionChange.
    /// </summary>
    Event_UpdateStarSoulGM,//更新界灵gm

    //墨渊战力系统
    Event_OpenMoYuUITab,
    Event_StarCraftOccupyNoticeUpdate,

    //战宠装备系统
    Event_EquipCollectUpdate,
    Event_EquipCollectFunctionOpen,
    Event_EquipCollMainUIBtnUpdate,
    Event_NewChangeJobUpdateState,

    Event_RestAllMainUIOnDebugGM,
    /// <summary>
    /// Adjacent to Event_RestAllMainUIOnDebugGM.
    /// </summary>
    Event_CloseBaseUIOnMainUIDebugGM,

    //左侧菜单
    Event_OnLeftMenuOpen,//左边菜单打开
    /// <summary>
    /// The left-menu open and close members are adjacent here, unlike Event_OnMenuOpen and
    /// Event_OnMenuClose higher up, which are two apart.
    /// </summary>
    Event_OnLeftMenuClose,//关闭左边菜单

    //百万好礼
    Event_BaiWanHaoLiBtnUpdate,
    Event_BaiWanHaoLiRedPointUpdate,
    Event_GMHaoLiData,
    Event_UpdateGMHaoLiRedPoint,

    Event_TraditionalPayTipUpdate,
    Event_ConPurchaseUpdate,
    Event_ConPurchaseUIUpdate,
    //购买次数已经满了 面板关闭  主界面消息更新
    Event_ConPurchaseStateUpdate,
    Event_NewVIPRedPointUpdate,
    Event_WingConPurUpdate, //改变翅膀界面按钮
    Event_ShenBingConPurUpdate, //神兵连续购买情况下 刷新连续购买按钮(自动购买关闭)
    Event_LingGangConPurUpdate,//灵纲连续购买情况下 刷新连续购买按钮(自动购买关闭)
    Event_TelvarelPinTeHuiConPurUpdate,
    Event_XianShiTeMaiConPurUpdate,

    /// <summary>
    /// After a blank line, this is the sixth ConPur update member from Event_WingConPurUpdate, at
    /// that value plus five.
    /// </summary>
    Event_GanEnHuiKuiMaiConPurUpdate,

    Event_BiChongBtnUpdate, //达成必冲条件      //必冲

    Event_DZGDrawItemUpdate,//富甲抽奖滚动开启
    Event_DZGDBottomItemStageUpdate,//富甲抽奖 刷新图次项
    /// <summary>
    /// Ends three DZG members that hold consecutive values.
    /// </summary>
    Event_DZGDrawPointUpdate,// 抽奖点更新

    Event_BossGaoBaoUpdate,

    Event_UpdateRealPayRecharge, // 充值消息返回
    Event_RealPayTotalRechargeDailyUpdate, // 充值日不同
    Event_NewWelcomeGetBtnUpdate, // 立即领取按钮
   
    Event_UpdateRealPayInvestByBuy,//天界投资-购买消息返回
    Event_UpdateRealPayInvestByGet,//天界投资-领取消息返回
    /// <summary>
    /// The three RealPay invest and voucher members follow Event_NewWelcomeGetBtnUpdate after a
    /// blank line, at its next three values.
    /// </summary>
    Event_UpdateRealPayVoucher,//天界投资-领取消息返回

    Event_UpdateMoYuPoint,//墨渊特权
    Event_MoYuTeQuanDailyUpdate, //墨渊特权
    Event_UpdateMainThreeRedPoint,//主界面三个红点

    Event_UpdateMoYuZhuanHuaLv,

    Event_QQDaWanKaLingquSuccess, //QQ达到指定需求，自动领取达成奖励回包
    Event_OnRequestDaWanKaInfo,//打开QQ达到指定需求UI，收到服务器发来的奖励信息后发这个消息
    Event_CheckQQGameRedPoint,//检测QQ游戏中心红点
    Event_UpDateQQGameUserInfo, //获取到服务器的qq游戏中心用户信息

    Event_QQDaTingRewardInit, //QQ大厅领取玩家奖励界面

    /// <summary>
    /// Second-to-last implicit member. Event_SwitchVipMainPanelTab after it holds the highest
    /// implicit value, and the explicit block below leaves that run untouched.
    /// </summary>
    Event_RequestBuyGoods,
    //VIP界面
    Event_SwitchVipMainPanelTab,

    // Event-queue types (EventUnit.EventType, FuncEventManager): given their numbers explicitly,
    // at the end so no number above moves. Nothing fires them as messages.
    Event_Flags = 0,              //死亡复活
    /// <summary>
    /// Reuses 5, the value Event_UpdateExpLabel already gets by position: Event_NONE is 0,
    /// Event_LoginSuccess 1, the three main-player members 2 to 4, then Event_UpdateExpLabel 5. The
    /// two names compare equal, and one switch cannot carry case labels for both. ToString or
    /// Enum.GetName on the value may return either name, so a value parsed from "Event_Mail" need
    /// not print back as Event_Mail. Event_Flags above likewise equals Event_NONE and the default
    /// value.
    /// </summary>
    Event_Mail = 5,               //邮件
    /// <summary>
    /// Set to 6, the value of Event_UpdateTargetInfo, so (EEventType)6 matches both names.
    /// </summary>
    Event_Activity = 6,           //活动 (AcitivityID)
    /// <summary>
    /// 7 is also the value of Event_UpdateTargetInfo_Other.
    /// </summary>
    Event_TunBag = 7,             //挂机吞噬
    /// <summary>
    /// 8 is also the value of Event_UpdateTargetLevel.
    /// </summary>
    Event_GuaJi = 8,              //挂机时间不足
    /// <summary>
    /// 9 is also the value of Event_UpdateTargetHp.
    /// </summary>
    Event_Medicine = 9,           //药品不足
    /// <summary>
    /// 10 is also the value of Event_UpdateTargetHp_Other.
    /// </summary>
    Event_ShouHu = 10,            //守护到期 (nIndexShouhu)
    /// <summary>
    /// 11 is also the value of Event_AddTargetImpact.
    /// </summary>
    Event_ActivityFind = 11,      //活动找回
    /// <summary>
    /// 12 is also the value of Event_DeleteTargetImpact. The block then skips 13, so
    /// Event_CheckTargetInfo_Other is the only name for that value, just as 1 to 4 get no name from
    /// this block.
    /// </summary>
    Event_KnowledgeQuestion = 12, //答题
    /// <summary>
    /// 14 is also the value of Event_LookTargetInfo_Other. Because this is the last member,
    /// anything appended after it without an explicit value would be numbered 15 and equal
    /// Event_SkillUse. A new implicit member placed above this block instead extends the run past
    /// Event_SwitchVipMainPanelTab.
    /// </summary>
    Event_IsVipExpires = 14,      //VIP过期
}
