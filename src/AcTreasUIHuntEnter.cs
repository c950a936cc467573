/*
 * Builds the entrance entries by reusing the grid's existing children and cloning its first child
 * for any extra ids; spare children are hidden and the grid is laid out again.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// The treasure hunt entrance page: one entry (AcTreasUIHuntEnterItem) per hunt of
/// Tab_ActivityAncientSealSearch, in table order, made from the first child of its grid.
/// </summary>
public class AcTreasUIHuntEnter : ComponentBase
{
    public void Init()
    {
        gameObject.SetActive(true);
        UIGrid grid = gameObject.GetComponentInChildren<UIGrid>(true);
        Transform parent = grid != null ? grid.transform : transform;
        List<int> ids = new List<int>(DataInstance<Tab_ActivityAncientSealSearch>.Instance.GetData().Keys);
        // Sorted ascending, as AcTreasureHuntDataList sorts its hunt ids, so entry i stands for
        // hunt index i + 1.
        ids.Sort();
        for (int i = 0; i < ids.Count; i++)
        {
            GameObject go;
            if (i < parent.childCount)
            {
                go = parent.GetChild(i).gameObject;
            }
            else if (parent.childCount > 0)
            {
                go = NGUITools.AddChild(parent.gameObject, parent.GetChild(0).gameObject);
            }
            else
            {
                // With no child to clone, no entries are made.
                break;
            }
            go.SetActive(true);
            CheckAndAddComp<AcTreasUIHuntEnterItem>(go).Init(ids[i]);
        }
        // Hides the spare children, e.g. 5 children and 3 ids hide children 3 and 4.
        for (int i = ids.Count; i < parent.childCount; i++)
        {
            parent.GetChild(i).gameObject.SetActive(false);
        }
        if (grid != null)
        {
            grid.Reposition();
        }
    }
}
