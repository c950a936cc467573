/*
 * Shows a panel of pending team or guild invitations built from the event unit cached on
 * FuncEventManager. Awake binds the attributes, makes sure the pool node itemRoot01 exists, fills
 * the list once and registers three events, which OnDisable and OnDestroy unregister. Filling
 * hides the grid's children, takes one item from the pool per invitation and initializes it, then
 * repositions the grid and resets the scroll view. The auto-refuse button refuses and destroys
 * every item, then fires the events that re-lay out the grid and start a coroutine that closes the
 * panel once no active item remains.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using Games;

public class TipInvite : ComponentBase
{
    public override void Awake()
    {
        InitAttr();
        // itemRoot01 must exist before UpdateInviteList runs, because that method passes it to
        // NGUITools.HideChildren and GetChild.
        if (null == itemRoot01)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        UpdateInviteList();
        OnEnable();
    }

    private void InitAttr()
    {
        AttributeList attr = GetAttrList();
        // m_lstGameObject
        m_InviteScrollView = attr.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_InviteItemObj = attr.m_lstGameObj[1];
        m_title = this.CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[2]);
        m_title.Init((int)EUIInfo.TipInvite, true, false, MONEYTYPE.MT_GOLD_BIND, MONEYTYPE.MT_GOLD, MONEYTYPE.MT_SILVER_BIND, MONEYTYPE.MT_PAYMENT_SILVER);
        m_InviteGrid = attr.m_lstGameObj[3].GetComponent<UIGrid>();
        // m_lstButton
        attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnAutoRefuseBtnClick));
    }

    void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundId.Close);
        UIManager.CloseUI((int)EUIInfo.TipInvite);
    }

    public override void OnEnable()
    {
        // Event_UpdateInviteList rebuilds all items from the cached event unit, while
        // Event_UpdateTipInviteList only re-lays out the grid and resets the scroll view.
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckTipInvite, CheckTipInvite);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateInviteList, UpdateInviteList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTipInviteList, UpdateList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckTipInvite, CheckTipInvite);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateInviteList, UpdateInviteList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTipInviteList, UpdateList);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void UpdateList()
    {
        UpdateTipInviteList();
    }

    private void UpdateTipInviteList()
    {
        m_InviteGrid.Reposition();
        m_InviteScrollView.ResetPosition();
    }

    private void UpdateInviteList()
    {
        // Nothing happens when no event unit is cached; otherwise the grid is re-laid out even for
        // exchange or unknown types, which build no items.
        EventUnit eventUnit = GameManager.gameManager.FuncEventManager.CacheEventUnitData;

        if (eventUnit != null)
        {
            switch (eventUnit.EventType)
            {
                case EventType.ET_TeamInvite://组队邀请信息
                    List<GC_TeamInvite> datalist_team = eventUnit.TeamDataList;
                    if (datalist_team != null && datalist_team.Count > 0)
                    {
                        NGUITools.HideChildren(m_InviteGrid, itemRoot01, 0);
                        // Team invites are taken from the last entry to the first, so items are
                        // requested in reverse list order, whereas the guild branch below keeps
                        // list order.
                        for (int i = (datalist_team.Count - 1); i >= 0; i--)
                        {
                            var itemObj = NGUITools.GetChild(m_InviteGrid, itemRoot01, m_InviteItemObj);
                            InviteItem inviteItem = this.CheckAndAddComp<InviteItem>(itemObj);
                            inviteItem.InitItem_Team((int)eventUnit.EventType, datalist_team[i]);
                        }
                    }
                    break;
                case EventType.ET_GuildInvite://公会邀请信息
                    List<GC_InviteGuildToPlayer_Ret> datalist_guild = eventUnit.GuildDataList;
                    if (datalist_guild != null && datalist_guild.Count > 0)
                    {
                        NGUITools.HideChildren(m_InviteGrid, itemRoot01, 0);
                        for (int i = 0; i < datalist_guild.Count; i++)
                        {//这么写为了让邀请列表始终以先来后到的顺序排列
                            var itemObj = NGUITools.GetChild(m_InviteGrid, itemRoot01, m_InviteItemObj);
                            InviteItem inviteItem = this.CheckAndAddComp<InviteItem>(itemObj);
                            inviteItem.InitItem_Guild((int)eventUnit.EventType, datalist_guild[i]);
                        }
                    }
                    break;
                case EventType.ET_Exchange:
                    break;
                default:
                    break;
            }
            UpdateTipInviteList();
        }
    }

    public void OnAutoRefuseBtnClick()
    {
        Transform xTrans = m_InviteGrid.transform;
        int iChildCount = xTrans.childCount;
        // Object.Destroy is deferred to the end of the frame, so childCount and the GetChild
        // indices stay valid while this loop destroys children.
        for (int i = 0; i < iChildCount; i++)
        {
            Transform transChild = xTrans.GetChild(i);
            InviteItem inviteItem = this.CheckAndAddComp<InviteItem>(transChild.gameObject);
            if (inviteItem != null)
            {
                inviteItem.RefuseInvite();
            }
            // Each item's component is removed from ComponentFactory before its GameObject is
            // destroyed.
            ComponentFactory.Inst.RemoveComponent(inviteItem);
            Object.Destroy(transChild.gameObject);
        }
        // CheckTipInvite starts the closing coroutine, and UpdateTipInviteList re-lays out the
        // emptied grid.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTipInvite);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTipInviteList);
    }

    void CheckTipInvite()
    {
        AddAndProcessCoroutine(Close());
    }

    IEnumerator Close()
    {
        // Children destroyed in this frame may still be counted, so the panel waits in 0.1 second
        // steps until no active child is left; if none is active at the start, it closes without
        // waiting.
        while (CheckVisibleChildren() > 0)
        {
            yield return new WaitForSeconds(0.1f);
        }
        UIManager.CloseUI((int)EUIInfo.TipInvite);
    }

    private int CheckVisibleChildren()
    {
        int iResult = 0;
        // A child counts when its own activeSelf flag is set, whatever the state of its parents.
        List<Transform> xTransforms = m_InviteGrid.GetChildList();
        for (int i = 0; i < xTransforms.Count; i++)
        {
            if (xTransforms[i].gameObject.activeSelf)
            {
                iResult += 1;
            }
        }
        return iResult;
    }

    private UIScrollView m_InviteScrollView;
    private UIGrid m_InviteGrid;
    private GameObject m_InviteItemObj;
    GameObject itemRoot01;
    UICommonTitle m_title;
}
