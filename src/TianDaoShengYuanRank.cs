/*
 * Fills the rank popup for one stage when Event_TianDaoShengYuanRank fires with its 1-based index.
 * The first five names come from the pooled rank list, with a placeholder for empty places. Each
 * of five place rows shows up to two reward items from the stage's reward block. Widgets are
 * looked up lazily on the first event.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.Item;

public class TianDaoShengYuanRank : ComponentBase
{
    private List<UILabel> m_LabelList;
    private UILabel m_MiaoSuLabel;
    private List<GameObject> m_GameObjectList;

    private UICommonTitle m_ComTitle;

    private int bitNum;

    private AttributeList list;

    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(10400);
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_TianDaoShengYuanRank, Init);
    }

    public override void OnDestroy()
    {
        m_LabelList.Clear();
        m_MiaoSuLabel = null;
        m_GameObjectList.Clear();
        OnDisable();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_TianDaoShengYuanRank, Init);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.TianDaoShengYuanRank);
    }

    private void InitAttr()
    {
        if (list != null)
            return;

        list = GetAttrList();

        // Keeps every label but the last; only the first five are written, one per place.
        m_LabelList = new List<UILabel>();
        m_LabelList.AddRange(list.m_lstLabel);
        m_LabelList.Remove(list.m_lstLabel[list.m_lstLabel.Count - 1]);
        m_GameObjectList = new List<GameObject>();
        m_GameObjectList.AddRange(list.m_lstGameObj);
        // Label 5 is the description. Game objects 0 to 4 are the place rows, and object 5 holds
        // the title.
        m_MiaoSuLabel = list.m_lstLabel[5];

        m_ComTitle = this.CheckAndAddComp<UICommonTitle>(m_GameObjectList[5]);
        m_ComTitle.Init(375);
    }

    public void Init(int nIndex)
    {
        InitAttr();

        List<SMDTianDaoShengYuanRank> listRank = GameManager.gameManager.PlayerDataPool.TianDaoShengYuanRank;
        // Stage nIndex reads element nIndex - 1 of the pooled list.
        SMDTianDaoShengYuanRank Rank = listRank[nIndex - 1];
        int nCount = 0;

        for (nCount = 0; nCount < Rank.PlayerGuid.Count && nCount < 5; nCount++)
        {
            m_LabelList[nCount].text = Rank.PlayerName[nCount];
        }
        // Places beyond the ranked players get placeholder text, so no name is left from an
        // earlier call.
        for (; nCount < 5; nCount++)
        {
            m_LabelList[nCount].text = StrDictionary.GetClientDictionaryString(1671033);
        }

        for (int i = 0; i < 5; i++)
        {
            // Place i + 1 reads row (stage - 1) * 100 + i + 1, so stage 2, third place reads row
            // 103. The drop box reads row 6 of the same block.
            Tab_TianDaoShengYuanReward rankReward = DataInstance<Tab_TianDaoShengYuanReward>.Instance.GetDataById((nIndex - 1) * 100 + i + 1);
            if (rankReward == null)
            {
                LogModule.ErrorLog("TianDaoSHengYuanTab Error: Id =" + ((nIndex - 1) * 100 + i + 1));
                continue;
            }
            Transform trans = m_GameObjectList[i].transform.Find("Grid/");
            // Slots named 0 and 1 under the row's Grid child are hidden first, so a row with fewer
            // rewards shows nothing stale.
            for (int k = 0; k < 2; k++)
            {
                Transform slot = trans.Find(k.ToString());
                if (slot != null)
                    slot.gameObject.SetActive(false);
            }
            for (int j = 0; j < rankReward.ItemIDList.Count; j++)
            {
                if (rankReward.ItemIDList[j] <= 0)
                {
                    continue;
                }
                // The cutoff is by list position: an entry at position 2 or later is never shown,
                // even when an earlier one was skipped.
                if (j >= 2)
                {
                    break;
                }

                CItem item = new CItem();
                item.ItemId = rankReward.ItemIDList[j];
                item.ItemCount = rankReward.ItemNumList[j];
                item.BindFlag = true;

                // Entry j goes into the slot named j.
                UIItemCtrl ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(trans.Find(j.ToString()).gameObject);
                ItemCtrl.ChangeItem(item, bitNum);
                ItemCtrl.gameObject.SetActive(true);
                ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
            trans.GetComponent<UIGrid>().Reposition();
        }

        m_MiaoSuLabel.text = StrDictionary.GetClientDictionaryString(190002);
    }
}
