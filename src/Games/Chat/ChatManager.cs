/*
 * Holds the client's chat state: a display buffer and a pending cache per channel, a capped
 * main-screen feed, queues for player shouts, system shouts and system notices, send history,
 * shown items, king messages and voice auto-play. Server messages enter through
 * AddChatMessageToCache. It allocates pooled ChatInfo objects, files them in the channel cache
 * (shouts go under world), hands private and friend-system messages to FriendManager, and copies
 * the rest into the main feed. UpdateChatCache later moves cached messages into the buffer that
 * GetChatInfoListByStep pages through. Personal system messages are queued by AddPersonMessage and
 * turned into text one per Update call. Send checks and the main-player branch of
 * AddChatMessageToCache use the ChatTimer that only CleanUpChatTimer creates.
 */
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Games.Chat;
// Callers name ChatManager without a namespace, so it stands in the global one beside its
// Games.Chat helpers.
    public class ChatManager
    {
        /// <summary>
        /// Static, so every ChatManager shares this pool, and each CleanUp call re-initialises it
        /// with MaxCacheCount.
        /// </summary>
        private static ObjectPool<SystemChatInfo> m_SystemChatInfoPool = new ObjectPool<SystemChatInfo>();

        /// <summary>
        /// Carries one deferred personal system message: its type and up to three boxed parameters.
        /// RealAddPersonMessage decides, case by case, which runtime type each parameter must have.
        /// </summary>
        public class SystemChatInfo : IPoolAllocatedObject<SystemChatInfo>
        {
            public ESystemMessageType nType;
            public object nParam1 = null;
            public object nParam2 = null;
            public object nParam3 = null;
            private ObjectPool<SystemChatInfo> m_Pool;
            /// <summary>
            /// Recycle hands the object back to the pool stored here, so this has to run before
            /// Recycle is used.
            /// </summary>
            public void InitPool(ObjectPool<SystemChatInfo> objPool)
            {
                m_Pool = objPool;
            }

            public SystemChatInfo Downcast()
            {
                return this;
            }

            public void Recycle()
            {
                m_Pool.Recycle(this);
            }


        }


        /// <summary>
        /// FIFO of deferred personal messages. AddPersonMessage fills it and Update drains it at
        /// one entry per call.
        /// </summary>
        private Queue<SystemChatInfo> m_SystemChatInfoQueue = new Queue<SystemChatInfo>();


        /// <summary>
        /// Page size for GetChatInfoListByStep. Each step reaches 20 messages further back from the
        /// newest.
        /// </summary>
        public const int STEPCOUNT = 20;
        private ObjectPool<ChatInfo> m_ChatInfoPool = new ObjectPool<ChatInfo>();                                                // ChatInfo池
        /// <summary>
        /// Messages the chat panel pages through. Entries arrive here only when UpdateChatCache
        /// moves them over from m_ChatCache.
        /// </summary>
        private Dictionary<EChannalType, ChatContainer> m_ChatBuffer = new Dictionary<EChannalType, ChatContainer>();            // 聊天消息
        /// <summary>
        /// Newly arrived messages that are not yet in m_ChatBuffer. GetCacheChatInfoCount reports
        /// their number as the unviewed count.
        /// </summary>
        private Dictionary<EChannalType, ChatContainer> m_ChatCache = new Dictionary<EChannalType, ChatContainer>();             // 聊天消息缓存

        /// <summary>
        /// CleanUp caps this container at 10 entries, not at MaxCacheCount.
        /// </summary>
        private ChatContainer m_MainChatBuffer = new ChatContainer();     // 主界面显示消息缓存
        private ChatContainer m_ShoutChatBuffer = new ChatContainer();    // 喇叭消息缓存_玩家发送
        private ChatContainer m_SystemShoutBuffer = new ChatContainer();  // 喇叭消息缓存_系统发送
        private ChatContainer m_SystemNoticeBuffer = new ChatContainer();  // 系统公告消息缓存

        /// <summary>
        /// CleanUp caps this container at 15 entries.
        /// </summary>
        private ChatContainer m_SendHistoryBuffer = new ChatContainer();  // 历史输入消息记录
        /// <summary>
        /// Also used as the pool initial size, the size that clears the shown-item dictionary, and
        /// the cap on each king's message list.
        /// </summary>
        private const int MaxCacheCount = 20; //主界面显示最大消息数

        /// <summary>
        /// Keyed by item guid. AddChatShowEquip clears it completely once it holds more than
        /// MaxCacheCount entries.
        /// </summary>
        private Dictionary<ulong, ShowItem> m_dicChatShowEquip = new Dictionary<ulong, ShowItem>();     // 聊天展示物品
        private ChatSoundContainer m_ChatSoundContain = new ChatSoundContainer();                       // 聊天展示声音
        private ChatTimer m_ChatLimitTime = null;// 聊天时间限制
        /// <summary> 声音数据 </summary>
        public ulong PlayingSoundGuid { get { return m_PlayingSoundGuid; } }

        //聊天自动播放声音相关数据
        private List<ulong> m_AutoPlaySoundList = new List<ulong>(); //需要自动播放的声音guid
        /// <summary>
        /// -1 means no playback is active. IsPlayingSound treats playback as active only when this
        /// and m_PlaySoundDuration are both zero or above.
        /// </summary>
        private float m_PlaySoundStartTime = -1f;           //开始播放声音时间
        private float m_PlaySoundDuration = -1f;            //播放声音的时间长度
        /// <summary>
        /// 0 means nothing is playing or being requested. playPcmAudioWithData also sets it while a
        /// download is still outstanding.
        /// </summary>
        private ulong m_PlayingSoundGuid = 0;               //正在播放的声音的guid
        /// <summary>
        /// Set when a sound-data request is sent to the server. Cleared when playback is attempted,
        /// stopped or reset.
        /// </summary>
        private bool m_IsDownSoundData = false;             //是否正在请求声音数据
        public bool IsDownSoundData { get { return m_IsDownSoundData; } set { m_IsDownSoundData = value; } }

        public bool IsPlayerShout = false;                  // 等待转圈
        public bool IsSystemShout = false;                  // 等待转圈

        public float WaitStartTime = -1f;
        public ChatTimer ChatLimitTime
        {
            get { return m_ChatLimitTime; }
        }
        /// <summary>
        /// Creates a buffer and a cache for every channel value from EWorld up to 17, skipping
        /// EPrivate and EFriendSys. Those two go to FriendManager, so lookups for them find no
        /// container and the cache and buffer methods ignore them.
        /// </summary>
        public ChatManager()
        {
            for (int i = (int)EChannalType.EWorld; i < 18; i++)
            {
                if (i == (int)EChannalType.EPrivate || i == (int)EChannalType.EFriendSys) continue;

                m_ChatBuffer.Add((EChannalType)i, new ChatContainer());
                m_ChatCache.Add((EChannalType)i, new ChatContainer());
            }

            // Runs CleanUp so the pools and container caps are set up before first use.
            CleanUp();
        }
        /// <summary>
        /// Returns all chat state to empty and sets the main-feed and history caps. It leaves
        /// m_ChatLimitTime and the voice records inside m_ChatSoundContain's timer untouched apart
        /// from what its own CleanUp does.
        /// </summary>
        public void CleanUp()
        {
            // Both pools start with MaxCacheCount (20) entries. The system-info pool is static, so
            // it is reset for every instance.
            m_ChatInfoPool.Init(MaxCacheCount);
            m_SystemChatInfoPool.Init(MaxCacheCount);
            
            m_SystemChatInfoQueue.Clear();

            m_MainChatBuffer.CleanUp();
            m_MainChatBuffer.SetMaxCount(10);

            m_ShoutChatBuffer.CleanUp();
            m_SystemShoutBuffer.CleanUp();

            m_SystemNoticeBuffer.CleanUp();

            m_SendHistoryBuffer.CleanUp();
            m_SendHistoryBuffer.SetMaxCount(15);

            m_dicChatShowEquip.Clear();
            m_ChatSoundContain.CleanUp();
            ClearAutoPlaySound();

            // m_KingMessage is declared lower down, but field initialisers run before the
            // constructor body, so it already exists when the constructor calls CleanUp.
            m_KingMessage.Clear();
            foreach (ChatContainer chatInfo in m_ChatBuffer.Values)
            {
                chatInfo.CleanUp();
            }
            foreach (ChatContainer chatInfo in m_ChatCache.Values)
            {
                chatInfo.CleanUp();
            }
        }

        // 清理聊天数据
        public void CleanChat()
        {
            // Clears only the world, guild, current, team and shout channels in both maps, and
            // keeps history for the others. It only empties containers and never adds or removes
            // keys, so walking Keys while doing so is allowed.
            foreach (EChannalType type in m_ChatBuffer.Keys)
            {
                if (type == EChannalType.EWorld || type == EChannalType.EGuild
                    || type == EChannalType.ECurrent || type == EChannalType.ETeam
                    || type == EChannalType.EShout)
                {
                    m_ChatBuffer[type].CleanUp();
                }
            }

            foreach (EChannalType type in m_ChatCache.Keys)
            {
                if (type == EChannalType.EWorld || type == EChannalType.EGuild
                    || type == EChannalType.ECurrent || type == EChannalType.ETeam
                    || type == EChannalType.EShout)
                {
                    m_ChatCache[type].CleanUp();
                }
            }
        }

        // 清理聊天数据
        public void CleanChat(EChannalType channalType)
        {
            // Clears one channel in whichever of the two maps has it. Channels without containers,
            // such as private, are ignored.
            if (m_ChatBuffer.ContainsKey(channalType))
            {
                m_ChatBuffer[channalType].CleanUp();
            }

            if (m_ChatCache.ContainsKey(channalType))
            {
                m_ChatCache[channalType].CleanUp();
            }
        }

        // 创建ChatInfo
        public ChatInfo AllocChatInfo()
        {
            // Returns a pooled instance that the caller must fill with one of the ChatInfo Init
            // overloads.
            return m_ChatInfoPool.Alloc();
        }

        // 获得ChatInfo列表
        public List<ChatInfo> GetChatInfoListByStep(EChannalType type, int ChatStep)
        {
            ChatContainer chatContainer = null;
            if (!m_ChatBuffer.TryGetValue(type, out chatContainer)) return null;
            if (chatContainer == null) return null;
            int count = chatContainer.GetCount();
            // Pages count back from the newest message. With 45 messages: step 0 gives start 25
            // and 20 items (25..44), step 1 gives start 5 (5..24), and step 2 gives start -15, so
            // it takes max(0, 45-40) = 5 items from 0. Step 3 gives 0 items and returns null.
            int start = count - (ChatStep + 1) * STEPCOUNT;
            int contCount = start >= 0 ? STEPCOUNT : Mathf.Max(0, (count - (ChatStep) * STEPCOUNT));
            if (contCount <= 0) return null; //这样显示下一页不会清空

            start = Mathf.Max(0, start);
            // List<T>.GetRange returns a new list holding the same ChatInfo references. Changing
            // the page list does not change the container.
            List<ChatInfo> piece = chatContainer.ChatInfoList.GetRange(start, contCount);
            return piece;
        }

        //获取聊天消息最大值
        public int GetChatInfoMaxCount(EChannalType type)
        {
            ChatContainer chatContainer = null;
            if (!m_ChatBuffer.TryGetValue(type, out chatContainer)) return 0;
            if (chatContainer == null) return 0;
            // Reports the container's configured cap, not how many messages it currently holds.
            return chatContainer.MaxCount;
        }

        // 获得聊天缓存消息列表
        public List<ChatInfo> GetChatInfoCacheLst(EChannalType type)
        {
            ChatContainer chatContainer = null;
            if (!m_ChatCache.TryGetValue(type, out chatContainer)) return null;
            if (chatContainer == null) return null;
            // Returns the container's own list. Callers that change it change the cache.
            return chatContainer.ChatInfoList;
        }

        // 获得主界面消息列表
        public List<ChatInfo> GetMainChatInfoLst()
        {
            // Returns the live main-feed list, not a copy.
            return m_MainChatBuffer.ChatInfoList;
        }

        // 清除主界面聊天
        public void ClearMainChatInfo()
        {
            m_MainChatBuffer.CleanUp();
        }

        // 获得主界面消息总数
        public int GetMainChatInfoCount()
        {
            return m_MainChatBuffer.GetCount();
        }

        // 移除主界面消息
        public void RemoveMainChatInfo(int nIndex)
        {
            m_MainChatBuffer.RemoveChatInfo(nIndex);
        }

        // 获得聊天消息总数
        public int GetChatInfoCount(EChannalType type)
        {
            ChatContainer chatContainer = null;
            if (!m_ChatBuffer.TryGetValue(type, out chatContainer)) return 0;
            if (chatContainer == null) return 0;
            return chatContainer.GetCount();
        }

        //获取未查看到的聊天条数
        public int GetCacheChatInfoCount(EChannalType type)
        {
            ChatContainer chatContainer = null;
            if (!m_ChatCache.TryGetValue(type, out chatContainer)) return 0;
            if (chatContainer == null) return 0;
            return chatContainer.GetCount();
        }

        // 添加ChatInfo到Cache
        public void AddChatInfoToCache(ChatInfo vChatInfo)
        {
            ChatContainer chatContainer = null;
            // Shout messages have no cache of their own and are filed under the world channel's
            // cache.
            if (vChatInfo.Channal == EChannalType.EShout)
                m_ChatCache.TryGetValue(EChannalType.EWorld, out chatContainer);
            else
                m_ChatCache.TryGetValue(vChatInfo.Channal, out chatContainer);
            // Channels without a cache container (private, friend-system, or values outside the
            // constructor's range) leave this message out of every cache.
            if (chatContainer == null)
                return;

            chatContainer.AddChatInfo(vChatInfo);
        }

        //添加本地聊天
        public void AddLocalChat(EChannalType vType, string contents,string name = null, List<UrlData> url = null)
        {
            // Link start positions are adjusted against the text first. Then two separate pooled
            // ChatInfos are built, so the cache and the main feed each hold their own instance.
            ChatTool.SetUrlStartPosition(contents,url);
            ChatInfo ci = m_ChatInfoPool.Alloc();
            ci.Init(vType, contents, name, url);
            AddChatInfoToCache(ci);

            ChatInfo mainci = m_ChatInfoPool.Alloc();
            mainci.Init(vType, contents, name, url);
            m_MainChatBuffer.AddChatInfo(mainci);
        }

        // 添加消息到Cache
        public void AddChatMessageToCache(GC_ChatGetMsg vMsg, bool vIsMainPlayerSend = false,bool isRobot = false)
        {
            // -1 stands for no recipient when the message does not carry RecId.
            long nTargetId = -1;
            if (vMsg.RecIdSpecified)
            {
                nTargetId = vMsg.RecId;
            }

            ChatTool.SetUrlStartPosition(vMsg.Message,vMsg.url);
            EChannalType type = (EChannalType)vMsg.MsgType;
            // The message text is run through the shield check. The last argument is true when the
            // sender id is negative or the sender name is empty, so such messages are checked as
            // sender-less.
            vMsg.Message = ChatTool.CheckShieldString(vMsg.Message, vMsg.url, type, vMsg.SenderId < 0 || string.IsNullOrEmpty(vMsg.SenderName));
            ChatInfo info = m_ChatInfoPool.Alloc();
            // Picks one of three Init overloads. Voice applies when there is a guid above zero or
            // inline data. Emotion applies when the id is present and above zero. Anything else
            // becomes plain text with links. Voice wins if a message has both.
            if (vMsg.SoundDataGuid > 0 || vMsg.SoundDataSpecified)
            {
                // Inline voice bytes are kept as a Base64 string. The length falls back to 1 when
                // the server did not send one.
                string nSoundData = vMsg.SoundDataSpecified ? Convert.ToBase64String(vMsg.SoundData) : null;
                info.Init(type,vMsg.Message, vMsg.SenderId, vMsg.SenderName, vMsg.Vip, vMsg.MenPai, vMsg.Level, vIsMainPlayerSend,
                    vMsg.SendTime, vMsg.SoundDataGuid,vMsg.SoundDataLengthSpecified ? vMsg.SoundDataLength : 1,
                    nSoundData, nTargetId, vMsg.HeadPeiShiId, vMsg.ChatPeiShiId, vMsg.YuanShenLevel, vMsg.QQData);
                info.SetSexData(vMsg.Sex);
                // Voice messages also register their length and may enter the auto-play list.
                AddSoundQueue(info);
            }
            else if (vMsg.EmotionIdSpecified && vMsg.EmotionId > 0)
            {
                info.Init(type, vMsg.Message, vMsg.SenderId, vMsg.SenderName,
                          vMsg.Vip, vMsg.MenPai, vMsg.Level,
                          vIsMainPlayerSend,  nTargetId, vMsg.SendTime,
                          vMsg.WorldIdSpecified ? vMsg.WorldId : -1,
                          vMsg.ServerNameSpecified ? vMsg.ServerName : null,
                          vMsg.HeadPeiShiId, vMsg.ChatPeiShiId,
                          vMsg.EmotionId, vMsg.YuanShenLevel, vMsg.QQData);
                info.SetSexData(vMsg.Sex);
            }
            else
            {
                info.Init(type,vMsg.Message, vMsg.url, vMsg.SenderId, vMsg.SenderName,
                          vMsg.Vip, vMsg.MenPai, vMsg.Level,
                          vIsMainPlayerSend, false, nTargetId, vMsg.SendTime,
                          vMsg.WorldIdSpecified ? vMsg.WorldId : -1,
                          vMsg.ServerNameSpecified ? vMsg.ServerName : null,
                          vMsg.HeadPeiShiId, vMsg.ChatPeiShiId, -1, isRobot, vMsg.YuanShenLevel, vMsg.QQData);
                info.SetSexData(vMsg.Sex);
            }

            //聊天信息要放进聊天框
            AddChatInfoToCache(info);

            switch (type)
            {
                //私聊添加到缓存
                case EChannalType.EPrivate:
                    AddPrivateMessage(info);
                    break;

                //跑马灯信息要发着
                case EChannalType.EShout:
                    // The shout queue gets its own copy, because the original is already filed
                    // under the world cache.
                    ChatInfo cachedInfo = AllocChatInfo();
                    cachedInfo.Init(info, false);
                    AddShoutMessage(cachedInfo);
                    break;

                //系统信息要消失
                case EChannalType.EFriendSys:
                    AddFriendSysMessage(info);
                    break;
            }

            //其他类型信息只能转主界面聊天框中
            if (type != EChannalType.EFriendSys
                && type != EChannalType.EPrivate
                && !string.IsNullOrEmpty(info.Contents))
            {
                // The main feed also gets its own copy. It carries the robot flag separately,
                // because it is built from info rather than from the message.
                ChatInfo mainInfo = m_ChatInfoPool.Alloc();
                mainInfo.Init(info, false);
                mainInfo.IsRobot = isRobot;
                m_MainChatBuffer.AddChatInfo(mainInfo);
            }

            if (vIsMainPlayerSend)
            {
                // Starts the channel's send cooldown at the current game time. This needs
                // CleanUpChatTimer to have created the timer.
                m_ChatLimitTime.ResetTimer(type, Time.time);
            }

        }

        //转移Cache中的聊天消息到Buffer
        public bool UpdateChatCache(EChannalType vType)
        {
            // Returns false when either container is missing or the cache is empty. Otherwise it
            // appends the cached messages to the display buffer and returns true.
            ChatContainer cacheChat = null;
            if (!m_ChatCache.TryGetValue(vType, out cacheChat)) return false;
            if (cacheChat == null) return false;
            ChatContainer bufferChat = null;
            if (!m_ChatBuffer.TryGetValue(vType, out bufferChat)) return false;
            if (bufferChat == null) return false;
            if (cacheChat.GetCount() <= 0) return false;
          
            bufferChat.AddChatInfo(cacheChat);
      
            return true;
        }

        // 添加系统事件伙伴消息
        private void AddFriendSysMessage(ChatInfo vChatInfo)
        {
            // Friend-system messages have no container here and are held only by FriendManager.
            GameManager.gameManager.FriendManager.AddFriendSysMsg(vChatInfo);
        }

        // 添加私聊消息
        public void AddPrivateMessage(ChatInfo vChatInfo)
        {
            // Private messages are also stored only by FriendManager. The constructor makes no
            // container for them.
            GameManager.gameManager.FriendManager.AddPrivateMsg(vChatInfo);
        }

        // 添加个人系统消息
        public void AddPersonMessage(ESystemMessageType nType, object nParam1 = null, object nParam2 = null, object nParam3 = null)
        {
            // Defers the message to a later Update call. Each parameter is stored boxed.
            // RealAddPersonMessage unboxes with direct casts, so the boxed type must match
            // exactly. For example, GetItem needs boxed ints, and a boxed long throws
            // InvalidCastException.
            SystemChatInfo  newSystemChatInfo = m_SystemChatInfoPool.Alloc();
                            newSystemChatInfo.nType = nType;
                            newSystemChatInfo.nParam1 = nParam1;
                            newSystemChatInfo.nParam2 = nParam2;
                            newSystemChatInfo.nParam3 = nParam3;
            m_SystemChatInfoQueue.Enqueue(newSystemChatInfo);
        }

        /// <summary>
        /// Handles at most one queued personal message per call. A burst of five messages reaches
        /// the chat over five calls.
        /// </summary>
        public void Update()
        {
            if (m_SystemChatInfoQueue.Count > 0)
            {
                SystemChatInfo nSystemChatInfo = m_SystemChatInfoQueue.Dequeue();
                RealAddPersonMessage(nSystemChatInfo.nType, nSystemChatInfo.nParam1, nSystemChatInfo.nParam2, nSystemChatInfo.nParam3);

                // The entry is returned to the static pool after its parameters have been read.
                m_SystemChatInfoPool.Recycle(nSystemChatInfo);
            }
        }

        // 添加个人系统消息
        public void RealAddPersonMessage(ESystemMessageType nType, object nParam1 = null, object nParam2 = null, object nParam3 = null)
        {
            // Types with no case below keep this empty content and are still added to the cache
            // and main feed as an empty system line.
            string content = "";
            // Pooled list for links in the generated text. Init receives null instead of it when
            // it stays empty, and it goes back to the pool after both ChatInfos are built.
            List<UrlData> url = MyListPool<UrlData>.Get();
            switch (nType)
            {
                case ESystemMessageType.GetItem:
                    {
                        // 获得物品id=param1,count=param2
                        int id = (int)nParam1;
                        int count = (int)nParam2;
                        string name = "";
                        int quality = 1;
                        // quality starts at 1 and is used as an index into ItemQualityColor to
                        // colour the name.
                        ItemTool.GetItemNameAndQuality(id, out name, out quality);
                        string item = ChatTool.SetTextColor(ColorManager.ItemQualityColor[quality], name);
                        Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(id);
                        // Both string entries take the count first and the coloured item name
                        // second. Only the entry id differs.
                        if (tabItem != null && tabItem.ClassID == 17) // 幻兽果实等临时物品的特殊处理
                            content = StrDictionary.GetClientDictionaryString(2244, count, item);  
                        else
                          content = StrDictionary.GetClientDictionaryString(2214, count, item);
                        break;
                    }
                case ESystemMessageType.MoneyChange:
                    {
                        // 获得货币type=param1,name=param2
                        long count = (long)nParam1;
                        int exp = (int)nParam2;
                        long renownExp = (long)nParam3;
                        string text_Experience = StrDictionary.GetClientDictionaryString(1672003); //经验

                        // Chooses among four strings. Exp 0 and renown 0 give 2215 with just the
                        // count. Exp 50 with renown 0 gives 2216. Renown only gives 2224. Both
                        // give 2225, with renown placed before exp.
                        if(exp <= 0 && renownExp <= 0)
                        {
                            content = StrDictionary.GetClientDictionaryString(2215, count, text_Experience);
                        }
                        else if(exp > 0 && renownExp <= 0)
                        {
                            content = StrDictionary.GetClientDictionaryString(2216, count, text_Experience, exp, text_Experience);
                        }
                        else if (exp <= 0 && renownExp > 0)
                        {
                            content = StrDictionary.GetClientDictionaryString(2224, count, text_Experience, renownExp, text_Experience);
                        }
                        else
                        {
                            content = StrDictionary.GetClientDictionaryString(2225, count, text_Experience, renownExp, text_Experience, exp, text_Experience);
                        }
                            break;
                    }
                case ESystemMessageType.MoneyChange_Gold:
                    {
                        // 获得货币type=param1,name=param2
                        string name = Utils.GetMoneyName((MONEYTYPE)nParam1);
                        // An unknown money type returns before anything is added to the chat.
                        if (string.IsNullOrEmpty(name)) return;
                        // Convert.ToInt64 accepts any boxed numeric type here, unlike the
                        // exact-type casts in the other cases.
                        var count = System.Convert.ToInt64(nParam2);
                        content = StrDictionary.GetClientDictionaryString(2215, count, name);//获得名字中的经验
                        break;
                    }
                case ESystemMessageType.LevelUp:
                    {
                        // 玩家升级LvX
                        int lvl = (int)nParam1;
                        content = StrDictionary.GetClientDictionaryString(2217, Utils.GetLvlString(lvl, true));
                        break;
                    }
                case ESystemMessageType.PartnerLevelUp:
                    {
                        // 伙伴XX已达到等级XX
                        string parName = (string)nParam1;
                        content = StrDictionary.GetClientDictionaryString(2218, parName);
                        break;
                    }
                case ESystemMessageType.BeKilled:
                    {
                        // 你被玩家“XX”PK死，X分钟后可复活
                        // 多个参数都可以使用
                        var r = System.Convert.ToInt32(nParam3);

                        string time = (ServerTimeHelper.GetCurDateTime()).ToString("HH:mm:ss");
                        string name = (string)nParam1;
                        long uid = (long)nParam2;
                        int revivePKCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMID_ReviveCount);
                        int revivePrice = 0;
                        string priceTypeName = "";

                        // Up to three recorded revives give the message without a price. Beyond
                        // that the price is looked up by how far the count exceeds three.
                        if (revivePKCount <= 3)
                        {
                            content = StrDictionary.GetClientDictionaryString(2230, time, name);
                        }
                        else
                        {
                            Tab_RevivePrice reviveCostTabData = DataInstance<Tab_RevivePrice>.Instance.GetDataById((int)ERevivePKType.Reviv_Fight_Die);
                            if(reviveCostTabData != null)
                            {
                                // Example with PriceRangeList [1, 5, 10] and 9 revives: the excess
                                // is 6. At i=0, 6 is neither 1 nor below 5. At i=1, 6 lies between
                                // 5 and 10, so index 1 is used. An excess of 12 takes the last
                                // range. An excess below the first boundary matches nothing and
                                // leaves the price 0.
                                for (int i = 0; i < reviveCostTabData.PriceRangeList.Count; i++)
                                {
                                    // The count either exactly matches a range boundary or falls
                                    // strictly between boundary i and i+1. Past the last
                                    // boundary, the last range applies.
                                    if (revivePKCount - 3 == reviveCostTabData.PriceRangeList[i])
                                    {
                                        revivePrice = reviveCostTabData.PriceList[i];
                                        priceTypeName = Utils.GetMoneyName(((MONEYTYPE)reviveCostTabData.PriceTypeList[i]));
                                        break;
                                    }
                                    else if (revivePKCount - 3 > reviveCostTabData.PriceRangeList[i] && (i + 1 >= reviveCostTabData.PriceRangeList.Count || revivePKCount - 3 < reviveCostTabData.PriceRangeList[i + 1]))
                                    {
                                        revivePrice = reviveCostTabData.PriceList[i];
                                        priceTypeName = Utils.GetMoneyName(((MONEYTYPE)reviveCostTabData.PriceTypeList[i]));
                                        break;
                                    }
                                }
                            }
                        }

                        // These revive kinds replace the money name with a revive-point label, but
                        // they keep the looked-up price.
                        if(r == 1)
                        {
                            priceTypeName = StrDictionary.GetClientDictionaryString(1672004);//初始复活点
                        }
                        else if(r == (int)ERevivePKType.Task_Reset_At_Point_Die)
                        {
                            priceTypeName = StrDictionary.GetClientDictionaryString(1672005);//团队战场复活点
                        }

                        content = StrDictionary.GetClientDictionaryString(2229, time, name, revivePrice+"", priceTypeName);

                        // A zero price always falls back to the priceless message, whatever label
                        // was chosen above.
                        if(revivePrice == 0)
                        {
                            content = StrDictionary.GetClientDictionaryString(2230, time, name);
                        }

                        //追加角色超链接
                        if (uid != -1)
                        {
                            UrlData urlData = ChatTool.CreateUrlData(name, content.IndexOf(name), EChatUrlType.EPlayerProfilePath, uid + "");
                            url.Add(urlData);
                        }

                        break;
                    }
                case ESystemMessageType.Common:
                    {
                        // 在xxx保卫战中击杀了xxx怪物
                        string defendName = (string)nParam1;
                        content = StrDictionary.GetClientDictionaryString(12101, defendName);
                        break;
                    }
                case ESystemMessageType.ShopBuyItem:
                    {
                        // 购买了xxx
                        int itemId = (int)nParam1;
                        content = StrDictionary.GetClientDictionaryString(12102, itemId);
                        break;
                    }
                case ESystemMessageType.InfoBag_Full:
                    {
                        //婚戒不足
                        int nStrDicId = (int)nParam1;
                        // param1 is itself the string-dictionary id to show, and must be a boxed
                        // int.
                        content = StrDictionary.GetClientDictionaryString(nStrDicId);
                    }
                    break;
                case ESystemMessageType.InfoBag_Full2:
                    {
                        //玩家背包已满
                        int nStrDicId = int.Parse(nParam1.ToString());
                        content = StrDictionary.GetClientDictionaryString(nStrDicId);
                    }
                    break;
                case ESystemMessageType.CampaignBegan:
                    {
                        int nStrDicId = (int)nParam1;
                        content = StrDictionary.GetClientDictionaryString(11916, nStrDicId);
                    }
                    break;
                case ESystemMessageType.ItemGetByGather:
                    {
                        //当玩家采集获得了获得某物品的时候提醒
                        string nItemName = nParam1.ToString();
                        // param1 may be any object, since only its text is used. param2 must be a
                        // boxed int.
                        int nPoint = (int)nParam2;

                        content = StrDictionary.GetClientDictionaryString(2245, nPoint, nItemName);
                    }
                    break;
                case ESystemMessageType.GotFishResult:
 
                    {
                        //采集成功后，钓鱼竿弹出获得的钓鱼物品以及数量（炼金类似的玩法同理）
                        int itemId = (int)nParam1;
                        // param1 must be a boxed int, param2 a boxed long and param3 a boxed int.
                        long num = (long)nParam2;
                        int nCount = (int)nParam3;
                        content = StrDictionary.GetClientDictionaryString(1669505,itemId, num, nCount);

                        break;
                    }
                case ESystemMessageType.FishSucess:
                    {
                        //你钓到了鱼
                        long nStrDicId = (long)nParam1;
                        int type = (int)nParam2;
                        int nStrId = -1;
                        // Only types 1 and 2 have a string. Any other value leaves content empty,
                        // and the empty line is still added.
                        if (type == 1)
                            nStrId = 2009;
                        else if (type == 2)
                            nStrId = 2010;

                        if (nStrId > 0)
                        {
                            content = StrDictionary.GetClientDictionaryString(nStrId, nStrDicId);
                        }
                    }
                    break;

            }
            // 播放系统提示
            ChatInfo personChatInfo = m_ChatInfoPool.Alloc();
            // Builds the cache copy from the generated text and passes true as the second
            // argument, where the other system paths pass false.
            personChatInfo.Init(content, true,url.Count == 0?null:url);
            AddChatInfoToCache(personChatInfo);

            // 添加系统消息
            ChatInfo mainPersonChatInfo = m_ChatInfoPool.Alloc();
            // The main-feed copy is built from the cache copy, so both carry the same text and
            // links.
            mainPersonChatInfo.Init(personChatInfo, false);
            m_MainChatBuffer.AddChatInfo(mainPersonChatInfo);
            MyListPool<UrlData>.Recycle(url);
        }
        private string SetSystemSprite(string strSpriteName)
        {
            // Joins a full-width space, the sprite name and a closing bracket. ToString runs
            // before the builder is recycled, because a recycled builder may be reused and
            // overwritten.
            StringBuilder strBuilder = MyStrBuilder.Get();

            strBuilder.Append("　");
                       strBuilder.Append(strSpriteName);
                       strBuilder.Append("]");

            string strInfo = strBuilder.ToString();

            MyStrBuilder.Recycle(strBuilder);
            return strInfo;
        }

        public void AddPlayMethodSystemMessage(string DicInfo)
        {
            // The pooled ChatInfo goes only to listeners of Event_AddPlayMethodChat and is not
            // stored in any container here.
            ChatInfo cachedInfo = m_ChatInfoPool.Alloc();
            cachedInfo.Init(DicInfo, false, null);
            CEventManager.Instance.FireEvent(EEventType.Event_AddPlayMethodChat, 0, -1, cachedInfo);
        }
        // 发布系统广播消息
        public void AddSystemShoutMessageByString(string DicInfo, ESystemMessageType type , string[] strParam = null, List<UrlData> strUrl = null)
        {
            // Uses the given text as is, with no dictionary lookup, and then follows the same
            // routing as AddSystemShoutMessage.
            string content =null;

            content = DicInfo;

            ChatTool.SetUrlStartPosition(content, strUrl);
            if (IsSystemNotice(type)) //系统公告
            {
                AddSystemNoticeCache(content);
            }
            else
            {
                AddSystemShoutCache(content);
            }

            // 播放系统提示
            ChatInfo systemChatInfo = m_ChatInfoPool.Alloc();
                     systemChatInfo.Init(content, false, strUrl);
            AddChatInfoToCache(systemChatInfo);

            // 添加系统消息
            ChatInfo mainSystemChatInfo = m_ChatInfoPool.Alloc();
                     mainSystemChatInfo.Init(systemChatInfo, false);
            m_MainChatBuffer.AddChatInfo(mainSystemChatInfo);
        }

        // 发布系统广播消息
        public void AddSystemShoutMessage(string strDic, ESystemMessageType type, string[] strParam = null, List<UrlData> strUrl = null)
        {
            string content = null;
            string dicContent = null;
            // Without parameters the text comes from the dictionary helper. With parameters the
            // raw template is formatted here. strDic must be integer text, or int.Parse throws.
            if (strParam == null)
            {
              content = StrDictionary.GetClientDictionaryString(int.Parse(strDic));
            }
            else
            {
                var row = DataInstance<Tab_StrDictionary>.Instance.GetDataById(int.Parse(strDic));
                if (row != null)
                {
                    dicContent = row.StrDictionary;
                    if (dicContent != null && dicContent.Length > 0)
                    {
                        try
                        {
                            // string.Format throws FormatException when the template names more
                            // placeholders than strParam supplies. For example, "{0} won {1}" with
                            // one parameter falls back to the raw template and is logged.
                            content = string.Format(dicContent, strParam);
                            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
                            {
                                LogModule.DebugLog("AddSystemShoutMessage:" + content);
                            }
                        }
                        catch (Exception)
                        {
                            content = dicContent;
                            LogModule.ErrorLog("content == " + dicContent + "    strParam Length =" + strParam.Length);
                        }
                    }
                }
            }
            // Links are first placed against the raw template with its parameters. Their start
            // positions are recomputed against the final text only when that placement reports no
            // link.
            ChatTool.SetUrlShowStrIDToString(strUrl);
            bool containerUrl = ChatTool.SetUrlStartPosition(dicContent, strUrl, strParam);
            if (!containerUrl) //设置超链的时候，当前的拼接字符串有的可能会随服务器配置而不同，
                               //用再次计算需要超链的位置，与配置相同的字符串再做位置保存
            {
              ChatTool.SetUrlStartPosition(content, strUrl);
            }

            // Notice types go to the notice queue and all others to the system shout queue. Either
            // way the text also reaches the channel cache and the main feed.
            if (IsSystemNotice(type))//系统公告
            {
                AddSystemNoticeCache(content);
            }
            else
            {
                AddSystemShoutCache(content);
            }

            // 播放系统提示
            ChatInfo systemChatInfo = m_ChatInfoPool.Alloc();
                     systemChatInfo.Init(content, false, strUrl);
            AddChatInfoToCache(systemChatInfo);

            // 添加系统消息
            ChatInfo mainSystemChatInfo = m_ChatInfoPool.Alloc();
                     mainSystemChatInfo.Init(systemChatInfo, false);
            m_MainChatBuffer.AddChatInfo(mainSystemChatInfo);
        }

        /// <summary>
        /// Makes two fresh copies of the given message, so the caller's instance is never stored in
        /// a container here.
        /// </summary>
        public void AddMianSystemMsgByPlayMothod(ChatInfo chatInfo)
        {
            ChatInfo cachedInfo = m_ChatInfoPool.Alloc();
            cachedInfo.Init(chatInfo, false);
            AddChatInfoToCache(cachedInfo);

            ChatInfo mainPersonChatInfo = m_ChatInfoPool.Alloc();
            mainPersonChatInfo.Init(chatInfo, false);
            m_MainChatBuffer.AddChatInfo(mainPersonChatInfo);
        }

        // 发布系统广播消息
        public void AddSystemShoutMessage(int nStrDicId, ESystemMessageType type, string[] strParam = null,List<UrlData> strUrl = null)
        {
            // Turns the id into text only so the string overload can parse it back.
            string id = nStrDicId.ToString();
            AddSystemShoutMessage(id,type,strParam,strUrl);
        }

        /// <summary>
        /// Only RewardNotice and KingDefend count as notices.
        /// </summary>
        private bool IsSystemNotice(ESystemMessageType type)
        {
            if(type == ESystemMessageType.RewardNotice)
            {
                return true;
            }
            else if (type == ESystemMessageType.KingDefend)
            {
                return true;
            }
            return false;
        }

        // 添加喇叭消息
        public void AddShoutMessage(ChatInfo vChatInfo)
        {
            // Messages from any other channel are silently dropped from the shout queue.
            if (vChatInfo.Channal != EChannalType.EShout) return;
            m_ShoutChatBuffer.Enqueue(vChatInfo);
        }

        // 移除喇叭消息
        public ChatInfo GetShoutMessage()
        {
            return m_ShoutChatBuffer.Dequeue();
        }

        // 添加系统消息
        public void AddSystemShoutCache(string message)
        {
            ChatInfo cachedInfo = AllocChatInfo();
            cachedInfo.Init(message, false, null);
            m_SystemShoutBuffer.Enqueue(cachedInfo);
        }

        // 移除系统广播消息
        public ChatInfo GetSystemShoutCache()
        {
            return m_SystemShoutBuffer.Dequeue();
        }

        /// <summary>
        /// 当系统广播缓存中有数据的时候，不在缓存中存储。
        /// </summary>
        /// <returns></returns>
        public bool SystemShoutContainCache()
        {
            // True while any system shout is still waiting to be taken by GetSystemShoutCache.
            return m_SystemShoutBuffer.ChatInfoList.Count > 0;
        }

        /// <summary>
        /// 添加到系统公告缓存
        /// </summary>
        /// <param name="message"></param>
        public void AddSystemNoticeCache(string message)
        {
            ChatInfo cachedInfo = AllocChatInfo();
            cachedInfo.Init(message, false, null);
            m_SystemNoticeBuffer.Enqueue(cachedInfo);
        }

        public ChatInfo GetSystemNoticeCache()
        {
            return m_SystemNoticeBuffer.Dequeue();
        }

        // 添加聊天发送历史
        public void AddSendHistoryMessage(ChatInfo vChatInfo)
        {
            // The container's cap, set to 15 in CleanUp, bounds how many sent lines are kept.
            m_SendHistoryBuffer.AddChatInfo(vChatInfo);
        }

        // 获得聊天发送历史消息总数
        public int GetSendHistoryMsgCount()
        {
            return m_SendHistoryBuffer.GetCount();
        }

        // 获得相应的聊天记录数据
        public ChatInfo GetSendHistoryCharInfo(int nIndex)
        {
            return m_SendHistoryBuffer.GetChatInfoByIndex(nIndex);
        }

        // 添加聊天展示的装备
        public void AddChatShowEquip(ulong nGuid, ShowItem vEquip)
        {
            // Clears everything once the count passes MaxCacheCount. After 21 entries, the 22nd
            // add empties the dictionary and leaves one entry. A repeated guid replaces its old
            // item instead of throwing.
            if (m_dicChatShowEquip.Count > MaxCacheCount)
            {
                m_dicChatShowEquip.Clear();
            }
            if (m_dicChatShowEquip.ContainsKey(nGuid))
            {
                m_dicChatShowEquip.Remove(nGuid);
            }
            m_dicChatShowEquip.Add(nGuid, vEquip);
        }

        // 查看聊天展示的装备数据
        public ShowItem GetChatShowEquip(ulong nGuid)
        {
            ShowItem ret = null;
            // Unknown guids give null.
            if (!m_dicChatShowEquip.TryGetValue(nGuid, out ret))
            {
                return null;
            }
            return ret;
        }

        // 添加聊天声音到播放队列里
        public void AddSoundQueue(ChatInfo chatInfo)
        {
            // Non-voice messages are ignored.
            if (!chatInfo.IsSoundChat) return;

            // The length and channel are registered for every voice message, even ones that will
            // not auto-play. Later lookups by guid rely on this registration.
            m_ChatSoundContain.AddChatSoundDataLength(chatInfo.SoundDataGuid, chatInfo.SoundDataLength, chatInfo.Channal);

            // Only world, guild, current and team voice can auto-play, and each only when its
            // preference is on. Every other channel returns here.
            switch (chatInfo.Channal)
            {
                case EChannalType.EWorld:
                    {
                        if (!PlayerPreferenceData.ChatAPSoundWorld)
                        {
                            return;//世界
                        }
                    }
                    break;
                case EChannalType.EGuild:
                    {
                        if (!PlayerPreferenceData.ChatAPSoundGuild)
                        {
                            return;//公会
                        }
                    }
                    break;
                case EChannalType.ECurrent:
                    {
                        if (!PlayerPreferenceData.ChatAPSoundCurrent)
                        {
                            return;//当前
                        }
                    }
                    break;
                case EChannalType.ETeam:
                    {
                        if (!PlayerPreferenceData.ChatAPSoundTeam)
                        {
                            return;//当前
                        }
                    }
                    break;
                default:
                    {
                        return;
                    }
            }
            // Nothing is queued while the player is in the other world.
            if (Utils.IsInOtherWorld())
            {
                return;
            }
 
            // The player's own voice messages are never auto-played.
            if (!chatInfo.IsMainPlayerSend)//非自己发送的声音
            {
                m_AutoPlaySoundList.Add(chatInfo.SoundDataGuid);
            }
           
        }

        /// <summary>
        /// 如果要播放的声音收到了，但是还不到播放的顺序则提出放到队列头。
        /// </summary>
        /// <param name="guid"></param>
        public void AddSoundQueue(ulong guid)
        {
            // Only guids with a registered length of zero or above are moved to the front. The
            // existing entry is removed first, so the guid is not listed twice.
            float length = m_ChatSoundContain.GetChatSoundDataLength(guid);
            if (length >= 0)
            {
                m_AutoPlaySoundList.Remove(guid);
                m_AutoPlaySoundList.Insert(0, guid);
            }
        }

        // 移除最上层的声音guid
        public void RemoveSoundListFirst()
        {
            if (m_AutoPlaySoundList.Count > 0)
            {
                m_AutoPlaySoundList.RemoveAt(0);
            }
        }

        // 播放声音数据队列里的下一条
        public ulong PeekSoundQueue()
        {
            // 0 means the list is empty. A real guid of 0 could not be told apart from that.
            if (m_AutoPlaySoundList.Count > 0)
            {
                return m_AutoPlaySoundList[0];
            }
            return 0;
        }

        /// <summary>
        /// Re-applies the current preferences to the pending list. It walks backwards so that
        /// RemoveAt does not shift entries that are still unvisited. The guid now playing is kept.
        /// Guids from other channels are removed.
        /// </summary>
        public void UpdateAutoPlaySoundData()
        {
            for (int i = m_AutoPlaySoundList.Count - 1; i >= 0; i--)
            {
                if (m_AutoPlaySoundList[i] == m_PlayingSoundGuid) continue;

                switch (m_ChatSoundContain.GetChatSoundDataChannal(m_AutoPlaySoundList[i]))
                {
                    case EChannalType.EWorld:
                        {
                            if (!PlayerPreferenceData.ChatAPSoundWorld)
                            {
                                m_AutoPlaySoundList.RemoveAt(i);//世界
                            }
                        }
                        break;
                    case EChannalType.EGuild:
                        {
                            if (!PlayerPreferenceData.ChatAPSoundGuild)
                            {
                                m_AutoPlaySoundList.RemoveAt(i);//公会
                            }
                        }
                        break;
                    case EChannalType.ECurrent:
                        {
                            if (!PlayerPreferenceData.ChatAPSoundCurrent)
                            {
                                m_AutoPlaySoundList.RemoveAt(i);//当前
                            }
                        }
                        break;
                    case EChannalType.ETeam:
                        {
                            if (!PlayerPreferenceData.ChatAPSoundTeam)
                            {
                                m_AutoPlaySoundList.RemoveAt(i);//当前
                            }
                        }
                        break;
                    default:
                        {
                            m_AutoPlaySoundList.RemoveAt(i);
                        }
                        break;
                }
            }
        }
        // 清楚自动播放队列和播放信息
        public void ClearAutoPlaySound()
        {
            // Restores the same idle values the fields start with.
            m_AutoPlaySoundList.Clear();
            m_PlaySoundStartTime = -1f;
            m_PlaySoundDuration = -1f;
            m_PlayingSoundGuid = 0;
            m_IsDownSoundData = false;
        }

        // 增加聊天声音数据
        public void AddChatSoundData(ulong nGuid, byte[] vSoundData)
        {
            m_ChatSoundContain.AddChatSoundData(nGuid, vSoundData);
        }

        // 查找聊天声音数据
        public byte[] GetChatSoundData(ulong nGuid)
        {
            return m_ChatSoundContain.GetChatSoundData(nGuid);
        }

        // 开始录音
        public void BeginSpeech(EChannalType channal, long lTarget = -1)
        {
            // Without recording permission, the player sees tip 2303 and no recording starts.
            if(!m_ChatSoundContain.IsRecordPermission())
            {
                MessageTipManager.ShowTips(2303);
                return;
            }
        
            m_ChatSoundContain.BeginSpeech(channal, lTarget);
        }

        // 录音结束
        public bool EndSpeech()
        {
            return m_ChatSoundContain.EndSpeech();
        }
        // 取消录音
        public void CancleSpeech()
        {
            m_ChatSoundContain.CancleSpeech();
        }
        // 已录音时间
        public float GetSpeechTime()
        {
            return m_ChatSoundContain.GetSpeechTime();
        }
        // 语音识别结果
        public void OnEndOfSpeech(string jsonStr)
        {
            m_ChatSoundContain.OnEndOfSpeech(jsonStr);
        }

    
        // 播放声音
        public bool playPcmAudioWithData(ulong guid)
        {
            // With no local data, the guid is recorded as playing and a download request is sent.
            // The method returns false and does not start playback. UpdateAutoPlaySoundData keeps
            // this guid in the list meanwhile.
            byte[] soundData = GetChatSoundData(guid);
            if (soundData == null)
            {
                m_PlayingSoundGuid = guid;
                CG_RequestSoundData vMsg = new CG_RequestSoundData();
                vMsg.SoundDataGuid = guid;
                NetworkSystem.Instance.SendMessage(vMsg);
                m_IsDownSoundData = true;
                return false;
            }
            else
            {
                return playPcmAudioWithData(soundData, guid);
            }            
        }

        public bool playPcmAudioWithData(byte[] soundData, ulong guid)
        {            
            // The playback connector takes Base64 text, so the bytes are encoded first.
            string pcmStr = Convert.ToBase64String(soundData);
            return playPcmAudioWithData(pcmStr, guid);
        }

        public bool playPcmAudioWithData(string pcmContentStr, ulong guid)
        {
            // Music and sound effects are paused before playback. They resume right away if the
            // connector refuses the data.
            m_IsDownSoundData = false;
            GameManager.gameManager.SoundManager.BGMPause();
            GameManager.gameManager.SoundManager.SoundEffectPause();
            
            if (SpeechRecogConnector.Instence.playPcmAudioWithData(pcmContentStr))
            {
                m_PlayingSoundGuid = guid;
                m_PlaySoundStartTime = Time.time;
                // The duration is the length registered for this guid. IsPlayingSound uses it to
                // decide when playback has ended.
                m_PlaySoundDuration = m_ChatSoundContain.GetChatSoundDataLength(guid);
                return true;
            }
            else
            {
                GameManager.gameManager.SoundManager.BGMGoesOn();
                GameManager.gameManager.SoundManager.SoundEffectGosOn();
                return false;
            }
        }
        // 是否正在播放声音
        public bool IsPlayingSound()
        {
            // Example with start 100 and duration 3.5: this reports true until game time 103.5.
            // After that it calls stopPcmAudio, which clears the playback state and resumes music,
            // so polling this also ends playback.
            if (m_PlaySoundStartTime >= 0 && m_PlaySoundDuration >= 0)
            {
                if (m_PlaySoundStartTime + m_PlaySoundDuration >= Time.time)
                {
                    return true;
                }
                else
                {
                    stopPcmAudio();
                }
            }
            return false;
        }
        
        public bool playPcmAudioWithFilePath(string filePath)
        {
           return SpeechRecogConnector.Instence.playPcmAudioWithFilePath(filePath);
        }

    
        // 停止播放声音
        public bool stopRcmAudioBySoundGuid(ulong guid)
        {    
            // For the current guid it reports whether playback is still running, stopping it if
            // the time has passed. For any other guid it stops the current playback and returns
            // false.
            if (guid == m_PlayingSoundGuid)
            {
                return IsPlayingSound();
            }
            else
            {
                stopPcmAudio();
                return false;
            }    
        }

        public void stopPcmAudio()
        {
            SpeechRecogConnector.Instence.stopPcmAudio();
            // Drops the finished guid from the auto-play list, resets every playback field and
            // resumes music and effects.
            m_AutoPlaySoundList.Remove(m_PlayingSoundGuid);
            m_PlaySoundStartTime = -1f;
            m_PlaySoundDuration = -1f;
            m_PlayingSoundGuid = 0;
            m_IsDownSoundData = false;
            GameManager.gameManager.SoundManager.BGMGoesOn();
            GameManager.gameManager.SoundManager.SoundEffectGosOn();
        }

        // 国王信息
        private Dictionary<long, List<SMDKingMsgUnit>> m_KingMessage = new Dictionary<long, List<SMDKingMsgUnit>>();
        /// <summary>
        /// Returns the stored list itself, or null for an unknown king.
        /// </summary>
        public List<SMDKingMsgUnit> GetKingMsgByGuid(long lGuid)
        {
            if (m_KingMessage.ContainsKey(lGuid))
                return m_KingMessage[lGuid];

            return null;
        }

        public Dictionary<long, List<SMDKingMsgUnit>> GetAllKingMsg()
        {
            return m_KingMessage;
        }

        /// <summary>
        /// Each entry replaces or adds the list held by data.KingMsgs for that guid. A repeated
        /// guid in vList keeps the last one.
        /// </summary>
        public void InitKingMessage(List<SMDKingMsgData> vList)
        {
            for (int i = 0; i < vList.Count; i++)
            {
                SMDKingMsgData data = vList[i];
                if (m_KingMessage.ContainsKey(data.Guid))
                {
                    m_KingMessage[data.Guid] = data.KingMsgs;
                }
                else
                {
                    m_KingMessage.Add(data.Guid, data.KingMsgs);
                }
            }
        }

        /// <summary>
        /// Only kings already loaded by InitKingMessage get new messages, and others are dropped.
        /// Example: a list of 20 plus one more gives 21, which is over MaxCacheCount, so the oldest
        /// is removed and 20 remain.
        /// </summary>
        public void UpdateKingMessage(long lKingGuid, SMDKingMsgUnit vMessage)
        {
            if (m_KingMessage.ContainsKey(lKingGuid))
            {
                List<SMDKingMsgUnit> vList = m_KingMessage[lKingGuid];
                vList.Add(vMessage);
                if (vList.Count > MaxCacheCount)
                {
                    vList.RemoveAt(0);
                }
            }
        }

        public void SendChatMessageTips(EChannalType nChannal, EChatSendResult nResult)
        {
            // Success shows nothing. Results without a case, such as ESendResult_Item, also show
            // nothing.
            if (nResult == EChatSendResult.ESendResult_Success) return;

            Tab_ChatLimit vTabChatLimit = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)nChannal);

            switch (nResult)
            {
                case EChatSendResult.ESendReuslt_Level:
                    MessageTipManager.ShowTips(2204,Utils.GetLvlString(vTabChatLimit.LevelLimit, true), vTabChatLimit.Name);
                    break;
                case EChatSendResult.ESendResult_Vitality:
                    MessageTipManager.ShowTips(2203);
                    break;
                case EChatSendResult.ESendResult_Frequenty:
                    {
                        // The remaining cooldown is truncated and shown plus one. 4.7 seconds left
                        // shows as 5. A negative value shows no tip.
                        int nLeftTime = (int)m_ChatLimitTime.GetLeftTime(Time.time, nChannal);
                        if (nLeftTime >= 0)
                        {
                            // World channel players whose VIP level is below the table's VIPLevel
                            // get a different cooldown message.
                            if (nChannal == EChannalType.EWorld && GameManager.gameManager.PlayerDataPool.VipLvl < vTabChatLimit.VIPLevel)
                            {
                                MessageTipManager.ShowTips(2232, nLeftTime + 1);
                            }
                            else
                            {
                                MessageTipManager.ShowTips(2205, nLeftTime + 1);
                            }
                        }
                    }
                    break;
                case EChatSendResult.ESendResult_NoGuild:
                    MessageTipManager.ShowTips(2201);
                    break;
                case EChatSendResult.ESendResult_NoTeam:
                    MessageTipManager.ShowTips(2202);
                    break;
                case EChatSendResult.ESendResult_Silence:
                    {
                        // The difference is divided by 60000 and floored at 1. A difference of
                        // 150000 shows 2, and 30000 shows 1 instead of 0.
                        int silenceTime = Mathf.Max((int)((GameManager.gameManager.PlayerDataPool.SilenceTime - ServerTimeHelper.CurServerTime) / (1000 * 60)), 1);
                        MessageTipManager.ShowTips(2228, silenceTime);
                    }
                    break;
            }
        }
        public void CleanUpChatTimer(float nNowTime, int nOldVipLevel,int nNowVipLevel)
        {
            // This is the only place m_ChatLimitTime is created. Later calls reset the existing
            // timer instead.
            if (m_ChatLimitTime == null)
                m_ChatLimitTime = new ChatTimer(nNowTime, nOldVipLevel, nNowVipLevel);
            else
                m_ChatLimitTime.CleanUpTimer(nNowTime, nOldVipLevel, nNowVipLevel);
        }

        /// <summary>
        /// Works out the result, shows the matching tip, and returns only whether sending is
        /// allowed.
        /// </summary>
        public bool CanSendChatMessage(EChannalType nChannal)
        {
            bool ret = true;

            EChatSendResult sendResult = GetSendResult(nChannal);

            ret = sendResult == EChatSendResult.ESendResult_Success;

            SendChatMessageTips(nChannal, sendResult);

            return ret;
        }

        /// <summary>
        /// Same check and tip as CanSendChatMessage, but it returns the full result.
        /// </summary>
        public EChatSendResult CanSendChatMessageType(EChannalType nChannal)
        {
            EChatSendResult sendResult = GetSendResult(nChannal);
            SendChatMessageTips(nChannal, sendResult);
            return sendResult;
        }

        public EChatSendResult GetSendResult(EChannalType nChannal)
        {
            PlayerData playerData = GameManager.gameManager.PlayerDataPool;
            // Silence is checked first and applies to every channel, even ones without a limit
            // row.
            if (playerData.SilenceTime >= ServerTimeHelper.CurServerTime) return EChatSendResult.ESendResult_Silence;

            EChatSendResult ret = EChatSendResult.ESendResult_Success;
            Tab_ChatLimit vTabChatLimit = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)nChannal);
            // A channel with no limit row has no other limits.
            if (vTabChatLimit == null)
            {
                return ret;
            }

            // The remaining checks form one else-if chain, so only the first configured
            // requirement applies. The order is level, cooldown, item, vitality, guild, then team.
            // For example, a guild channel with VitalityLimit above zero never reaches the
            // guild-membership check here.
            if (GetChatLimitLevelFieldByConfig(vTabChatLimit))
            {
                ret = EChatSendResult.ESendReuslt_Level;

            }else if (!m_ChatLimitTime.CanChatByTime(Time.time, nChannal))
            {
                ret = EChatSendResult.ESendResult_Frequenty;

            }else if (vTabChatLimit.ItemLimit > 0)
            {
                int nTempCount = playerData.BackPack.GetItemCountByDataId(vTabChatLimit.ItemLimit);

                if (nTempCount < vTabChatLimit.UseItemNumber)
                {
                    ret = EChatSendResult.ESendResult_Item;
                }

            }else if (vTabChatLimit.VitalityLimit > 0)
            {
                // 发言是否需要消耗道具
                if (vTabChatLimit.ReplaceItemId >= 0 && playerData.BackPack.GetItemCountByDataId(vTabChatLimit.ReplaceItemId) >= vTabChatLimit.ReplaceItemCount) return ret;

                // 体力判断
                if (playerData.Money.GetMoney_Vitality() < vTabChatLimit.VitalityLimit)
                {
                    ret = EChatSendResult.ESendResult_Vitality;
                }

            }else if (nChannal == EChannalType.EGuild)
            {
                if (playerData.GuildId < 0)
                {
                    ret = EChatSendResult.ESendResult_NoGuild;
                }

            }else if (nChannal == EChannalType.ETeam)
            {
                if (GameManager.gameManager.TeamManager.TeamId < 0)
                {
                    ret = EChatSendResult.ESendResult_NoTeam;
                }
            }

            return ret;
        }

        // 配置为空时视为发言等级受限
        private bool GetChatLimitLevelFieldByConfig(Tab_ChatLimit data)
        {   
            // Returns true only for a missing row.
            if (data == null)
            {
                return true;
            }

            return false;
        }

        public bool CanReceiveChannalMsg(int nChannal)
        {
            int playerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
            ServerConfig serverConfig = GameManager.gameManager.ServerCfg;

            // Only the EShenJiTu channel is gated. It needs level 351 or higher, the other-world
            // function open, and its function bit set. Every other channel is always received.
            if (nChannal == (int)EChannalType.EShenJiTu)
            {
                if (playerLevel < 351 || !ActivityUtils.IsOpenOtherWorldFunc())
				   return false;
                return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)ESystemFunctionEnum.ESysFunc_OtherWorld);
            }
            return true;
        }

   
        public bool CanReceiveShenYuMsg(int nChannal)
        {
            int playerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
            ServerConfig serverConfig = GameManager.gameManager.ServerCfg;

            // Only the two cross channels can pass, and only when the team-battle function bit is
            // set. Every other channel returns false.
            if (nChannal == (int)EChannalType.ECrossMsg || nChannal == (int)EChannalType.ECrossTeamMsg)
            {
                return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)ESystemFunctionEnum.ESysFunc_TeamBattle);
            }
            return false;
        }
    }
