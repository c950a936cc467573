/*
 * Turns server system broadcast packets into chat system messages. Execute casts the packet,
 * starts a pooled argument list with the optional user name, and switches on the system type to
 * fill that list. Some cases rewrite ParamList entries in place; others replace the list with one
 * built by FormatGetItemMsg or FunctionShoutGetParam. It then gathers link data: a player link,
 * the packet's own urls and type-specific links, with level gates on engagement and proposal
 * messages. Finally it hands the arguments to the chat manager by play-method info, dictionary
 * text or dictionary id, and recycles the argument list before each return that follows its
 * creation.
 */
using System.Collections.Generic;
using Shark;

internal class GC_SystemBroadcastMsgHandler
{
    /// <summary>
    /// Builds the argument list for item-gain messages in a pooled list that the caller must
    /// recycle. The first entry is always userName. params[0] is the item source, params[1] a
    /// quality index into ItemQualityColor and params[2] the item name, which is bracketed and
    /// colored; the source then chooses which entries follow.
    /// </summary>
    public static List<string> FormatGetItemMsg(string userName, List<string> paramsList)
    {
        List<string> lstStr = MyListPool<string>.Get();
        lstStr.Add(userName);
        // Fewer than three params cannot hold source, quality and name, so only the user name is
        // returned.
        if (paramsList.Count < 3)
            return lstStr;
        // int.Parse throws on non-numeric source or quality text.
        var source = (EItemSource)int.Parse(paramsList[0]);
        var quality = int.Parse(paramsList[1]);
        // The quality indexes ItemQualityColor directly, so it must lie within that table's range.
        var itemColor = ColorManager.ItemQualityColor[quality];
        // The pooled builder wraps the name, so Sword becomes [Sword], and it is recycled as soon
        // as its string is taken.
        var s = MyStrBuilder.Get();
        s.Append("[");
        s.Append(paramsList[2]);
        s.Append("]");
        var itemNameStr = s.ToString();
        MyStrBuilder.Recycle(s);
        var itemNameWithColor = ChatTool.SetTextColor(itemColor, itemNameStr);
        // -1 means no goods type was sent; it matches none of the branches below, so no extra text
        // is added.
        int getGoodsType = -1;

        switch (source)
        {
            // Monster drops add nothing beyond the user name.
            case EItemSource.ISOURCE_FROMMONSTER:
            {
                // ISOURCE_FROMMONSTER + 怪物ID + 物品Quality + 物品名称
                break;
            }
            // Quest rewards add params[4], params[5] and params[3] in that order before the
            // colored name, so this path reads at least six params.
            case EItemSource.ISOURCE_FROMQUEST:
            {
                // ISOURCE_FROMQUEST + 任务id + 物品Quality + 物品名称
                lstStr.Add(paramsList[4]);
                lstStr.Add(paramsList[5]);
                lstStr.Add(paramsList[3]);
                lstStr.Add(itemNameWithColor);
                break;
            }
            // Purchases add the colored name. When a fifth param exists, goods type 1 to 4 selects
            // one extra client dictionary string; any other value adds nothing.
            case EItemSource.ISOURCE_BUYGOODS:
            {
                // ISOURCE_BUYGOODS + 商城ID + 物品Quality + 物品名称
                lstStr.Add(itemNameWithColor);
                if (paramsList.Count > 4)
                {
                    getGoodsType = int.Parse(paramsList[4]);
                }

                if (getGoodsType == 1)
                {
                    lstStr.Add(StrDictionary.GetClientDictionaryString(35042));
                }
                else if (getGoodsType == 2)
                {
                    lstStr.Add(StrDictionary.GetClientDictionaryString(35041));
                }
                else if (getGoodsType == 3)
                {
                    lstStr.Add(StrDictionary.GetClientDictionaryString(2011703));
                }
                else if (getGoodsType == 4)
                {
                    lstStr.Add(StrDictionary.GetClientDictionaryString(2011704));
                }
                break;
            }
            // Camp war rewards add the colored name, then params[5] and params[3]; Execute may
            // already have rewritten params[5] into dictionary text before calling here.
            case EItemSource.ISOURCE_CAMPWARREWARD:
            {
                lstStr.Add(itemNameWithColor);
                lstStr.Add(paramsList[5]);
                lstStr.Add(paramsList[3]);
                break;
            }
            // Shop gains work like purchases, but only goods types 1 and 2 add extra text.
            case EItemSource.ISOURCE_FROMSHOP:
            {
                lstStr.Add(itemNameWithColor);
                if (paramsList.Count > 4)
                {
                    getGoodsType = int.Parse(paramsList[4]);
                }

                if (getGoodsType == 1)
                {
                    lstStr.Add(StrDictionary.GetClientDictionaryString(35042));
                }
                else if (getGoodsType == 2)
                {
                    lstStr.Add(StrDictionary.GetClientDictionaryString(35041));
                }
                break;
            }
            // Any other source adds just the colored name.
            default:
            {
                lstStr.Add(itemNameWithColor);
                break;
            }

        }

        return lstStr;
    }

