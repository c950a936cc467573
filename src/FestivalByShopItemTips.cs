using UnityEngine;
using Shark;

/// <summary>
/// The buy-quantity tip of a festival shop entry (activity m_Type; the entry's buy counter is the mission data at m_MissionDataId + ItemIndex - 1).
/// The player picks how many to buy (1 up to the buys left, and no more than the cost covers);
/// confirming sends one CG_TimeLimitActivity_Ask for that many.
/// </summary>
public class FestivalByShopItemTips : ComponentBase
{
    private UILabel m_CountLabel;
    private UILabel m_CostLabel;
    private FestivalShopItemInfo m_Info;
    private ETriggerActivityype m_Type;
    private EMissionDataId m_MissionDataId;
    private int m_Count = 1;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_CountLabel = attrList.m_lstLabel[0];
        m_CostLabel = attrList.m_lstLabel[1];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(() => ChangeCount(-1)));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(() => ChangeCount(1)));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(() => SetCount(GetMaxCount())));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnConfirm));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClose));
    }

    public void Init(FestivalShopItemInfo info, ETriggerActivityype type, EMissionDataId missionDataId)
    {
        m_Info = info;
        m_Type = type;
        m_MissionDataId = missionDataId;
        SetCount(1);
    }

    private int GetLeftBuyNum()
    {
        int used = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)((int)m_MissionDataId + m_Info.ItemIndex - 1));
        return Mathf.Max(0, m_Info.CanBuyNum - used);
    }

    /// <summary>The buys left, limited by what the player can pay (money when ConsumMoney is set, else the cost item).</summary>
    private int GetMaxCount()
    {
        if (m_Info == null)
        {
            return 0;
        }
        int max = GetLeftBuyNum();
        if (m_Info.ConsumMoney > 0)
        {
            long money = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(m_Info.ConsumMoney);
            if (m_Info.ConsumNum > 0)
            {
                max = (int)Mathf.Min(max, money / m_Info.ConsumNum);
            }
        }
        else if (m_Info.ConsumNum > 0)
        {
            int have = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_Info.ConsumItemId);
            max = Mathf.Min(max, have / m_Info.ConsumNum);
        }
        return Mathf.Max(0, max);
    }

    private void ChangeCount(int nDelta)
    {
        SetCount(m_Count + nDelta);
    }

    private void SetCount(int nCount)
    {
        int max = GetMaxCount();
        m_Count = Mathf.Clamp(nCount, max > 0 ? 1 : 0, Mathf.Max(1, max));
        m_CountLabel.text = m_Count.ToString();
        m_CostLabel.text = (m_Count * (m_Info != null ? m_Info.ConsumNum : 0)).ToString();
    }

    private void OnConfirm()
    {
        if (m_Info == null || m_Count <= 0 || m_Count > GetMaxCount())
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() <= 0)
        {
            MessageTipManager.ShowTips(13050, new object[0]);
            return;
        }
        CG_TimeLimitActivity_Ask msg = new CG_TimeLimitActivity_Ask();
        msg.TimeLimitActivityId = (int)m_Type;
        msg.SelectIndex = m_Info.ShopId;
        msg.BuyNum = m_Count;
        NetworkSystem.Instance.SendMessage(msg);
        OnClose();
    }

    private void OnClose()
    {
        gameObject.SetActive(false);
    }
}
