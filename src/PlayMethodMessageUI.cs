/*
 * Shows short tip messages in a banner. Type-0 messages from the Event_AddPlayMethodChat event
 * appear at once; all other types wait in m_ChatQueue. When the m_TotalTime countdown reaches
 * zero, UpdateShoutMessage picks a level-matched row from Tab_PlayMethodBroadcast, queues it,
 * dequeues the front entry and shows it if CheckLimit allows. m_isOnShow blocks new banners while
 * one is visible, and UpdateShoutEnd hides it after four Update calls. The last shown row ID is
 * saved in PlayerPreferenceData, so the rotation continues after it next time.
 */
using UnityEngine;
using System.Collections;
using Shark;
using System;
using System.Collections.Generic;

public class PlayMethodMessageUI : ComponentBase
{
    /// <summary>
    /// Queued message: Type selects immediate display (0) or queued, filtered display; ID is the
    /// table row to remember once shown (-1 skips saving); ChatUnit is the pooled chat text.
    /// </summary>
    public class PlayMethodChat
    {
        public int Type { get; set; }
        public int ID { get; set; }
        public ChatInfo ChatUnit { get; set; }

        public PlayMethodChat(int nType, int nId, ChatInfo vChat)
        {
            this.Type = nType;
            this.ID = nId;
            this.ChatUnit = vChat;
        }
    }

    private UISprite m_BgIcon;
    private CommonEffect m_Effect;
    private AttributeList m_AttriList;
    private GameObject m_Main = null;
    private UILabel m_Label = null;
    private bool m_isOnShow = false;
    /// <summary>
    /// Holds only messages of non-zero type; type 0 never enters it.
    /// </summary>
    private Queue<PlayMethodChat> m_ChatQueue = new Queue<PlayMethodChat>();

    /// <summary>
    /// Countdown lowered by one on each Update call; at zero a tip is generated and it is redrawn
    /// between 180 and 300.
    /// </summary>
    private float m_TotalTime = 0;
    /// <summary>
    /// Counts Update calls while a banner is visible; zeroed when a banner starts or ends.
    /// </summary>
    private float m_EndTime = 0;

    /// <summary>
    /// Overwritten in Awake with the table's row count and used as the modulus that wraps row IDs.
    /// </summary>
    private int m_MessageCount = 10;
    /// <summary>
    /// Row last chosen by GetMessage; it is not cleared between cycles.
    /// </summary>
    private Tab_PlayMethodBroadcast m_CacheData;