    /// <summary>
    /// Builds arguments for function shout messages in a pooled list that the caller must recycle,
    /// starting with PlayerName. params[0] is a shout sub-type read with int.Parse, so the list
    /// must be non-empty and its first entry numeric. The sub-type decides how the remaining
    /// entries are copied.
    /// </summary>
    public static List<string> FunctionShoutGetParam(string PlayerName, List<string> paramsList)
    {
        List<string> lstStr = MyListPool<string>.Get();
        lstStr.Add(PlayerName);
        int selfParam = int.Parse(paramsList[0]);
        switch (selfParam)
        {
            // These sub-types copy every param after the sub-type unchanged, the same result as
            // the default case.
            case (int)EFunctionShoutProType.EFSPT_DLCF: // 大乱秒葩
            case (int)EFunctionShoutProType.EFSPT_HIRE_GOT:// 成功招募
            case (int)EFunctionShoutProType.EFSPT_FISH_TUNCHUZA: // 开启鱼铺探出炸弹
            case (int)EFunctionShoutProType.EFSPT_FISH_DAOJISHI: // 开启鱼铺倒计时
            case (int)EFunctionShoutProType.EFSPT_FISH_HUOYUE: // 开启鱼铺活跃度
            case (int)EFunctionShoutProType.EFSPT_PET_JIESHOU: // 接受宠物申请
            case (int)EFunctionShoutProType.EFSPT_PLAY_COLLECTION: // 收集玩偶
            case (int)EFunctionShoutProType.EFSPT_ROLE_ACTIVE_JOIN:// 新角色参加活动
            case (int)EFunctionShoutProType.EFSPT_GUILD_WAR_KILL:// 庄园战击杀
            case (int)EFunctionShoutProType.EFSPT_CLOD_HALL_FINISH:// 冰川冷宫完成
            case (int)EFunctionShoutProType.EFSPT_BEAST_INVASION_RANK:// 兽潮快速排名
            case (int)EFunctionShoutProType.EFSPT_GUILD_WAR_CITY_CLEARED: //庄园战合服 攻破城堡
                {
                    for (int i = 1; i < paramsList.Count; i++)
                    {
                        lstStr.Add(paramsList[i]);
                    }
                    break;
                }
            // Only a list of exactly four params is used: params[1] is a quality index and
            // params[2] the name, added bracketed and colored, while params[3] is not added. Any
            // other count leaves only the player name.
            case (int)EFunctionShoutProType.EFSPT_GET_STROKE: // 出现物品
                {
                    if (paramsList.Count == 4)
                    {
                        var quality = int.Parse(paramsList[1]);
                        var itemColor = ColorManager.ItemQualityColor[quality];
                        var s = MyStrBuilder.Get();
                        s.Append("[");
                        s.Append(paramsList[2]);
                        s.Append("]");
                        var itemNameStr = s.ToString();
                        MyStrBuilder.Recycle(s);
                        var itemNameWithColor = ChatTool.SetTextColor(itemColor, itemNameStr);
                        lstStr.Add(itemNameWithColor);
                    }
                    break;
                }
            // Every param after the sub-type is copied, except index 3, which is wrapped in
            // brackets without color. For example, [5, a, b, c] yields PlayerName, a, b, [c].
            case (int)EFunctionShoutProType.EFSPT_WORLD_EVENT: //超级英雄召集令
                {
                    for (int i = 1; i < paramsList.Count; i++)
                    {
                        if (i == 3)
                        {
                            var s = MyStrBuilder.Get();
                            s.Append("[");
                            s.Append(paramsList[i]);
                            s.Append("]");
                            var paramStr = s.ToString();
                            MyStrBuilder.Recycle(s);
                            string temStr = paramStr;
                            lstStr.Add(temStr);
                        }
                        else
                        {
                            lstStr.Add(paramsList[i]);
                        }
                    }
                    break;
                }
            // Both sub-types need exactly four params. They add the bracketed, colored name from
            // params[1] and params[2], then params[3] as is; other counts leave only the player
            // name.
            case (int)EFunctionShoutProType.EFSPT_THINQ_GOT: //招募召唤临时屏蔽
            case (int)EFunctionShoutProType.EFSPT_THINQ_GOT_NEW:
                {
                    if (paramsList.Count == 4)
                    {
                        var quality = int.Parse(paramsList[1]);
                        var itemColor = ColorManager.ItemQualityColor[quality];
                        var s = MyStrBuilder.Get();
                        s.Append("[");
                        s.Append(paramsList[2]);
                        s.Append("]");
                        var itemNameStr = s.ToString();
                        MyStrBuilder.Recycle(s);
                        var itemNameWithColor = ChatTool.SetTextColor(itemColor, itemNameStr);
                        lstStr.Add(itemNameWithColor);
                        lstStr.Add(paramsList[3]);
                    }
                    break;
                }
            // Unknown sub-types copy every param after the sub-type.
            default:
                {
                    for (int i = 1; i < paramsList.Count; i++)
                    {
                        lstStr.Add(paramsList[i]);
                    }
                    break;
                }
        }

        return lstStr;
    }

    /// <summary>
    /// Handles one broadcast packet; packets of another type, or ones arriving with no main player,
    /// are ignored. Several cases recycle lstStr and assign a new list to it, so all later code
    /// must read lstStr itself.
    /// </summary>
    public static void Execute(object msg)
    {
        var systemBroadcastMsgChat = msg as GC_SystemBroadcastMsg;
        if (systemBroadcastMsgChat is null)
            return;

        var mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer is null)
            return;

