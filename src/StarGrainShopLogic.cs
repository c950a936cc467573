/*
 * Shows a shop list priced in a currency read from mission data, refreshes it when the activity
 * update event fires, and shows a countdown. Awake binds the widgets and then calls OnEnable,
 * which registers the update handler and builds the list. Later enables, and the event itself,
 * only refresh the rows that already exist, through UpdateShopInfo. An update timer created in
 * Awake drives CountDown through Update, and CountDown rewrites the time label only when the
 * seconds part of the remaining time changes.
 */
using UnityEngine;
using Shark;
using System;
using System.Collections.Generic;
using System.Text;

public class StarGrainShopLogic : ComponentBase
{
    /// <summary>
    /// Seconds part of the remaining time as last drawn. The start value -1 never equals a
    /// non-negative Seconds value, so the first call with time left always writes the label.
    /// </summary>
    int nTime1 = -1;
    UIGrid m_ShopGrid;
    UIScrollView m_ShopScrollView;
    GameObject m_ShopItem;
    UILabel m_ShopDic;
    UILabel m_StarGrainMoneyTxt;
    UILabel m_TimeLable;

    /// <summary>
    /// Balance cached by the last UpdateStarGrainMoney call.
    /// </summary>
    int m_StarGrainMoneyCount;


    public override void Awake()
    {
        InitInspector();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateShopInfo);
        InitShopInfo();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateShopInfo);
    }

    public override void OnDestroy()
    {
        OnDisable();
        m_ShopGrid = null;
        m_ShopScrollView = null;
        m_ShopItem = null;
        m_TimeLable = null;
    }


    /// <summary>
    /// Binds widgets by enum index into the prefab's attribute lists. The list order in the prefab
    /// must match the EStarGrainShop enums, or the wrong widgets are bound or an index falls out of
    /// range.
    /// </summary>
    void InitInspector()
    {
        AttributeList autolist = GetAttrList();
        List<GameObject> vGameObjectList = autolist.m_lstGameObj;
        m_ShopGrid = vGameObjectList[(int)EStarGrainShopGameObj.ShopGrid].GetComponent<UIGrid>();
        m_ShopScrollView = vGameObjectList[(int)EStarGrainShopGameObj.ShopScrollView].GetComponent<UIScrollView>();
        m_ShopItem = vGameObjectList[(int)EStarGrainShopGameObj.ShopItem];

        List<UILabel> vTextList = autolist.m_lstLabel;
        m_ShopDic = vTextList[(int)EStarGrainShopLabel.ShopDic];
        m_StarGrainMoneyTxt = vTextList[(int)EStarGrainShopLabel.StarGrainMoney];
        m_TimeLable = vTextList[(int)EStarGrainShopLabel.Time];

    }



    /// <summary>
    /// Rows are built only once. If the grid already has children, the existing rows are refreshed
    /// instead, so entries added to the data list later get no new row here.
    /// </summary>
    public void InitShopInfo()
    {
        if (m_ShopGrid.transform.childCount>0)
        {
            UpdateShopInfo();
            return;
        }

        // 这⾥⽤来更新列表
        int nLabelCount = 0;

        List<FestivalShopItemInfo> info = GameManager.gameManager.PlayerDataPool.XingWenShopInfo;
        // One row per shop entry, each set up from its own info record. For example, 6 entries
        // give 6 children.
        for (int i = 0; i < info.Count; i++)
        {
            GameObject go = NGUITools.AddChild(m_ShopGrid.gameObject, m_ShopItem, false);
            nLabelCount++;

            LuckyRollShopItem luckyShopItem = CheckAndAddComp<LuckyRollShopItem>(go);
            luckyShopItem.InitItem(info[i]);
        }

        // 关闭多余的lable
        Transform gridTs = m_ShopGrid.transform;
        // Hides any child past the created count, then lays out the grid again and scrolls the
        // view back to its start.
        for (int i = nLabelCount; i < gridTs.childCount; i++)
        {
            gridTs.GetChild(i).gameObject.SetActive(false);
        }
        m_ShopGrid.Reposition();
        m_ShopScrollView.ResetPosition();

        UpdateStarGrainMoney();
        m_ShopDic.text = StrDictionary.GetClientDictionaryString(139002);

    }

    /// <summary>
    /// Also the event handler. The null check covers calls after OnDestroy has cleared the grid
    /// reference. It refreshes the balance, then lets each row refresh itself through OnEcharge.
    /// </summary>
    public void UpdateShopInfo()
    {
        if (m_ShopGrid == null)
            return;

        UpdateStarGrainMoney();

        for (int i = 0; i < m_ShopGrid.GetChildList().Count; i++)
        {
            LuckyRollShopItem luckyShopItem = CheckAndAddComp<LuckyRollShopItem>(m_ShopGrid.GetChildList()[i].gameObject);
            if (luckyShopItem != null)
            {
                luckyShopItem.OnEcharge();
            }
        }
    }

    void UpdateStarGrainMoney()
    {
        // The balance is a mission data value, not a money field of the player.
        m_StarGrainMoneyCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_Xingwen);
        m_StarGrainMoneyTxt.text = m_StarGrainMoneyCount.ToString();
    }


    public override void Update()
    {
        CountDown();
    }


    public void CountDown()
    {
        if (m_TimeLable == null)
            return;

        // Remaining time for activity group 33. A negative total shows a fixed dictionary text.
        // Otherwise at most two units are shown: days and hours, else hours and minutes, else
        // minutes only. For example, 2 d 5 h shows days and hours, 45 m shows minutes, and 30 s
        // shows 0 minutes.
        TimeSpan leftdownTimer = GameManager.gameManager.PlayerDataPool.ActivityTimeManager.GetActivityRemindTimeByGroup(33);
        if (nTime1 != leftdownTimer.Seconds)
        {
            nTime1 = leftdownTimer.Seconds;
            StringBuilder sb = MyStrBuilder.Get();

            if (leftdownTimer.TotalSeconds < 0)
            {
                sb.Append(StrDictionary.GetClientDictionaryString(1671001));
            }
            else if (leftdownTimer.Days != 0)

            {
                sb.Append(leftdownTimer.Days);
                sb.Append(Utils.Day);
                sb.Append(leftdownTimer.Hours);
                sb.Append(Utils.Hour);

            }
            else if (leftdownTimer.Hours != 0)

            {
                sb.Append(leftdownTimer.Hours);
                sb.Append(Utils.Hour);
                sb.Append(leftdownTimer.Minutes);
                sb.Append(Utils.Minute);
            }
            else
            {
                sb.Append(leftdownTimer.Minutes);
                sb.Append(Utils.Minute);
            }

            string str = sb.ToString();
            // The pooled builder is handed back only after its string has been taken.
            MyStrBuilder.Recycle(sb);
            m_TimeLable.text = str;
        }

    }

}
