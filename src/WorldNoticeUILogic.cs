/*
 * Shows the world drop notices in a scrolling grid. When enabled, it asks the server for the list
 * and subscribes to Event_UpdateDropNoticeList. The handler rebuilds the grid rows from the two
 * lists the event carries. Disabling or destroying the component unsubscribes it.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;

public class WorldNoticeUILogic : ComponentBase
{
	public UIScrollView m_NoticeScrollView;
	public UIGrid m_NoticeGrid;
	public GameObject m_DropNocticItemObj;
    GameObject itemRoot01;
    public override void Awake()
	{
		AttributeList ls = GetAttrList();
		m_NoticeScrollView = ls.m_lstGameObj[0].GetComponent<UIScrollView>();
		m_NoticeGrid = ls.m_lstGameObj[1].GetComponent<UIGrid>();
		m_DropNocticItemObj = ls.m_lstGameObj[2];

        // itemRoot01 is the empty node passed, together with the grid, to NGUITools.HideChildren
        // and GetChild whenever rows are hidden and fetched.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        OnEnable();
	}
	public override void OnEnable()
	{
		SendMessage();
		CEventManager.Instance.RegisterEvent<List<DropItemNotice>, List<DropItemNotice>>(EEventType.Event_UpdateDropNoticeList, UpdateDropNoticeList);
	}
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<List<DropItemNotice>, List<DropItemNotice>>(EEventType.Event_UpdateDropNoticeList, UpdateDropNoticeList);
	}
	public override void OnDestroy()
	{
		OnDisable();
		m_NoticeScrollView = null;
		m_NoticeGrid = null;
		m_DropNocticItemObj = null;
        itemRoot01 = null;
    }
	private void SendMessage()
	{
		CG_WorldDropNotice_Ask vMsg = new CG_WorldDropNotice_Ask();
		vMsg.AskType = 0;
		NetworkSystem.Instance.SendMessage(vMsg);
	}


	private void UpdateDropNoticeList(List<DropItemNotice> vTopList, List<DropItemNotice> vCommonList)
	{
        // All existing rows are hidden before any are fetched for this update. Both lists are
        // walked from last to first and share one running index, which InitNotice_Other receives.
        // With two top and three common notices, top items [1] and [0] get 0 and 1, and common
        // items [2], [1] and [0] get 2, 3 and 4.
        NGUITools.HideChildren(m_NoticeGrid, itemRoot01);

        int index = 0;
        if (vTopList.Count > 0)
        {
            for (int i = vTopList.Count - 1; i >= 0; i--)
            {
                var item = vTopList[i];
                GameObject go = NGUITools.GetChild(m_NoticeGrid.gameObject, itemRoot01, m_DropNocticItemObj);
                var logic = CheckAndAddComp<DropNoticeItem>(go);
                logic.InitNotice_Other(item, true, index);
                index++;
            }
        }
        if (vCommonList.Count > 0)
        {
            for (int i = vCommonList.Count - 1; i >= 0; i--)
            {
                var item = vCommonList[i];
                GameObject go = NGUITools.GetChild(m_NoticeGrid.gameObject, itemRoot01, m_DropNocticItemObj);
                var logic = CheckAndAddComp<DropNoticeItem>(go);
                logic.InitNotice_Other(item, false,index);
                index++;
            }
        }
        // The grid is laid out again only after every row is filled, and then the scroll view is
        // moved back to its start.
        m_NoticeGrid.Reposition();
        m_NoticeScrollView.ResetPosition();

    }

}
