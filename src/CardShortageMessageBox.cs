/*
 * Shows a dialog listing the names of the cards the player still lacks, each coloured by its
 * quality, and on confirmation sends the player to the card shop. Init fills the title and content
 * and lays out one name item per card under the grid. The OK button closes the dialog first, then
 * fires events that return to the card main panel and select its shop tab. It also records in the
 * shared card game data where the shop was opened from and which star picture id to open. Every
 * close path plays a sound and deactivates the object when the close animation finishes.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// 卡牌不足，玩家点击集团周卡牌友情上阵/集团限时卡牌友情上阵时，提示还需要哪些卡牌
/// </summary>
public class CardShortageMessageBox : ComponentBase
{
    public UILabel m_titleLabel;
    public UILabel m_contentLabel;
    public UIScrollView m_scrollView;
    public GameObject m_prfbCardName;
    public UIGrid m_grid;
    /// <summary>
    /// Passed with the grid to NGUITools.HideChildren and GetChild when name items are hidden and
    /// fetched; created only while still null.
    /// </summary>
    private GameObject itemRoot01;

    private ListStarPictureInfo m_lspi;
    private List<ListCardInfo> m_cardList;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        // Slots are mapped by fixed index: 0 title, 1 content, 2 scroll view, 3 name item prefab,
        // 4 grid, 5 to 8 the mask, OK, cancel and close buttons. Reordering the prefab's list
        // breaks this mapping.
        m_titleLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_contentLabel = attrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_scrollView = attrList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_prfbCardName = attrList.m_lstGameObj[3];
        m_grid = attrList.m_lstGameObj[4].GetComponent<UIGrid>();
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        attrList.m_lstGameObj[5].GetComponent<UIButton>().onClick.Add(new EventDelegate(MaskLayerOnClick));
        attrList.m_lstGameObj[6].GetComponent<UIButton>().onClick.Add(new EventDelegate(OkBtnOnClick));
        attrList.m_lstGameObj[7].GetComponent<UIButton>().onClick.Add(new EventDelegate(CancleBtnOnClick));
        attrList.m_lstGameObj[8].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
    }

    public void Init(ListStarPictureInfo lspi, string title, string content, List<ListCardInfo> list)
    {
        m_lspi = lspi;
        m_cardList = list;
        m_titleLabel.text = title;
        m_contentLabel.text = content;

        // Existing children are hidden before one item is fetched per entry, so a shorter list
        // than last time leaves no extra names showing.
        NGUITools.HideChildren(m_grid, itemRoot01);
        // A null list still sets the texts and leaves the grid with no visible names.
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                GameObject go = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_prfbCardName);
                CardNameTableItem cti = CheckAndAddComp<CardNameTableItem>(go);
                if (cti != null)
                {
                    // The name and the quality colour both come from the card table row looked up
                    // by the entry's Id.
                    Tab_CardBase dataByID = DataInstance<Tab_CardBase>.Instance.GetDataById(list[i].Id);
                    cti.m_nameLabel.text = dataByID.CardName;
                    UIManager.SetLabelColorByQuality(cti.m_nameLabel, dataByID.Quality);
                }
            }
        }

        // The grid and scroll view are repositioned after the item count changes.
        m_grid.RepositionNow = true;
        m_scrollView.ResetPosition();
    }

    // GoToCardShopBtn 对应一键补齐
    public void GoToCardShopBtnOnClick()
    {
        // Acts only when at least one card is listed; with a null or empty list the OK button just
        // closes the dialog.
        if (m_cardList != null && m_cardList.Count > 0)
        {
            int CardId = m_cardList[0].Id;

            // 每次切换界面，都要先跳转到cardMain，再跳转到其他界面
            CEventManager.Instance.FireEvent(EEventType.Event_GetBackToCardMainPanel);

            // 模拟点击商城Tab
            CEventManager.Instance.FireEvent(EEventType.Event_SetCardGamePanelTab, 2);

            OnShowShopPanel();
        }
    }

    /// <summary>
    /// 一键补齐按钮，在显示卡店界面时，对前往商城按钮的行为
    /// </summary>
    private void OnShowShopPanel()
    {
        // 因为切换到卡店后，刷新是用tab1的，都会出问题。去卡店的时候存一下界面的状态
        GameManager.gameManager.PlayerDataPool.CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.FromStarPictureTab;

        // 会影响卡牌界面是否切入商城界面
        GameManager.gameManager.PlayerDataPool.CardGameData.ShouldOpenPanel = true;
        // Init must have run before this, because m_lspi is read here; the star picture id is
        // stored for the card panel to read.
        GameManager.gameManager.PlayerDataPool.CardGameData.OpenPanelForStarPictureId = m_lspi.m_starPictureId;
    }

    public void OkBtnOnClick()
    {
        // 点击确定执行动作
        CloseBtnOnClick();// 先关闭窗口
        // The close animation is only started here, so the navigation events fire in this same
        // call rather than after the animation ends.
        GoToCardShopBtnOnClick();
    }

    public void CancleBtnOnClick()
    {
        CloseBtnOnClick();
    }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // 添加关闭动画
        UIAnimationUtil.CommonCloseUI(gameObject, new EventDelegate.Callback(OnCloseFinished));
    }

    /// <summary>
    /// Runs as the close animation's callback, so the object stays active until the animation has
    /// played.
    /// </summary>
    private void OnCloseFinished()
    {
        gameObject.SetActive(false);
    }

    public void MaskLayerOnClick()
    {
        CloseBtnOnClick();
    }
}
