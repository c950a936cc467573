using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// 等级礼包页：每档是 Tab_OperationActivityGift 中 Type 1 的一行（Param 为所需等级，NumLimit 为
/// 全服限量，-1 不限）。已领取的档位记在 EMDI_OperationActivityLevelGiftLimit 的对应位上；
/// 等级已到、未领取且未达限量的档位可领取（CG_RewardType Type 1，nParam1 为档位下标）。
/// 每行的 AttributeList：标签 0 等级，物体 0 奖励网格、1 奖励模板、2 已领取标记，按钮 0 领取。
/// </summary>
public class LevelGiftPanel : ComponentBase
{
    private const int LevelGiftType = 1;

    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_ItemPrefab;
    private GameObject m_ItemRoot;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_Grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ItemPrefab = attrList.m_lstGameObj[2];
        m_ItemRoot = UIManager.CreateEmptyNode(gameObject);
        // Nothing calls a page's OnEnable when it first shows: called here, as DingShiBaoXiangPanel.Awake does.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<int>>(EEventType.Event_OpenLevelGiftPanel, OnLevelLimitChange);
        UpdateList();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<int>>(EEventType.Event_OpenLevelGiftPanel, OnLevelLimitChange);
    }

    private void OnLevelLimitChange(List<int> lstLimit)
    {
        UpdateList();
    }

    private void UpdateList()
    {
        if (m_Grid == null)
        {
            return;
        }
        NGUITools.HideChildren(m_Grid, m_ItemRoot);
        int nGotMask = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_OperationActivityLevelGiftLimit);
        int nLevel = GameManager.gameManager.PlayerDataPool.m_AttrData.m_nLevel;
        int nIndex = 0;
        List<Tab_OperationActivityGift> lstData = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
        for (int i = 0; i < lstData.Count; i++)
        {
            Tab_OperationActivityGift vData = lstData[i];
            if (vData.Type != LevelGiftType)
            {
                continue;
            }
            GameObject obj = NGUITools.GetChild(m_Grid, m_ItemRoot, m_ItemPrefab);
            bool bGot = BitOperator.GetBitFlag(nGotMask, nIndex);
            bool bSoldOut = vData.NumLimit != -1 && GameManager.gameManager.PlayerDataPool.GetLvlGiftLimit(nIndex) >= vData.NumLimit;
            bool bCanGet = !bGot && !bSoldOut && vData.Param <= nLevel;
            InitRow(obj, vData, nIndex, bGot, bCanGet);
            nIndex++;
        }
        m_Grid.Reposition();
    }

    private void InitRow(GameObject obj, Tab_OperationActivityGift vData, int nIndex, bool bGot, bool bCanGet)
    {
        AttributeList rowAttr = obj.GetComponent<AttributeList>();
        if (rowAttr == null)
        {
            return;
        }
        UIManager.SetLabel(rowAttr.m_lstLabel[0], vData.Param.ToString());
        UIGrid rewardGrid = rowAttr.m_lstGameObj[0].GetComponent<UIGrid>();
        GameObject rewardPrefab = rowAttr.m_lstGameObj[1];
        NGUITools.HideChildren(rewardGrid, m_ItemRoot);
        for (int i = 0; i < vData.GiftIDList.Count && i < vData.GiftNumList.Count; i++)
        {
            if (vData.GiftIDList[i] == -1)
            {
                continue;
            }
            GameObject giftObj = NGUITools.GetChild(rewardGrid, m_ItemRoot, rewardPrefab);
            giftObj.SetActive(true);
            SignGiftItem item = CheckAndAddComp<SignGiftItem>(giftObj);
            item.m_MaxScrollView = m_ScrollView;
            item.InitItem_Common(vData.GiftIDList[i], vData.GiftNumList[i], true);
        }
        rewardGrid.Reposition();

        rowAttr.m_lstGameObj[2].SetActive(bGot);
        UIButton btn = rowAttr.m_lstUIButton[0];
        btn.gameObject.SetActive(!bGot);
        btn.isEnabled = bCanGet;
        btn.onClick.Clear();
        int nGiftIndex = nIndex;
        btn.onClick.Add(new EventDelegate(() => OnGetBtnClick(nGiftIndex)));
    }

    private void OnGetBtnClick(int nIndex)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CG_RewardType msg = new CG_RewardType();
        msg.Type = LevelGiftType;
        msg.nParam1 = nIndex;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
