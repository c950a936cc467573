/*
 * Shows the player's decomposable items in a fixed grid, lets the player toggle them, and totals
 * what the selection yields in each of five currencies. Awake builds the widgets, copies the
 * decomposable list, preselects some items and fills the grid. Every toggle recomputes the totals
 * and enables the decompose button only when a total is positive. Pressing the button sends the
 * selected item guids to the server and closes the window. A success event clears the selection,
 * refetches and redraws the grid, plays effects, and fades the window out before closing it.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

public class SoulPowerDecomposeUI : ComponentBase
{

    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private UICommonTitle m_title;
    private GameObject m_EffectPoint;
    private GameObject m_ItemPrefab;
    private GameObject m_MaskBg;
    private GameObject itemRoot01;

    private UILabel m_MoneyLabel1;
    private UILabel m_MoneyLabel2;
    private UILabel m_MoneyLabel3;
    private UILabel m_MoneyLabel4;
    private UILabel m_MoneyLabel5;

    private UIButton m_DecomposeBtn;
    private UIButton m_ContatinerBtn;

    /// <summary>
    /// Running totals for the five currencies, recomputed from zero by UpdateSelectMoney and shown
    /// in m_MoneyLabel1 to m_MoneyLabel5 in the same order.
    /// </summary>
    private int m_Exp1 = 0;
    private int m_Exp2 = 0;
    private int m_Exp3 = 0;
    private int m_Exp4 = 0;
    private int m_Exp5 = 0;

    /// <summary>
    /// Number of grid slots built on every fill; items beyond this count get no slot.
    /// </summary>
    private const int BAGCOUNT = 63;
    private List<CItem> m_CacheSelectList = new List<CItem>();
    private List<CItem> m_ShowItemList = new List<CItem>();

    /// <summary>
    /// SendMsg reads item guids from these controls, and the totals are computed from them.
    /// </summary>
    private List<UIItemCtrl> m_SelectList = new List<UIItemCtrl>(); //选中的
    private string DECOMPOSE_EFFECT_NAME = "WS_UI_SWzhanjia_fenjie_01";
    /// <summary>
    /// True only until the first InitItemList finishes, which limits preselection to that first
    /// fill.
    /// </summary>
    private bool m_IsAwake = true;
    private int bitNum;

    private SoulPowerData SoulPowerData { get => GameManager.gameManager.PlayerDataPool.SoulPowerData; }

    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(10400);
        Init();
        //设置可分解物品列表
        List<CItem> items = SoulPowerData.GetDecomposeItemList();
        // Items are copied before the fetched list is passed to RecycleCItemLst, so m_ShowItemList
        // holds its own references to them.
        m_ShowItemList.AddRange(items);
        SoulPowerData.RecycleCItemLst(items);
        InitItemList();
        //全选
        SelectAllBtn();
        m_MaskBg.SetActive(false);
        OnEnable();//注册时间，否则界面打开时关闭，再次打开不能注册事件
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SoulPowerDecomposeSuccess, OnDecomposeSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SoulPowerDecomposeSuccess, OnDecomposeSuccess);
    }

    public override void OnDestroy()
    {
        // Every grid slot was created under itemRoot01, so destroying its children removes them
        // all.
        NGUITools.DestroyChildren(itemRoot01.transform);
        m_MoneyLabel1 = null;
        m_MoneyLabel2 = null;
        m_MoneyLabel3 = null;
        m_MoneyLabel4 = null;
        m_MoneyLabel5 = null;
        m_ScrollView = null;
        m_Grid = null;

        m_DecomposeBtn = null;
        itemRoot01 = null;
        m_SelectList.Clear();
        m_CacheSelectList.Clear();
        m_ShowItemList.Clear();
        // Removes the success handler on destroy as well, matching the registration that Awake
        // makes through OnEnable.
        OnDisable();
    }

    #region Init
    private void Init()
    {
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        // Widgets are read by fixed position in the attribute list (objects 0 to 5, labels 0 to 4,
        // button 0), so reordering those lists on the prefab changes which widget each field
        // receives.
        AttributeList node = GetAttrList();
        m_ScrollView = node.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = node.m_lstGameObj[1].GetComponent<UIGrid>();

        m_title = CheckAndAddComp<UICommonTitle>(node.m_lstGameObj[2], true);
        m_title.Init(608, true, false, MONEYTYPE.WMT_DIAMOND_BOUND, MONEYTYPE.WMT_COIN, MONEYTYPE.WMT_DIAMOND, MONEYTYPE.WMT_INVALID);

        m_EffectPoint = node.m_lstGameObj[3];
        m_ItemPrefab = node.m_lstGameObj[4];
        m_MaskBg = node.m_lstGameObj[5];

        m_MoneyLabel1 = node.m_lstLabel[0];
        m_MoneyLabel2 = node.m_lstLabel[1];
        m_MoneyLabel3 = node.m_lstLabel[2];
        m_MoneyLabel4 = node.m_lstLabel[3];
        m_MoneyLabel5 = node.m_lstLabel[4];

        m_DecomposeBtn = node.m_lstUIButton[0];
        UIEventListener.Get(m_DecomposeBtn.gameObject).onClick = DecomposeBtnOnClick;
    }

    private void InitItemList()
    {
        UpdateSelectMoney();
        List<CItem> items = m_ShowItemList;
        SoulPowerData.SortFenJieItem(items);
        NGUITools.HideChildren(m_Grid, itemRoot01);
        int len = items.Count;
        for (int i = 0; i < BAGCOUNT; i++)
        {
            GameObject go = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemPrefab);
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(go, true);
            // Slots past the item count are given a null item, so the grid always shows 63 slots
            // with the rest empty.
            if (i < len)
            {
                ctrl.ChangeItem(items[i], bitNum);
                UIEventListener.Get(go).onClick = OnSelectItem;
                if (m_IsAwake)//刚打开的时候，将背包中的特色道具添加到选中
                {
                    // The condition is true when the id is one of 109250012 to 109250015 or is
                    // 109250016, so only those five ids are preselected.
                    if (!(items[i].ItemId != 109250012 && items[i].ItemId != 109250013 && items[i].ItemId != 109250014 && items[i].ItemId != 109250015) || items[i].ItemId == 109250016)
                    {
                        m_SelectList.Add(ctrl);
                    }
                }
            }
            else
            {
                ctrl.ChangeItem(null);
            }
        }
        // Preselection happens only on the first fill; later refills after a successful decompose
        // start with nothing selected.
        m_IsAwake = false;
        // Runs again after the loop because the preselected controls are added during it.
        UpdateSelectMoney();
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    private void SelectAllBtn()
    {
        // Only marks controls already in m_SelectList and adds none, so after Awake it affects
        // just the preselected ids.
        for (int i = 0; i < m_SelectList.Count; i++)
        {
            m_SelectList[i].SetSelect(true);
        }

        UpdateSelectMoney();
    }

    private void UpdateSelectMoney()
    {
        m_Exp1 = 0;
        m_Exp2 = 0;
        m_Exp3 = 0;
        m_Exp4 = 0;
        m_Exp5 = 0;

        int len = m_SelectList.Count;

        for (int i = 0; i < len; ++i)
        {
            var item = m_SelectList[i];
            // Each selected slot adds MoneyCost times its stack count to the total for its table
            // money type; for example, cost 5 and count 3 add 15. Items with no table row or with
            // another money type add nothing.
            Tab_SoulPowerDecompose data = DataInstance<Tab_SoulPowerDecompose>.Instance.GetDataById(item.Item.ItemId);
            if (data == null)
                continue;

            if (data.MoneyType == (int)MONEYTYPE.WMT_CARRY_ACTIVE)
            {
                m_Exp1 += data.MoneyCost * item.Item.ItemCount;
            }
            else if (data.MoneyType == (int)MONEYTYPE.WMT_SPIRIT_ENERGY)
            {
                m_Exp2 += data.MoneyCost * item.Item.ItemCount;
            }
            else if (data.MoneyType == (int)MONEYTYPE.WMT_SPIRIT_POWER)
            {
                m_Exp3 += data.MoneyCost * item.Item.ItemCount;
            }
            else if (data.MoneyType == (int)MONEYTYPE.WMT_SPIRIT_INSPIRED)
            {
                m_Exp4 += data.MoneyCost * item.Item.ItemCount;
            }
            else if (data.MoneyType == (int)MONEYTYPE.WMT_SPIRIT_VIGOR)
            {
                m_Exp5 += data.MoneyCost * item.Item.ItemCount;
            }
        }

        m_MoneyLabel1.text = GetMoneyBigCount(m_Exp1);
        m_MoneyLabel2.text = GetMoneyBigCount(m_Exp2);
        m_MoneyLabel3.text = GetMoneyBigCount(m_Exp3);
        m_MoneyLabel4.text = GetMoneyBigCount(m_Exp4);
        m_MoneyLabel5.text = GetMoneyBigCount(m_Exp5);

        // With nothing selected, or only items that add nothing, every total is zero and the
        // button is disabled.
        m_DecomposeBtn.isEnabled = (m_Exp1 > 0 || m_Exp2 > 0 || m_Exp3 > 0 || m_Exp4 > 0 || m_Exp5 > 0);
    }

    //精华数量换算
    public static string GetMoneyBigCount(long nMoney)
    {
        // Picks the largest unit whose divisor gives a quotient above zero and appends that unit's
        // dictionary string; integer division drops the remainder, so 250,000,000 gives "2" plus
        // string 1663032. Values below 1,000,000 come back as plain digits.
        if (nMoney / 10000000000000000 > 0)
        {
            nMoney = nMoney / 10000000000000000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString(1663030);
        }
        else if (nMoney / 1000000000000 > 0)
        {
            nMoney = nMoney / 1000000000000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString(1663031);
        }
        else if (nMoney / 100000000 > 0)
        {
            nMoney = nMoney / 100000000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString(1663032);
        }
        else if (nMoney / 1000000 > 0)
        {
            nMoney = nMoney / 10000;
            return nMoney.ToString() + StrDictionary.GetClientDictionaryString(1663033);
        }
        else
        {
            return nMoney.ToString();
        }
    }
    #endregion

    #region ClickOK
    void OnSelectItem(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIItemCtrl item = CheckAndAddComp<UIItemCtrl>(go, true);
        if (item == null)
            return;

        if (item.Item == null)
            return;

        if (item.Item.ItemGuid < 0)
        {
            // 空节点
            return;
        }

        // A selected slot is removed and deselected; an unselected one is added once, with
        // Contains guarding against duplicates, and then selected. Either way the totals are
        // recomputed.
        if (item.IsSelect)//取消选择
        {
            m_SelectList.Remove(item);
            item.SetSelect(false);
        }
        else
        {
            if (!m_SelectList.Contains(item))
            {
                m_SelectList.Add(item);
            }
            item.SetSelect(true);
        }

        UpdateSelectMoney();
    }

    private void DecomposeBtnOnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // An empty selection sends nothing.
        if (m_SelectList.Count == 0)
            return;
        SendMsg();
    }
    private void ClickOk()
    {
        CG_Level2PwdShow packet = new CG_Level2PwdShow();
        NetworkSystem.Instance.SendMessage(packet);
        SendMsg();
    }

    private void SendMsg()
    {
        // The message carries item guids, not item ids, one for each selected slot in selection
        // order.
        List<long> ItemIds = new List<long>();
        for (int i = 0; i < m_SelectList.Count; ++i)
        {
            ItemIds.Add(m_SelectList[i].Item.ItemGuid);
        }
        CG_DecomposeSoulPower msg = new CG_DecomposeSoulPower();
        msg.DecomposeIdList.AddRange(ItemIds);
        NetworkSystem.Instance.SendMessage(msg);
        // The window is closed right after sending, without waiting for the server's reply.
        OnCloseBtnClick();
    }

    void OnDecomposeSuccess()
    {
        GameManager.gameManager.UpAndRedPointManager.CheckSoulPowerRedPoint();
        // The effects loop runs before the grid is refilled, so it plays on the controls still
        // held in m_SelectList.
        for (int i = 0; i < m_SelectList.Count; i++)
        {
            // The effect plays on a slot when the tutorial mission flag is not set or the item's
            // quality is below 4; the sound plays for every slot either way.
            if (!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFId_Tutorinal_SoulPower) || m_SelectList[i].Item.GetQuality() < 4)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_shenpu_07_tunshi", m_SelectList[i].gameObject, 0, "WS_UI_shenpu_07_tunshi", 1000);
            }
            GameManager.gameManager.SoundManager.PlaySoundEffect(23051, 1f);
        }
        for (int i = 0; i < m_SelectList.Count; i++)
        {
            m_SelectList[i].SetSelect(false);
        }
        // Selection and item list are cleared before refetching so the rebuilt grid starts empty;
        // m_IsAwake is already false, so nothing is preselected.
        m_SelectList.Clear();
        m_ShowItemList.Clear();
        List<CItem> items = SoulPowerData.GetDecomposeItemList();
        m_ShowItemList.AddRange(items);
        SoulPowerData.RecycleCItemLst(items);
        InitItemList();
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_ui_shenwen_06", m_EffectPoint, 0, "WS_ui_shenwen_06", 1000);

        // If the window has a TweenAlpha, it fades out over one second and closes when the tween
        // finishes; without one the window stays open.
        TweenAlpha ta = gameObject.GetComponent<TweenAlpha>();
        if (ta != null)
        {
            ta.duration = 1f;
            ta.SetOnFinished(OnCloseBtnClick);
            ta.PlayReverse();
        }
    }

    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.SoulPowerDecomposeUI);
    }

    #endregion
}
