/*
 * Fills a two-panel tooltip comparing the resonance tier reached by the sum of all slot strengthen
 * levels with the next tier in Tab_EquipSlotResonance. Awake finds the old panel, new panel and
 * close button, then calls OnEnable itself so the panels are filled on first display. OnEnable
 * finds the next tier by scanning table rows and the reached tier by stepping back one ID. It then
 * picks one of three layouts: no tier reached, highest tier reached, or current beside next.
 */
using Shark;
using UnityEngine;


public class EquipSource : ComponentBase
{
    private GameObject m_OldAttrInfo;
    private GameObject m_NewAttrInfo;

    public GameObject m_CloseBtn;

    public override void Awake()
    {
        // The anchor is bound to the current UI item's object, so this tooltip is positioned
        // against that window.
        if (UIManager.Instance().CurUIItem != null)
        {
            var uiAnchor = gameObject.GetComponent<UIAnchor>();
            if (uiAnchor != null)
                uiAnchor.container = UIManager.Instance().CurUIItem.gameObject;
        }

        var orgLst = GetAttrList();
        
        var tempLst = orgLst.m_lstGameObj;
        m_OldAttrInfo = tempLst[(int)EEquipResolveDescSource.EOldInfo];
        m_NewAttrInfo = tempLst[(int)EEquipResolveDescSource.ENewInfo];
        m_CloseBtn = tempLst[(int) EEquipResolveDescSource.ECloseBtn];

        UIEventListener.Get(m_CloseBtn).onClick = CloseUI;
        // Called directly once the three references exist, because OnEnable dereferences both
        // panels.
        OnEnable();
    }

