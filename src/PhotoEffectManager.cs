/*
 * Keeps, for each photo effect type, the list of effect ids from the table and the id currently
 * cached as chosen, where -1 means nothing is chosen. Init must run before lookups: it seeds the
 * cached id of types 1 to 4 with -1 and builds the id lists from Tab_PhotoTabEffect. Callers read
 * the lists through GetEffectListId and the cache through the Get and Set pair.
 */
using System.Collections.Generic;

public class PhotoEffectManager : Singleton<PhotoEffectManager>
{
    public static int InvaildID = 9999;

    #region 變數

    private Dictionary<PhotoEffectType, int> effectDic = new Dictionary<PhotoEffectType, int>();
    private Dictionary<PhotoEffectType, List<int>> photoDic = new Dictionary<PhotoEffectType, List<int>>();
    
    #endregion
    public PhotoEffectManager()
    {
        Reset();
    }

    public void Reset()
    {
        // Resets only the types that have an id list. In the constructor photoDic is still empty,
        // so nothing changes. After Init, this can also add cache entries for table types outside
        // 1 to 4.
        var enumerator = photoDic.Keys.GetEnumerator();
        while (enumerator.MoveNext())
        {
            effectDic[enumerator.Current] = -1;
        }
    }

    public void Init()
    {
        InitCaheEffectDic();
        InitDic();
    }

    #region 緩存濾鏡的用的方法
    /// <summary>
    /// 初始化緩存濾鏡類型的字典
    /// </summary>
    private void InitCaheEffectDic()
    {
        // Types 1 to 4 are cast straight from ints. Entries already present keep their current
        // value.
        for (int i = 1; i <= 4; i++)
        {
            if (!effectDic.ContainsKey((PhotoEffectType) i))
                effectDic.Add((PhotoEffectType) i, -1);
        }
    }

    #endregion

    /// <summary>
    /// 初始化类型濾鏡圖片的id對表
    /// </summary>
    private void InitDic()
    {
        var photoEffectList = Shark.DataInstance<Shark.Tab_PhotoTabEffect>.Instance.ListData;
        for (int i = 0; i < photoEffectList.Count; i++)
        {
            PhotoEffectType type = (PhotoEffectType)photoEffectList[i].ID;
            var idList = photoEffectList[i].PhotoEffectIdList;
            var resultList = MyListPool<int>.Get();
            for (int j = 0; j < idList.Count; j++)
            {
                // Entries of -1 are dropped: an id list [3, -1, 5] becomes [3, 5].
                if( -1 == idList[j]) continue;
                resultList.Add(idList[j]);
            }
            if (!photoDic.ContainsKey(type))
            {
                photoDic.Add((PhotoEffectType)photoEffectList[i].ID, resultList);
            }
            else
            {
                // Running Init again returns the previous list to the pool, so a list obtained
                // from GetEffectListId before that call goes back to the pool.
                var oldList = photoDic[type];
                MyListPool<int>.Recycle(oldList);
                photoDic[type] = resultList;
            }
        }
    }

    public List<int> GetEffectListId(PhotoEffectType curEffectType)
    {
        if(photoDic.ContainsKey(curEffectType))
        {
            return photoDic[curEffectType];
        }

        return null;
    }

    /// <summary>
    /// 設置緩存的濾鏡id
    /// </summary>
    public void SetCaheEffectID(PhotoEffectType curEffectType, int photoEffectId)
    {
        // An unknown type is ignored, so calls made before Init seeds the dictionary change
        // nothing.
        if(effectDic.ContainsKey(curEffectType))
        {
            effectDic[curEffectType] = photoEffectId;
        }
    }
    /// <summary>
    /// 獲取緩存的濾鏡 id
    /// </summary>
    public int GetCaheEffectID(PhotoEffectType curEffectType)
    {
        // An unknown type also yields -1, the same as a type with no choice.
        int cacheEffectId = -1;
        if(effectDic.TryGetValue(curEffectType,out cacheEffectId))
        {
            return cacheEffectId;
        }
        else 
        {
            return -1;
        }
    }
}
