/*
 * Shows a scrollable list of reward records, one label per record, with the player's name and the
 * items won. InitInspector binds the close button, notice, row prefab, scroll view and table by
 * fixed index in the attribute list. Awake runs it and then creates itemRoot01. Init reuses rows
 * through that node, so it must only be called after Awake.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;

public class AwardRecordPanel : ComponentBase
{

    private GameObject ItemPrefab;
    private UIScrollView m_ScrollView;
    private UITable m_Grid;
    private GameObject m_Notice;

    private void InitInspector()
    {
        AttributeList list = GetAttrList();

        //按钮Event
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));

        m_Notice = list.m_lstGameObj[1];

        ItemPrefab = list.m_lstGameObj[2];

        m_ScrollView = list.m_lstGameObj[3].GetComponent<UIScrollView>();

        m_Grid = list.m_lstGameObj[4].GetComponent<UITable>();

    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    private void Start()
    {

    }

    public override void OnEnable()
    {
      

    }
    public override void OnDisable()
    {
        
    }


    private GameObject itemRoot01;

    void OnClickClose()
    {
        SetRootObjActive(false);
    }

    /// <summary>
    /// HideChildren clears the current rows against itemRoot01, and GetChild is asked for one row
    /// per record. Each record's id and count lists are read pairwise by index j. Ids {A, B} with
    /// counts {3, 1} give "nameA*3 nameB*1 " with a trailing space. An empty list builds no rows
    /// but still hides the notice.
    /// </summary>
    public void Init(List<SMDRewardDrop> data)
    {
        NGUITools.HideChildren(m_Grid.gameObject, itemRoot01);
        for (int i = 0; i < data.Count; i++)
        {
            GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01,ItemPrefab);
        
            string sMsg = "";
            for (int j = 0; j < data[i].ItemIdList.Count; j++)
            {
                Tab_CommonItem ItemInfo = DataInstance<Tab_CommonItem>.Instance.GetDataById(data[i].ItemIdList[j]);
                sMsg += ItemInfo.Name + "*" + data[i].ItemCountList[j] + " ";
            }

            obj.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30076007, data[i].PlayerName, sMsg);
        }
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
        m_Notice.SetActive(false);
    }


}
