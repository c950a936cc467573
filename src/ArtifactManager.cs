/*
 * Groups every artifact table row's id under its Class number, so the rest of the code can list or
 * test artifacts by class. InitDic builds the map from the loaded table and has to run before the
 * lookups, which read the dictionary it creates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;

public class ArtifactManager : Singleton<ArtifactManager> 
{
    private Dictionary<int, List<int>> ArtifactDic;
    public void InitDic()
    {
        // Rebuilding from scratch means a second call drops the old map. Each class keeps table
        // order, and an id already listed under its class is not added again.
        ArtifactDic = new Dictionary<int, List<int>>();
        List<Tab_ArtifactBase> dataList = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        for (int i = 0; i < dataList.Count; i++)
        {
            int nClass = dataList[i].Class;
            List<int> model = new List<int>();
            if (ArtifactDic.ContainsKey(nClass) == false)
            {
                if (model.Contains(dataList[i].Id) == false)
                {
                    model.Add(dataList[i].Id);
                }
                ArtifactDic.Add(nClass, model);
            }
            else
            {
                if ((ArtifactDic[nClass].Contains(dataList[i].Id)) == false)
                {
                    ArtifactDic[nClass].Add(dataList[i].Id);
                }
            }           
        }
    }
    public List<int> GetArtifactListByClass(int nClass)
    {
        List<int> artifactList = new List<int>();
        if (ArtifactDic.ContainsKey(nClass))
        {
            // The caller gets the stored list itself, not a copy, so changes to it change the
            // manager's map; an unknown class gets a fresh empty list.
            artifactList = ArtifactDic[nClass];
        }
        return artifactList;
    }
    /// <summary>
    /// Returns null both when the id has no table row and when its class has no entry.
    /// </summary>
    public List<int> GetSameTypeArtifactListById(int nId)
    {
        Tab_ArtifactBase curData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (curData == null)
        {
            return null;
        }
        if (ArtifactDic.ContainsKey(curData.Class))
        {
            return ArtifactDic[curData.Class];
        }
      
        return null;
    }
    public bool HasThisClass(int nClass)
    {
        if (ArtifactDic.ContainsKey(nClass))
        {
            return true;
        }
        return false;
    }
    public int JumpIdForReturn = -1; 
}
