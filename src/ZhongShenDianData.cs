using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// The ZhongShenDian temple ranking: the ranked players, the player's own entry and how often the
/// player entered. The ranking is asked for again once RefreshInterval seconds have passed.
/// </summary>
public class ZhongShenDianData
{
    public const float RefreshInterval = 60f;

    public static List<ZhongShenDianPlayerData> DataList = new List<ZhongShenDianPlayerData>();
    public static ZhongShenDianPlayerData MyData = null;
    public static int EnterCount = 0;
    private static float m_LastDataTime = -RefreshInterval;

    public void Init(List<ZhongShenDianPlayerData> rankList, int nEnterCount)
    {
        DataList = rankList ?? new List<ZhongShenDianPlayerData>();
        EnterCount = nEnterCount;
        MyData = null;
        var mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        for (int i = 0; i < DataList.Count && mainPlayer != null; i++)
        {
            if (DataList[i].CharGuid == mainPlayer.GUID)
            {
                MyData = DataList[i];
            }
        }
        m_LastDataTime = Time.realtimeSinceStartup;
    }

    public static bool CanRequestData()
    {
        return Time.realtimeSinceStartup - m_LastDataTime >= RefreshInterval;
    }

    public static ZhongShenDianPlayerData GetZhongShenDianDataByIndex(int nIndex)
    {
        return nIndex >= 0 && nIndex < DataList.Count ? DataList[nIndex] : null;
    }
}
