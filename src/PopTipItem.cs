/*
 * Copies every entry except -1 into a new list, keeping order and duplicates; a null input gives
 * an empty list, never null.
 */
using System.Collections.Generic;

/// <summary>
/// 获取途径弹出项。GetPathIdList：去掉表里的占位 -1，返回实际的获取途径编号。
/// </summary>
public class PopTipItem : ComponentBase
{
    public static List<int> GetPathIdList(List<int> vDataList)
    {
        List<int> list = new List<int>();
        if (vDataList == null)
        {
            return list;
        }
        for (int i = 0; i < vDataList.Count; i++)
        {
            if (vDataList[i] != -1)
            {
                list.Add(vDataList[i]);
            }
        }
        return list;
    }
}
