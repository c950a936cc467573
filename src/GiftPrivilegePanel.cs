using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// 豪礼特权页：列出玩家的特权（PlayerData.PrivilegeUnitList）。每行的 AttributeList：标签 0 特权
/// 编号，标签 1 状态（未开启 / 永久 / 剩余时间），物体 0 已开启标记。收到特权数据时重建列表。
/// </summary>
public class GiftPrivilegePanel : ComponentBase
{
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;
    private bool m_bInited = false;

    public override void Awake()
    {
        ForceInit();
    }

    // 页签第一次打开时由 VIPMainPanel 调用；可重复调用
    public void ForceInit()
    {
        if (!m_bInited)
        {
            AttributeList attrList = GetAttrList();
            m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
            m_ItemPrefab = attrList.m_lstGameObj[1];
            m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
            CEventManager.Instance.RegisterEvent(EEventType.Event_RecvPrivilegeData, UpdateList);
            m_bInited = true;
        }
        UpdateList();
    }

    public override void OnDisable()
    {
        if (m_bInited)
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_RecvPrivilegeData, UpdateList);
            m_bInited = false;
        }
    }

    private void UpdateList()
    {
        if (m_Grid == null)
        {
            return;
        }
        NGUITools.HideChildren(m_Grid, m_ItemRoot);
        List<SMDPrivilegeUnit> lst = GameManager.gameManager.PlayerDataPool.PrivilegeUnitList;
        if (lst != null)
        {
            for (int i = 0; i < lst.Count; i++)
            {
                GameObject obj = NGUITools.GetChild(m_Grid, m_ItemRoot, m_ItemPrefab);
                InitRow(obj, lst[i]);
            }
        }
        m_Grid.Reposition();
    }

    private void InitRow(GameObject obj, SMDPrivilegeUnit unit)
    {
        AttributeList rowAttr = obj.GetComponent<AttributeList>();
        if (rowAttr == null)
        {
            return;
        }
        UIManager.SetLabel(rowAttr.m_lstLabel[0], unit.Id.ToString());
        string strState;
        if (!unit.Enabled)
        {
            strState = "-";
        }
        else if (unit.Forever)
        {
            strState = "∞";
        }
        else
        {
            // ExpiryTime 与服务器时间同为毫秒
            long nLeft = unit.ExpiryTime - ServerTimeHelper.CurServerTime;
            strState = Utils.GetTimeStrByMilSec(nLeft > 0 ? nLeft : 0);
        }
        UIManager.SetLabel(rowAttr.m_lstLabel[1], strState);
        rowAttr.m_lstGameObj[0].SetActive(unit.Enabled);
    }
}
