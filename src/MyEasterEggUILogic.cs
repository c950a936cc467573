/*
 * Lists the player's own balls in a scrolling wrap content, five per row. It also shows a buy
 * count unpacked from mission data. The ball list is not copied: the property reads and writes the
 * cached list in the player data pool. isCanRefresh stays true only between OnEnable and
 * OnDisable, so the update event redraws only while the panel is active.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class MyEasterEggUILogic : ComponentBase
{
    /// <summary>
    /// 300 slots over 5 per row gives 60 rows, whatever the list length; slots past the end of the
    /// list are hidden.
    /// </summary>
    int totalCount = 300;
    int LineCount = 5;

    UILabel m_buyCount;
    bool isCanRefresh = false;

    UICustomWrapContent m_myEasterEggWarpContent;
    UIWrapContentHelper m_myEasterEggWrapContentHelp;

    /// <summary>
    /// Proxies the cache in the player data pool, so every render reads the current list and
    /// assigning it replaces the shared cache.
    /// </summary>
    List<int> m_myEasterEggsList { get => GameManager.gameManager.PlayerDataPool.CacheYunGouMyEasterEggsList; set => GameManager.gameManager.PlayerDataPool.CacheYunGouMyEasterEggsList = value; }
    private void InitInspector()//tab
    {
        AttributeList attr = GetAttrList();
        List<GameObject> goList = attr.m_lstGameObj;
        m_myEasterEggWarpContent = goList[0].GetComponent<UICustomWrapContent>();
      

        List<UILabel> labelList = attr.m_lstLabel;
        m_buyCount = labelList[0];
       
    }

    /// <summary>
    /// The render callback must be set before OnEnable triggers the first Refresh; the explicit
    /// OnEnable call fills the panel at once.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        HandlerOnEnable();
        m_myEasterEggWrapContentHelp = UIWrapContentHelper.Create(m_myEasterEggWarpContent);
        m_myEasterEggWrapContentHelp.OnRenderEvent = OnRenderWrapContentMyEasterEgg;
        OnEnable();
    }

    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateEasterEggPanel, UpdateBuyYunGou);
    }

    public override void OnEnable()
    {
        isCanRefresh = true;
        InitPanel();
    }

    public override void OnDisable()
    {
        isCanRefresh = false;
    }

    //需要强制取消注册事件 防止异常情况导致取消注册时间的逻辑未执行 导致当前类残留 
    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateEasterEggPanel, UpdateBuyYunGou);
    }

    /// <summary>
    /// The mission value packs a stamp above the last three digits and a count in them. For
    /// example, 4521003 gives stamp 4521 and count 3. If CheckRefreshTime returns a different
    /// stamp, the count shows as 0.
    /// </summary>
    private void InitBuyCount()
    {
       
       
        int refreshCount = 0;
        int m_refCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EYunGouTimes);//当前次数
        int m_refTime = TimeCheckHelp.CheckRefreshTime((m_refCount / 1000), ERefreshType.ETYunGou);//时间
        if (m_refCount / 1000 != m_refTime)
        {
            refreshCount = 0;
        }
        else
        {
            refreshCount = m_refCount % 1000;
        }

        m_buyCount.text = "" + refreshCount;
    }

    private string[] m_colorArray = {
        "ball_purple", "ball_red", "ball_golden", "ball_blue", "ball_green",
        "ball_purple", "ball_red", "ball_golden", "ball_blue", "ball_green"
    };
    private void InitPanel()
    {
        if (isCanRefresh)
        {
            InitBuyCount();         
            // The scroll position is reset before the rows are redrawn.
            m_myEasterEggWrapContentHelp.ResetScroll();
            m_myEasterEggWrapContentHelp.Refresh(totalCount / LineCount);
        }
    }

    private void UpdateBuyYunGou()
    {
        InitPanel();
    }

    /// <summary>
    /// Row nIndex covers list entries nIndex times 5 up to four more, so row 3 shows entries 15 to
    /// 19.
    /// </summary>
    void OnRenderWrapContentMyEasterEgg(GameObject vObj, int nIndex)
    {
        int childIndex = nIndex * LineCount;
        for (int i = 0; i < LineCount; i++)
        {
            SetItemShow(vObj, childIndex, i);
        }
    }

    /// <summary>
    /// Expects a Balls child with at least five children under each row object; i picks the child
    /// and childIndex plus i picks the list entry.
    /// </summary>
    private void SetItemShow(GameObject vObj, int childIndex, int i)
    {
        Transform itemRoot = vObj.transform.Find("Balls");
        Transform tempT;
        int tempInt = childIndex + i;
        if (tempInt < m_myEasterEggsList.Count)
        {
            int colorNum = m_myEasterEggsList[tempInt];
            tempT = itemRoot.GetChild(i).Find("Order");
            if (tempT)
            {
                tempT.GetComponent<UILabel>().text = colorNum.ToString();
            }
            tempT = itemRoot.GetChild(i).Find("Icon");
            if (tempT)
            {
                // Colour repeats every ten numbers, matching the array of five names listed twice.
                tempT.GetComponent<UISprite>().spriteName = m_colorArray[colorNum % 10];
            }
            itemRoot.GetChild(i).gameObject.SetActive(true);
        }
        else
        {
            itemRoot.GetChild(i).gameObject.SetActive(false);
        }       
    }
}
