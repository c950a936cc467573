/*
 * Shows one equipment item as a selectable cell: Init fills the icon, the quality-colored name and
 * the unselected state, then SetChangeInfo looks up the equip slot that holds the item's GUID and
 * shows that slot's level and a red point, both read from the player's ShenZhuangData. Awake wires
 * the widgets and then calls Start, which resets CurEquipPoint to -1 and caches the item bit mask.
 * Awake therefore has to run before Init.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

public class EquipShenZhuangItem : ComponentBase
{
    /// <summary>
    /// Slot found by the last SetStrengthenLv call; it stays -1 until Init or SetChangeInfo has
    /// run.
    /// </summary>
    public int EquipPoint
    {
        get { return CurEquipPoint; }
    }

    private UIItemCtrl           m_ItemCtrl;
    private Games.Item.CItem     m_Item;
    private UILabel              m_Name;
    private UILabel              m_StrengthenLevelTitle;
    private UILabel              m_StrengthenLv;
    private GameObject           m_Select;
    private GameObject           m_RedPoint;
    private int                  m_ItemBitNum;
    private int                  CurEquipPoint;

    ShenZhuangData m_ShenZhuangData
    {
        get { return GameManager.gameManager.PlayerDataPool.ShenZhuangData; }
    }

    public override void Awake()
    {
        InitAttributes();
        OnEnable();
        Start();
    }

    private void InitAttributes()
    {
        AttributeList tAttrList    = GetAttrList();
        List<GameObject> tGameObjs = tAttrList.m_lstGameObj;
        List<UILabel> tLabels      = tAttrList.m_lstLabel;

        // The label and object indices must match the order of the prefab's attribute list; object
        // index 2 is not read here.
        m_Name                 = tLabels[0];
        m_StrengthenLevelTitle = tLabels[1];
        m_StrengthenLv         = tLabels[2];
        m_ItemCtrl             = this.CheckAndAddComp<UIItemCtrl>(tGameObjs[0]);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        m_Select   = tGameObjs[1];
        m_RedPoint = tGameObjs[3];
    }

    public void Start()
    {
        CurEquipPoint = -1;
        m_ItemBitNum  = Utils.GetBitNumOfItemShowTypeList(ItemShowTypeList.ITEM_BIT_COMMON);
    }

    public void Init(Games.Item.CItem vItem)
    {
        if (vItem == null)
        {
            return;
        }

        m_Item = vItem;

        m_ItemCtrl.ChangeItem(m_Item, m_ItemBitNum);
        UIManager.SetLabel(m_Name, m_Item.GetName());
        string strColor = Utils.GetItemNameColor(vItem.GetQuality());
        m_Name.color = Utils.GetColorByString(strColor);
        // Each Init resets the cell to unselected, so a caller that wants it highlighted must call
        // SetButtonSelect(true) afterwards.
        SetButtonSelect(false);
        SetChangeInfo();
    }

    public void SetButtonSelect(bool bSelect)
    {
        UIChecker.SetActive(m_Select, bSelect);
        if (bSelect)
        {
            UIManager.SetLabelColor(m_StrengthenLevelTitle, "[2D303CFF]");
            UIManager.SetLabelColor(m_StrengthenLv, "[2D303CFF]");
        }
        else
        {
            UIManager.SetLabelColor(m_StrengthenLevelTitle, "[B8D7FFFF]");
            UIManager.SetLabelColor(m_StrengthenLv, "[FBFFFFFF]");
        }
    }

    public void SetChangeInfo()
    {
        SetStrengthenLv();
        SetRedPoint();
    }

    void SetStrengthenLv()
    {
        // When the slot index is at or beyond the size of the level list, the method returns early
        // and the label keeps whatever text it had before.
        CurEquipPoint = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(m_Item.ItemGuid);
        if (CurEquipPoint >= m_ShenZhuangData.ShenZhuangLevel.Count)
        {
            return;
        }

        int strenLv = m_ShenZhuangData.ShenZhuangLevel[CurEquipPoint];
        UIManager.SetLabel(m_StrengthenLv, strenLv.ToString());
    }

    void SetRedPoint()
    {
        // The sprite is resized before its visibility is set from the data's red-point rule for
        // this item.
        m_RedPoint.GetComponent<UISprite>().MakePixelPerfect();
        m_RedPoint.SetActive(m_ShenZhuangData.CanShowStrengthenUnitRedPoint(m_Item));
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }
}
