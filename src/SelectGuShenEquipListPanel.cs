/*
 * Lists old-god bag entries whose Id matches the second required id of the parent
 * GuShenEquipCompoundPanel's recipe, and puts the clicked one into the slot. Init stores the
 * parent panel and slot, fills the grid from GetEquipList and binds each row's click. A click
 * skips any bind check and goes straight to ConfirmPutIn. ConfirmPutIn sets the slot, asks the
 * parent to refresh its rate and breathing effects, and closes. Both must be given to Init before
 * a click, because ConfirmPutIn uses them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Shark;

public class SelectGuShenEquipListPanel : ComponentBase
{
    private UIScrollView m_scrollView;
    private UIGrid m_grid;
    private GameObject m_prfbTableItem;
    private CItemContainer m_backPack;

    private UISprite m_BG;


    private GameObject itemRoot01;

    public CItem m_equipInfo;

    private GuShenEquipItemInfo m_equipItemInfo;

    private GuShenEquipCompoundPanel m_parentPanel;

    private GuShenEquipTableItem m_currentTableItem;

    private UILabel m_TittleLab;


    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_scrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        // The row prefab is game object 10 here. The prefab gets no component up front; Init adds
        // GuShenEquipTableItem to each row.
        m_prfbTableItem = attrList.m_lstGameObj[10];
        m_BG = attrList.m_lstSprite[0];

        attrList.m_lstGameObj[5].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(CloseBtnOnClick)));

        attrList.m_lstGameObj[6].SetActive(false);
        m_BG.height = 390;

        m_TittleLab = attrList.m_lstLabel[0];
        m_TittleLab.text = StrDictionary.GetClientDictionaryString(3100006);
        

        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    public void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UISOUND_CLOSEBTN);
        // Closes through the same UIInfo.SelectEquipListPanel entry that the other selection
        // panels use.
        UIManager.CloseUI(UIInfo.SelectEquipListPanel);
    }

    void OnCloseFinished()
    {
        gameObject.SetActive(false);
    }


    /// <summary>
    /// 根据合成条件(装备类型等级品阶等)获取装备列表
    /// </summary>
    public void Init(GuShenEquipCompoundPanel vParent, GuShenEquipItemInfo vEquipItemInfo)
    {
        m_parentPanel = vParent;
        m_equipItemInfo = vEquipItemInfo;
        List<SMDOldGodItemUnit> lst = GetEquipList(vParent);
        // Hides rows from an earlier Init before reusing them for the new list.
        NGUITools.HideChildren(m_grid, itemRoot01, 0);

        for (int i = 0; i < lst.Count; i++)
        {
            GameObject goChild = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_prfbTableItem);
            goChild.SetActive(true);
            GuShenEquipTableItem tableItem = CheckAndAddComp<GuShenEquipTableItem>(goChild);
            if (tableItem != null)
            {
                tableItem.Selected = false;
				// Assigning with = keeps a reused row to a single click handler.
				UIEventListener.Get(goChild).onClick = TableItemOnClick;
                tableItem.Init(lst[i]);
            }
        }
        m_grid.Reposition();
        m_scrollView.ResetPosition();

        if (lst.Count == 0)
        {
            MessageTipManager.ShowTips(1545);
        }

        // Clears only the new list built by GetEquipList, not the bag list.
        lst.Clear();
    }

    /// <summary>
    /// 获取目前背包中 可以放入合成面板的装备 过滤掉已经放入装备的
    /// </summary>
    public static List<SMDOldGodItemUnit> GetEquipList(GuShenEquipCompoundPanel vComPanel)
    {
        List<SMDOldGodItemUnit> lst = new List<SMDOldGodItemUnit>();

        List<SMDOldGodItemUnit> lstTemp = GameManager.gameManager.PlayerDataPool.GuShenData.BagItemList;

        // If no recipe is found, no entry matches and the list stays empty.
        Tab_ItemCompoundBase itemCompoundBase = vComPanel.GetGuShenEquipCompoundType();

        for (int i = 0; i < lstTemp.Count; i++)
        {

            if (itemCompoundBase != null)
            {
                // Matching is by Id alone, with no other property of the bag entry checked.
                if (itemCompoundBase.RequireIDList[1] == lstTemp[i].Id)
                {
                    CheckAddEquip(lst, vComPanel, lstTemp[i]);
                }
            }
                
            }

        // Highest Id first. For example, ids 7 and 12 give 12, then 7.
        lst.Sort((x, y) => { return y.Id - x.Id; });

        return lst;
    }

    private static void CheckAddEquip(List<SMDOldGodItemUnit> lst, GuShenEquipCompoundPanel vParent, SMDOldGodItemUnit vCItem)
    {
        // Leaves out entries that the parent already holds in a slot.
        if (vParent.IsThisEquipInSlot(vCItem) == false)
        {
            lst.Add(vCItem);
        }
    }

    private void TableItemOnClick(GameObject vGo)
    {
        if (vGo == null)
        {
            return;
        }

        GuShenEquipTableItem tableItem = CheckAndAddComp<GuShenEquipTableItem>(vGo);
        if (tableItem == null)
        {
            return;
        }

        m_currentTableItem = tableItem;

        // Old-god entries are put in without a bind confirmation.
        ConfirmPutIn();
    }

    private void ConfirmPutIn()
    {
        GameManager.gameManager.PlayerDataPool.IsAreadyShowedBindMessageOnEquipCompound = true;
        m_equipItemInfo.SetSate(GuShenEquipItemInfo.EState.Item, m_currentTableItem.m_equipInfo);
        // The parent refreshes only after the slot holds the new entry, so the rate reflects the
        // entry just placed.
        m_parentPanel.UpdateRate();
        m_parentPanel.SyncAllBreathing();
        CloseBtnOnClick();
    }

    private void CanelPutIn()
    {
        CloseBtnOnClick();
    }

}
