/*
 * Builds the star soul battle summary panel from the player's deployed units. UpdateInfo runs two
 * passes over the same deployment list. UpdateAttri sums each unit's level attributes, boosted by
 * its battle slot multiplier, into one row per attribute id, and shows the total slot multiplier
 * as a percent. UpdateJBInfo counts deployed units per quality, marks each resonance row active
 * when its quality count reaches the row's star count, sorts the rows and fills the grid. Awake
 * must run first, because both passes write into the widgets it caches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;

class StarSoulBattleAttrInfo : ComponentBase
{
    private UILabel m_AtrTimesLabel;

    private UILabel[] attrNameArray;
    private UILabel[] attrValueArray;

    private UIGrid mJBGrid;
    private GameObject mJBPrefab;
    private GameObject mHideItemRoot;

    public override void Awake()
    {
        base.Awake();

        AttributeList tAttributeList = GetAttrList();
        m_AtrTimesLabel = tAttributeList.m_lstLabel[0];
        GameObject tAttrRoot = tAttributeList.m_lstGameObj[0];
        GameObject tJBRoot = tAttributeList.m_lstGameObj[1];
        mJBGrid = tJBRoot.GetComponent<UIGrid>();
        mJBPrefab = tAttributeList.m_lstGameObj[2];
        mHideItemRoot = tAttributeList.m_lstGameObj[3];

        Transform root = tAttrRoot.transform;
        // There is one name and value label pair per child of the attribute root, and each child
        // needs both "AttrName" and "AttrValue". This row count also sets how many attributes are
        // read from each level row.
        attrNameArray = new UILabel[root.childCount];
        attrValueArray = new UILabel[root.childCount];
        for (int i = 0; i < root.childCount; i++)
        {
            Transform temp = root.GetChild(i);
            attrNameArray[i] = temp.Find("AttrName").GetComponent<UILabel>();
            attrValueArray[i] = temp.Find("AttrValue").GetComponent<UILabel>();
        }
    }

    /// <summary>
    /// Refreshes the attributes first and then the resonance grid, both from the player data pool.
    /// </summary>
    public void UpdateInfo(int hjszId, int hjId)
    {
        UpdateAttri();
        UpdateJBInfo();
    }

    private void UpdateAttri()
    {
        var starSoulData = GameManager.gameManager.PlayerDataPool.StarSoulData;
        List<SMDHunJiangShangZhenUnit> shangZhenInfoList = starSoulData.lstShangZhenUnitData;

        Dictionary<int, int> dicWholeAttr = new Dictionary<int, int>();
        float num = 0;

        for (int i = 0; i < shangZhenInfoList.Count; i++)
        {
            SMDHunJiangShangZhenUnit hunJiangShangZhenData = shangZhenInfoList[i];
            // Empty slots carry a negative unit id and add nothing, not even their multiplier.
            if (hunJiangShangZhenData.HunJiangId < 0)
            {
                continue;
            }
            int shangZhenId = hunJiangShangZhenData.Index;
            int hunJiangId = hunJiangShangZhenData.HunJiangId;
            Tab_HunJiangShangZhen tab_HunJiangShangZhen = DataInstance<Tab_HunJiangShangZhen>.Instance.GetDataById(shangZhenId);
            // The slot multiplier is summed before any of the checks below; for example, slots of
            // 0.2 and 0.3 give 0.5, shown as "50%".
            num += tab_HunJiangShangZhen.ShangZhenAttrmultiple;

            var hJSoulDataUnit = starSoulData.GetHunJiangUnit(hunJiangId);
            // A unit missing from the owned list is treated as level 1.
            int level = 1;
            if (hJSoulDataUnit != null)
            {
                level = hJSoulDataUnit.Level;
            }
            // Level rows are keyed as unit id * 100 + level, so unit 12 at level 3 reads row 1203.
            // A missing row ends the whole method and leaves the labels as they were.
            Tab_StarSoulUnitLevel tab_StarSoulUnitLevel = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(hunJiangId * 100 + level);
            if (tab_StarSoulUnitLevel == null)
            {
                return;
            }

            // -1 means the unit is not on battle; the attribute boost applies only when its slot
            // row is also found.
            int onBattleId = starSoulData.IsHunJiangOnBattle(hunJiangId);
            Tab_HunJiangShangZhen tab_OnBattleShangZhen = null;
            bool IsOnBattle = false;
            if (onBattleId != -1)
            {
                tab_OnBattleShangZhen = DataInstance<Tab_HunJiangShangZhen>.Instance.GetDataById(onBattleId);
                if (tab_OnBattleShangZhen != null)
                {
                    IsOnBattle = true;
                }
            }

            for (int j = 0; j < attrValueArray.Length; j++)
            {
                int attrValue = 0;
                if (!dicWholeAttr.ContainsKey(tab_StarSoulUnitLevel.AttrIdList[j]))
                {
                    dicWholeAttr.Add(tab_StarSoulUnitLevel.AttrIdList[j], 0);
                }
                if (IsOnBattle)
                {
                    // Boosted values scale by multiplier + 1 and round to the nearest integer, so
                    // 200 with 0.25 becomes 250.
                    attrValue = Mathf.RoundToInt(tab_StarSoulUnitLevel.AttrValueList[j] * (tab_OnBattleShangZhen.ShangZhenAttrmultiple + 1));
                }
                else
                {
                    attrValue = tab_StarSoulUnitLevel.AttrValueList[j];
                }
                // Values from different units add up under the same attribute id.
                dicWholeAttr[tab_StarSoulUnitLevel.AttrIdList[j]] += attrValue;
            }
        }

        var index = 0;
        // Negative attribute ids hide the row at the current index without advancing it, so the
        // next valid attribute writes into that same row and shows it again.
        foreach (var key in dicWholeAttr.Keys)
        {
            if (key < 0)
            {
                attrValueArray[index].gameObject.SetActive(false);
                attrNameArray[index].gameObject.SetActive(false);
            }
            else
            {
                // The non-negative id doubles as an EPropertyType for value formatting; there must
                // be no more such ids than rows, or index runs past the arrays.
                string attrValueTxt = UIManager.GetAttrValueTxt(dicWholeAttr[key], (EPropertyType)key);
                attrValueArray[index].gameObject.SetActive(true);
                attrNameArray[index].gameObject.SetActive(true);
                UIManager.SetLabel(attrNameArray[index], UITool.GetFormatAttrName(key, true));
                UIManager.SetLabel(attrValueArray[index], attrValueTxt);
                index++;
            }
        }
        m_AtrTimesLabel.text = StrDictionary.GetClientDictionaryString(2030038, new object[] { ((num * 100).ToString() + "%") });
    }

    private void UpdateJBInfo()
    {
        var starSoulData = GameManager.gameManager.PlayerDataPool.StarSoulData;
        var shangZhenInfoList = starSoulData.lstShangZhenUnitData;

        Dictionary<int, int> dicQuantityBuff = new Dictionary<int, int>();
        for (int i = 0; i < shangZhenInfoList.Count; i++)
        {
            var auData = shangZhenInfoList[i];
            // Unlike the attribute pass, only ids above zero are counted here.
            if (auData.HunJiangId > 0)
            {
                var baseAttrData = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(auData.HunJiangId);
                if (!dicQuantityBuff.ContainsKey(baseAttrData.Quality))
                {
                    dicQuantityBuff.Add(baseAttrData.Quality, 0);
                }
                dicQuantityBuff[baseAttrData.Quality] += 1;
            }
        }

        List<StarSoulHJGM> hjgmData = MyListPool<StarSoulHJGM>.Get();
        var hJData = DataInstance<Shark.Tab_HunJiangGongMing>.Instance.ListData;
        for (int j = 0; j < hJData.Count; j++)
        {
            var tab_HunJiangGongMing = hJData[j];
            bool IsActive = false;
            int count;
            if (dicQuantityBuff.TryGetValue(tab_HunJiangGongMing.Quality, out count))
            {
                // A row is active when enough deployed units share its quality; for example, two
                // units of quality 4 activate a quality-4 row that needs StarCount 2. A quality
                // with no units stays inactive.
                IsActive = count >= tab_HunJiangGongMing.StarCount;
            }
            hjgmData.Add(new StarSoulHJGM(tab_HunJiangGongMing, IsActive, GetQuantityDesc(tab_HunJiangGongMing.Quality)));
        }

        // Orders by StarCount descending, then active before inactive, then quality descending.
        hjgmData.Sort((a, b) =>
         {
             if (a.mData.StarCount == b.mData.StarCount)
             {
                 if (a.mIsActive == b.mIsActive)
                 {
                     return b.mData.Quality - a.mData.Quality;
                 }
                 if (a.mIsActive)
                 {
                     return -1;
                 }
                 return 1;
             }
             return b.mData.StarCount - a.mData.StarCount;
         });

        NGUITools.HideChildren(mJBGrid.gameObject, mHideItemRoot);
        int index = 0;
        for (int k = 0; k < hjgmData.Count; k++)
        {
            var hjgmStarSoul = hjgmData[k];
            GameObject tObj = NGUITools.GetChild(mJBGrid, mHideItemRoot, mJBPrefab);
            // Grid children are named by their position in sorted order.
            tObj.name = index.ToString();
            StarSoulMutualBenefit tItem = CheckAndAddComp<StarSoulMutualBenefit>(tObj);
            tItem.UpdateInfo(hjgmStarSoul);
            index++;
        }
        // The list goes back to the pool once the rows are filled, so it must not be kept past
        // this point.
        MyListPool<StarSoulHJGM>.Recycle(hjgmData);
        mJBGrid.Reposition();
    }

    /// <summary>
    /// Maps the six quality ranks to their short grade letters; any other value gives string.Empty.
    /// </summary>
    public string GetQuantityDesc(int quantity)
    {
        string result = string.Empty;
        switch (quantity)
        {
            case (int)EquipQuantityRank.EQUIP_QUALITY_NORMAL:
                result = "N";
                break;
            case (int)EquipQuantityRank.EQUIP_QUALITY_RARE:
                result = "R";
                break;
            case (int)EquipQuantityRank.EQUIP_QUALITY_EPIC:
                result = "SR";
                break;
            case (int)EquipQuantityRank.EQUIP_QUALITY_LEGEND:
                result = "SSR";
                break;
            case (int)EquipQuantityRank.EQUIP_QUALITY_MYTH:
                result = "UR";
                break;
            case (int)EquipQuantityRank.EQUIP_QUALITY_TRANSCENDENCE:
                result = "UR+";
                break;
            default:
                break;
        }
        return result;
    }
}
