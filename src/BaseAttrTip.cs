/*
 * Fills the base-attribute section of an item tooltip for ordinary equipment, ShenQi items, pet
 * equipment, BenYuan items and GuShen items. Awake builds the row, up-marker and down-marker lists
 * from a fixed-layout object list. Each public Init method then resets BaseAttrHeight and walks
 * the rows, handing each one to a private Set method. That method shows or hides the row, writes
 * name and value labels, and may write a bonus label. The Set methods add to the shared
 * BaseAttrHeight, BaseCombatPower and AddCombatPower, so Init must reset them before the loop and
 * read BaseAttrHeight afterwards to place the divider line.
 */
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;

public class BaseAttrTip : ComponentBase
{
    /// <summary>
    /// Up to four attribute rows, taken from entries 0–3 of the attribute list; every Init loop
    /// runs over this list, so its count bounds how many table attributes can appear.
    /// </summary>
    private List<GameObject> m_BaseAttrList;
    /// <summary>
    /// Per-row increase markers, entries 4–7, indexed by row in SetCompare.
    /// </summary>
    private List<GameObject> m_UpList;
    private List<GameObject> m_DownList;

    /// <summary>
    /// Divider under the rows, entry 12; Init methods move it to y = -BaseAttrHeight.
    /// </summary>
    private GameObject m_Line;
    /// <summary>
    /// Vertical space of the section: set to 40 at the start of each Init, plus 25 for each row a
    /// Set method fills. With three filled rows it ends at 40 + 3×25 = 115, and the line sits at y
    /// = -115.
    /// </summary>
    public int BaseAttrHeight { get; set; }
    /// <summary>
    /// Sum of combat power from the rows' base values, added to by every Set method through
    /// CalcCombatPowerByAdd.
    /// </summary>
    public float BaseCombatPower { get; set; }
    /// <summary>
    /// Combat power of the strengthen bonuses written into bonus labels; only SetEquipBaseAttr and
    /// SetPetEquipBaseAttr add to it.
    /// </summary>
    public float AddCombatPower { get; set; }
    private void InitAttr()
    {
        m_BaseAttrList = new List<GameObject>();
        m_UpList = new List<GameObject>();
        m_DownList = new List<GameObject>();
    }

    /// <summary>
    /// Splits the object list by fixed position (0–3 rows, 4–7 up, 8–11 down, 12 line), so the list
    /// must hold at least 13 objects or the indexing throws.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> lstobjs = attrList.m_lstGameObj;
        List<UISprite> lstSprite = attrList.m_lstSprite;
        List<UILabel> lstLabel = attrList.m_lstLabel;