    public override void OnEnable()
    {
        // The tier depends only on this total over every slot, e.g. slot levels 10, 12 and 8 give
        // 30.
        var curLevel = 0;
        for (var i = 0; i < GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl.Count; i++)
        {
            curLevel += GameManager.gameManager.PlayerDataPool.EquipStrengthenLvl[i];
        }
        var equiResonList = DataInstance<Tab_EquipSlotResonance>.Instance.ListData;
        Tab_EquipSlotResonance tabData = null;

        var newAttrTrans = m_NewAttrInfo.transform;
        var oldAttrTrans = m_OldAttrInfo.transform;

        if (equiResonList != null)
        {
            // Stops at the first row whose MinLevel exceeds the total, which is the next tier;
            // this relies on rows listed in rising MinLevel. With rows at 20 and 40 and a total of
            // 30, it breaks on the 40 row. With no break, tabData is the last row, and the method
            // ends if that entry is null.
            for (var index = 0; index < equiResonList.Count; index++)
            {
                tabData = equiResonList[index];
                if (tabData != null)
                {
                    if (curLevel < tabData.MinLevel)
                        break;
                }
            }
            if (tabData == null)
                return;
            
            //获得上一个等级阶段的Tab 信息
            var realTabData = DataInstance<Tab_EquipSlotResonance>.Instance.GetDataById(tabData.ID - 1);
            // With the total at or above the chosen row's MinLevel, the loop ran past every row, so
            // that row is the current tier and there is no next one.
            if (curLevel >= tabData.MinLevel)
            {
                realTabData = tabData;
                tabData = null;
            }

            //显示新阶段属性
            if (realTabData == null && tabData != null)
            {
                // The row with the ID just below the next tier was not found, so no tier is
                // reached yet. Only the next tier's attributes are shown, the old panel's lines
                // are hidden, and the labels are moved to close the gap. Reading the reached tier
                // by ID minus one needs consecutive row IDs.
                oldAttrTrans.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2154);
                for (var index = 0; index < tabData.AttrIDList.Count; index++)
                {
                    if (tabData.AttrIDList[index] == -1)
                        continue;
                    // Value and attribute ID are packed as value * 10000 + ID, e.g. value 50 of
                    // attribute 3 gives 500003. Entries with ID -1 are skipped, and labels are
                    // found by name Attr1, Attr2 and so on from the index.
                    var attrVal = UIManager.GetAttrValueTxtByAttrAndValue(tabData.AttrValueList[index] * 10000 + tabData.AttrIDList[index]);
                    var attrName = DataInstance<Tab_StrDictionary>.Instance.GetDataById(tabData.AttrIDList[index]).StrDictionary;
                    newAttrTrans.Find("Attr" + (index + 1)).GetComponent<UILabel>().text = attrName + "+" + attrVal;
                    oldAttrTrans.Find("Attr" + (index + 1)).gameObject.SetActive(false);
                }
                oldAttrTrans.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2153, curLevel.ToString());
                oldAttrTrans.Find("RealLabel").localPosition = new Vector3(0, -26, 0);
                newAttrTrans.localPosition = new Vector3(-113, -137, 0);
                newAttrTrans.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2192);
                newAttrTrans.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2156, tabData.MinLevel);
            }
            //显示当前的属性
            else if (realTabData != null && tabData == null)
            {
                // At the highest tier, the reached attributes fill the old panel and the new
                // panel's lines and title are hidden.
                oldAttrTrans.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2156, realTabData.MinLevel);
                for (var index = 0; index < realTabData.AttrIDList.Count; index++)
                {
                    if (realTabData.AttrIDList[index] == -1)
                        continue;
                    var attrVal = UIManager.GetAttrValueTxtByAttrAndValue(realTabData.AttrValueList[index] * 10000 + realTabData.AttrIDList[index]);
                    var attrName = DataInstance<Tab_StrDictionary>.Instance.GetDataById(realTabData.AttrIDList[index]).StrDictionary;
                    oldAttrTrans.Find("Attr" + (index + 1)).GetComponent<UILabel>().text = attrName + "+" + attrVal;
                    newAttrTrans.Find("Attr" + (index + 1)).gameObject.SetActive(false);
                }
                oldAttrTrans.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2153, curLevel.ToString());
                newAttrTrans.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2157);
                newAttrTrans.Find("TopLabel").gameObject.SetActive(false);
            }
            else
            {
                // Both tiers are known, e.g. a total of 30 between MinLevel 20 and 40: each line
                // shows the current value on the old panel and the next on the new one, with 40
                // named as the goal.
                oldAttrTrans.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2156, realTabData.MinLevel);
                for (var index = 0; index < realTabData.AttrIDList.Count; index++)
                {
                    if (realTabData.AttrIDList[index] == -1)
                        continue;
                    var attrVal = UIManager.GetAttrValueTxtByAttrAndValue(realTabData.AttrValueList[index] * 10000 + realTabData.AttrIDList[index]);
                    var attrName = DataInstance<Tab_StrDictionary>.Instance.GetDataById(realTabData.AttrIDList[index]).StrDictionary;

                    // The next tier's lists are indexed by the current tier's count, so the next
                    // row needs at least as many entries. attrValNew holds the attribute name and
                    // attrNameNew the formatted value text.
                    var attrValNew = DataInstance<Tab_StrDictionary>.Instance.GetDataById(tabData.AttrIDList[index]).StrDictionary;
                    var attrNameNew = UIManager.GetAttrValueTxtByAttrAndValue(tabData.AttrValueList[index]*10000 +
                                                                              realTabData.AttrIDList[index]);

                    oldAttrTrans.Find("Attr" + (index + 1)).GetComponent<UILabel>().text = attrName + "+" + attrVal;
                    newAttrTrans.Find("Attr" + (index + 1)).GetComponent<UILabel>().text = attrValNew + "+" + attrNameNew;
                }
                oldAttrTrans.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2153, curLevel.ToString());
                newAttrTrans.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2192);
                newAttrTrans.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2156, tabData.MinLevel);
            }
        }
    }
    

    /// <summary>
    /// Click handler for m_CloseBtn, wired in Awake; the clicked object is not used.
    /// </summary>
    private void CloseUI(GameObject m_Go)
    {
        UIManager.CloseUI(UIInfo.EquipStrengthenAttrTips);
    }
}
