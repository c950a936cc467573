/*
 * Runs a pick-one-card reward screen. When Event_CoinSelectSceneEndPanel fires, InitGridItem lays
 * out one CoinSceneSelectCard per Tab_GoldCopyAward row and plays a staggered intro. Update then
 * steps a state machine held in nStatue: flip every card face down, shuffle them by swapping
 * positions, make them clickable, then count nTime down and pick a card automatically at zero. A
 * picked card calls back into DelayShowOther, which reveals the others and later closes the panel.
 */
using Shark;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// 金币场景副本奖励领取界面
/// </summary>
public class CoinSceneSelect : ComponentBase
{
    #region 相关参数
    private List<CoinSceneSelectCard> m_RewardList = null;
    private List<Tab_GoldCopyAward> gList = null;
    private List<Vector3> vList;

    //建立特效标识
    private string AWARDEffect = "GoldAwardEffect";
    #endregion
    #region 初始化
    private UIGrid m_Grid;
    private GameObject m_Label;
    private GameObject m_RewardItem_1;
    private UILabel m_Label_1;
    private UILabel m_Label_2;

    /// <summary>
    /// Countdown in Update calls: it drops by one per call once bTurnBackEnd is set, so the shown
    /// number goes 9, 8, and on down to 0.
    /// </summary>
    public float nTime = 10;
    private int nStatue = 0;

    //道具指定根节点,用于过度UIGrid事件期间挂接
    private GameObject itemRoot01;

    public bool bTurnBackEnd = false;
    public bool bHasSelectOne = false;

    private float m_DelayTime = 0f;

