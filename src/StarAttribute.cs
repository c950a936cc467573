/*
 * Shows the set bonus earned from the stars on equipped items next to the bonus of the next tier.
 * OnEnable sums StartCount over the equip pack and walks Tab_StarAttribute to find the first row
 * the total has not reached. It takes the row whose ID is one lower as the tier already reached.
 * One of three layouts is then filled: no tier reached yet, every tier reached, or a reached tier
 * with a next one. Clicking the mask closes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Shark;

public class StarAttribute : ComponentBase
{
    /// <summary>
    /// Shows the tier already reached, while m_NewAttrInfo shows the next tier. In OnEnable, the
    /// row held in newTableData fills this panel and the row in oldTableData fills m_NewAttrInfo.
    /// </summary>
    private GameObject m_OldAttrInfo;
    private GameObject m_NewAttrInfo;
    private GameObject m_Mask;

    public override void Awake()
    {
        // When a current UI item exists, the UIAnchor is anchored to it; otherwise the anchor's
        // container is left as it is.
        if (UIManager.Instance().CurUIItem != null)
        {
            UIAnchor uia = gameObject.GetComponent<UIAnchor>();
            if (uia != null)
                uia.container = UIManager.Instance().CurUIItem.gameObject;
        }
        // SetAttributes finds the panels before OnEnable writes into them; reversing the order
        // leaves those fields null.
        SetAttributes();
        OnEnable();
    }


    private void SetAttributes()
    {
        // These paths under pivot must exist. Find returns null otherwise, and reading .gameObject
        // then throws.
        m_OldAttrInfo = transform.Find("pivot/OldAttr").gameObject;
        m_NewAttrInfo = transform.Find("pivot/NewAttr").gameObject;

        m_Mask = transform.Find("pivot/Mask").gameObject;
        UIEventListener.Get(m_Mask).onClick = CloseUI;
    }

    public override void OnEnable()
    {
        // Total stars across the equip pack; for example, items with 3, 5 and 0 stars give 8.
        int totalLevel = 0;
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.EquipPack.ItemList.Count; i++)
        {
            Games.Item.CItem iData = GameManager.gameManager.PlayerDataPool.EquipPack.ItemList[i];
            totalLevel += iData.StartCount;
        }

        List<Tab_StarAttribute> listData = DataInstance<Tab_StarAttribute>.Instance.ListData;

        Tab_StarAttribute oldTableData = null;

        if (listData != null)
        {

            // Stops at the first row whose StarNum exceeds the total, leaving oldTableData on the
            // next tier to reach. If no row exceeds it, oldTableData ends on the last row. A null
            // row is skipped, but if it is the last row it leaves oldTableData null.
            for (int i = 0; i < listData.Count; ++i)
            {
                oldTableData = listData[i];
                if (oldTableData == null)
                    continue;
                if (totalLevel < oldTableData.StarNum)
                    break;
            }

            // Reached with an empty table or a null last row, in which case nothing is shown.
            if (oldTableData == null)
            {
                return;
            }
            // The row one ID lower is taken as the tier already reached. Take IDs 1, 2 and 3 with
            // StarNum 10, 20 and 30. A total of 15 stops on ID 2, so ID 1 is reached. A total of 5
            // stops on ID 1 and finds no ID 0, so nothing is reached yet.
            Tab_StarAttribute newTableData = DataInstance<Tab_StarAttribute>.Instance.GetDataById(oldTableData.ID - 1);
            // A total at or above the last row's StarNum means every tier is reached. The last row then
            // becomes the current tier and there is no next one.
            if (totalLevel >= oldTableData.StarNum)
            {
                newTableData = oldTableData;
                oldTableData = null;
            }

            // No tier reached: the next tier's bonuses go in the New panel, and the Old panel
            // keeps only its header and the star total.
            if (newTableData == null && oldTableData != null)
            {
                m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2190);

                for (int i = 0; i < oldTableData.AttrIDList.Count; i++)
                {
                    // Child names are Attr1, Attr2 and so on, matching the list position. The
                    // pooled builder is returned before it is fetched again.
                    StringBuilder sb = MyStrBuilder.Get();
                    sb.Append("Attr");
                    sb.Append(i + 1);
                    string attrName = sb.ToString();
                    MyStrBuilder.Recycle(sb);

                    // An ID of -1 marks an unused slot, which is hidden in both panels.
                    if (oldTableData.AttrIDList[i] == -1)
                    {
                        m_OldAttrInfo.transform.Find(attrName).gameObject.SetActive(false);
                        m_NewAttrInfo.transform.Find(attrName).gameObject.SetActive(false);
                    }
                    else
                    {
                        string attrValue = oldTableData.AttrValueList[i].ToString();
                        string attrDescri = DataInstance<Tab_StrDictionary>.Instance.GetDataById(oldTableData.AttrIDList[i]).StrDictionary;

                        sb = MyStrBuilder.Get();
                        sb.Append(attrDescri);
                        sb.Append("+");
                        sb.Append(attrValue);
                        string temp = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        m_NewAttrInfo.transform.Find(attrName).GetComponent<UILabel>().text = temp;

                        m_OldAttrInfo.transform.Find(attrName).gameObject.SetActive(false);
                    }
                }
                m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2191, totalLevel.ToString());
                // In this layout the total label moves up to y = -26 and the New panel moves to
                // (-113, -96).
                m_OldAttrInfo.transform.Find("RealLabel").localPosition = new Vector3(0, -26, 0);
                m_NewAttrInfo.transform.localPosition = new Vector3(-113, -96, 0);
                m_NewAttrInfo.transform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2192);
                m_NewAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2193, oldTableData.StarNum);
                m_NewAttrInfo.transform.Find("EffectLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2195);
            }
            else if (newTableData != null && oldTableData == null)
            {
                // Every tier reached: the last row fills the Old panel. The New panel keeps only a
                // tip, with its header and effect label hidden and its position moved.
                m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(
                    2193, newTableData.StarNum);

                for (int i = 0; i < newTableData.AttrIDList.Count; ++i)
                {
                    StringBuilder sb = MyStrBuilder.Get();
                    sb.Append("Attr");
                    sb.Append(i + 1);
                    string attrName = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    if (newTableData.AttrIDList[i] == -1)
                    {
                        m_OldAttrInfo.transform.Find(attrName).gameObject.SetActive(false);
                        m_NewAttrInfo.transform.Find(attrName).gameObject.SetActive(false);
                    }
                    else
                    {
                        string attrValue = newTableData.AttrValueList[i].ToString();
                        string attrDescri = DataInstance<Tab_StrDictionary>.Instance.GetDataById(newTableData.AttrIDList[i]).StrDictionary;
                        sb = MyStrBuilder.Get();
                        sb.Append(attrDescri);
                        sb.Append("+");
                        sb.Append(attrValue);
                        string temp = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        m_OldAttrInfo.transform.Find(attrName).GetComponent<UILabel>().text = temp;

                        m_NewAttrInfo.transform.Find(attrName).gameObject.SetActive(false);
                    }
                }

                m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2191, totalLevel.ToString());
                m_NewAttrInfo.transform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2194);
                m_NewAttrInfo.transform.Find("TopLabel").gameObject.SetActive(false);
                m_NewAttrInfo.transform.Find("EffectLabel").gameObject.SetActive(false);
                m_NewAttrInfo.transform.localPosition = new Vector3(-128, 1);
            }
            else
            {
                // Both rows exist: the reached tier fills the Old panel and the next tier fills
                // the New panel. Both rows are read at the same index i, so the next row's lists
                // must have at least as many entries as the reached row's. The -1 check looks only
                // at the reached row.
                m_OldAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2193, newTableData.StarNum);

                for (int i = 0; i < newTableData.AttrIDList.Count; i++)
                {
                    StringBuilder sb = MyStrBuilder.Get();
                    sb.Append("Attr");
                    sb.Append(i + 1);
                    string attrName = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    if (newTableData.AttrIDList[i] == -1)
                    {
                        m_NewAttrInfo.transform.Find(attrName).gameObject.SetActive(false);
                        m_OldAttrInfo.transform.Find(attrName).gameObject.SetActive(false);
                    }
                    else
                    {
                        string attrValue_1 = newTableData.AttrValueList[i].ToString();
                        string attrDescri_1 = DataInstance<Tab_StrDictionary>.Instance.GetDataById(newTableData.AttrIDList[i]).StrDictionary;
                        string attrDescri_2 = DataInstance<Tab_StrDictionary>.Instance.GetDataById(oldTableData.AttrIDList[i]).StrDictionary;
                        string attrValue_2 = oldTableData.AttrValueList[i].ToString();
                        sb = MyStrBuilder.Get();
                        sb.Append(attrDescri_1);
                        sb.Append("+");
                        sb.Append(attrValue_1);
                        string temp = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        m_OldAttrInfo.transform.Find(attrName).GetComponent<UILabel>().text = temp;

                        sb = MyStrBuilder.Get();
                        sb.Append(attrDescri_2);
                        sb.Append("+");
                        sb.Append(attrValue_2);
                        temp = sb.ToString();
                        MyStrBuilder.Recycle(sb);
                        m_NewAttrInfo.transform.Find(attrName).GetComponent<UILabel>().text = temp;
                    }
                }

                m_OldAttrInfo.transform.Find("RealLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2191, totalLevel.ToString());
                m_NewAttrInfo.transform.Find("TipLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2192);
                m_NewAttrInfo.transform.Find("TopLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2193, oldTableData.StarNum);
                // The effect label text depends on whether the reached tier's StarNum is below 4.
                // From 4 up, the text is formatted with both StarNum values.
                if (newTableData.StarNum < 4)
                {
                    m_NewAttrInfo.transform.Find("EffectLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2195);
                }
                else
                {
                    m_NewAttrInfo.transform.Find("EffectLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2196, newTableData.StarNum, oldTableData.StarNum);
                }
            }
        }
    }

    /// <summary>
    /// Mask click handler; closes this window through UIManager.
    /// </summary>
    private void CloseUI(GameObject go)
    {
        UIManager.CloseUI(UIInfo.StarAttribute);
    }

}
