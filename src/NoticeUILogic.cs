/*
 * Shows a scrollable list of drop notices. Enabling the component asks the server for the list and
 * subscribes to Event_UpdateDropNoticeList, and each event rebuilds the grid from two lists:
 * pinned notices first, then ordinary ones, each walked from its last element to its first. Awake
 * resolves the grid, scroll view and item template before calling OnEnable, because the update
 * handler needs all three.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;

public class NoticeUILogic : ComponentBase
{
    UIScrollView m_NoticeScrollView;
    UIGrid m_NoticeGrid;
    GameObject m_DropNocticItemObj;
    GameObject itemRoot01;
    public override void Awake()
    {
        InitAttribute();
        OnEnable();
    }

    void InitAttribute()
    {
        m_NoticeScrollView = transform.Find("List/Scroll View").GetComponent<UIScrollView>();
        m_NoticeGrid = transform.Find("List/Scroll View/Grid").GetComponent<UIGrid>();

        AttributeList m_AttributeList = GetAttrList();
        // The notice row template is the first entry of the attached attribute list, and every
        // grid row is obtained from it.
        m_DropNocticItemObj = m_AttributeList.m_lstGameObj[0];

        if (itemRoot01 == null) {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    public override void OnEnable()
    {
        // The request carries AskType 0. Rows appear only when Event_UpdateDropNoticeList fires,
        // and the next line subscribes to that event.
        SendMessage();

        CEventManager.Instance.RegisterEvent<List<DropItemNotice>, List<DropItemNotice>>(EEventType.Event_UpdateDropNoticeList, UpdateDropNoticeList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<DropItemNotice>, List<DropItemNotice>>(EEventType.Event_UpdateDropNoticeList, UpdateDropNoticeList);
    }

    void SendMessage()
    {
        CG_DropNotice_Ask noticeAsk = new CG_DropNotice_Ask();
        noticeAsk.AskType = 0;
        NetworkSystem.Instance.SendMessage(noticeAsk);
    }

    void UpdateDropNoticeList(List<DropItemNotice> vTopList, List<DropItemNotice> vCommonList)
    {
        // Current rows are hidden before refilling, so a shorter list leaves no earlier notices
        // visible.
        NGUITools.HideChildren(m_NoticeGrid, itemRoot01);
        int orderIndex = 0;

        //置顶
        if (vTopList.Count > 0)
        {
            // The list is walked backwards, so with three pinned notices, index 2 gets orderIndex
            // 0 and index 0 gets orderIndex 2.
            for (int i = vTopList.Count - 1; i >= 0; --i)
            {
                GameObject tmpObj = NGUITools.GetChild(m_NoticeGrid.gameObject, itemRoot01, m_DropNocticItemObj);
                DropNoticeItem tmpDropItem = CheckAndAddComp<DropNoticeItem>(tmpObj);
                tmpDropItem.InitNotice(vTopList[i], true, orderIndex);
                orderIndex++;
            }
        }

        //普通
        if (vCommonList.Count > 0)
        {
            // orderIndex continues from the pinned loop, so after two pinned notices the last
            // common notice gets 2.
            for (int i = vCommonList.Count - 1; i >= 0; --i)
            {
                GameObject tmpObj = NGUITools.GetChild(m_NoticeGrid.gameObject, itemRoot01, m_DropNocticItemObj);
                DropNoticeItem tmpDropItem = CheckAndAddComp<DropNoticeItem>(tmpObj);
                tmpDropItem.InitNotice(vCommonList[i], false, orderIndex);
                orderIndex++;
            }
        }

        // The refilled rows are laid out, and then the scroll view returns to its start.
        m_NoticeGrid.Reposition();
        m_NoticeScrollView.ResetPosition();
    }
}
