using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// Plays the table effects (Tab_Effect) of one model: each effect is loaded through the asset
/// bundle manager and attached to the model's object, and is kept by its effect id so it can be
/// stopped again. While IsShowEffect is off (effects hidden by the display settings) nothing
/// new is played.
/// </summary>
public class EffectLogic : ComponentBase
{
    public bool IsShowEffect = true;
    /// <summary>The model is talking to the player (the NPC of a dialogue).</summary>
    public bool IsChating = false;
    /// <summary>The model is a UI model, not an object in the scene.</summary>
    public bool bUIModel = false;

    private GameObject m_AttachObj;
    private int m_CharModelId = -1;
    private readonly Dictionary<int, List<GameObject>> m_Playing = new Dictionary<int, List<GameObject>>();
    private readonly HashSet<int> m_Wanted = new HashSet<int>();

    public void InitEffect(GameObject attachObj, int nCharModelId)
    {
        m_AttachObj = attachObj;
        m_CharModelId = nCharModelId;
    }

    private GameObject AttachObj
    {
        get { return m_AttachObj != null ? m_AttachObj : gameObject; }
    }

    public void PlayEffect(int nEffectId, EffectLoadTask.PlayEffectDelegate delPlayEffect = null, object param = null, float fScale = 1f)
    {
        if (!IsShowEffect)
        {
            return;
        }
        Tab_Effect row = DataInstance<Tab_Effect>.Instance.GetDataById(nEffectId);
        if (row == null || AttachObj == null)
        {
            return;
        }
        m_Wanted.Add(nEffectId);
        GameManager.gameManager.ABManager.AddLoadTask(new EffectLoadTask(row.Path, AttachObj, nEffectId, delPlayEffect, param,
            (int)(row.DelayTime * 1000f), row.Duration * 1000, OnEffectLoad, AttachObj, fScale));
    }

    private void OnEffectLoad(EffectLoadTask task)
    {
        if (task.InstGO == null)
        {
            return;
        }
        // Stopped while it was loading: it is not kept.
        if (!m_Wanted.Contains(task.m_EffectKey))
        {
            Object.Destroy(task.InstGO);
            return;
        }
        if (task.m_Param is float scale && scale != 1f)
        {
            task.InstGO.transform.localScale = task.InstGO.transform.localScale * scale;
        }
        List<GameObject> list;
        if (!m_Playing.TryGetValue(task.m_EffectKey, out list))
        {
            list = new List<GameObject>();
            m_Playing[task.m_EffectKey] = list;
        }
        list.Add(task.InstGO);
    }

    /// <summary>Stops the effect: every copy when bStopAll, else the newest one.</summary>
    public void StopEffect(int nEffectId, bool bStopAll = true, bool bImmediate = true)
    {
        List<GameObject> list;
        if (!m_Playing.TryGetValue(nEffectId, out list))
        {
            m_Wanted.Remove(nEffectId);
            return;
        }
        if (bStopAll || list.Count <= 1)
        {
            for (int i = 0; i < list.Count; i++)
            {
                DestroyEffectObj(list[i], bImmediate);
            }
            list.Clear();
            m_Playing.Remove(nEffectId);
            m_Wanted.Remove(nEffectId);
        }
        else
        {
            DestroyEffectObj(list[list.Count - 1], bImmediate);
            list.RemoveAt(list.Count - 1);
        }
    }

    private static void DestroyEffectObj(GameObject go, bool bImmediate)
    {
        if (go == null)
        {
            return;
        }
        if (bImmediate)
        {
            Object.DestroyImmediate(go);
        }
        else
        {
            Object.Destroy(go);
        }
    }

    public void ClearEffect()
    {
        foreach (KeyValuePair<int, List<GameObject>> pair in m_Playing)
        {
            for (int i = 0; i < pair.Value.Count; i++)
            {
                DestroyEffectObj(pair.Value[i], true);
            }
        }
        m_Playing.Clear();
        m_Wanted.Clear();
    }

    /// <summary>
    /// The FXController of a playing copy of the effect: the copy at nIndex, or the first one
    /// (nIndex -1); with vParent given, only a copy under that object counts.
    /// </summary>
    public FXController GetTargetEffectIdFx(int nEffectId, int nIndex, GameObject vParent)
    {
        List<GameObject> list;
        if (!m_Playing.TryGetValue(nEffectId, out list))
        {
            return null;
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (nIndex >= 0 && i != nIndex) continue;
            GameObject go = list[i];
            if (go == null) continue;
            if (vParent != null && !go.transform.IsChildOf(vParent.transform)) continue;
            FXController fx = go.GetComponent<FXController>();
            if (fx != null)
            {
                return fx;
            }
        }
        return null;
    }

    public override void OnDestroy()
    {
        ClearEffect();
    }
}
