/*
 * Holds one page of the pose grid. Init clones the page's item template nCount times under its
 * grid and keeps the resulting PoseItem components in order. SetItem then fills a slot by index,
 * and UpdatePose refreshes every slot's cooldown.
 */
using UnityEngine;
using System.Collections.Generic;

public class PosePage : ComponentBase
{
    public GameObject m_ItemConatiner;
    public GameObject m_Item;

    private List<PoseItem> vItems = new List<PoseItem>();

    private PoseUILogic m_PoseUILogic;


    public int PageIndex
    {
        get;
        set;
    }

    public override void Awake()
    {
        m_ItemConatiner = transform.Find("Grid").gameObject;
        m_Item = transform.Find("PoseUI/Item").gameObject;
        OnEnable();
    }

    public void Init(PoseUILogic vPoseUILogic, int nCount)
    {
        for (int i = 0; i < nCount; i++)
        {
            GameObject go = NGUITools.AddChild(m_ItemConatiner, m_Item, false);
            go.SetActive(true);
            PoseItem item = this.CheckAndAddComp<PoseItem>(go);
            vItems.Add(item);
        }

        m_PoseUILogic = vPoseUILogic;
    }

    public void SetItem(int nIndex, Shark.Tab_PoseBase vPoseBase)
    {
        // Indices outside the cloned items are ignored without any message; this includes any call
        // made before Init.
        if (nIndex >= 0 && nIndex < vItems.Count)
        {
            vItems[nIndex].Init(m_PoseUILogic, vPoseBase);
        }
    }

    public void UpdatePose()
    {
        for (int i = 0; i < vItems.Count; i++)
        {
            vItems[i].UpdateCD();
        }
    }
}
