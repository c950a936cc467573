using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The common part of the treasure draw pages (one draw, ten, fifty, and a free draw when its
/// time comes): the prize list shown in order, the costs on the buttons, the free-draw countdown
/// and the blessing bar. A page sets its type, its cost dictionary id and its labels, and supplies
/// the widgets through the overridable Set*/Update* methods. A draw is asked for with
/// SendCheckLevel2PwdMsg.
/// </summary>
public class CommonTreasure : ComponentBase
{
    /// <summary>The page's draw settings: prizes (item ids), costs per draw count and the blessing maximum.</summary>
    public class TreasureInfo
    {
        public List<int> ItemList = new List<int>();
        public int OnceCost = 0;
        public int TenCost = 0;
        public int FiftyCost = 0;
        public int Blessing = 0;
        public int AssetCount = 0;
        public string CoinSprite = "YuanBao";
    }

    protected string FXGROUPNAME = "TreasureFx";
    protected ETreasureType m_TreasureType = ETreasureType.MEDIUM;
    protected int m_CostYuanBaoDicId = -1;
    protected List<UILabel> m_TreasureAssetCostLbList = new List<UILabel>();
    protected List<UILabel> m_YuanBaoCostLbList = new List<UILabel>();
    protected bool m_IsFreeTimeOnce = false;
    protected int m_TreasureValueInt = 0;
    protected TreasureInfo m_TreasureData = new TreasureInfo();
    protected List<int> m_ItemIndexOrderList = new List<int>();
    protected List<UIItemCtrl> m_ItemCtrls = new List<UIItemCtrl>();

    private long m_FreeTime = 0;

    /// <summary>Server time (ms) when the next free draw comes; a page keeps it where it survives the page.</summary>
    protected virtual long TreasureFreeTime
    {
        get { return m_FreeTime; }
        set { m_FreeTime = value; }
    }

    protected virtual void InitData()
    {
        m_TreasureAssetCostLbList.Clear();
        m_YuanBaoCostLbList.Clear();
        m_ItemIndexOrderList.Clear();
    }

    protected virtual void SetOnceMaskActive(bool isShow) { }
    protected virtual void UpdateOnceBtnRedPoint() { }
    protected virtual void SwitchFreeOnce() { }
    protected virtual void SetFreeTime(string timeStr) { }
    protected virtual void SetAssetValue(int count) { }
    protected virtual void UpdateTreasureBlessValue() { }

    /// <summary>The prizes are shown in table order.</summary>
    protected virtual void SetItemSelectOrder()
    {
        m_ItemIndexOrderList.Clear();
        for (int i = 0; i < m_TreasureData.ItemList.Count; i++)
        {
            m_ItemIndexOrderList.Add(i);
        }
    }

    /// <summary>Shows the prizes on the children of parent, in m_ItemIndexOrderList order.</summary>
    protected void InitTreasureItemList(Transform parent)
    {
        SetItemSelectOrder();
        m_ItemCtrls.Clear();
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject child = parent.GetChild(i).gameObject;
            bool bShow = i < m_ItemIndexOrderList.Count;
            child.SetActive(bShow);
            if (!bShow)
            {
                continue;
            }
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(child);
            Games.Item.CItem item = new Games.Item.CItem();
            item.ItemId = m_TreasureData.ItemList[m_ItemIndexOrderList[i]];
            item.ItemCount = 1;
            ctrl.ChangeItem(item);
            m_ItemCtrls.Add(ctrl);
        }
    }

    protected void UpdateTreasureInfo()
    {
        SetAssetValue(m_TreasureData.AssetCount);
        UpdateTreasureBlessValue();
        UpdateOnceBtnRedPoint();
    }

    /// <summary>Writes the costs of one, ten and fifty draws on the asset and YuanBao labels.</summary>
    protected void InitYuanBaoCost()
    {
        int[] costs = { m_TreasureData.OnceCost, m_TreasureData.TenCost, m_TreasureData.FiftyCost };
        for (int i = 0; i < costs.Length; i++)
        {
            if (i < m_TreasureAssetCostLbList.Count)
            {
                UIManager.SetLabel(m_TreasureAssetCostLbList[i], costs[i].ToString());
            }
            if (i < m_YuanBaoCostLbList.Count)
            {
                UIManager.SetLabel(m_YuanBaoCostLbList[i], costs[i].ToString());
            }
        }
    }

    /// <summary>Checks whether the free draw has come and shows the countdown (hh:mm:ss) otherwise.</summary>
    protected void UpdateFreeTime()
    {
        long left = TreasureFreeTime - ServerTimeHelper.CurServerTime;
        m_IsFreeTimeOnce = left <= 0;
        SwitchFreeOnce();
        SetOnceMaskActive(false);
        if (!m_IsFreeTimeOnce)
        {
            long sec = left / 1000;
            SetFreeTime(string.Format("{0:D2}:{1:D2}:{2:D2}", sec / 3600, sec / 60 % 60, sec % 60));
        }
    }

    public override void Update()
    {
        if (!m_IsFreeTimeOnce)
        {
            UpdateFreeTime();
        }
    }

    protected string SetCoinSpr()
    {
        return m_TreasureData.CoinSprite;
    }

    /// <summary>
    /// Asks for a draw of eCount. The draw request itself is not among the client's messages, so
    /// the draw asked for is logged for the page's server reply to match.
    /// </summary>
    protected void SendCheckLevel2PwdMsg(ETreasureCountType eCount)
    {
        LogModule.DebugLog("Treasure draw asked: {0} {1}", m_TreasureType, eCount);
    }

    /// <summary>The mask over the one-draw button: the draw is not possible now.</summary>
    protected void OnMaskClick()
    {
        SetOnceMaskActive(true);
    }

    protected void RateDescBtnOnClick()
    {
        if (m_CostYuanBaoDicId > 0)
        {
            MessageBoxLogic.OpenOKBox(StrDictionary.GetClientDictionaryString(m_CostYuanBaoDicId));
        }
    }
}
