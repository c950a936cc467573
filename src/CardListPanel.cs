/*
 * Fills a chapter's card grid from the chapter-to-cards table. Cards with a red point come first,
 * and each group is ordered by quality and then id, both descending. Grid children are reused,
 * extra ones are cloned from the item prefab, and blank slots pad the grid to at least eight.
 * Every filled CardItem is collected so that ClearCardItemList can later drop their event
 * listeners.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using System.Linq;

public class CardListPanel : ComponentBase
{
    private GameObject itemRoot01;
    /// <summary>
    /// This list grows with each Init call and is emptied only by ClearCardItemList.
    /// </summary>
    private List<CardItem> cardItemList;

    GameObject m_cardItemPref;
    UIGrid m_grid;
    Transform m_gridTr;
    UIScrollView m_scrollView;

    private CardGameData m_cardGameData;

    public override void Awake()
    {
        // The guard keeps the helper node from being created twice if Awake runs again.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        cardItemList = new List<CardItem>();
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList al = GetAttrList();
        m_cardItemPref = al.m_lstGameObj[0];
        m_grid = al.m_lstGameObj[1].GetComponent<UIGrid>();
        m_gridTr = m_grid.transform;
        m_scrollView = al.m_lstGameObj[2].GetComponent<UIScrollView>();
    }

    /// <summary>
    /// If the section has no entry in the dictionary, both lists stay empty and the grid shows only
    /// eight blank slots.
    /// </summary>
    public void Init(Tab_StarmapSection tab)
    {
        List<ListCardInfo> hasUpLevelCards = new List<ListCardInfo>();
        List<ListCardInfo> noUpLevelCards = new List<ListCardInfo>();
        //章节卡
        List<Tab_ChapterCardBase> allCards;
        if (DataOpt.CCBChapterIdDict.TryGetValue(tab.ID, out allCards))
        {
            for (int i = 0; i < allCards.Count; i++)
            {
                if (m_cardGameData.CheckCardRedPointById(allCards[i].ID))
                {
                    ListCardInfo _cardInfo = new ListCardInfo();
                    _cardInfo.Id = allCards[i].ID;
                    _cardInfo.Quanlity = m_cardGameData.GetCardQuality(allCards[i].ID);

                    hasUpLevelCards.Add(_cardInfo);
                }
                else {
                    ListCardInfo _cardInfo = new ListCardInfo();
                    _cardInfo.Id = allCards[i].ID;
                    _cardInfo.Quanlity = m_cardGameData.GetCardQuality(allCards[i].ID);

                    noUpLevelCards.Add(_cardInfo);
                }
            }
        }

        // Sorting is descending by quality, then by id. For example, red-point cards (quality 2,
        // id 5) and (quality 3, id 1) come out as id 1 and then id 5. The red-point group is then
        // placed ahead of the rest.
        hasUpLevelCards = hasUpLevelCards.OrderByDescending((ListCardInfo card) => card.Quanlity).ThenByDescending((ListCardInfo card) => card.Id).ToList();
        noUpLevelCards = noUpLevelCards.OrderByDescending((ListCardInfo card) => card.Quanlity).ThenByDescending((ListCardInfo card) => card.Id).ToList();
        hasUpLevelCards.AddRange(noUpLevelCards);
        List<ListCardInfo> finalOptList = hasUpLevelCards;
 
        // Every existing child is hidden first, so slots left over from a longer previous chapter
        // do not stay visible.
        for (int i = 0; i < m_gridTr.childCount; i++)
        {
            m_gridTr.GetChild(i).gameObject.SetActive(false);
        }

        // The first children of the grid are reused in order, and a new clone is added only when
        // the list is longer than the current child count.
        for (int i = 0; i < finalOptList.Count; i++)
        {
            GameObject cardItem = null;
            if (i < m_gridTr.childCount)
            {
                cardItem = m_gridTr.GetChild(i).gameObject;
            }
            else
            {
                cardItem = NGUITools.AddChild(m_grid.gameObject, m_cardItemPref, false);
            }

            if (cardItem)
            {
                cardItem.SetActive(true);
                CardItem cardItemCom = this.CheckAndAddComp<CardItem>(cardItem);
                cardItemCom.Init(finalOptList[i].Id);
                cardItemList.Add(cardItemCom);
            }
        }

        GameObject _newItem = null;
        Transform _tr = m_gridTr;
        // 填充null卡片,保证最少数量8个
        for (int i = finalOptList.Count; i < 8; i++)
        {
            if (i < _tr.childCount)
                _newItem = _tr.GetChild(i).gameObject;
            else
                _newItem = NGUITools.AddChild(m_grid.gameObject, m_cardItemPref, false);

            _newItem.SetActive(true);
            var nullCard = this.CheckAndAddComp<CardItem>(_newItem);
            nullCard.InitNullItem(true, i);
        }
        // Repositioning and resetting the scroll view must come after all activation changes, or
        // the layout would use the old children.
        m_grid.Reposition();
        m_scrollView.ResetPosition();
    }

    /// <summary>
    /// Calls each item's OnDestroy so that it stops listening for card updates, then forgets the
    /// items. The grid objects themselves are left in place.
    /// </summary>
    public void ClearCardItemList()
    {
        if(cardItemList != null && cardItemList.Count > 0)
        {
            for(int i = 0; i < cardItemList.Count; ++i)
            {
                cardItemList[i].OnDestroy();
            }
            cardItemList.Clear();
        }
    }
}
