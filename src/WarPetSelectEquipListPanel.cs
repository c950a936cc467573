/*
 * Pop-up list of war pet equipment that can be put into a compound slot. GetEquipList filters the
 * bag by the quality tied to the compound type and drops items the parent reports as already in a
 * slot; Init builds one row per result under a dedicated node. Clicking a row puts its equipment
 * into the slot given to Init, has the parent panel recompute its rate and restart slot breathing,
 * then closes this UI. Init must run before any click, since the click path uses the slot and
 * panel it stores.
 */
using Shark;
using System.Collections.Generic;
using UnityEngine;
using Games.Item;

public class WarPetSelectEquipListPanel : ComponentBase
{
    public UIScrollView m_scrollView;
    public UIGrid m_grid;
    public GameObject m_prfbTableItem;
    private CItemContainer m_backPack;
    UISprite m_BG;
    GameObject itemRoot01;

    UILabel m_TittleLab;

    public CItem m_equipInfo;

    private WarPetEquipItemInfo m_equipItemInfo;
    private WarPetEquipCompoundPanel m_parentPanel;
    WarPetEquipTableItem m_currentTableItem;

    public override void Awake()
    {
        SetAttributes();
    }

    void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_scrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        // Object 9 is the row prefab; it gets a WarPetEquipTableItem here, so rows built from it
        // carry one.
        m_prfbTableItem = attrList.m_lstGameObj[9];

        m_BG = attrList.m_lstSprite[0];

        attrList.m_lstGameObj[5].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));


        var ctrl = CheckAndAddComp<WarPetEquipTableItem>(m_prfbTableItem);

        // Object 6 is hidden and the background is fixed at height 390.
        attrList.m_lstGameObj[6].SetActive(false);

        m_BG.height = 390;

        m_TittleLab = attrList.m_lstLabel[0];
        m_TittleLab.text = StrDictionary.GetClientDictionaryString("#{2003073}");

        // 创建节点
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    /// <summary>
    /// Read through the game manager on each access, so the list reflects the current player data.
    /// </summary>
    private static WarPetData WarPetData { get { return GameManager.gameManager.PlayerDataPool.WarPetData; } }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(UIInfo.WarPetEquipListPanel);
    }

    /// <summary>
    /// 可放入的列表
    /// </summary>
    public static List<SMDWarPetEquipData> GetEquipList(WarPetEquipCompoundPanel vCompoundPanel, bool bExlusiveBindEquip)
    {
        var lst = new List<SMDWarPetEquipData>();
        Tab_ItemCompoundType CompoundType = vCompoundPanel.GetEquipCompoundType();

        for (int i = 0; i < WarPetData.BagEquipList.Count; i++)
        {
            if (WarPetData.BagEquipList[i] == null)
                continue;

            var tabItem = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(WarPetData.BagEquipList[i].TabId);
            if (tabItem == null)
                continue;

            // Compound types 1101 to 1105 admit qualities 1 to 5 in order, e.g. type 1103 admits
            // only quality 3; any other type id yields an empty list.
            switch (CompoundType.ID)
            {
                case 1101:
                    if (tabItem.Quality == 1)
                    {
                        CheckAddEquip(lst, vCompoundPanel, WarPetData.BagEquipList[i], bExlusiveBindEquip);
                    }
                    break;
                case 1102:
                    if (tabItem.Quality == 2)
                    {
                        CheckAddEquip(lst, vCompoundPanel, WarPetData.BagEquipList[i], bExlusiveBindEquip);
                    }
                    break;
                case 1103:
                    if (tabItem.Quality == 3)
                    {
                        CheckAddEquip(lst, vCompoundPanel, WarPetData.BagEquipList[i], bExlusiveBindEquip);
                    }
                    break;
                case 1104:
                    if (tabItem.Quality == 4)
                    {
                        CheckAddEquip(lst, vCompoundPanel, WarPetData.BagEquipList[i], bExlusiveBindEquip);
                    }
                    break;
                case 1105:
                    if (tabItem.Quality == 5)
                    {
                        CheckAddEquip(lst, vCompoundPanel, WarPetData.BagEquipList[i], bExlusiveBindEquip);
                    }
                    break;
            }
        }

        // Sorts by descending TabId, e.g. ids 5, 9, 7 become 9, 7, 5.
        lst.Sort((x, y) => y.TabId - x.TabId);

        return lst;
    }

    /// <summary>
    /// Adds the equipment unless the parent's IsThisEquipInSlot returns true for it.
    /// </summary>
    private static void CheckAddEquip(List<SMDWarPetEquipData> lst, WarPetEquipCompoundPanel vParent, SMDWarPetEquipData vCItem, bool bExlusiveBindEquip)
    {
        if (!vParent.IsThisEquipInSlot(vCItem))
        {
            lst.Add(vCItem);
        }
    }


    public void Init(WarPetEquipCompoundPanel vParent, WarPetEquipItemInfo vEquipItemInfo)
    {
        m_parentPanel = vParent;
        m_equipItemInfo = vEquipItemInfo;

        m_backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        // The exclusion flag is passed as false here.
        List<SMDWarPetEquipData> lst = GetEquipList(vParent, false);

        // Hides earlier rows before building, so only rows for the current list are switched back
        // on.
        NGUITools.HideChildren(m_grid, itemRoot01, 0);

        for (int i = 0; i < lst.Count; ++i)
        {
            GameObject go = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_prfbTableItem);
            go.SetActive(true);

            WarPetEquipTableItem ctrl = CheckAndAddComp<WarPetEquipTableItem>(go);
            if (ctrl != null)
            {
                ctrl.Selected = false;
                // Assigned rather than added, so a row that is initialised again keeps a single
                // click handler.
                UIEventListener.Get(go).onClick = TableItemOnClick;
                ctrl.Init(lst[i]);
            }
        }

        m_grid.Reposition();
        m_scrollView.ResetPosition();

        // An empty result shows a tip, but the list stays open.
        if (lst.Count == 0)
        {
            MessageTipManager.ShowTips("#{30010038}");
        }

        lst.Clear();
        lst = null;
    }

    private void TableItemOnClick(GameObject vGo)
    {
        if (vGo == null)
            return;

        var comp = CheckAndAddComp<WarPetEquipTableItem>(vGo);
        if (comp == null)
            return;

        m_currentTableItem = comp;
        ConfirmPutIn();
    }

    void ConfirmPutIn()
    {
        // The slot state is set before UpdateRate and SyncAllBreathing so both see the new item,
        // and the list closes last.
        m_equipItemInfo.SetSate(WarPetEquipItemInfo.EState.Item, m_currentTableItem.m_equipInfo);
        m_parentPanel.UpdateRate();
        m_parentPanel.SyncAllBreathing();
        CloseBtnOnClick();
    }

    void CanelPutIn()
    {
        CloseBtnOnClick();
    }
}
