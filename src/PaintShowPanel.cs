/*
 * Reveals a list of received items one at a time. Init, raised through Event_InitPaintShowPanel,
 * copies the ids and counts and starts a timer. Each ShowItem tick adds one PaintShowItem cell to
 * the grid, repositions the grid, adds an effect if the cell has none and plays a sound. Once the
 * index reaches the id count, ShowItem removes the timer. The handler is registered in OnEnable
 * and removed in OnDisable, which OnDestroy also calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ILRuntime.Runtime.Enviorment;
using UnityEngine;
using Shark;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;
using Object = System.Object;

class PaintShowPanel : ComponentBase
{
    public UIGrid m_Grid;
    public GameObject m_TreasureShowItem;
    /// <summary>
    /// Starts at -1 until a timer is created; each Init removes the stored timer before making a
    /// new one.
    /// </summary>
    private int m_TimerNum = -1;
    /// <summary>
    /// Index of the next item to reveal, reset to 0 by Init.
    /// </summary>
    private int nIndex;
    private List<int> vItemIdList;
    private List<int> vItemNumList;
    private GameObject itemRoot01;

    public override void Awake()
    {
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        vItemIdList = new List<int>();
        vItemNumList = new List<int>();

        AttributeList lst = GetAttrList();
        m_Grid = lst.m_lstGameObj[0].GetComponent<UIGrid>();
        m_TreasureShowItem = lst.m_lstGameObj[1];

        lst.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOk));

        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<int>,List<int>>(EEventType.Event_InitPaintShowPanel, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<int>,List<int>>(EEventType.Event_InitPaintShowPanel, Init);
    }

    /// <summary>
    /// Removes the button handler and the event registration before clearing the fields.
    /// </summary>
    public override void OnDestroy()
    {
        AttributeList lst = transform.GetComponent<AttributeList>();
        Utils.RemoveButtonOnClickEnvent(lst.m_lstUIButton[0]);
        OnDisable();

        m_Grid = null;
        m_TreasureShowItem = null;
        vItemIdList = null;
        vItemNumList = null;
    }

    public void Init(List<int> ItemIDs, List<int> ItemCounts)
    {
        if (vItemIdList == null) vItemIdList = new List<int>();
        else vItemIdList.Clear();

        if (vItemNumList == null) vItemNumList = new List<int>();
        else vItemNumList.Clear();

        NGUITools.HideChildren(m_Grid,itemRoot01);
        nIndex = 0;
        if (ItemIDs != null)
            vItemIdList.AddRange(ItemIDs);
        // ItemCounts is added before ItemIDs is checked, so it must not be null even when ItemIDs
        // is. It also needs at least as many entries as ItemIDs, since ShowItem reads both lists
        // at nIndex.
        vItemNumList.AddRange(ItemCounts);

        if (ItemIDs == null)
        {
            LogModule.DebugLog("後端傳過來的道具為空。");
            return;
        }
        // Removing the old timer first means a second Init restarts the reveal instead of running
        // two timers over the same lists.
        RemoveTimer(m_TimerNum);
        m_TimerNum = CreateAndAddTimer(0f, 0.2f, -1, false, ShowItem);
    }

    public void ShowItem(Object o)
    {
        // For three ids, the ticks show indexes 0, 1 and 2, and the fourth tick removes the timer.
        if (nIndex >= vItemIdList.Count)
        {
            RemoveTimer(m_TimerNum);
            return;
        }

        GameObject obj = NGUITools.GetChild(m_Grid.gameObject,itemRoot01, m_TreasureShowItem);
        PaintShowItem paintShowItem = this.CheckAndAddComp<PaintShowItem>( obj);
        paintShowItem.Init(vItemIdList[nIndex], vItemNumList[nIndex]);
        m_Grid.Reposition();
        nIndex++;

        GameObject effNode = obj.transform.Find("EffectPoint").gameObject;
        // A cell that already has a child under EffectPoint gets no second effect, so a reused
        // cell keeps only one.
        if (effNode.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_tip", effNode, 0, "BG_UI_baoxiang_03", 5000);
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22013);
    }

    public void OnClickOk()
    {
        UIManager.CloseUI(EUI.PaintShowUI);
        UIManager.CloseAllTipUI();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
    }
}