        for (int i = 0; i < 4; i++)
        {
            m_BaseAttrList.Add(lstobjs[i]);
        }
        for (int i = 0; i < 4; i++)
        {
            m_UpList.Add(lstobjs[4 + i]);
        }
        for (int i = 0; i < 4; i++)
        {
            m_DownList.Add(lstobjs[8 + i]);
        }
        m_Line = lstobjs[12];
    }

    public override void Awake()
    {
        // InitAttr must run first, because InitInspector adds to the lists it creates.
        InitAttr();
        InitInspector();
    }

    /// <summary>
    /// Fills rows for a CItem from its equip attribute table, working out the strengthen level used
    /// for bonus text. When bIsCompare is set, bIsOther chooses which EquipUtils list receives each
    /// shown value.
    /// </summary>
    public void InitEquipBaseAttr(CItem vEquipItem, bool bIsNextStrengthenLevel, ShowItem vShowEquip = null, int nOtherQHLvl = 0,bool bIsCompare = false,bool bIsOther = false)
    {
        BaseCombatPower = 0;
        AddCombatPower = 0;
        BaseAttrHeight = 40;
        int nWQHLevel = -1;

        // For the local player's own tips, the level comes from the slot the item is worn in; for
        // another player's tips, it comes from vShowEquip or else nOtherQHLvl.
        if (GameManager.gameManager.OtherPlayerData.IsOtherTips == false)
        {
            int nWeaponComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipItem.ItemGuid);

            // -1 means the item is in no equip slot, so level 0 is used; with
            // bIsNextStrengthenLevel it then previews level 1.
            if (nWeaponComponent == -1)
            {
                nWQHLevel = 0;
            }
            else
            {
                nWQHLevel = GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[nWeaponComponent];
            }

            if (bIsNextStrengthenLevel)
            {
                nWQHLevel++;
            }
        }
        else
        {
            if (vShowEquip != null)
            {
                nWQHLevel = vShowEquip.EquipQHLevel;
            }
            else
            {
                nWQHLevel = nOtherQHLvl;
            }
        }

        if (m_BaseAttrList != null && m_BaseAttrList.Count > 0)
        {
            // Row i takes attribute pair i of the table; a row left at id -1 is hidden by
            // SetEquipBaseAttr.
            for (int i = 0; i < m_BaseAttrList.Count; i++)
            {
                int nAttrId = -1;
                int nAttrValue = -1;
                switch (i)
                {
                    case 0:
                        nAttrId = vEquipItem.GetEquipAttrTab.Attribute0ID;
                        nAttrValue = vEquipItem.GetEquipAttrTab.Attribute0Value;
                        break;
                    case 1:
                        nAttrId = vEquipItem.GetEquipAttrTab.Attribute1ID;
                        nAttrValue = vEquipItem.GetEquipAttrTab.Attribute1Value;
                        break;
                    case 2:
                        nAttrId = vEquipItem.GetEquipAttrTab.Attribute2ID;
                        nAttrValue = vEquipItem.GetEquipAttrTab.Attribute2Value;
                        break;
                    case 3:
                        nAttrId = vEquipItem.GetEquipAttrTab.Attribute3ID;
                        nAttrValue = vEquipItem.GetEquipAttrTab.Attribute3Value;
                        break;
                    case 4:
                        nAttrId = vEquipItem.GetEquipAttrTab.Attribute4ID;
                        nAttrValue = vEquipItem.GetEquipAttrTab.Attribute4Value;
                        break;
                    case 5:
                        nAttrId = vEquipItem.GetEquipAttrTab.Attribute5ID;
                        nAttrValue = vEquipItem.GetEquipAttrTab.Attribute5Value;
                        break;
                    default:
                        break;
                }
                // The same component and level go to each row, and each call adds to
                // BaseAttrHeight and the combat power totals.
                SetEquipBaseAttr(m_BaseAttrList[i], nAttrId, nAttrValue, vEquipItem.GetEquipAttrTab.Component, nWQHLevel, i,bIsCompare,bIsOther);
            }
        }

        // Placed after the loop so that it reflects every filled row.
        m_Line.transform.localPosition = new Vector3(0, -BaseAttrHeight, 0);
    }

    /// <summary>
    /// Fills rows from the ShenQi level table; no component or level is passed, so no bonus text is
    /// built.
    /// </summary>
    public void InitShenQiBaseAttr(int nShenQiId, int nShenQiLvl)
    {
        BaseCombatPower = 0;
        AddCombatPower = 0;

        BaseAttrHeight = 40;

        // The table key packs id and level: id 5 at level 7 gives 5007.
        int nItemId = nShenQiId * 1000 + nShenQiLvl;
        Tab_ArtifactBaseLevelUp vData = Shark.DataInstance<Tab_ArtifactBaseLevelUp>.Instance.GetDataById(nItemId);
        // When no entry exists for the key, the rows keep their previous state and only the line
        // moves, to y = -40.
        if (vData != null)
        {
            if (m_BaseAttrList != null && m_BaseAttrList.Count > 0)
            {
                for (int i = 0; i < m_BaseAttrList.Count; i++)
                {
                    int nAttrId = -1;
                    int nAttrValue = -1;
                    switch (i)
                    {
                        case 0:
                            nAttrId = vData.AttrIdList[0];
                            nAttrValue = vData.AttrValueList[0];
                            break;
                        case 1:
                            nAttrId = vData.AttrIdList[1];
                            nAttrValue = vData.AttrValueList[1];
                            break;
                        case 2:
                            nAttrId = vData.AttrIdList[2];
                            nAttrValue = vData.AttrValueList[2];
                            break;
                        default:
                            break;
                    }
                    // Component -1 and level -1 make SetEquipBaseAttr clear the bonus label and
                    // return before the strengthen lookup.
                    SetEquipBaseAttr(m_BaseAttrList[i], nAttrId, nAttrValue, -1, -1, i);
                }
            }
        }

        m_Line.transform.localPosition = new Vector3(0, -BaseAttrHeight, 0);
    }

    /// <summary>
    /// A negative id hides the row with no height or power change. Otherwise the row is shown,
    /// gains 25 height and its labels are written, base combat power is added, and then the
    /// strengthen table is searched for a bonus line.
    /// </summary>
    private void SetEquipBaseAttr(GameObject vBaseObj, int nAttrId, int nAttrValue, int nComponent, int nEquipHQLvl, int nIndex, bool bIsCompare = false, bool bIsOther = false)
    {
        if (nAttrId < 0)
        {
            vBaseObj.SetActive(false);
        }
        else
        {
            vBaseObj.SetActive(true);
            BaseAttrHeight += 25;

            // Values are appended in row order, so the two EquipUtils lists line up by index for
            // comparison.
            if(bIsCompare)
            {
                if(bIsOther)
                {
                    EquipUtils.OtherBaseAttrList.Add(nAttrValue);
                }
                else
                {
                    EquipUtils.MyBaseAttrList.Add(nAttrValue);
                }
            }

            UILabel vAttrName = vBaseObj.transform.Find("AttrName").GetComponent<UILabel>();
            UILabel vAttrValue = vBaseObj.transform.Find("AttrValue").GetComponent<UILabel>();
            UILabel vAdditionalValue = vBaseObj.transform.Find("AddValue").GetComponent<UILabel>();

            // Weapon attack-speed rows and cloth/choker RmvDiff rows get a distinct label colour
            // from a fixed hex string.
            if (nComponent == (int)EquipType.wea && (nAttrId == (int)EPropertyType.AttackSpeed || nAttrId == (int)EPropertyType.MagAtkSpeed))
            {
                vAttrName.color = Utils.GetColorByString("F93F4C");
                vAttrValue.color = Utils.GetColorByString("F93F4C");
            }
            if ((nComponent == (int)EquipType.cloth || nComponent == (int)EquipType.choker) && nAttrId == (int)EPropertyType.RmvDiff)
            {
                vAttrName.color = Utils.GetColorByString("F93F4C");
                vAttrValue.color = Utils.GetColorByString("F93F4C");
            }
            int nLabelID = nAttrId;
            // Identity attributes show only the dictionary name, with no colon and an empty value.
            if (nAttrId == (int)EPropertyType.Identity)
            {
                UIManager.SetLabel(vAttrName, StrDictionary.GetClientDictionaryString(nLabelID));
                vAttrValue.text = string.Empty;
            }
            else
            {
                // Builders come from the MyStrBuilder pool and go back with Recycle once ToString
                // has been taken; the value text repeats this pattern.
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append(StrDictionary.GetClientDictionaryString(nLabelID));
                sb.Append("：");
                string AttrNameTxt = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(vAttrName, AttrNameTxt);

                sb = MyStrBuilder.Get();
                sb.Append("+");
                sb.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
                AttrNameTxt = sb.ToString();
                MyStrBuilder.Recycle(sb);
                UIManager.SetLabel(vAttrValue, AttrNameTxt);
            }
            // Combat power uses the raw table value, whatever text was shown.
            BaseCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(nAttrValue, nAttrId);

            // Weapons never show strengthen bonus text.
            if (nComponent == (int)EquipType.wea)
            {
                vAdditionalValue.text = string.Empty;
                return;
            }
            if (nEquipHQLvl <= 0)
            {
                vAdditionalValue.text = string.Empty;
                return;
            }

            // For auction tips not compared with self, the method returns without touching the
            // bonus label, so it keeps any text from an earlier call.
            if (GameManager.gameManager.PlayerDataPool.IsAuctionTip == true && GameManager.gameManager.PlayerDataPool.IsComareSelf == false)
            {
                return;
            }
            // The key packs component and level: component 3 at level 12 gives 3012.
            Tab_EquipSlotStrengthen tab_EquipSlotStrengthen = Shark.DataInstance<Tab_EquipSlotStrengthen>.Instance.GetDataById(nComponent * 1000 + nEquipHQLvl);
            if (tab_EquipSlotStrengthen != null)
            {
                vAdditionalValue.text = string.Empty;
                // Searches the slot's bonus entries for one whose id matches this row; the first
                // match writes the bonus text and ends the loop, and a row with no match keeps its
                // blank label.
                for (int i = 0; i < tab_EquipSlotStrengthen.AttrIDList.Count; i++)
                {
                    string AttrValue = tab_EquipSlotStrengthen.AttrValueList[i].ToString();
                    int id = tab_EquipSlotStrengthen.AttrIDList[i];
                    // An id of -1 reuses the previous entry: after an HP entry it stands for Def
                    // with the HP entry's value; otherwise the entry is skipped.
                    if (id == -1)
                    {
                        if (tab_EquipSlotStrengthen.AttrIDList[i - 1] == (int)EPropertyType.HP)//血量-1
                        {
                            id = (int)EPropertyType.Def;
                            AttrValue = tab_EquipSlotStrengthen.AttrValueList[i - 1].ToString();
                        }
                        else
                        {
                            vAdditionalValue.text = string.Empty;
                            continue;
                        }
                    }
                    // An HP entry is counted toward an MDef row by rewriting its id to MDef.
                    if (id == (int)EPropertyType.HP)
                    {
                        if (nAttrId == (int)EPropertyType.Def)
                        {
                            nAttrId = (int)EPropertyType.Def;
                        }
                        else if (nAttrId == (int)EPropertyType.MDef)
                        {
                            id = (int)EPropertyType.MDef;
                        }
                    }
                    // Some row ids are mapped before comparing: 81 to STR, 87 to Crit, 84 to
                    // Accurate and 80 to 0, while 82 and 83 stay as they are.
                    switch (nAttrId)
                    {
                        case 81:
                            nAttrId = (int)EPropertyType.STR;
                            break;
                        case 80:
                            nAttrId = 0;
                            break;
                        case 87:
                            nAttrId = (int)EPropertyType.Crit;
                            break;
                        case 84:
                            nAttrId = (int)EPropertyType.Accurate;
                            break;
                        case 82:
                            break;
                        case 83:
                            break;
                    }
                    if (nAttrId == id)
                    {
                        // The text is '[' plus the first six characters of dictionary entry 3737,
                        // then ']', dictionary string 1662179, the value and ')'; Substring throws
                        // if that entry is shorter than six characters.
                        StringBuilder sbstr = MyStrBuilder.Get();
                        sbstr.Append("[");
                        sbstr.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
                        sbstr.Append("]");
                        sbstr.Append(StrDictionary.GetClientDictionaryString(1662179));
                        sbstr.Append(AttrValue);
                        sbstr.Append(")");
                        string HqValue = sbstr.ToString();
                        MyStrBuilder.Recycle(sbstr);
                        // Bonus combat power uses this entry's table value with the mapped row id.
                        AddCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(tab_EquipSlotStrengthen.AttrValueList[i], nAttrId);
                        UIManager.SetLabel(vAdditionalValue, HqValue);
                        break;
                    }
                }
            }
            else
            {
                vAdditionalValue.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Preview without a level: SetPetEquipBaseAttr gets level 0 for each listed attribute, so no
    /// bonus text is built. The combat power totals are added to here, not reset.
    /// </summary>
    public void InitPetEquipBaseAttr_Preview(Shark.Tab_ShenShouEquipBase vShenShouTab)
    {
        if (vShenShouTab == null)
            return;

        BaseAttrHeight = 40;

        for (int i = 0; i < m_BaseAttrList.Count; i++)
        {
            int nAttrId = -1;
            int nAttrValue = -1;

            // Rows past the table's attribute count are hidden; the others are filled without a
            // negative-id check.
            if (i < vShenShouTab.AttrIdList.Count)
            {
                nAttrId = vShenShouTab.AttrIdList[i];
                nAttrValue = vShenShouTab.AttrValueList[i];

                SetPetEquipBaseAttr(m_BaseAttrList[i], nAttrId, nAttrValue, vShenShouTab.Component, 0);
            }
            else
            {
                m_BaseAttrList[i].SetActive(false);
            }
        }

        m_Line.transform.localPosition = new Vector3(0, -BaseAttrHeight, 0);
    }

    /// <summary>
    /// Fills rows for a pet equipment item, using its Level as the strengthen level. A null item or
    /// missing base table returns after the reset, leaving row visibility and the line as they
    /// were.
    /// </summary>
    public void InitPetEquipBaseAttr(SMDShenShouItem vEquipItem)
    {
        BaseCombatPower = 0;
        AddCombatPower = 0;

        BaseAttrHeight = 40;
        int nEquipHQLvl = -1;

        if (vEquipItem == null)
            return;

        nEquipHQLvl = vEquipItem.Level;

        Tab_ShenShouEquipBase tab_EquipBase = Shark.DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vEquipItem.Id);

        if (tab_EquipBase == null)
            return;

        for (int i = 0; i < m_BaseAttrList.Count; i++)
        {
            int nAttrId = -1;
            int nAttrValue = -1;

            if (i < tab_EquipBase.AttrIdList.Count)
            {
                nAttrId = tab_EquipBase.AttrIdList[i];
                nAttrValue = tab_EquipBase.AttrValueList[i];

                SetPetEquipBaseAttr(m_BaseAttrList[i], nAttrId, nAttrValue, tab_EquipBase.Component, nEquipHQLvl);
            }
            else
            {
                m_BaseAttrList[i].SetActive(false);
            }
        }

        m_Line.transform.localPosition = new Vector3(0, -BaseAttrHeight, 0);
    }

    /// <summary>
    /// Unlike SetEquipBaseAttr, this has no hide path and does not change the row's active state.
    /// Bonus text appears only when the level table's first entry carries this row's id.
    /// </summary>
    private void SetPetEquipBaseAttr(GameObject vBaseObj, int nAttrId, int nAttrValue, int nComponent, int nEquipHQLvl)
    {
        BaseAttrHeight += 25;

        UILabel vAttrName = vBaseObj.transform.Find("AttrName").GetComponent<UILabel>();
        UILabel vAttrValue = vBaseObj.transform.Find("AttrValue").GetComponent<UILabel>();
        UILabel vAdditionalValue = vBaseObj.transform.Find("AddValue").GetComponent<UILabel>();

        int nLabelID = nAttrId;
        if (nAttrId == (int)EPropertyType.Identity)
        {
            UIManager.SetLabel(vAttrName, StrDictionary.GetClientDictionaryString(nLabelID));
            vAttrValue.text = string.Empty;
        }
        else
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(StrDictionary.GetClientDictionaryString(nLabelID));
            sb.Append("：");
            string AttrNameTxt = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(vAttrName, AttrNameTxt);

            sb = MyStrBuilder.Get();
            sb.Append("+");
            sb.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
            AttrNameTxt = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(vAttrValue, AttrNameTxt);
        }
        BaseCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(nAttrValue, nAttrId);

        if (nEquipHQLvl <= 0)
        {
            vAdditionalValue.text = string.Empty;
            return;
        }

        // The same component × 1000 + level key as the equipment table: component 2 at level 5
        // gives 2005.
        Tab_ShenShouEquipLevelUp tab_EquipSlotStrengthen = Shark.DataInstance<Tab_ShenShouEquipLevelUp>.Instance.GetDataById(nComponent * 1000 + nEquipHQLvl);
        if (tab_EquipSlotStrengthen != null)
        {
            if (nAttrId == tab_EquipSlotStrengthen.AttrIdList[0])
            {
                string AttrValue = tab_EquipSlotStrengthen.AttrValueList[0].ToString();
                AddCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(tab_EquipSlotStrengthen.AttrValueList[0], nAttrId);

                StringBuilder sbstr = MyStrBuilder.Get();
                sbstr.Append("[");
                sbstr.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(3737).StrDictionary.Substring(0, 6));
                sbstr.Append("]");
                sbstr.Append(StrDictionary.GetClientDictionaryString(1662179));
                sbstr.Append(AttrValue);
                sbstr.Append(")");
                string HqValue = sbstr.ToString();
                MyStrBuilder.Recycle(sbstr);
                UIManager.SetLabel(vAdditionalValue, HqValue);
            }
            else
            {
                vAdditionalValue.text = string.Empty;
            }
        }
        else
        {
            vAdditionalValue.text = string.Empty;
        }
    }

    /// <summary>
    /// Fills rows for a BenYuan item; each filled row's value may come from the level-up table for
    /// nLevel instead of the base table. No bonus text is shown.
    /// </summary>
    public void InitBenYuanBaseAttr(int nItemId, int nLevel = 0)
    {
        BaseCombatPower = 0;
        AddCombatPower = 0;
        BaseAttrHeight = 40;

        Tab_BenYuanItemBase vData = Shark.DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(nItemId);

        if (vData == null)
            return;

        for (int i = 0; i < m_BaseAttrList.Count; i++)
        {
            if (i < vData.AttrIdList.Count)
            {
                int nAttrId = vData.AttrIdList[i];
                int nAttrValue = vData.AttrValueList[i];
                // Passes the row index so the level-up value list is read at the same position.
                SetBenYuanBaseAttr(m_BaseAttrList[i], i, nAttrId, nAttrValue, vData.Component, vData.Quality, nLevel, vData.Step);
            }
            else
            {
                m_BaseAttrList[i].SetActive(false);
            }
        }

        m_Line.transform.localPosition = new Vector3(0, -BaseAttrHeight, 0);
    }

    /// <summary>
    /// A negative id hides the row; a non-negative id fills it without calling SetActive(true).
    /// </summary>
    private void SetBenYuanBaseAttr(GameObject vBaseObj, int nIndex, int nAttrId, int nAttrValue, int nComponent, int nQuality, int nEquipHQLvl, int nJie)
    {
        if (nAttrId < 0)
        {
            vBaseObj.SetActive(false);
        }
        else
        {
            BaseAttrHeight += 25;

            UILabel vAttrName = vBaseObj.transform.Find("AttrName").GetComponent<UILabel>();
            UILabel vAttrValue = vBaseObj.transform.Find("AttrValue").GetComponent<UILabel>();
            UILabel vAdditionalValue = vBaseObj.transform.Find("AddValue").GetComponent<UILabel>();

            vAdditionalValue.text = string.Empty;

            // BenYuanData derives the level-up id from component, quality, step and level; if no
            // entry exists, the base value stays.
            int nLevelUpTabId = BenYuanData.GetLevelUpId(nComponent, nQuality, nJie, nEquipHQLvl);

            Tab_BenYuanItemLevelUp tabLevelUp = DataInstance<Tab_BenYuanItemLevelUp>.Instance.GetDataById(nLevelUpTabId);
            if (tabLevelUp != null)
            {
                // Replaces the base value rather than adding to it, so both the label and
                // BaseCombatPower use the level-up value.
                nAttrValue = tabLevelUp.AttrValueList[nIndex];
            }

            vAdditionalValue.text = string.Empty;

            int nLabelID = nAttrId;
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(StrDictionary.GetClientDictionaryString(nLabelID));
            sb.Append("：");
            string AttrNameTxt = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(vAttrName, AttrNameTxt);

            sb = MyStrBuilder.Get();
            sb.Append("+");
            sb.Append(UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));
            AttrNameTxt = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(vAttrValue, AttrNameTxt);

            BaseCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(nAttrValue, nAttrId);
        }
    }

    /// <summary>
    /// Turns on the up or down marker for row nIndex (0–3); it never hides a marker.
    /// </summary>
    public void SetCompare(int nIndex, bool bIsUp)
    {
        if (bIsUp)
        {
            m_UpList[nIndex].SetActive(true);
        }
        else
        {
            m_DownList[nIndex].SetActive(true);
        }
    }

    /// <summary>
    /// Hides the divider; later Init calls move it but do not reactivate it.
    /// </summary>
    public void CloseLine()
    {
        m_Line.SetActive(false);
    }

    /// <summary>
    /// Fills rows for a GuShen item from its base attribute lists; nIsEquip decides whether
    /// level-up bonus text is looked up.
    /// </summary>
    public void InitGuShenBaseAttr(int nItemId, long nItemGuid, bool nIsBaseAttr, bool nIsEquip)
    {
        BaseCombatPower = 0;
        AddCombatPower = 0;
        BaseAttrHeight = 40;

        Tab_OldGodItemBase vData = Shark.DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nItemId);

        if (vData == null)
            return;

        GuShenData data = GameManager.gameManager.PlayerDataPool.GuShenData;

        for (int i = 0; i < m_BaseAttrList.Count; i++)
        {
            if (i < vData.BaseAttrIdList.Count)
            {
                SetGuShenBaseAttr(m_BaseAttrList[i], i, vData, nIsEquip, nItemGuid);
            }
            else
            {
                m_BaseAttrList[i].SetActive(false);
            }
        }

        m_Line.transform.localPosition = new Vector3(0, -BaseAttrHeight, 0);
    }

    private void SetGuShenBaseAttr(GameObject vBaseObj, int nIndex, Tab_OldGodItemBase vData,bool isEquip, long nGuid)
    {
        // Hidden first, so a negative id leaves the row hidden without changing the height.
        vBaseObj.SetActive(false);

        int nAttrId = vData.BaseAttrIdList[nIndex];
        int nAttrValue = vData.BaseAttrValueList[nIndex];

        if (nAttrId < 0)
        {
            return;
        }

        vBaseObj.SetActive(true);

        BaseAttrHeight += 25;

        UILabel vAttrName = vBaseObj.transform.Find("AttrName").GetComponent<UILabel>();
        UILabel vAttrValue = vBaseObj.transform.Find("AttrValue").GetComponent<UILabel>();
        UILabel vAdditionalValue = vBaseObj.transform.Find("AddValue").GetComponent<UILabel>();

        vAdditionalValue.text = string.Empty;

        UIManager.SetLabel(vAttrName, StrDictionary.GetClientDictionaryString(nAttrId) + "：");
        UIManager.SetLabel(vAttrValue, "+" + UIManager.GetAttrValueTxt(nAttrValue, (EPropertyType)nAttrId));

        if (isEquip)
        {
            GuShenData data = GameManager.gameManager.PlayerDataPool.GuShenData;

            // For equipped items, the player's GuShen data derives the level-up id from this base
            // entry.
            int nLevelUpTabId = data.GetLevelUpIdByBaseConfig(vData);

            Tab_OldGodItemLevelUp oldTab = DataInstance<Tab_OldGodItemLevelUp>.Instance.GetDataById(nLevelUpTabId);
            if (oldTab != null)
            {
                int nLvlUpValue = 0;

                // Scans every entry; if the id appears more than once, the last match's value is
                // used.
                if (oldTab.BaseAttrIdList.Contains(nAttrId))
                {
                    for (int i = 0; i < oldTab.BaseAttrIdList.Count; i++)
                    {
                        if (oldTab.BaseAttrIdList[i] == nAttrId)
                        {
                            nLvlUpValue = oldTab.BaseAttrValueList[i];
                        }
                    }
                }
                // Only a positive bonus is shown, through dictionary format 410043 with the
                // formatted value.
                if (nLvlUpValue > 0)
                {
                    string strValue = UIManager.GetAttrValueTxt(nLvlUpValue, (EPropertyType)nAttrId);
                    UIManager.SetLabel(vAdditionalValue, StrDictionary.GetClientDictionaryString(410043, strValue));
                }
            }
        }

        // Combat power counts only the base value; the level-up bonus adds to neither total.
        BaseCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(nAttrValue, nAttrId);
    }
}
