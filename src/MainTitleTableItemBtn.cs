/*
 * Tab button for a title list: on Awake it binds its backgrounds, labels, arrow and marker objects
 * from attribute-list slots, then callers switch selected and unselected visuals, set the shared
 * name and turn the arrow. Its red point lights when the backpack holds at least one item whose
 * data id is in the assigned title class's id list.
 */
using System;
using UnityEngine;
using Shark;

public class MainTitleTableItemBtn : ComponentBase
{
    public UISprite m_unSelectedBg;
    public UISprite m_selectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;

    public GameObject m_NewIconObj;

    GameObject m_RedPoint;

    public GameObject m_arrow;
    public int Index { get; set; }
    public bool Selected { get; set; }
    public Tab_TitleClass m_tc;
    public override void Awake()
    {
        SetAttributes();
    }

    void SetAttributes()
    {
        AttributeList list = GetAttrList();
        // Slots are read by fixed position 0 to 6, so the attribute list must keep this order and
        // have at least seven entries.
        m_unSelectedBg = list.m_lstGameObj[0].GetComponent<UISprite>();
        m_selectedBg = list.m_lstGameObj[1].GetComponent<UISprite>();
        m_selectedNameLabel = list.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = list.m_lstGameObj[3].GetComponent<UILabel>();
        m_NewIconObj = list.m_lstGameObj[4];
        m_arrow = list.m_lstGameObj[5];
        m_RedPoint = list.m_lstGameObj[6];
    }

    public void ShowSelectedBtn(bool isShow)
    {
        // Exactly one of the two backgrounds is active after each call.
        m_selectedBg.gameObject.SetActive(isShow);
        m_unSelectedBg.gameObject.SetActive(!isShow);
    }

    public void SetNameLabel(string name)
    {
        m_selectedNameLabel.text = name;
        m_unSelectedNameLabel.text = name;
    }

    public void HideArrow()
    {
        m_arrow.gameObject.SetActive(false);
    }

    public void DownArrow()
    {
        // Zero rotation and a 180-degree turn about z give the two arrow states.
        m_arrow.transform.rotation = Quaternion.Euler(0, 0, 0);
    }

    public void UpArrow()
    {
        m_arrow.transform.rotation = Quaternion.Euler(0, 0, 180);
    }

    public void ShowRedPoint(bool isShow)
    {
        // This toggles the new icon; the red point is set only by UpdateMainRedPoint.
        m_NewIconObj.SetActive(isShow);

    }

    public void UpdateMainRedPoint()
    {
        // Without a title class the red point keeps its previous state.
        if (m_tc == null)
            return;

        bool IsMainRedPoint = false;
        for (int i = 0; i < m_tc.TitleIDList.Count; i++)
        {
            // Ids of -1 are skipped without a backpack lookup, and the loop stops at the first
            // owned item.
            if (m_tc.TitleIDList[i] == -1)
                continue;
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_tc.TitleIDList[i]) > 0)
            {
                IsMainRedPoint = true;
                break;
            }
        }
        m_RedPoint.SetActive(IsMainRedPoint);
    }

}