    public override void Awake()
    {
        Init();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void Init()
    {
        AttributeList attrList = GetAttrList();

        m_Grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_Label = attrList.m_lstGameObj[1];
        m_Label_2 = m_Label.transform.Find("Label").GetComponent<UILabel>();
        m_RewardItem_1 = attrList.m_lstGameObj[2];
        m_Label_1 = attrList.m_lstGameObj[3].GetComponent<UILabel>();
    }
    //初始化Grid中Item的状态
    private void InitGridItem()
    {
        // Base intro delay; card i starts after 0.2 + 0.2·i seconds, so three cards start at 0.2,
        // 0.4 and 0.6.
        float n = 0.2f;
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_RewardList = new List<CoinSceneSelectCard>();
        vList = new List<Vector3>();
        gList = DataInstance<Tab_GoldCopyAward>.Instance.ListData;
        List<GameObject> mGO = new List<GameObject>();
        m_Label_1.text = StrDictionary.GetClientDictionaryString(30006026);

        for (int i = 0; i < gList.Count; i++)
        {
            GameObject _itemgo = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_RewardItem_1);
            mGO.Add(_itemgo);

        }
        m_Grid.Reposition();
        for (int i = 0; i < mGO.Count; i++)
        {
            CoinSceneSelectCard mData = CheckAndAddComp<CoinSceneSelectCard>(mGO[i]);
            CItem _cItem = new CItem();
            _cItem.ItemId = gList[i].ID;
            mGO[i].name = i.ToString();
            if (gList[i].ID == 103000941)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jinbiFuBen_02", mData.m_SquarItem.gameObject, 0, AWARDEffect, -1, null, false);
            }

            mData.m_ScalePos.enabled = true;
            mData.m_ScalePos.delay = n + 0.2f * i;
            mData.m_ScaleAlpha.delay = n + 0.2f * i;
            mData.m_ScaleAlpha.enabled = true;
            mData.m_ScaleAlpha.PlayForward();
            mData.m_ScalePos.PlayForward();
            mData.InitItem(gList[i], _cItem, this);
            m_RewardList.Add(mData);
            mData.bCanClick = false;
        }
        for (int i = 0; i < m_RewardList.Count; i++)
        {
            // Positions are read after Reposition, so each card's tween starts from its laid-out
            // spot; vList keeps those spots in card order, and vList[0] later finds whichever card
            // ends up where card 0 began.
            m_RewardList[i].m_Self.from = m_RewardList[i].gameObject.transform.localPosition;
            vList.Add(m_RewardList[i].m_Self.from);
        }
    }

    #endregion

    public override void Update()
    {
        // m_DelayTime grows by one per Update call, not by elapsed time, and is reset at each
        // state change. Tracing: state 0 moves on at the third call since the value was zero,
        // state 1 at the next call, and state 2 after four calls.
        m_DelayTime++;
        if (m_DelayTime > 2f && nStatue == 0)
        {
            CardTurnBack();
            m_DelayTime = 0f;
            nStatue = 1;
        }
        if (m_DelayTime > 0.8f && nStatue == 1)
        {
            AddAndProcessCoroutine(DelayShowChange());
            m_DelayTime = 0f;
            nStatue = 2;
        }
        if (m_DelayTime > 3f && nStatue == 2)
        {
            for (int i = 0; i < m_RewardList.Count; i++)
            {
                m_RewardList[i].bCanClick = true;
                UIChecker.SetActive(m_RewardList[i].m_Back, true);
            }
            bTurnBackEnd = true;
            m_DelayTime = 0f;
            nStatue = 3;
        }
        if (nStatue == 3)//用于在点击返回按钮的时间判断
        {
            for (int i = 0; i < m_RewardList.Count; i++)
            {
                if (m_RewardList[i].IsSelect)
                    bHasSelectOne = true;
            }
        }
        // Once nTime reaches zero it stays there, so the timeout branch below runs only once.
        if (nTime > 0 && bTurnBackEnd == true)
        {
            nTime--;

            m_Label_1.text = StrDictionary.GetClientDictionaryString(30006010);
            UIChecker.SetActive(m_Label, true);
            m_Label_2.text = StrDictionary.GetClientDictionaryString(30006011, (int)nTime);

            if (nTime <= 0)
            {
                // At timeout the card sitting where card 0 started is chosen: its item id is sent
                // in CG_ChooseGoldMoney and OnSelectCard is called on it.
                for (int i = 0; i < vList.Count; i++)
                {
                    if (m_RewardList[i].gameObject.transform.localPosition == vList[0])
                    {
                        CG_ChooseGoldMoney mReq = new CG_ChooseGoldMoney();
                        mReq.ChooseType = m_RewardList[i].m_itemId;
                        m_RewardList[i].OnSelectCard();
                        NetworkSystem.Instance.SendMessage(mReq);
                    }
                }
            }
        }
    }

    #region 事件监听
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CoinSelectSceneEndPanel, InitGridItem);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CoinSelectSceneEndPanel, InitGridItem);
    }
    #endregion


    //一键翻到背面
    private void CardTurnBack()
    {
        for (int i = 0; i < m_RewardList.Count; i++)
        {

            UIManager.CloseAllTipUI();
            m_RewardList[i].FrontTurnBack();
        }
    }
    //一键洗牌
    public IEnumerator DelayShowChange()
    {
        // n falls by i·0.02 on each step, giving swap durations of 0.45, 0.43, 0.39, 0.33 and 0.25
        // seconds, with 0.5 seconds between swap starts.
        float n = 0.45f;

        int[] tmpArry = GetNum();
        for (int i = 0; i < 5; i++)
        {
            n -= i * 0.02f;
            DelayChangePos(tmpArry[i], n);
            yield return new WaitForSeconds(0.5f);
        }
    }

    //获取随机数
    private int[] GetNum()
    {
        // Five swap codes in 0..2; a draw equal to the previous one is redrawn by stepping i back,
        // so no two consecutive swaps use the same pair.
        int[] mArry = new int[5];

        for (int i = 0; i < mArry.Length; i++)
        {
            mArry[i] = Random.Range(0, 3);

            if (i > 0 && mArry[i] == mArry[i - 1])
            {
                i--;
            }

        }

        return mArry;
    }
    //按随机数延迟交换位置
    private void DelayChangePos(int n, float f)
    {
        // Codes map to the pairs 0–1, 0–2 and 1–2, so only the first three cards in m_RewardList
        // are ever moved; any other code does nothing.
        if (n == 0)
        {
            ExchanggePos(0, 1, f);
        }
        else if (n == 1)
        {
            ExchanggePos(0, 2, f);
        }
        else if (n == 2)
        {
            ExchanggePos(1, 2, f);
        }
    }
    //交换位置
    private void ExchanggePos(int i, int j, float f)
    {
        m_RewardList[i].m_Self.duration = f;

        // Card i's position is saved before its tween is retargeted so card j can be sent there.
        // Each tween runs from its stored from point, and each finish callback copies to into from
        // so the next swap starts where this one ended; onFinished is cleared first so older
        // callbacks do not pile up.
        Vector3 v1 = m_RewardList[i].gameObject.transform.localPosition;
        m_RewardList[i].m_Self.to = m_RewardList[j].gameObject.transform.localPosition;
        m_RewardList[i].m_Self.ResetToBeginning();
        m_RewardList[i].m_Self.PlayForward();
        m_RewardList[i].m_Self.onFinished.Clear();
        m_RewardList[i].m_Self.SetOnFinished(
            delegate ()
            {
                m_RewardList[i].m_Self.from = m_RewardList[i].m_Self.to;
            }
            );

        m_RewardList[j].m_Self.duration = f;
        m_RewardList[j].m_Self.to = v1;
        m_RewardList[j].m_Self.ResetToBeginning();
        m_RewardList[j].m_Self.PlayForward();
        m_RewardList[j].m_Self.onFinished.Clear();
        m_RewardList[j].m_Self.SetOnFinished(
            delegate ()
            {
                m_RewardList[j].m_Self.from = m_RewardList[j].m_Self.to;
            }
            );
    }
    //翻牌
    public IEnumerator DelayShowOther()
    {
        // Runs 1.5 seconds after a pick, flips every unselected card face up, then closes the
        // panel 3 seconds later through DelayClose.
        yield return new WaitForSeconds(1.5f);
        for (int i = 0; i < m_RewardList.Count; i++)
        {
            if (m_RewardList[i].IsSelect == false)
                m_RewardList[i].BackTurnFront();
        }
        AddAndProcessCoroutine(DelayClose());
    }
    //延时关闭面板
    public IEnumerator DelayClose()
    {
        yield return new WaitForSeconds(3f);
        UIManager.CloseAllTipUI();
        UIManager.CloseUI(UIInfo.CoinCopy_Select);
    }
}
