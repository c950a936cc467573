/*
 * Drives a pick-one-card reward screen. Awake builds one XingYuSceneSelectCard per item in the
 * XingYuPingFen row chosen by the player's XingYuAskRewardID. Cards fade in one after another, and
 * each card is linked back to this panel through InitItem. Update counts nTime down and, on
 * reaching zero, picks the first card for the player. bHasSelectOne lets only one pick through.
 * When Event_XingYuFanPaiAfterClick fires, the selected card fills its reward and calls
 * SetItemsShow, then DelayShowOther. That coroutine flips the remaining cards and chains
 * DelayClose, which sends the end-of-copy message and closes the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Shark;

public class XingYuSceneSelect : ComponentBase
{
    private List<XingYuSceneSelectCard> m_RewardList = null;
    private UIGrid m_Grid;

    private GameObject m_Label;
    private GameObject m_RewardItem_1;

    private UILabel m_Label_1;
    private UILabel m_Label_2;
    private GameObject itemRoot01;
    /// <summary>
    /// Countdown in whole steps; each Update call subtracts one, and it is cast to int for the
    /// label.
    /// </summary>
    public float nTime = 10;

    //判断是否已经选过一次了，减少做无用功
    public bool bHasSelectOne = false;

    public override void Awake()
    {
        Init();
        InitGridItem();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        // Registered only while enabled and removed in OnDisable, so a hidden panel does not react
        // to the event.
        CEventManager.Instance.RegisterEvent(EEventType.Event_XingYuFanPaiAfterClick, UpdatePanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XingYuFanPaiAfterClick, UpdatePanel);
    }

    private void UpdatePanel()
    {
        // Only the first card marked IsSelect is refreshed, and it drives the rest of the reveal.
        for (int i = 0; i < m_RewardList.Count; i++)
        {
            if (m_RewardList[i].IsSelect)
            {
                m_RewardList[i].UpdatePanel();
                break;
            }
        }
    }

    private void Init()
    {
        AttributeList comList = GetAttrList();
        m_Grid = comList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_Label = comList.m_lstGameObj[1];
        m_Label_2 = m_Label.transform.Find("Label").GetComponent<UILabel>();
        m_RewardItem_1 = comList.m_lstGameObj[2];
        m_Label_1 = comList.m_lstGameObj[3].transform.Find("Label").GetComponent<UILabel>();
    }

    private void InitGridItem()
    {
        float fAniScaleTimeDelay = 0.2f;

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        m_RewardList = new List<XingYuSceneSelectCard>();
        List<GameObject> itemList = new List<GameObject>();

        // 奖励4选1
        m_Label_1.text = StrDictionary.GetClientDictionaryString(30006010);
        Tab_XingYuPingFen m_XingYu = DataInstance<Tab_XingYuPingFen>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.XingYuAskRewardID);

        if (m_XingYu != null)
        {
            // 创建格子
            for (int j = 0; j < m_XingYu.RandomItemIdList.Count; j++)
            {
                GameObject item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_RewardItem_1);
                itemList.Add(item);
            }
            m_Grid.Reposition();

            for (int i = 0; i < itemList.Count; i++)
            {
                XingYuSceneSelectCard rItem = CheckAndAddComp<XingYuSceneSelectCard>(itemList[i]);
                // Staggered fade-in: with a 0.2 base, card 0 starts at 0.2s and card 3 at 0.8s.
                rItem.m_ScaleAlpha.delay = fAniScaleTimeDelay + 0.2f * i;
                rItem.m_ScaleAlpha.enabled = true;
                rItem.m_ScaleAlpha.PlayForward();
                // 初始化
                rItem.InitItem(this, i);
                m_RewardList.Add(rItem);
                // Clicks are blocked while the cards are being set up, then all are enabled
                // together in the next loop.
                rItem.bCanClick = false;
            }
            for (int i = 0; i < m_RewardList.Count; i++)
            {
                m_RewardList[i].bCanClick = true;
                m_RewardList[i].m_Back.SetActive(true);
            }
        }
    }

    public override void Update()
    {
        if (nTime > 0)
        {
            nTime--;
            if (!m_Label.activeSelf)
            {
                m_Label.SetActive(true);
            }
            m_Label_2.text = StrDictionary.GetClientDictionaryString(30006011, (int)nTime);
            // On timeout the first card is chosen automatically; if a card was already chosen,
            // bHasSelectOne makes this call do nothing.
            if (nTime <= 0)
            {
                if (m_RewardList.Count > 0)
                {
                    m_RewardList[0].OnSelectCard();
                }
            }
        }
    }

    /// <summary>
    /// Gives each unselected card the next reward slot in order, skipping the chosen one, which
    /// uses slot 0. For example, with 4 cards and index 2 selected, cards 0, 1 and 3 get slots 1, 2
    /// and 3.
    /// </summary>
    public void SetItemsShow(int alreayShowIndex)
    {
        int j = 0;
        for (int i = 0; i < m_RewardList.Count; i++)
        {
            if (m_RewardList[i].m_index == alreayShowIndex)
                continue;

            j++;
            m_RewardList[i].SetItemShow(j);
        }
    }

    public IEnumerator DelayShowOther()
    {
        // Waits 0.8 seconds so the chosen card's flip can finish before the others turn over.
        yield return new WaitForSeconds(0.8f);
        //显示所有未翻开的牌。
        for (int i = 0; i < m_RewardList.Count; i++)
        {
            if (!m_RewardList[i].IsSelect)
                m_RewardList[i].BackTurnFront();
        }

        AddAndProcessCoroutine(DelayClose());
    }

    public IEnumerator DelayClose()
    {
        // Leaves the revealed cards up for 3 seconds, then sends CG_OptOnCSEnd with OptRequest 0
        // and closes the panel.
        yield return new WaitForSeconds(3f);

        UIManager.CloseAllTipUI();
        CG_OptOnCSEnd vExitCopySceneMsg = new CG_OptOnCSEnd();
        vExitCopySceneMsg.OptRequest = 0;
        NetworkSystem.Instance.SendMessage(vExitCopySceneMsg);

        UIManager.CloseUI(UIInfo.XingYuCopy_Select);
    }
}
