using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// 在线礼包页：每档一个 OnLineGiftTag（Tab_OperationActivityGift 中 Type 2 的行，按表顺序）。
/// 每档所需在线时间是前面各档 Param 之和再加本档 Param；已领取的档位记在
/// EMissionDataId_OnlineGiftNum 的对应位上，其余档位开始倒计时。
/// </summary>
public class OnLineGiftPanel : ComponentBase
{
    private const int OnLineGiftType = 2;

    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;
    private List<OnLineGiftTag> m_Tags = new List<OnLineGiftTag>();

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[2];
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        // Nothing calls a page's OnEnable when it first shows: called here, as DingShiBaoXiangPanel.Awake does.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOnLineGiftList, UpdateList);
        UpdateList();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOnLineGiftList, UpdateList);
        RemoveTimers();
    }

    private void RemoveTimers()
    {
        for (int i = 0; i < m_Tags.Count; i++)
        {
            if (m_Tags[i] != null)
            {
                m_Tags[i].RemoveTime();
            }
        }
        m_Tags.Clear();
    }

    private void UpdateList()
    {
        if (m_Grid == null)
        {
            return;
        }
        RemoveTimers();
        NGUITools.HideChildren(m_Grid, m_ItemRoot);
        int nGotMask = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_OnlineGiftNum);
        int nAllTime = 0;
        int nIndex = 0;
        List<Tab_OperationActivityGift> lstData = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
        for (int i = 0; i < lstData.Count; i++)
        {
            Tab_OperationActivityGift vData = lstData[i];
            if (vData.Type != OnLineGiftType)
            {
                continue;
            }
            GameObject obj = NGUITools.GetChild(m_Grid, m_ItemRoot, m_ItemPrefab);
            OnLineGiftTag tag = this.CheckAndAddComp<OnLineGiftTag>(obj);
            tag.InitItem(vData, nIndex, nAllTime, m_ScrollView);
            if (BitOperator.GetBitFlag(nGotMask, nIndex))
            {
                tag.SetDone();
            }
            else
            {
                tag.StartCountDown();
            }
            m_Tags.Add(tag);
            nAllTime += vData.Param;
            nIndex++;
        }
        m_Grid.Reposition();
    }
}
