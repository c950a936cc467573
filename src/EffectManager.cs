/*
 * Queues asset loads for visual effects through the game's asset-bundle manager, and keeps each
 * loaded instance as a UIEffectUnit that is ticked every frame until it expires or is removed. A
 * finished load reaches OnEffectLoad. That method raises sprite depths and either parents the
 * object at once or hides it for a delayed start. It then tags the unit with a group name taken
 * from the task parameter and adds it to the list. Update drives every unit, and it clears the
 * list when the active scene index changes. RemoveEffect and RemoveByGroupName end units early.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;


/// <summary>
/// 特效管理
/// </summary>
class EffectManager
{
    /// <summary>
    /// Created once when the type initializes, so Instance never returns null.
    /// </summary>
    private static EffectManager m_sInstance =new EffectManager();
    /// <summary>
    /// 单例
    /// </summary>
    public static EffectManager Instance
    {
        get
        {
            return m_sInstance;
        }
    }

    public static long MissionCompleteTime = -1;
    /// <summary>
    /// Returns silently for an unknown id. DelayTime keeps its fraction when converted to
    /// milliseconds (0.25 becomes 250), but Duration is cast to int first, so 2.7 becomes 2000. No
    /// group name or play delegate is given.
    /// </summary>
    public void CreateEffect(int nEffectId, GameObject vObjToAttach)
    {
        Shark.Tab_Effect row = Shark.DataInstance<Shark.Tab_Effect>.Instance.GetDataById(nEffectId);
        if (row == null)
        {
            return;
        }
        GameManager.gameManager.ABManager.AddLoadTask(
        new EffectLoadTask(row.Path, vObjToAttach, -1, null, null, (int)(row.DelayTime * 1000f), (int)(row.Duration) * 1000, new EffectLoadTask.OnEffectLoad(OnEffectLoad), vObjToAttach, null));
    }
    /// <summary>
    /// 创建通用特效接口
    /// </summary>
    /// <param name="strEffectPath">在eft目录下的相对路径</param>
    /// <param name="vObjToAttach">挂载的父节点</param>
    /// <param name="nDelayTime">毫秒</param>
    /// <param name="nDeleteTime">毫秒</param>
    public void CreateEffect(
        string strEffectPath,
        GameObject vObjToAttach,
        int nDelayTime = 0,
        string strGroupName = null,
        int nDeleteTime = 5000,
        EffectLoadTask.PlayEffectDelegate delPlayEffect = null,
        bool usePathCache = false)
    {
        // A cache miss builds the full path from the prefix, so "hit/fire" becomes
        // "Prefab/Effect/hit/fire".
        string path = string.Empty;
        mStrDict.TryGetValue(strEffectPath, out path);
        if (string.IsNullOrEmpty(path))
        {
            StringBuilder builder = MyStrBuilder.Get();
            builder.Append("Prefab/Effect/");
            builder.Append(strEffectPath);
            path = builder.ToString();
            MyStrBuilder.Recycle(builder);
            // The path is stored only when this caller opts in. Afterwards every call with the
            // same relative path hits the cache, whatever its own flag.
            if (usePathCache)
            {
                mStrDict.Add(strEffectPath, path);
            }

        }
        // Times stay in milliseconds here. OnEffectLoad turns them into seconds, and a negative
        // deletion time makes the effect play until removed.
        GameManager.gameManager.ABManager.AddLoadTask(
               new EffectLoadTask(path, vObjToAttach, -1, delPlayEffect, null, nDelayTime, nDeleteTime, new EffectLoadTask.OnEffectLoad(OnEffectLoad), vObjToAttach, strGroupName));
    }

    /// <summary>
    /// 特效放在哪个池里; 这里的特效不入池, 只按路径和分组创建
    /// </summary>
    public enum EffectPoolType
    {
        NGUIPool,
    }

    /// <summary>
    /// 特效相对物体的排序
    /// </summary>
    public enum SortingOrderType
    {
        BehindGameObject,
    }

    /// <summary>
    /// The pool type is ignored. This forwards with no delay and the default 5000 ms lifetime.
    /// </summary>
    public void CreateEffect(string strEffectPath, GameObject vObjToAttach, EffectPoolType ePoolType, string strGroupName)
    {
        CreateEffect(strEffectPath, vObjToAttach, 0, strGroupName);
    }

    /// <summary>
    /// 特效创建完后回调
    /// </summary>
    /// <param name="vTask"></param>
    private void OnEffectLoad(EffectLoadTask vTask)
    {
        // A failed load leaves nothing tracked.
        GameObject vEffect = vTask.InstGO;
        if (vEffect == null)
            return;
        // Every NGUI sprite in the effect is raised by 90 depth so it draws over widgets of lower
        // depth.
        UISprite[] sparites = vEffect.GetComponentsInChildren<UISprite>();
        for (int i = 0; i < sparites.Length; i++)
        {
            sparites[i].depth += 90;
        }
        UIEffectUnit vEffectUnt = new UIEffectUnit();
        // A zero or negative delay attaches and starts the effect now. 5000 ms becomes a 5 s
        // lifetime, while -1 ms becomes -0.001 s, which Init treats as infinite.
        if (vTask.m_DelayTime <= 0)
        {
            vEffect.transform.parent = vTask.m_ParentObj.transform;
            vEffect.transform.localScale = Vector3.one;
            vEffect.transform.localPosition = Vector3.zero;
            vEffect.transform.localRotation = Quaternion.identity;
            vEffectUnt.Init(vEffect, vTask.m_DeleteTime / 1000f);
        }
        else
        {
            // A delayed effect stays hidden until EffectUpdate finds its delay has passed and
            // attaches it.
            if (vEffect.activeSelf)
            {
                vEffect.SetActive(false);
            }
            vEffectUnt.Init(vEffect, vTask.m_ParentObj, vTask.m_DelayTime / 1000f, vTask.m_DeleteTime / 1000f);
        }
        // A parameter that is not a string gives a null group, which RemoveByGroupName never
        // matches.
        vEffectUnt.GroupName = vTask.m_Param as string;
        m_lstEffects.Add(vEffectUnt);
    }
    /// <summary>
    /// 特效列表
    /// </summary>
    private List<UIEffectUnit> m_lstEffects = new List<UIEffectUnit>();
    /// <summary>
    /// 根据路径缓存字典
    /// </summary>
    Dictionary<string, string> mStrDict = new Dictionary<string, string>();
    /// <summary>
    /// 上次加载的地图
    /// </summary>
    private int m_nLastLoadedLevel = -1;
    /// <summary>
    /// 更新
    /// </summary>
    public void Update()
    {
        // A scene change drops every tracked unit without destroying its object.
        if (m_nLastLoadedLevel != GameManager.gameManager.SceneHelper.GetCurActiveSceneIndex())
        {
            m_nLastLoadedLevel = GameManager.gameManager.SceneHelper.GetCurActiveSceneIndex();
            m_lstEffects.Clear();
        }
        float fTimeNow = Time.time;
        // Reverse order is needed because EffectUpdate may call RemoveEffect, which deletes the
        // current element.
        for (int i = m_lstEffects.Count - 1; i >= 0; i--)
        {
            m_lstEffects[i].EffectUpdate(this, fTimeNow);
        }
    }
    /// <summary>
    /// 通过Group删除
    /// </summary>
    /// <param name="strGroupName"></param>
    public void RemoveByGroupName(string strGroupName)
    {
        // Iterates backwards for the same reason as Update. strGroupName must not be null, since
        // Equals is called on it.
        for (int i = m_lstEffects.Count - 1; i >= 0; i--)
        {
            if (strGroupName.Equals(m_lstEffects[i].GroupName))
            {
                RemoveEffect(m_lstEffects[i]);
            }

        }
    }
    /// <summary>
    /// 删除特效
    /// </summary>
    public void RemoveEffect(UIEffectUnit vEffect)
    {
        // OnDestroy runs before the unit leaves the list. It destroys the object only for a
        // started unit.
        vEffect.OnDestroy();
        m_lstEffects.Remove(vEffect);
    }
}
