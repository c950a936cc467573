/*
 * Card detail panel whose buttons mostly close it through the shared close animation. Init stores
 * the parent panel and the card table item. The break button reads the owned count of that item's
 * card from the cached CardGameData; it closes the panel when copies are owned and shows a tip
 * when none are. ToCardShopBtnOnClick closes the panel, marks where the shop visit came from and
 * fires a tab event with 2.
 */
using Shark;
using Games.Item;
using Games.LogicObj;
using Common;
using UnityEngine;


/// <summary>
/// 详情栏控制
/// </summary>
public class CardDetailInfoPanel : ComponentBase
{
    private CardsExpandPanel m_parentPanel;

    private CardTableItem m_cti;
    private CardGameData m_cardGameData;

    public override void Awake()
    {
        SetAttributes();
        // Cached after the buttons are wired; BreakBtnOnClick reads card counts from it.
        m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
    }
    private void SetAttributes()
    {
        AttributeList tAttrList = GetAttrList();
        GameObject tClose = tAttrList.m_lstGameObj[0];

        //按钮事件
        tAttrList.m_lstGameObj[1].GetComponent<UIButton>().onClick.Add(new EventDelegate(CompoundBtnOnClick));
        tAttrList.m_lstGameObj[2].GetComponent<UIButton>().onClick.Add(new EventDelegate(BreakBtnOnClick));
        tAttrList.m_lstGameObj[3].GetComponent<UIButton>().onClick.Add(new EventDelegate(ShowCardTipsPanel));
        tClose.GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
        UIEventTrigger tTrigger = tClose.GetComponent<UIEventTrigger>();
        // Dragging over the close button also closes the panel.
        tTrigger.onDragOver.Add(new EventDelegate(CloseBtnOnClick));
    }

    private void Init(int cardId)
    {

    }

    private int m_score = -1;
    /// <summary>
    /// Must run before BreakBtnOnClick or ToCardShopBtnOnClick, which read m_cti.lci.Id.
    /// </summary>
    public void Init(CardsExpandPanel parentPanel, CardTableItem cti)
    {
        m_parentPanel = parentPanel;
        m_cti = cti;
    }
    public void GoBack()
    {
        gameObject.SetActive(false);
    }

    public void ToCardShopBtnOnClick()
    {
        CloseBtnOnClick();
        int parentId = m_cti.lci.Id;
        // Marks the shop visit as coming from the card tab before the tab-change event fires.
        GameManager.gameManager.PlayerDataPool.CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.FromCardTab;
        CEventManager.Instance.FireEvent<int>(EEventType.Event_SetCardGamePanelTab,2);
    }

    public void ShowCardTipsPanel()
    {
        CloseBtnOnClick();
    }

    public void BreakBtnOnClick()
    {
        int tCount = m_cardGameData.GetCardCount(m_cti.lci.Id);

        // A zero count plays a different sound and shows a tip instead of closing.
        if (tCount > 0)
        {
            CloseBtnOnClick();
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            MessageTipManager.ShowTips(11501);
        }
    }

    public void CompoundBtnOnClick()
    {
        CloseBtnOnClick();
    }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // OnCloseFinish, passed as the callback, deactivates the panel.
        UIAnimationUtil.CommonCloseUI(gameObject,OnCloseFinish);
    }

    public void OnCloseFinish()
    {
        gameObject.SetActive(false);
    }


}