        // Pooled argument list. Its first entry is the user name only when the packet marks the
        // name as set, which shifts the index of every later argument by one.
        var lstStr = MyListPool<string>.Get();
        if (systemBroadcastMsgChat.UserNameSpecified)
        {
            lstStr.Add(systemBroadcastMsgChat.UserName);
        }

        // The cast system type drives both the argument switch and the link handling that follows
        // it.
        var shoutType = (ESystemMessageType)systemBroadcastMsgChat.SystemType;
        switch (shoutType)
        {
            // These types pass the server params through unchanged, after the optional user name.
            case ESystemMessageType.ESYSTEMMSG_BOSSBREATH:  // BOSS出现提示
            case ESystemMessageType.ESYSTEMMSG_GEMBE_GUILD: // 玩家通过重铸装备合成了传说装备
            case ESystemMessageType.ESYSTEMMSG_NEW_REPUTATION:      // 新声望
            case ESystemMessageType.ESYSTEMMSG_GETEQUIP:                                // 获得装备提示
            case ESystemMessageType.ESYSTEMMSG_GETLEGENDQUALITYEQUIP:   // 获得装备提示
            case ESystemMessageType.ESYSTEMMSG_HORSEBUILD:  // 恭喜你成功打造【坐骑】
            case ESystemMessageType.ESYSTEMMSG_NEWTITLE:    // 恭喜你成功获得XX称号！
            case ESystemMessageType.ESYSTEMMSG_CONTENTEXP:  // 恭喜你成功获得了log条胜战经验
            case ESystemMessageType.ESYSTEMMSG_VICEGUILDMASTER: // 您的伴侣log1已成为您的家族的副族长
            case ESystemMessageType.ESYSTEMMSG_MARRIED: //在这个喜庆的日子里，log1和log2喜结连理！祝愿他们在未来的生活里白头偕老、永结同心！不管生活多么浪漫悠扬，我们始终感恩万分！
            case ESystemMessageType.ESYSTEMMSG_PLAYMETHOD:
            case ESystemMessageType.ESystemMessageType_Engagement:
            case ESystemMessageType.ESystemMessageType_MarriageProposal:
            case ESystemMessageType.ESYSTEMMSG_CHARM:
            case ESystemMessageType.ESYSTEMMSG_COMPOSE_EQUIP:
            {
                if (systemBroadcastMsgChat.ParamList.Count > 0)
                {
                    lstStr.AddRange(systemBroadcastMsgChat.ParamList);
                }
                break;
            }
            case ESystemMessageType.ESYSTEMMSG_CATCHPET:        // 消息是抓到啥宠物
            {
                // params[0] is the pet name and params[1] a quality index into
                // ChatItemQualityColor. The name is replaced inside ParamList itself by its
                // bracketed, colored form before all params are copied.
                if (systemBroadcastMsgChat.ParamList.Count > 0)
                {
                    int selfQuality = int.Parse(systemBroadcastMsgChat.ParamList[1]);
                    var petColor = ColorManager.ChatItemQualityColor[selfQuality];
                    var s = MyStrBuilder.Get();
                    s.Append("[");
                    s.Append(systemBroadcastMsgChat.ParamList[0]);
                    s.Append("]");
                    var petNameStr = s.ToString();
                    MyStrBuilder.Recycle(s);
                    string petNameWithColor = ChatTool.SetTextColor(petColor, petNameStr);
                    systemBroadcastMsgChat.ParamList[0] = petNameWithColor;
                    lstStr.AddRange(systemBroadcastMsgChat.ParamList);
                }
                break;
            }
            // Only the first param is used; it is read as a level and turned into text by
            // Utils.GetLvlString.
            case ESystemMessageType.ESYSTEMMSG_AUTOJOINMARRY:  // 消息是抢婚戒时自动报名啥宠物
                {
                    if (systemBroadcastMsgChat.ParamList.Count > 0)
                    {
                        lstStr.Add(Utils.GetLvlString(int.Parse(systemBroadcastMsgChat.ParamList[0]), true));
                    }
                    break;
                }
            // Params alternate: even indices are plain text copied as is, and odd indices are item
            // names. Each non-empty odd entry takes the next url from the packet, in order, and
            // reads that url's first param as an item id. When the id parses and has a
            // Tab_CommonItem row, the name is wrapped in its quality color and [-]; otherwise the
            // url's ShowStr is used. An empty odd entry adds an empty string and does not advance
            // the url index, so [A, X, B, ""] gives A, colored X from url 0, B, and an empty
            // string.
            case ESystemMessageType.ESYSTEMMSG_NECKLACE:     // 恭喜玩家【镶嵌】合成出6级项链
                {
                    // A separate pooled list collects the names so they are appended together
                    // after the optional user name; it is recycled right after.
                    var itemNames = MyListPool<string>.Get();
                    var urlCount = 0;

                    for (var a = 0; a < systemBroadcastMsgChat.ParamList.Count; a++)
                    {
                        if (a % 2 == 0)
                        {
                            itemNames.Add(systemBroadcastMsgChat.ParamList[a]);
                        }
                        else
                        {
                            if (systemBroadcastMsgChat.ParamList[a] != "")
                            {
                                var urlData = systemBroadcastMsgChat.url[urlCount];
                                var itemId = -1;
                                if (int.TryParse(urlData.Params[0], out itemId))
                                {
                                    var itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
                                    if (itemData != null)
                                    {
                                        itemNames.Add(ColorManager.ItemQualityColor[itemData.Quality] + systemBroadcastMsgChat.ParamList[a] + "[-]");
                                    }
                                    else
                                    {
                                        itemNames.Add(urlData.ShowStr);
                                    }
                                }
                                else
                                {
                                    itemNames.Add(urlData.ShowStr);
                                }
                                urlCount++;
                            }
                            else
                            {
                                itemNames.Add("");
                            }

                        }
                    }
                    lstStr.AddRange(itemNames);
                    MyListPool<string>.Recycle(itemNames);
                    break;
                }
            case ESystemMessageType.ESYSTEMMSG_GETITEM:             // 获得物品，只是中间的Quantity是1的时候全部显示为1个
            {
                // DicId 2101 is handled here and again after the switch, where it is changed to
                // 25701 and given an item link.
                if (systemBroadcastMsgChat.DicId == 2101) // --商城物品的提示行为,携带了物品品质品，石
                {
                    // Exactly three params are expected: source, quality index into
                    // ChatItemQualityColor, and item name. Only the colored name is added and the
                    // source is ignored; any other count adds nothing.
                    if (systemBroadcastMsgChat.ParamList.Count == 3)    // 第1项是来源 2是颜色 3是物品名称
                    {
                        var quality = int.Parse(systemBroadcastMsgChat.ParamList[1]);
                        var itemColor = ColorManager.ChatItemQualityColor[quality];
                        var s = MyStrBuilder.Get();
                        s.Append("[");
                        s.Append(systemBroadcastMsgChat.ParamList[2]);
                        s.Append("]");
                        var itemNameStr = s.ToString();
                        MyStrBuilder.Recycle(s);

                        var itemNameWithColor = ChatTool.SetTextColor(itemColor, itemNameStr);
                        lstStr.Add(itemNameWithColor);
                    }
                }
                else
                {
                    // Other item gains are built by FormatGetItemMsg, whose list starts with
                    // UserName whether or not the packet marked the name as set.
                    EItemSource getItemType = (EItemSource)int.Parse(systemBroadcastMsgChat.ParamList[0]);
                    if (getItemType == EItemSource.ISOURCE_CAMPWARREWARD)
                    {
                        var paramInt = 0;
                        if (int.TryParse(systemBroadcastMsgChat.ParamList[5], out paramInt))
                        {
                            // Values from 10 up to 49 become client dictionary text. The tens
                            // digit is added to 2010407 to form the key, and the units digit is
                            // the format argument, so 23 gives key 2010409 with argument 3. Values
                            // outside that range stay as sent.
                            if (paramInt >= 10 && paramInt < 50)
                            {
                                systemBroadcastMsgChat.ParamList[5] = StrDictionary.GetClientDictionaryString(2010407 + (paramInt / 10), paramInt % 10);
                            }
                        }
                    }

                    // The current list goes back to the pool before being replaced, since
                    // FormatGetItemMsg takes a new one.
                    MyListPool<string>.Recycle(lstStr);
                    lstStr = FormatGetItemMsg(systemBroadcastMsgChat.UserName, systemBroadcastMsgChat.ParamList);
                }
                break;
            }
            case ESystemMessageType.ESYSTEMMSG_NEW_GETITEM: //获得随机属性装备
                {
                    // Same flow as the item-gain case without the 2101 branch. Here params[5] is
                    // split by hundreds: 305 gives key 2010410 with argument 5. There is no range
                    // check, so any value that parses is rewritten.
                    EItemSource getItemType = (EItemSource)int.Parse(systemBroadcastMsgChat.ParamList[0]);
                    if (getItemType == EItemSource.ISOURCE_CAMPWARREWARD)
                    {
                        var paramInt = 0;
                        if (int.TryParse(systemBroadcastMsgChat.ParamList[5], out paramInt))
                        {
                            systemBroadcastMsgChat.ParamList[5] = StrDictionary.GetClientDictionaryString(2010407 + (paramInt / 100), paramInt % 100);
                        }

                    }

                    MyListPool<string>.Recycle(lstStr);
                    lstStr = FormatGetItemMsg(systemBroadcastMsgChat.UserName, systemBroadcastMsgChat.ParamList);
                    break;
                }
            case ESystemMessageType.ESYSTEMMSG_NEW_ACTIVITYBROADCASE:
                {
                    // When the activity broadcast function is not open for this player, the whole
                    // message is dropped.
                    if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOpenFlag.Activitybroadcast))
                    {
                        MyListPool<string>.Recycle(lstStr);
                        return;
                    }

