/*
 * Lists the player's offline arena records as text rows in a grid, in the reverse of their order
 * in the player data pool. Awake binds the title, row template and grid, then builds the rows
 * once. Rows are pooled in recordObjList: existing rows are reused by index, missing ones are
 * cloned from the template, and leftover rows are hidden before the grid is laid out again.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;

public class OfflineCompetitionRecordPanel : ComponentBase
{
    UICommonTitle m_title;
    /// <summary>
    /// Template row that new record rows are cloned from.
    /// </summary>
    GameObject m_notice_item;
    /// <summary>
    /// Parent object that the record rows are added under; it also carries the UIGrid that lays
    /// them out.
    /// </summary>
    GameObject m_grid;

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjectList = attrList.m_lstGameObj;

        // The title, template and grid are taken by fixed index from the attribute list, so the
        // prefab's list order must match indices 0 to 2.
        m_title = CheckAndAddComp<UICommonTitle>(gameObjectList[0]);
        m_title.Init(849, true, false, MONEYTYPE.BindDiamond, MONEYTYPE.SilverCurrency, MONEYTYPE.DIAMOND);

        m_notice_item = gameObjectList[1];
        m_grid = gameObjectList[2];
    }

    public override void Awake()
    {
        InitInspector();

        UpdateRecord();

    }

    void UpdateRecord()
    {
        // The records are copied into a fresh list, so reversing it does not change the order of
        // the list in the data pool.
        List<SMDArenaRecord> list = new List<SMDArenaRecord>();
        list.Clear();
        //翻转list
        list.AddRange(GameManager.gameManager.PlayerDataPool.OfflineCompetionRecordList);
        if (list != null)
        {
            list.Reverse();
            for (int i = 0; i < list.Count; i++)
            {
                GameObject go = null;
                // Pooled rows are reused before new ones are made; with 3 pooled rows and 5
                // records, rows 0 to 2 are reused and 2 are cloned and added to the pool.
                if (i < recordObjList.Count)
                {
                    go = recordObjList[i];
                }
                else
                {
                    go = NGUITools.AddChild(m_grid.gameObject, m_notice_item, false);
                    recordObjList.Add(go);
                }
                go.SetActive(true);
                //设置背景
                go.transform.Find("Bg").gameObject.SetActive(i % 2 == 0);
                UILabel action = go.GetComponentInChildren<UILabel>();
                // The text depends on which side the main player was on, and the same Winner value
                // reads the opposite way in the two branches: 1 is a win when the player
                // challenged and a loss when they defended. A Winner value other than 0, 1 or 2
                // leaves the label's text unchanged.
                if (list[i].Challenger.Guid == ObjManager.Instance.MainPlayer.GUID)
                {
                    switch (list[i].Winner)
                    {
                        case 0://输了
                            action.text = StrDictionary.GetClientDictionaryString(71431, new object[] { list[i].Defender.Name, list[i].Challenger.Rank });
                            break;
                        case 1://赢了
                            action.text = StrDictionary.GetClientDictionaryString(71430, new object[] { list[i].Defender.Name, list[i].Challenger.Rank });
                            break;
                        case 2://免战
                            action.text = StrDictionary.GetClientDictionaryString(71435, new object[] { list[i].Defender.Name });
                            break;
                    }
                }
                else
                {
                    switch (list[i].Winner)
                    {
                        case 0://赢了
                            action.text = StrDictionary.GetClientDictionaryString(71432, new object[] { list[i].Challenger.Name, list[i].Defender.Rank });
                            break;
                        case 1://输了
                            action.text = StrDictionary.GetClientDictionaryString(71433, new object[] { list[i].Challenger.Name, list[i].Defender.Rank });
                            break;
                        case 2://免战
                            action.text = StrDictionary.GetClientDictionaryString(71436, new object[] { list[i].Challenger.Name });
                            break;
                    }
                }
            }
            // Pooled rows past the record count are hidden; with 5 pooled rows and 3 records, rows
            // 3 and 4 are hidden.
            for (int i = list.Count; i < recordObjList.Count; i++)
            {
                recordObjList[i].SetActive(false);
            }

            // The grid is repositioned after rows are shown or hidden, so the layout follows the
            // current set of rows.
            m_grid.GetComponent<UIGrid>().Reposition();
        }
    }
    /// <summary>
    /// Pool of row objects. It only grows, and it keeps its entries for the life of the component.
    /// </summary>
    List<GameObject> recordObjList = new List<GameObject>();


}
