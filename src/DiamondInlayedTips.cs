/*
 * Builds the gem-inlay section of an equipment tooltip. Init chooses the slot contents through
 * GetSlotArray and orders them with GetSortedSlotList. It then fills one row per listed slot from
 * five pre-placed row objects, stacking the rows downward and summing the combat power the shown
 * gems add. SetAttributes runs in Awake and must run before Init, because Init uses the row
 * objects and lines it assigns. After Init, ContentHeight and AddCombatPower hold the results, and
 * m_Line and m_HideLine sit at the bottom of the section.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Shark;
using Games;
using Games.Item;
using System;
using Games.GlobeDefine;
public class DiamondInlayedTips : ComponentBase
{
    /// <summary>
    /// These are the row objects for the gem slots. Init uses them in display order, so row i shows
    /// the i-th sorted pair whatever its slot index is.
    /// </summary>
    public GameObject m_Diamond1;
    public GameObject m_Diamond2;
    public GameObject m_Diamond3;
    public GameObject m_Diamond4;
    public GameObject m_Diamond5;
    public GameObject m_prfbPropertyLineLabel;
    public GameObject m_Line;
    GameObject m_HideLine;

    /// <summary>
    /// This is the section height after Init. It starts at 28 and grows by one grid cellHeight for
    /// each visible property line. It is set to 0 when no slots are listed.
    /// </summary>
    public float ContentHeight
    {
        get;
        set;
    }

    /// <summary>
    /// This is the sum of CalcCombatPowerByAdd over every shown gem attribute. It uses the raw
    /// table value, not the privilege-adjusted value printed on the label.
    /// </summary>
    public float AddCombatPower
    {
        get;
        set;
    }

    public override void Awake()
    {
        SetAttributes();
    }

    void SetAttributes()
    {
        AttributeList attributeList = GetAttrList();

        m_Diamond1 = attributeList.m_lstGameObj[0];
        m_Diamond2 = attributeList.m_lstGameObj[1];
        m_Diamond3 = attributeList.m_lstGameObj[2];
        m_Diamond4 = attributeList.m_lstGameObj[3];
        // The fifth row comes from index 7, while indices 4 to 6 feed the label prefab and the two
        // lines, so the prefab's attribute list must follow these positions.
        m_Diamond5 = attributeList.m_lstGameObj[7];
        m_prfbPropertyLineLabel = attributeList.m_lstGameObj[4];

        m_Line = attributeList.m_lstGameObj[5];
        m_HideLine = attributeList.m_lstGameObj[6];
    }
    /// <summary>
    /// This is cached from the player data pool on each Init and used for property counts.
    /// </summary>
    InlayData inlayData;
    //如果是对比装备或身上装备传Item，否则传装备身上的宝石信息
    public void Init(Games.Item.CItem vEquipItem, bool bIsCompare = false, int nVipLvl_Other = 0, ShowItem OtherItem = null)
    {
        // The outputs are reset first. If the equipment point has no diamond set row, Init returns
        // at the next step with height 28, zero power and the rows untouched.
        ContentHeight = 28;
        AddCombatPower = 0;
        inlayData = GameManager.gameManager.PlayerDataPool.InlayData;
        // AdjustEquipPoint gives the key used for both the diamond set table and the inlay data.
        int nEquipPoint = inlayData.AdjustEquipPoint(vEquipItem);
        Tab_DiamondSet vDiamondSetBase = DataInstance<Tab_DiamondSet>.Instance.GetDataById(nEquipPoint);
        if (vDiamondSetBase == null)
        {
            return;
        }
        List<int> slotList = new List<int>();
        // slotList holds one gem item id per slot index, with 0 meaning empty. It stays null when
        // no source matches.
        GetSlotArray(vEquipItem, nEquipPoint, OtherItem, out slotList);
        int i = 0;
        GameObject[] diamondItem = new GameObject[vDiamondSetBase.SlotNum];
        diamondItem[i++] = m_Diamond1;
        diamondItem[i++] = m_Diamond2;
        diamondItem[i++] = m_Diamond3;
        diamondItem[i++] = m_Diamond4;
        diamondItem[i++] = m_Diamond5;
        Tab_CommonItem vTabCommonItem = null;
        Tab_DiamondBase diamondBase = null;
        int activeDiamondNum = 0;
        CItem itemInfo;
        GrayUISprite spr_diamond;
        UIGrid grid_property;
        UILabel lbl_tip = null;
        GameObject tmpObj;
        GameObject go;
        // When there is no slot source, five empty slots are assumed so that locked and empty rows
        // can still be drawn.
        if (slotList == null)
        {
            slotList = new List<int>();
            for (int j = 0; j < 5; j++)
            {
                slotList.Add(0);
            }
        }
        var newSlotList = new List<KeyValuePair<int, int>>();
        // In the wearer's own view, an item not found in the equip pack (index -1) is handled like
        // a comparison item.
        if (OtherItem == null)
        {
            int nEquipComponentIdx = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipItem.ItemGuid);
            if (nEquipComponentIdx == -1)
            {
                bIsCompare = true;
            }
        }
        // An item with a negative guid, or a compared item, is listed with five empty slots, so
        // only the worn equipment shows its inlaid gems here.
        if (vEquipItem.ItemGuid < 0 || bIsCompare)
        {
            List<int> tmpSlotList = new List<int>();
            for (int j = 0; j < 5; j++)
            {
                tmpSlotList.Add(0);
            }
            newSlotList = GetSortedSlotList(vEquipItem, nEquipPoint, null, tmpSlotList, nVipLvl_Other);
        }
        else
        {
            newSlotList = GetSortedSlotList(vEquipItem, nEquipPoint, null, slotList, nVipLvl_Other);
        }


        StringBuilder sb = new StringBuilder();

        int nCount = newSlotList.Count;
        float fDeltaHeight = 0f;
        if (nCount > 0)
        {
            for (i = 0; i < nCount; i++)
            {
                // Every grid child is hidden before filling, so lines left from an earlier Init do
                // not show.
                go = diamondItem[i];
                go.SetActive(true);
                grid_property = go.transform.Find("Grid").GetComponent<UIGrid>();
                spr_diamond = go.transform.Find("ItemIcon").GetComponent<GrayUISprite>();
                for (int j = 0; j < grid_property.transform.childCount; j++)
                {
                    grid_property.transform.GetChild(j).gameObject.SetActive(false);
                }
                // Unlock is checked by slot index (Key), using the other player's VIP level when
                // one is given.
                if (InlayData.IsSlotUnLock(vEquipItem, nEquipPoint, newSlotList[i].Key, null, nVipLvl_Other))
                {
                    activeDiamondNum++;
                    if (newSlotList[i].Value != 0)
                    {
                        vTabCommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(newSlotList[i].Value);
                        diamondBase = (vTabCommonItem != null) ? DataInstance<Tab_DiamondBase>.Instance.GetDataById(vTabCommonItem.Id) : null;
                        if ((vTabCommonItem != null) && (diamondBase != null))
                        {
                            // Grid child 0 is the gem name line. Property lines use children 1 and
                            // up, and are created from the label prefab when missing.
                            if (grid_property.transform.childCount == 0)
                            {
                                tmpObj = NGUITools.AddChild(grid_property.gameObject, m_prfbPropertyLineLabel, false);
                            }
                            else
                            {
                                tmpObj = grid_property.transform.GetChild(0).gameObject;
                            }
                            tmpObj.SetActive(true);
                            lbl_tip = tmpObj.GetComponent<UILabel>();
                            lbl_tip.text = vTabCommonItem.Name;
                            // For example, id 1234567 gives 1234567 % 1000000 = 234567, and /
                            // 100000 gives 2, so the second icon and color apply; any nonzero
                            // digit takes the else branch.
                            int bitNum = vTabCommonItem.Id % 1000000 / 100000;  //宝石品级由组id第二位数表示      second为0表示低品级，2表示高品级宝石
                            if (bitNum == 0)
                            {
                                spr_diamond.spriteName = "tipicon_11";
                                lbl_tip.color = Utils.GetColorByString("34BA45", false);
                            }
                            else
                            {
                                spr_diamond.spriteName = "tipicon_12";
                                lbl_tip.color = Utils.GetColorByString("F93F4C", false);
                            }
                            // Attributes with id -1 are skipped but keep their index, so attribute
                            // j always uses grid child j + 1.
                            int nPropertyCount = inlayData.GetPropertyCount(diamondBase);
                            for (int j = 0; j < nPropertyCount; j++)
                            {
                                if (diamondBase.AttributeIDList[j] == -1)
                                {
                                    continue;
                                }

                                if (j + 1 < grid_property.transform.childCount)
                                {
                                    tmpObj = grid_property.transform.GetChild(j + 1).gameObject;
                                }
                                else
                                {
                                    tmpObj = NGUITools.AddChild(grid_property.gameObject, m_prfbPropertyLineLabel, false);
                                }
                                tmpObj.SetActive(true);
                                lbl_tip = tmpObj.GetComponent<UILabel>();
                                sb.Remove(0,sb.Length);
                                string AttributeString = StrDictionary.GetClientDictionaryString(diamondBase.AttributeIDList[j]);
                                sb.Remove(0,sb.Length);
                                // The printed value first passes through GetTeQuanAttrValue with
                                // the BaoShi privilege tag, so it can differ from the table value.
                                sb.Append(AttributeString)
                                    .Append("+")
                                    .Append(UIManager.GetAttrValueTxt(Utils.GetTeQuanAttrValue((EPropertyType)diamondBase.AttributeIDList[j], diamondBase.AttributeValueList[j], EPrivilegeTagType.BaoShi), (EPropertyType)diamondBase.AttributeIDList[j]));
                                lbl_tip.text = sb.ToString();

                                //属性添加，战力计算需要用的
                                AddCombatPower += Shark.MyUtility.CalcCombatPowerByAdd((float)diamondBase.AttributeValueList[j], diamondBase.AttributeIDList[j]);
                            }
                        }
                    }
                    else
                    {
                        // An unlocked but empty slot gets one line with dictionary string 1667110,
                        // and its gem icon is hidden.
                        if (grid_property.transform.childCount > 0)
                        {
                            tmpObj = grid_property.transform.GetChild(0).gameObject;
                        }
                        else
                        {
                            tmpObj = NGUITools.AddChild(grid_property.gameObject, m_prfbPropertyLineLabel, false);
                        }
                        tmpObj.SetActive(true);
                        lbl_tip = tmpObj.GetComponent<UILabel>();
                        lbl_tip.text = StrDictionary.GetClientDictionaryString(1667110);
                        UIManager.SetLabelColor(lbl_tip, "[d8e4e5]");
                        spr_diamond.gameObject.SetActive(false);
                    }
                    // Each shown row is placed below the first row's position by the height
                    // gathered from earlier rows, so the rows stack in display order.
                    go.transform.localPosition = m_Diamond1.transform.localPosition - new Vector3(0, fDeltaHeight);
                }
                else
                {
                    // Locked slots 3 and 4 still get a row with the Lock marker, showing V5Label
                    // for 3 and V7Label for 4. Any other locked slot's row is hidden.
                    if (newSlotList[i].Key == 3)
                    {
                        if (grid_property.transform.childCount > 0)
                        {
                            tmpObj = grid_property.transform.GetChild(0).gameObject;
                        }
                        else
                        {
                            tmpObj = NGUITools.AddChild(grid_property.gameObject, m_prfbPropertyLineLabel, false);
                        }
                        tmpObj.SetActive(true);
                        lbl_tip = tmpObj.GetComponent<UILabel>();
                        lbl_tip.text = StrDictionary.GetClientDictionaryString(1667110);
                        tmpObj.transform.Find("V5Label").gameObject.SetActive(true);
                        tmpObj.transform.Find("V7Label").gameObject.SetActive(false);
                        go.transform.Find("Lock").gameObject.SetActive(true);
                        UIManager.SetLabelColor(lbl_tip, "[c4c4c4FF]");
                        spr_diamond.gameObject.SetActive(false);
                        go.transform.localPosition = m_Diamond1.transform.localPosition - new Vector3(0, fDeltaHeight);
                    }
                    else if (newSlotList[i].Key == 4)
                    {
                        if (grid_property.transform.childCount > 0)
                        {
                            tmpObj = grid_property.transform.GetChild(0).gameObject;
                        }
                        else
                        {
                            tmpObj = NGUITools.AddChild(grid_property.gameObject, m_prfbPropertyLineLabel, false);
                        }
                        tmpObj.SetActive(true);
                        lbl_tip = tmpObj.GetComponent<UILabel>();
                        lbl_tip.text = StrDictionary.GetClientDictionaryString(1667110);
                        tmpObj.transform.Find("V5Label").gameObject.SetActive(false);
                        tmpObj.transform.Find("V7Label").gameObject.SetActive(true);
                        go.transform.Find("Lock").gameObject.SetActive(true);
                        UIManager.SetLabelColor(lbl_tip, "[c4c4c4FF]");
                        spr_diamond.gameObject.SetActive(false);
                        go.transform.localPosition = m_Diamond1.transform.localPosition - new Vector3(0, fDeltaHeight);
                    }
                    else
                    {
                        go.SetActive(false);
                    }
                }
                // Only active rows add height, one cellHeight per active child. For example, rows
                // with 2 and 1 visible lines at cellHeight 24 add 72.
                if (go.activeSelf)
                {
                    for (int j = 0; j < grid_property.transform.childCount; j++)
                    {
                        if (grid_property.transform.GetChild(j).gameObject.activeSelf)
                            fDeltaHeight += grid_property.cellHeight;
                    }
                }
                grid_property.Reposition();
            }
            fDeltaHeight = fDeltaHeight - 10;
            fDeltaHeight += 10;
            // With that example, ContentHeight becomes 28 + 72 = 100, and both lines move to y =
            // -100.
            ContentHeight += fDeltaHeight;
            m_Line.transform.localPosition = new Vector3(0, -ContentHeight);
            m_HideLine.transform.localPosition = new Vector3(0, -ContentHeight);
        }
        else
        {
            // When no slots are listed at all, the section is hidden and reports zero height and
            // zero power.
            ContentHeight = 0;
            AddCombatPower = 0;
            gameObject.SetActive(false);
        }
        sb = null;
    }

    /// <summary>
    /// Returns (slot index, gem id) pairs. Keys are first ordered filled-and-unlocked, then
    /// empty-and-unlocked, then the rest, using an unlock check with no item and VIP level 0. Pairs
    /// are then added with unlocked or slot-3 keys first and other locked keys after, this time
    /// using the given VIP level. For example, slots [0, 5001, 0, 0, 0] with 0 to 2 unlocked give
    /// keys 1, 0, 2, 3, 4.
    /// </summary>
    private List<KeyValuePair<int, int>> GetSortedSlotList(Games.Item.CItem vEquipItem, int nEquipPoint, ShowItem vItem, List<int> lstSlot, int nVipLvl_Other = 0)
    {
        List<int> keys = new List<int>();
        int j = 0;
        for (j = 0; j < lstSlot.Count; j++)
        {
            if ((lstSlot[j] != 0) && (InlayData.IsSlotUnLock(vEquipItem, nEquipPoint, j, null, 0)))
            {
                keys.Add(j);
            }
        }
        for (j = 0; j < lstSlot.Count; j++)
        {
            if ((lstSlot[j] == 0) && (InlayData.IsSlotUnLock(vEquipItem, nEquipPoint, j, null, 0)))
            {
                keys.Add(j);
            }
        }
        for (j = 0; j < lstSlot.Count; j++)
        {
            if (keys.IndexOf(j) == -1)
            {
                keys.Add(j);
            }
        }

        Dictionary<int, int> dict = new Dictionary<int, int>();
        for (j = 0; j < keys.Count; j++)
        {
            // Slot 3 joins the unlocked group even when it is locked, ahead of the other locked
            // slots.
            if (InlayData.IsSlotUnLock(vEquipItem, nEquipPoint, keys[j], vItem, nVipLvl_Other) || keys[j] == 3)
            {
                dict.Add(keys[j], lstSlot[keys[j]]);
            }
        }

        for (j = 0; j < keys.Count; j++)
        {
            // ContainsKey stops slot 3 or an already-added slot from being added twice, which
            // Dictionary.Add would reject.
            if (!InlayData.IsSlotUnLock(vEquipItem, nEquipPoint, keys[j], vItem, nVipLvl_Other))
            {
                if (!dict.ContainsKey(keys[j]))
                    dict.Add(keys[j], lstSlot[keys[j]]);
            }
        }

        List<KeyValuePair<int, int>> newDict = dict.ToList();
        return newDict;
    }

    //如果是自己的装备，用vEquipItem，传递宝石图集信息
    //如果是其他人的装备来做对比，并且装备没有宝石图集信息，传递宝石图集信息
    //如果是对比自己装备，但是没有该装备信息，根据身上装备的图集信息显示
    private void GetSlotArray(Games.Item.CItem vEquipItem, int nEquipPoint, ShowItem vItem, out List<int> lstSlot)
    {
        // lstSlot stays null when the equipment point has no diamond set row or no branch below
        // matches. Init then substitutes five empty slots.
        Tab_DiamondSet tab_DiamondSetBase = DataInstance<Tab_DiamondSet>.Instance.GetDataById(nEquipPoint);
        lstSlot = null;
        if (tab_DiamondSetBase != null)
        {
            // When there is no shown item, the slots come from the local player's inlay data at
            // this equipment point.
            if (vItem == null)
            {
                InlayData vInlayData = GameManager.gameManager.PlayerDataPool.InlayData;
                lstSlot = (vItem == null) ? vInlayData.m_Data[nEquipPoint].SlotArray : vItem.Diamond;
            }
            else
            {
                // For the player's own shown item, its Diamond list is used when present;
                // otherwise the local inlay data is used.
                if (vItem.Equip.IsMyEquip())
                {
                    InlayData vInlayData = GameManager.gameManager.PlayerDataPool.InlayData;
                    lstSlot = (vItem != null && vItem.Diamond != null) ? vItem.Diamond : vInlayData.m_Data[nEquipPoint].SlotArray;
                }
                else
                {
                    // For another player's item, the matching guid is searched in that player's
                    // shown equipment. A non-empty list with no match leaves lstSlot null.
                    List<ChatShowEquip> chatShowEquipList = GameManager.gameManager.OtherPlayerData.ShowEquipList;
                    if (chatShowEquipList != null && chatShowEquipList.Count > 0)
                    {
                        for (int i = 0; i < chatShowEquipList.Count; i++)
                        {
                            if (chatShowEquipList[i].Equip.ItemGuid == vEquipItem.ItemGuid)
                            {
                                ChatShowEquip tmpEquip = chatShowEquipList[i];
                                lstSlot = tmpEquip.EquipInlayUnit.SlotArray;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // The shown item's Diamond list is used only when that equipment list is
                        // null or empty.
                        if (vItem != null)
                        {
                            lstSlot = vItem.Diamond;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only m_Line is hidden; m_HideLine keeps its state.
    /// </summary>
    public void CloseLine()
    {
        m_Line.SetActive(false);
    }
}
