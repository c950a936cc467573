/*
 * Shows the resonance bonus earned by the summed strengthen level of the equipped items. The
 * current tier's attributes go into the old panel and the next tier's attributes go into the new
 * panel. InitInspector binds the two panels and the close button, and Awake then calls OnEnable at
 * once, so the panel fields must be set first. OnEnable sums the levels from JieYuanData, walks
 * the Tab_JieYuanSlotResonance rows to find where that sum falls, and fills labels in one of three
 * layouts: no tier reached yet, top tier reached, or between two tiers. CloseUI closes the window
 * through UIManager.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

//结缘来源界面
public class JieYuanLevelUpSource : ComponentBase
{
    #region 数据引用
    /// <summary>
    /// Evaluated on every access, so each read goes back to GameManager's current data pool.
    /// </summary>
    private JieYuanData JieYuanData { get { return GameManager.gameManager.PlayerDataPool.JieYuanData; } }
    #endregion

    #region UI绑定变量
    private GameObject m_OldAttrInfo;
    private GameObject m_NewAttrInfo;
    #endregion

    #region 系统函数
    public override void Awake()
    {
        this.InitInspector();
        // Fills the labels as soon as the bindings exist; running this before InitInspector would
        // hit null panel fields.
        this.OnEnable();
    }
    private void InitInspector()
    {
        AttributeList AttrList = GetAttrList();
        List<GameObject> lstGameObject = AttrList.m_lstGameObj;
        List<UIButton> lstUIButton = AttrList.m_lstUIButton;
        // Index 0 of the bound object list is the current-tier panel and index 1 the next-tier
        // panel, so the prefab's list order must match.
        m_OldAttrInfo = lstGameObject[0];
        m_NewAttrInfo = lstGameObject[1];


        // The first bound button closes the window.
        lstUIButton[0].onClick.Add(new EventDelegate(CloseUI));
    }

    public override void OnDestroy()
    {
        m_OldAttrInfo = null;
        m_NewAttrInfo = null;
    }

    public override void OnEnable()
    {
        // Sum of strengthen levels over equipped items that have a Tab_JieYuanBase row.
        // StrengthenLevel is indexed by the row's Component minus one, so Component 1 reads slot
        // 0. Null items and items without a row add nothing.
        int allLevel = 0;
        for (int i = 0; i < JieYuanData.EquipList.Count; i++)
        {
            var equipItem = JieYuanData.EquipList[i];
            if (equipItem == null)
            {
                continue;
            }
            var tabData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(equipItem.Id);
            if (tabData == null)
            {
                continue;
            }
            allLevel += JieYuanData.StrengthenLevel[tabData.Component - 1];
        }

        var allList = DataInstance<Tab_JieYuanSlotResonance>.Instance.ListData;
        Tab_JieYuanSlotResonance tabData1 = null;

        if (allList != null)
        {
            // With rows ordered by rising MinLevel, this stops at the first row whose MinLevel
            // exceeds allLevel; if none does, tabData1 ends as the last row. Example with MinLevel
            // 10, 20, 30 on IDs 1, 2, 3: allLevel 25 stops on ID 3, allLevel 5 on ID 1, and
            // allLevel 35 runs through and keeps ID 3.
            for (int i = 0; i < allList.Count; i++)
            {
                tabData1 = allList[i];
                if (tabData1 == null)
                {
                    continue;
                }

                if (allLevel < tabData1.MinLevel)
                {
                    break;
                }
            }
            if (tabData1 == null)
            {
                return;
            }
            // The tier below tabData1 is found by ID minus one, so tier IDs must be consecutive.
            // In the example, allLevel 25 gives ID 2, and allLevel 5 gives ID 0, which yields null
            // when no row has that ID.
            var nowData = DataInstance<Tab_JieYuanSlotResonance>
                             .Instance.GetDataById(tabData1.ID - 1);

            // True only when the loop never broke, meaning the level meets the last row. That row
            // becomes the current tier and there is no next one, as for allLevel 35 in the
            // example.
            if (allLevel >= tabData1.MinLevel)
            {
                nowData = tabData1;
                tabData1 = null;
            }

            //第一档
            if (nowData == null)
            {

                m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25725);
                // Only the next tier exists here, so its attributes go into the new panel and the
                // matching old-panel slots are hidden. Attribute IDs of -1 mark empty slots and
                // are skipped.
                for (int i = 0; i < tabData1.AttrIDList.Count; i++)
                {
                    if (tabData1.AttrIDList[i] == -1)
                    {
                        continue;
                    }
                    // Value and attribute ID are packed into one number as value * 10000 + ID; for
                    // example, value 50 on ID 3 gives 500003, which GetAttrValueTxtByAttrAndValue
                    // turns into display text.
                    string attrValue = UIManager.GetAttrValueTxtByAttrAndValue(tabData1.AttrValueList[i] * 10000 + tabData1.AttrIDList[i]);
                    string attrNam = DataInstance<Tab_StrDictionary>.Instance.GetDataById(tabData1.AttrIDList[i]).StrDictionary;
                    m_NewAttrInfo.transform.Find("Attr" + (i + 1)).GetComponent<UILabel>().text = attrNam + "+" + attrValue;
                    m_OldAttrInfo.transform.Find("Attr" + (i + 1)).gameObject.SetActive(false);
                }
                m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25724, allLevel.ToString());
                m_OldAttrInfo.transform.Find("RealLabel").localPosition = new Vector3(0, 87, 0);

                m_NewAttrInfo.SetActive(true);
                m_NewAttrInfo.transform.localPosition = new Vector3(-458, -210, 0);
                m_NewAttrInfo.transform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25726);
                m_NewAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25727, tabData1.MinLevel);
            }
            else if (tabData1 == null)//最后一档
            {
                m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25727, nowData.MinLevel);
                // At the top tier only the current attributes are shown: the new-panel slots are
                // hidden, and the whole new panel is deactivated at the end of this branch.
                for (int i = 0; i < nowData.AttrIDList.Count; i++)
                {
                    if (nowData.AttrIDList[i] == -1)
                    {
                        continue;
                    }
                    string attrValue = UIManager.GetAttrValueTxtByAttrAndValue(nowData.AttrValueList[i] * 10000 + nowData.AttrIDList[i]);
                    string attrNam = DataInstance<Tab_StrDictionary>.Instance.GetDataById(nowData.AttrIDList[i]).StrDictionary;
                    m_OldAttrInfo.transform.Find("Attr" + (i + 1)).GetComponent<UILabel>().text = attrNam + "+" + attrValue;
                    m_NewAttrInfo.transform.Find("Attr" + (i + 1)).gameObject.SetActive(false);
                }
                m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25724, allLevel.ToString());
                m_NewAttrInfo.transform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25728);
                m_NewAttrInfo.transform.Find("TipLabel").localPosition = new Vector3(0, 9, 0);
                m_NewAttrInfo.transform.localPosition = new Vector3(-458, -130, 0);
                m_NewAttrInfo.transform.Find("TopLabel").gameObject.SetActive(false);
                m_NewAttrInfo.SetActive(false);
            }
            //中间
            else
            {
                m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25727, nowData.MinLevel);
                // Between tiers each slot index i appears twice, with the current tier in the old
                // panel and the next tier in the new panel. Both rows are read with the same
                // index, so tabData1 needs at least as many entries as nowData.
                for (int i = 0; i < nowData.AttrIDList.Count; i++)
                {
                    if (nowData.AttrIDList[i] == -1)
                    {
                        continue;
                    }
                    string attrValue = UIManager.GetAttrValueTxtByAttrAndValue(nowData.AttrValueList[i] * 10000 + nowData.AttrIDList[i]);
                    string attrNam = DataInstance<Tab_StrDictionary>.Instance.GetDataById(nowData.AttrIDList[i]).StrDictionary;


                    string attrValue1 = DataInstance<Tab_StrDictionary>.Instance.GetDataById(tabData1.AttrIDList[i]).StrDictionary;
                    // The long multiplier makes this packing 64-bit, whereas the other branches
                    // pack in int.
                    long value = tabData1.AttrValueList[i] * 10000L + nowData.AttrIDList[i];
                    string attrNam1 = UIManager.GetAttrValueTxtByAttrAndValue(value);


                    m_OldAttrInfo.transform.Find("Attr" + (i + 1)).GetComponent<UILabel>().text = attrNam + "+" + attrValue;
                    m_NewAttrInfo.transform.Find("Attr" + (i + 1)).GetComponent<UILabel>().text = attrValue1 + "+" + attrNam1;
                }
                m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25724, allLevel.ToString());

                m_NewAttrInfo.SetActive(true);
                // Each layout sets its own fixed position and rewrites the tip and top labels,
                // because the same panel objects are reused every time OnEnable runs.
                m_NewAttrInfo.transform.localPosition = new Vector3(-458, -280, 0);
                m_NewAttrInfo.transform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25726);
                m_NewAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(25727, tabData1.MinLevel);
            }
        }
    }
    #endregion
    public void CloseUI()
    {
        UIManager.CloseUI(UIInfo.JieYuanLevelUpSource);
    }

}