                    if (systemBroadcastMsgChat.ParamList.Count > 0)
                    {
                        // params[0] is the broadcast id and selects one of three paths: score
                        // match, festival, or any other table-driven activity.
                        var activitybroadcastId = int.Parse(systemBroadcastMsgChat.ParamList[0]);
                        if (activitybroadcastId == (int)EActivitybroadcast.ScoreMatch)
                        {
                            // Score match adds no text arguments; it only queues a function button
                            // event for players of level 50 or higher who belong to a guild.
                            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 50 &&
                            GameManager.gameManager.PlayerDataPool.GuildId > 0)
                            {
                                var evt = new EventUnit()
                                {
                                    EventType = (int)FuncButtonExpression.JifenSai,
                                    AcitivityID = (int)EActivityId.JifenSai,
                                };
                                GameManager.gameManager.FuncEventManager.AddNewEventQueue(evt);
                            }
                        }
                        else if (activitybroadcastId == (int)EActivitybroadcast.Festival)
                        {
                            //INT8 + 庆典ID（开启庆典时） + 庆典名称 + 活动名称 + 庆典地点
                            if (systemBroadcastMsgChat.ParamList.Count < 4)
                            {
                                // Festival messages need the id plus three values; shorter lists
                                // drop the message.
                                MyListPool<string>.Recycle(lstStr);
                                return;
                            }

                            // The activity-open event fires unless an activity row exists whose
                            // JoinLimit is above the player's level. A missing broadcast row skips
                            // the event, but the message still continues.
                            var limitActivityBroadcast = DataInstance<Tab_LimitActivityBroadcast>.Instance.GetDataById(activitybroadcastId);
                            if (limitActivityBroadcast != null)
                            {
                                var bOpen = true;
                                var tabActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(limitActivityBroadcast.ActivityID);
                                if (tabActivityBase != null)
                                {
                                    if (tabActivityBase.JoinLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
                                    {
                                        bOpen = false;
                                    }
                                }

                                if (bOpen)
                                {
                                    CEventManager.Instance.FireEvent(EEventType.Event_InitLimitActivityOpen, activitybroadcastId);
                                }
                            }

                            // Festival and activity names are passed through, and params[3] is a
                            // scene id used only to find a start time.
                            lstStr.Add(systemBroadcastMsgChat.ParamList[1]);//庆典名称 
                            lstStr.Add(systemBroadcastMsgChat.ParamList[2]);//活动名称
                            var sceneId = int.Parse(systemBroadcastMsgChat.ParamList[3]);//场景ID

                            var tab_FestivalSceneInfo = DataInstance<Tab_MarrySceneInfo>.Instance.GetDataById(sceneId);//庆典地点
                            // A missing scene row drops the whole message.
                            if (tab_FestivalSceneInfo == null)
                            {
                                MyListPool<string>.Recycle(lstStr);
                                return;
                            }

                            // The last argument combines the current server month and day, joined
                            // by dictionary strings, with StartTime / 10000 and StartTime / 100 %
                            // 100, each padded to two digits. A StartTime of 203000 therefore
                            // gives 20:30.
                            var time = ServerTimeHelper.GetCurDateTime();
                            var place = MyStrBuilder.Get();
                            place.Append(time.Month);
                            place.Append(StrDictionary.GetClientDictionaryString(1662041));
                            place.Append(time.Day);
                            place.Append(StrDictionary.GetClientDictionaryString(1662012));
                            place.Append((tab_FestivalSceneInfo.StartTime / 10000).ToString("00"));
                            place.Append(":");
                            place.Append((tab_FestivalSceneInfo.StartTime / 100 % 100).ToString("00"));
                            var placeName = place.ToString();
                            MyStrBuilder.Recycle(place);

                            lstStr.Add(placeName);
                        }
                        else
                        {
                            // 从本地服务器表中获取滚条上的内容
                            var limitActivityBroadcast = DataInstance<Tab_LimitActivityBroadcast>.Instance.GetDataById(activitybroadcastId);
                            if (limitActivityBroadcast != null)
                            {
                                var activityID = limitActivityBroadcast.ActivityID;

                                //如果是跨服大乱斗的玩法，并且已经开服三天了，就用三日内的活动信息
                                int startYear, startMonth;
                                // For the two brawl broadcast ids, once
                                // ActivityUtils.SeverOpenedThreeDay returns true, the three-day
                                // activity id replaces the table's activity id for the checks
                                // below.
                                if (limitActivityBroadcast.ID == (int)EActivitybroadcast.Brawl1 ||
                                    limitActivityBroadcast.ID == (int)EActivitybroadcast.Brawl2)
                                {
                                    if (ActivityUtils.SeverOpenedThreeDay(out startYear, out startMonth))
                                    {
                                        activityID = (int)EActivityId.Three_KFDLD;
                                    }
                                }

                                var bOpen = true;
                                var tabActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(activityID);
                                // When ActivityUtils.CanInsertActivity rejects the activity row,
                                // the message is dropped. Otherwise the open event fires unless
                                // JoinLimit is above the player's level; this path adds no text
                                // arguments.
                                if (!ActivityUtils.CanInsertActivity(tabActivityBase))
                                {
                                    MyListPool<string>.Recycle(lstStr);
                                    return;
                                }

                                if (tabActivityBase != null)
                                {
                                    if (tabActivityBase.JoinLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
                                    {
                                        bOpen = false;
                                    }
                                }

                                if (bOpen)
                                {
                                    CEventManager.Instance.FireEvent(EEventType.Event_InitLimitActivityOpen, activitybroadcastId);
                                }
                            }
                            // This break leaves the whole switch, the same as the one after it.
                            break;
                        }
                    }
                    break;
                }
            case ESystemMessageType.ESYSTEMMSG_WORLD_BOSS_STATE:    // ,旧：世界boss被击杀/boss状态,新：boss召唤/挑战
                {
                    if (systemBroadcastMsgChat.ParamList.Count > 0)
                    {
                        // params[0] is a world boss id. For group bosses the name comes from
                        // Tab_GroupPoint, and otherwise from Tab_RoleBaseAttr, both keyed by the
                        // boss Param; the boss scene name follows. A missing row leaves its
                        // argument out.
                        int worldBossId = -1;
                        if (int.TryParse(systemBroadcastMsgChat.ParamList[0], out worldBossId))
                        {
                            Tab_WorldBoss worldBoss = DataInstance<Tab_WorldBoss>.Instance.GetDataById(worldBossId);
                            if (worldBoss != null)
                            {
                                if (worldBoss.Type == (int)Tab_WorldBoss.EBossType.Group)
                                {
                                    var groupPoint = DataInstance<Tab_GroupPoint>.Instance.GetDataById(worldBoss.Param);
                                    if (groupPoint != null)
                                    {
                                        lstStr.Add(groupPoint.Name);
                                    }
                                }
                                else
                                {
                                    var roleBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(worldBoss.Param);
                                    if (roleBase != null)
                                    {
                                        lstStr.Add(roleBase.Name);
                                    }
                                }
                                var sceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(worldBoss.SceneID);
                                if (sceneClass != null)
                                {
                                    lstStr.Add(sceneClass.Name);
                                }
                            }
                        }
                    }

                    break;

                }
            case ESystemMessageType.ESYSTEMMSG_PARTYEARN:   // 恭喜XXX完成XXXX收益任务
                {
                    // Every param is copied in order.
                    for (var a = 0; a < systemBroadcastMsgChat.ParamList.Count; a++)
                    {
                        lstStr.Add(systemBroadcastMsgChat.ParamList[a]);
                    }
                    break;
                }
            case ESystemMessageType.ESYSTEMMSG_SHOW_ORANGE_EQUIP:    //出现橙色装备：出现橙色装备：log player:【log1】品质为log2色装备
                {
                    // params[0] is a quality index into ItemQualityColor and params[1] the name;
                    // only the bracketed, colored name is added.
                    int selfQuality1 = int.Parse(systemBroadcastMsgChat.ParamList[0]);
                    string petColor1 = ColorManager.ItemQualityColor[selfQuality1];
                    var s1 = MyStrBuilder.Get();
                    s1.Append("[");
                    s1.Append(systemBroadcastMsgChat.ParamList[1]);
                    s1.Append("]");
                    var petNameStr1 = s1.ToString();
                    MyStrBuilder.Recycle(s1);
                    string petNameWithColor1 = ChatTool.SetTextColor(petColor1, petNameStr1);
                    lstStr.Add(petNameWithColor1);
                    break;
                }
            case ESystemMessageType.ESYSTEMMSG_STOVE_MASTERY:            // log player:恭喜【log1】获得log2点铸神术熟练度
            {
                // With exactly five params, params[4] is a ChatItemQualityColor index and
                // params[1] the name, which is rewritten in place. All five are copied and then
                // the last one, the quality, is removed, so [a, n, b, c, 3] adds a, colored [n], b
                // and c. Other counts add nothing.
                if (systemBroadcastMsgChat.ParamList.Count == 5)
                {
                    int selfQuality = int.Parse(systemBroadcastMsgChat.ParamList[4]);
                    var petColor = ColorManager.ChatItemQualityColor[selfQuality];
                    var s = MyStrBuilder.Get();
                    s.Append("[");
                    s.Append(systemBroadcastMsgChat.ParamList[1]);
                    s.Append("]");
                    var petNameStr = s.ToString();
                    MyStrBuilder.Recycle(s);
                    string petNameWithColor = ChatTool.SetTextColor(petColor, petNameStr);
                    systemBroadcastMsgChat.ParamList[1] = petNameWithColor;
                    lstStr.AddRange(systemBroadcastMsgChat.ParamList);
                    lstStr.RemoveAt(lstStr.Count - 1);
                }
            }
            break;
            case ESystemMessageType.ESYSTEMMSG_AWEAKEN_GOT:
                {
                    // AWEAKEN_GOT(玩家名称 宝箱名字 物品名字[系统里都加的有颜色]）
                    if (systemBroadcastMsgChat.ParamList.Count == 2)
                    {
                        lstStr.Add(systemBroadcastMsgChat.ParamList[0]);
                        Tab_CommonItem itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(int.Parse(systemBroadcastMsgChat.ParamList[1]));
                        if (itemData != null)
                        {
                            lstStr.Add(ColorManager.ItemQualityColor[itemData.Quality] + itemData.Name + "[-]");
                        }
                    }

                    break;
                }
            case ESystemMessageType.ESYSTEMMSG_NEW_PETCARVING:    // 恭喜玩家【桎骃】合成出6级NEW_PETCARVING
                {
                    {
                        // Same formatting as the orange equipment case. After the switch,
                        // lstStr[0] and lstStr[1] also become player and item tips links when at
                        // least two arguments exist.
                        int selfQuality1 = int.Parse(systemBroadcastMsgChat.ParamList[0]);
                        string petColor1 = ColorManager.ItemQualityColor[selfQuality1];
                        var s1 = MyStrBuilder.Get();
                        s1.Append("[");
                        s1.Append(systemBroadcastMsgChat.ParamList[1]);
                        s1.Append("]");
                        var petNameStr1 = s1.ToString();
                        MyStrBuilder.Recycle(s1);
                        string petNameWithColor1 = ChatTool.SetTextColor(petColor1, petNameStr1);
                        lstStr.Add(petNameWithColor1);
                        break;
                    }
                }
            case ESystemMessageType.ESYSTEMMSG_FUNCSHOUT:          // 文字系统喊话
                {
                    // The list is rebuilt by FunctionShoutGetParam, giving the player name
                    // followed by sub-type-specific entries. Counts are logged only in development
                    // builds or the editor.
                    if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                        LogModule.DebugLog("ParamList :" + systemBroadcastMsgChat.ParamList.Count);
                    MyListPool<string>.Recycle(lstStr);
                    lstStr = FunctionShoutGetParam(systemBroadcastMsgChat.UserName, systemBroadcastMsgChat.ParamList);
                    if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                        LogModule.DebugLog("lstStr:" + lstStr.Count);
                    break;
                }
            case ESystemMessageType.ESYSTEMMSG_NEW_BUYGOODS_GOT:
                // Handled like a purchase item gain through FormatGetItemMsg.
                MyListPool<string>.Recycle(lstStr);
                lstStr = FormatGetItemMsg(systemBroadcastMsgChat.UserName, systemBroadcastMsgChat.ParamList);
                break;
            case ESystemMessageType.ESYSTEMMSG_COMPOSE_G_PEARL_GACHA:
                // params[2] is a type from 1 to 3, mapped to a client dictionary key and replaced
                // in place by that text. Any other value, including one that fails to parse and so
                // reads as 0, keeps -1 as the key.
                if (systemBroadcastMsgChat.ParamList.Count > 2)
                {
                    int GPearlType = -1;
                    int.TryParse(systemBroadcastMsgChat.ParamList[2], out GPearlType);
                    int gPearlTypeStrId = -1;
                    switch (GPearlType)
                    {
                        case 1:
                            gPearlTypeStrId = 99537; // 绿木扭蛋
                            break;
                        case 2:
                            gPearlTypeStrId = 99538; // 明月扭蛋
                            break;
                        case 3:
                            gPearlTypeStrId = 99539; // 烛火扭蛋
                            break;
                    }
                    systemBroadcastMsgChat.ParamList[2] = StrDictionary.GetClientDictionaryString(gPearlTypeStrId);
                    lstStr.AddRange(systemBroadcastMsgChat.ParamList);
                }
                break;
            case ESystemMessageType.ESYSTEMMSG_PETGUILD_SKILLBOOK_GOT:
                // All params are copied.
                lstStr.AddRange(systemBroadcastMsgChat.ParamList);
                break;
            default:
                {
                    if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                    {
                        LogModule.DebugLog("default ParamList :" + systemBroadcastMsgChat.ParamList.Count);
                        for (int i = 0; i < systemBroadcastMsgChat.ParamList.Count; i++)
                        {
                            LogModule.DebugLog("default Param:" + systemBroadcastMsgChat.ParamList[i]);
                        }
                    }

                    // Unknown types that carry params are treated as function shouts. With no
                    // params, only a debug line is logged and lstStr keeps just the optional user
                    // name.
                    if (systemBroadcastMsgChat.ParamList.Count > 0)
                    {
                        MyListPool<string>.Recycle(lstStr);
                        lstStr = FunctionShoutGetParam(systemBroadcastMsgChat.UserName, systemBroadcastMsgChat.ParamList);
                        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                            LogModule.DebugLog("lstStr:" + lstStr.Count);
                    }
                    else
                    {
                        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                            LogModule.DebugLog( string.Format("###{0} SystemType:{1} DicId:{2}  ", systemBroadcastMsgChat.GetType(), systemBroadcastMsgChat.SystemType, systemBroadcastMsgChat.DicId));
                    }
                    break;
                }
        }

        // Link data for the message: a player link when both guid and name are set, then every
        // server-sent url, then the links added below by type and DicId. It stays null when none
        // apply.
        List<UrlData> lstUrlData = null;
        if (systemBroadcastMsgChat.UserGuidSpecified && systemBroadcastMsgChat.UserNameSpecified)
        {
            lstUrlData = MyListPool<UrlData>.Get();
            lstUrlData.Add(ChatTool.CreateUrlData(systemBroadcastMsgChat.UserName, -1,
                    EChatUrlType.ECHAT_URL_PALYER_YBID, systemBroadcastMsgChat.UserGuid.ToString()));
        }

        if (systemBroadcastMsgChat.url.Count > 0)
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }

            lstUrlData.AddRange(systemBroadcastMsgChat.url);
        }

        if (shoutType == ESystemMessageType.ESystemMessageType_Engagement)
        {
            var myLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
            Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfig.QianWenOpenLv);
            // Engagement and proposal messages are shown only when the main player's level reaches
            // the QianWenOpenLv client config Param; below it, nothing is shown.
            if (myLevel < config.Param)
            {
                MyListPool<string>.Recycle(lstStr);
                return;
            }

            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1
                    , EChatUrlType.Url_Function, ((int)EFrendsType.Friends_Engagement).ToString()));
        }

        if (shoutType == ESystemMessageType.ESystemMessageType_MarriageProposal)//求婚
        {
            var myLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
            Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)EClientConfig.QianWenOpenLv);
            if (myLevel < config.Param)
            {
                MyListPool<string>.Recycle(lstStr);
                return;
            }

            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1136), -1
                    , EChatUrlType.Url_Transmit, "0"));
        }

        // The world boss link carries params[0], the boss id, and is added only when params exist.
        // Each other type in this chain appends one link of its own.
        if (shoutType == ESystemMessageType.ESYSTEMMSG_WORLD_BOSS_STATE)//惊天世界BOSS
        {
            if (systemBroadcastMsgChat.ParamList.Count > 0)
            {
                if (lstUrlData == null)
                {
                    lstUrlData = MyListPool<UrlData>.Get();
                }
                lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1
                        , EChatUrlType.Url_WorldBoss, systemBroadcastMsgChat.ParamList[0]));
            }
        }
        else if (shoutType == ESystemMessageType.ESYSTEMMSG_FACTION)//家族副本
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            int factionId = (int)EActivityId.FactionInstance;
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1
                    , EChatUrlType.Url_Function, factionId.ToString()));
        }
        else if (shoutType == ESystemMessageType.ESYSTEMMSG_FRIENDSHIP)//通勤热线
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            int all = (int)EFrendsType.Friends_All;
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1
                    , EChatUrlType.Url_Function, all.ToString()));
        }
        else if (shoutType == ESystemMessageType.ESYSTEMMSG_FALLIN_LOVE)//你侬我侬
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1
                    , EChatUrlType.Url_ModuleFunction, "2"));
        }
        else if (shoutType == ESystemMessageType.ESYSTEMMSG_COMPOSE_G_PEARL_GACHA
            || shoutType == ESystemMessageType.ESYSTEMMSG_COMPOSE_EQUIP)//出现橙色装备
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1
                    , EChatUrlType.Url_Forge, systemBroadcastMsgChat.ParamList[0]));
        }
        else if (shoutType == ESystemMessageType.ESYSTEMMSG_CAMPWAR)//组队挑战战场已经准备就绪
        {
            if (lstUrlData == null)
            {
                lstUrlData = new List<UrlData>();
            }
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1
                    , EChatUrlType.Url_ModuleFunction, "4"));
        }
        else if (shoutType == ESystemMessageType.ESYSTEMMSG_CHARM)// 恭喜玩家【镶嵌】合成出6级项链
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            // Charm messages put params[2] into their link.
            lstUrlData.Add(ChatTool.CreateUrlData(StrDictionary.GetClientDictionaryString(1118), -1,
                    EChatUrlType.Url_GithubPlayer, systemBroadcastMsgChat.ParamList[2]));
        }
        else if (shoutType == ESystemMessageType.ESYSTEMMSG_NEW_PETCARVING)  //兽魂宝石和神石合成中-求宝通道
        {
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            // Player and item-tip links come from the first two arguments. These are the user name
            // and the colored name only when the packet set the user name.
            if (lstStr != null && lstStr.Count >= 2)
            {
                lstUrlData.Add(ChatTool.CreateUrlData(lstStr[0], 0, EChatUrlType.ECHAT_URL_PALYER_YBID, lstStr[0]));
                lstUrlData.Add(ChatTool.CreateUrlData(lstStr[1], 0, EChatUrlType.ECHAT_URL_ITEM_TIPS, lstStr[1]));
            }
        }

        // DicId 2101 is replaced by 25701 before display. The second argument, which is the
        // colored item name when the user name was set, gets an item tips link.
        if (systemBroadcastMsgChat.DicId == 2101)
        {
            systemBroadcastMsgChat.DicId = 25701;
            if (lstUrlData == null)
            {
                lstUrlData = MyListPool<UrlData>.Get();
            }
            if (lstStr != null && lstStr.Count >= 2)
            {
                lstUrlData.Add(ChatTool.CreateUrlData(lstStr[1], 0, EChatUrlType.ECHAT_URL_ITEM_TIPS, lstStr[1]));
            }
        }

        // Play-method messages go through DicInfo alone. Otherwise DicInfo text is preferred when
        // it is set, and a packet with neither DicInfo nor a non-zero DicId is dropped.
        if (shoutType == ESystemMessageType.ESYSTEMMSG_PLAYMETHOD)   //玩法伙伴-跳转到玩法
        {
            GameManager.gameManager.ChatManager.AddPlayMethodSystemMessage(systemBroadcastMsgChat.DicInfo);
        }
        else if (systemBroadcastMsgChat.DicInfoSpecified)
        {
            // The arguments are passed as an array copy, so the pooled list can still be recycled
            // at the end.
            GameManager.gameManager.ChatManager.AddSystemShoutMessageByString(systemBroadcastMsgChat.DicInfo, shoutType, lstStr.ToArray(), lstUrlData);
        }
        else
        {
            if (systemBroadcastMsgChat.DicId == 0)
            {
                MyListPool<string>.Recycle(lstStr);
                return;
            }
            GameManager.gameManager.ChatManager.AddSystemShoutMessage(systemBroadcastMsgChat.DicId, shoutType, lstStr.ToArray(), lstUrlData);
        }

        // After display, DicId 32026 under an activity broadcast also fires the limit-activity
        // event for the marriage broadcast id.
        if (shoutType == ESystemMessageType.ESYSTEMMSG_NEW_ACTIVITYBROADCASE)
        {
            if (systemBroadcastMsgChat.DicId == 32026)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_InitLimitActivityOpen, (int)EActivitybroadcast.Marriage);
            }
        }

        // Returns the argument list to the pool; nothing may use it after this.
        MyListPool<string>.Recycle(lstStr);
    }
}