    public override void Awake()
    {
        InitAttr();
        m_ChatQueue.Clear();
        m_TotalTime = RandomHelper.Instance.Range(180, 300);
        Clear();
        m_MessageCount = DataInstance<Tab_PlayMethodBroadcast>.Instance.ListData.Count;
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttr()
    {
        m_AttriList = GetAttrList();
        m_Main = m_AttriList.m_lstGameObj[0];
        m_Label = m_AttriList.m_lstLabel[0];
        m_BgIcon = m_AttriList.m_lstSprite[0];
        m_Effect = CheckAndAddComp<CommonEffect>(m_AttriList.m_lstGameObj[1]);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Unregisters the handler so the event manager stops calling into a destroyed component.
        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int, ChatInfo>(EEventType.Event_AddPlayMethodChat, AddPlayMethodChat);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int, ChatInfo>(EEventType.Event_AddPlayMethodChat, AddPlayMethodChat);
    }

    public override void Update()
    {
        // Runs before the level gate, so a banner already showing still hides after the player
        // passes the broadcast level limit.
        UpdateShoutEnd();

        // Above the server's PlayMethodBroadcastLimit the countdown freezes and no new tips are
        // shown.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level > GameManager.gameManager.ServerCfg.PlayMethodBroadcastLimit)
        {
            return;
        }

        if (m_TotalTime <= 0)
        {
            int totalTime = RandomHelper.Instance.Range(180, 300);
            m_TotalTime = totalTime;
            UpdateShoutMessage();
        }
        else
        {
            m_TotalTime--;
        }
    }

    private void AddPlayMethodChat(int nType, int nId, ChatInfo vChat)
    {
        // Type 0 replaces any visible banner at once; its chat object is recycled after its
        // Contents are on the label.
        if (nType == 0)
        {
            GameManager.gameManager.ChatManager.AddMianSystemMsgByPlayMothod(vChat);
            // Resetting the counter gives the replacement message the full four-call display time.
            m_EndTime = 0;
            ReSetShoutMessage(vChat.Contents);
            m_isOnShow = true;
            m_Main.SetActive(m_isOnShow);
            vChat.Recycle();
        }
        else
        {
            PlayMethodChat chat = new PlayMethodChat(nType, nId, vChat );
            m_ChatQueue.Enqueue(chat);
        }
    }

    /// <summary>
    /// Steps through row IDs from nId upward, wrapping by m_MessageCount, until a row's
    /// MinLvl..MaxLvl range holds the player's level, and caches that row. Example: with 10 rows,
    /// starting at 8 and only row 2 matching, it tries 8, 9, 0, 1, then 2.
    /// </summary>
    private void GetMessage(int nId)
    {
        Tab_PlayMethodBroadcast data = DataInstance<Tab_PlayMethodBroadcast>.Instance.GetDataById(nId);
        if (data.MinLvl <= GameManager.gameManager.PlayerDataPool.AttrData.Level
            && data.MaxLvl >= GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            m_CacheData = data;
        }
        else
        {
            ++nId;
            int index = nId % m_MessageCount;
            GetMessage(index);
        }
    }

    private void CreatePlayMethodMessage()
    {
        // Starts at the row after the last one saved; with 10 rows and a saved ID of 9 the search
        // begins at row 0.
        int curInx = PlayerPreferenceData.LastPlayMethodMessageID;
        ++curInx;
        int index = curInx % m_MessageCount;
        GetMessage(index);
        if (null == m_CacheData)
        {
            m_CacheData = DataInstance<Tab_PlayMethodBroadcast>.Instance.GetDataById(0);
            string msg = StrDictionary.GetClientDictionaryString(m_CacheData.StrDic);

            ChatInfo chatInfo = ChatTool.AllocChat();
            chatInfo.Init(msg, false, null);
            // Queued as type 1, so it passes through CheckLimit; row 0 is also the fallback when
            // nothing was cached.
            AddPlayMethodChat(1, 0, chatInfo);
        }
        else
        {
            string msg = StrDictionary.GetClientDictionaryString(m_CacheData.StrDic);

            ChatInfo chatInfo = ChatTool.AllocChat();
            chatInfo.Init(msg, false, null);
            index = m_CacheData.ID;
            AddPlayMethodChat(1, index, chatInfo);
        }
    }

    private void UpdateShoutMessage()
    {
        if (LoadingWindow.IsLoading)
        {
            return;
        }

        if (m_isOnShow)
        {
            return;
        }

        // A tip is queued on every cycle before dequeuing, and the FIFO queue hands out older
        // event-pushed entries first.
        CreatePlayMethodMessage();

        if (m_ChatQueue.Count <= 0)
        {
            return;
        }

        PlayMethodChat chat = m_ChatQueue.Dequeue();
        if (chat == null)
        {
            return;
        }

        // A rejected message is dropped, not re-queued.
        if (!CheckLimit(chat.Type))
        {
            return;
        }

        // Saving the ID advances the rotation for the next CreatePlayMethodMessage.
        if(chat.ID != -1)
            PlayerPreferenceData.LastPlayMethodMessageID = chat.ID;
        GameManager.gameManager.ChatManager.AddMianSystemMsgByPlayMothod(chat.ChatUnit);
        ReSetShoutMessage(chat.ChatUnit.Contents);
        m_isOnShow = true;
        m_Main.SetActive(m_isOnShow);
        chat.ChatUnit.Recycle();
    }

    private void UpdateShoutEnd()
    {
        if (!m_isOnShow)
        {
            return;
        }

        m_EndTime += 1;
        if (m_EndTime >= 4)
        {
            Clear();
            m_isOnShow = false;
            m_Main.SetActive(m_isOnShow);
            m_EndTime = 0;
            m_Effect.EffectInactive();
        }
    }

    /// <summary>
    /// Only type 1 is filtered: it is blocked while the activity panel or level-up window is open,
    /// or in the top tower, main city or login scene; other types always pass.
    /// </summary>
    private bool CheckLimit(int nType)
    {
        if (nType == 1)
        {
            // 活动
            GameObject pPanel = UIManager.GetUIByUIInfo(UIInfo.GROUP_ACTIVITY_1);
            if (null != pPanel)
            {
                return false;
            }

            if (null != UIManager.GetUIByUIInfo(UIInfo.LVUPWINDOW))
            {
                return false;
            }

            if ((GameManager.gameManager.RunningScene == (int)EnumGameStage.GSTopTower)
                || (GameManager.gameManager.RunningScene == global::Common.Global.SCENE_MAINCITY)
                || (GameManager.gameManager.RunningScene == global::Common.Global.SCENE_LOGIN))
            {
                return false;
            }
        }

        return true;
    }

    public void ReSetShoutMessage(string msg)
    {
        Clear();
        UIManager.SetLabel(m_Label, msg);
       
        AddAndProcessCoroutine(PlayEffect());
    }

    /// <summary>
    /// Waits until the end of the frame, then sizes the effect to the background sprite's width and
    /// 80% of its height, so the size is read after this frame's label change.
    /// </summary>
    IEnumerator PlayEffect()
    {
        yield return new WaitForEndOfFrame();
        m_Effect.EffectActive(m_BgIcon.width, (int)(m_BgIcon.height * 0.8f));
    }

    // 清理之前的信息
    private void Clear()
    {
        
        m_Label.text = "";
    }
}
