/*
 * Shows one online-time gift entry in a list and lets the player claim it once enough online time
 * has built up. Awake binds child objects from the attribute list and sets up the hint effect and
 * click handler. InitItem then fills the labels and reward grid from a table row. StartCountDown
 * compares total online seconds with the row's threshold and shows either a ticking countdown
 * button or a claim button. nTimeId, the running timer's id, is shared by StartCountDown,
 * CountDown, SetDone, IsCountDown and OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Shark;

/// <summary>
/// ÔŞÏßÔÙ»ñÇ¢ÔË±¶´üÄÚÈİ
/// </summary>
public class OnLineGiftTag : ComponentBase
{
    public int Index { get; set; }

    public UIGrid m_CommonGrid;
    public GameObject m_CommonGiftObj;
    public GameObject m_DoneIcon;
    GameObject itemRoot01;
    public GameObject m_TimeBtn;
    public GameObject m_ActivityBtn;
    public GameObject CanOpenEffect;
    public UILabel m_OnLineTime;
    public UILabel m_AllTime;
    public UILabel m_TimeLabel;
    UIScrollView parentScrollView = null;

    int m_CommonId;
    private long m_FixedTime;
    private int nTimeId = -1;
    public Tab_OperationActivityGift m_Data;
    private int nOnlineAllTime;

    public override void Awake()
    {
        var attrList = GetAttrList();
        // The slot indexes must match the prefab's attribute list order: game objects 1 to 6 and
        // labels 0 to 2 are read here.
        m_CommonGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_CommonGiftObj = attrList.m_lstGameObj[2];
        m_DoneIcon = attrList.m_lstGameObj[3];
        m_TimeBtn = attrList.m_lstGameObj[4];
        m_ActivityBtn = attrList.m_lstGameObj[5];
        CanOpenEffect = attrList.m_lstGameObj[6];
        m_OnLineTime = attrList.m_lstLabel[0];
        m_AllTime = attrList.m_lstLabel[1];
        m_TimeLabel = attrList.m_lstLabel[2];

        #region ½ÇÉ«ÊµÀıUIÖ¡Ë¢ĞÂÊÂ¼şÄ£Ä¬¿é½ø¶ÈÌõ
        // itemRoot01 is created only once and is the root passed to the NGUITools child helpers
        // when the reward grid is rebuilt.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        #endregion

        // The effect is created only when the holder has no children, so it is not stacked if
        // Awake runs again.
        if (CanOpenEffect.transform.childCount <= 0)
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_small", CanOpenEffect, 0, "BG_FirstEffect", -1);

        // The click is bound to the "Bg" child rather than the button object itself.
        UIEventListener.Get(m_ActivityBtn.transform.Find("Bg").gameObject).onClick = OnLineBtnOnClick;

        CheckAndAddComp<SignGiftItem>(m_CommonGiftObj, true);
    }

    /// <summary>
    /// Must run before StartCountDown, which reads m_Data and nOnlineAllTime. The threshold is
    /// AllTime + Param seconds, e.g. 600 + 300 = 900, so the label shows 900/60 = 15 minutes. The
    /// shown entry number is 1-based.
    /// </summary>
    public void InitItem(Tab_OperationActivityGift vData, int nIndex,int AllTime, UIScrollView scrollView)
    {
        parentScrollView = scrollView;
        nOnlineAllTime = AllTime;
        Index = nIndex;
        m_Data = vData;
        m_OnLineTime.text = StrDictionary.GetClientDictionaryString(2003253, (nIndex + 1));
        int minute = (nOnlineAllTime + vData.Param)/60;
        m_AllTime.text = StrDictionary.GetClientDictionaryString(2003254, minute);
        UpdateCommonGiftList(vData);
        m_TimeBtn.SetActive(false);
    }

    public void StartCountDown()
    {
        EMissionDataId AttrbuteIndex = EMissionDataId.eMDI_OnLineTime;//³¡¾°ÔÚÏßÊ±¼ä
        // Session seconds: the server-time minus login-time difference divided by 1000.
        int OnLineCount = (int)((ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.LoginTime) / 1000);

        int CurOnLineTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(AttrbuteIndex);
        // Total online seconds are the stored mission value plus the current session.
        int nOnlineTime = CurOnLineTime + OnLineCount;
        // This reduces to nOnlineTime < nOnlineAllTime, meaning the previous tier's time is not
        // yet reached, so both buttons stay hidden.
        if (m_Data.Param < m_Data.Param + nOnlineAllTime - nOnlineTime)
        {
            m_ActivityBtn.SetActive(false);
            m_TimeBtn.SetActive(false);
            if (nTimeId > 0)
            {
                nTimeId = -1;
            }
        }
        else
        {
            // Example: AllTime 600, Param 300 and 700 seconds online gives 700 < 900, so the
            // countdown starts from 200 seconds.
            if (nOnlineTime < m_Data.Param + nOnlineAllTime)//²»×ã
            {
                // Runs only while the time button is hidden, so repeated calls do not start more
                // timers.
                if (!m_TimeBtn.activeSelf)
                {
                    m_FixedTime = m_Data.Param + nOnlineAllTime - nOnlineTime;
                    m_ActivityBtn.SetActive(false);
                    m_TimeBtn.SetActive(true);
                    // Called once right away so the label is filled before the first one-second
                    // tick.
                    CountDown(null);
                    nTimeId = CreateAndAddTimer(0.0f, 1.0f, -1, false, CountDown);
                }
            }
            else
            {
                if (nTimeId > 0)
                {
                    RemoveTimer(nTimeId);
                    nTimeId = -1;
                }
                m_ActivityBtn.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Formats m_FixedTime as MM:SS and then decrements it. On reaching 0 it swaps to the claim
    /// button, drops the timer and fires the red-point and list refresh events.
    /// </summary>
    private void CountDown(object obj)
    {
        if (m_FixedTime == 0)
        {
            // A destroyed Unity object compares as false.
            if (!gameObject)
            {
                return;
            }

            m_ActivityBtn.SetActive(true);
            m_TimeBtn.SetActive(false);
            RemoveTimer(nTimeId);
            m_FixedTime = 0;

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOperationActivityRedPoint, null);
            CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOnLineGiftList, null);
        }

        string strTime = "";
        // Example: 65 gives 65/60 = 1 and then "01:", and 65%60 = 5 and then "05", so the label
        // reads "01:05". Minutes above 99 print with more digits.
        if (m_FixedTime / 60 > 0)
        {
            if (m_FixedTime / 60 < 10)
            {
                strTime += "0";
            }
            strTime += m_FixedTime / 60 + ":";
        }
        else
        {
            strTime += "00:";
        }
        if (m_FixedTime % 60 > 0)
        {
            if (m_FixedTime % 60 < 10)
            {
                strTime += "0";
            }
            strTime += m_FixedTime % 60;
        }
        else
        {
            strTime += "00";
        }

        m_TimeLabel.text = strTime;
        m_FixedTime--;
    }

    /// <summary>
    /// IsDone reads the done icon that this method shows.
    /// </summary>
    public void SetDone()
    {
        RemoveTimer(nTimeId);
        if (!m_DoneIcon.activeSelf)
        {
            m_DoneIcon.SetActive(true);
        }
        if (m_ActivityBtn.activeSelf)
        {
            m_ActivityBtn.SetActive(false);
        }
        if (m_TimeBtn.activeSelf)
        {
            m_TimeBtn.SetActive(false);
        }
    }

    public void OnLineBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        // Sends Type 2 with the entry's list index as nParam1.
        CG_RewardType ReWardType = new CG_RewardType();
        ReWardType.Type = 2;
        ReWardType.nParam1 = Index;
        Shark.NetworkSystem.Instance.SendMessage(ReWardType);
    }

    private void UpdateCommonGiftList(Tab_OperationActivityGift vData)
    {
        // Children left from an earlier fill are hidden before being reused.
        NGUITools.HideChildren(m_CommonGrid, itemRoot01, 0);
        List<int> giftIDList = vData.GiftIDList;
        List<int> giftNumList = vData.GiftNumList;
        // The job slot is MenPai/10 - 1, e.g. MenPai 20 gives index 1. A value of -1 means no job
        // gift, and when present this gift comes first in the grid.
        if (vData.GiftJobIDList[(GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10) - 1] != -1)
        {
            GameObject jobGiftObj = NGUITools.GetChild(m_CommonGrid.gameObject, itemRoot01, m_CommonGiftObj);
            jobGiftObj.SetActive(true);
            SignGiftItem item = CheckAndAddComp<SignGiftItem>(jobGiftObj);
            if (parentScrollView != null)
            {
                item.m_MaxScrollView = parentScrollView;
            }
            item.InitItem_Common(vData.GiftJobIDList[(GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10) - 1], vData.GiftJobNum, true);
        }

        for (int i = 0; i < giftIDList.Count; ++i)
        {
            // Ids of -1 are skipped. giftNumList must line up index for index with giftIDList.
            if (giftIDList[i] != -1)
            {
                GameObject giftObj = NGUITools.GetChild(m_CommonGrid.gameObject, itemRoot01, m_CommonGiftObj);
                giftObj.SetActive(true);
                SignGiftItem item = CheckAndAddComp<SignGiftItem>(giftObj);
                if (parentScrollView != null)
                {
                    item.m_MaxScrollView = parentScrollView;
                }
                item.InitItem_Common(giftIDList[i], giftNumList[i], true);
            }
        }

        // Repositioned after every child is activated so the grid lays out only the visible items.
        m_CommonGrid.Reposition();
    }

    public bool IsDone()
    {
        return m_DoneIcon.activeSelf;
    }

    public bool IsCountDown()
    {
        return nTimeId > 0;
    }

    public void RemoveTime()
    {
        RemoveTimer(nTimeId);
    }

    /// <summary>
    /// Removing the timer keeps CountDown from firing after this object is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        RemoveTimer(nTimeId);
    }
}
