using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A model in the destiny scene (a blood pillar and its like): the effects put on it by path, its
/// fill progress (0 to 1) and whether its blood is unlocked (the "Unlock" child shown).
/// </summary>
public class DestinyGameObjectItem
{
    public GameObject gameObject;
    public float Progress = 0f;
    public bool IsBloodUnlocked = false;

    private Dictionary<string, GameObject> m_Effects = new Dictionary<string, GameObject>();

    public DestinyGameObjectItem(GameObject go)
    {
        gameObject = go;
    }

    /// <summary>Puts the effect at path on the model once; bLoop keeps it until removed.</summary>
    public void CreateEffect(string path, bool bLoop)
    {
        if (gameObject == null || m_Effects.ContainsKey(path))
        {
            return;
        }
        GameObject holder = new GameObject(path);
        holder.transform.parent = gameObject.transform;
        holder.transform.localPosition = Vector3.zero;
        m_Effects[path] = holder;
        EffectManager.Instance.CreateEffect(path, holder, 0, path, bLoop ? -1 : 5000);
    }

    public void RemoveEffect(string path)
    {
        GameObject holder;
        if (m_Effects.TryGetValue(path, out holder))
        {
            m_Effects.Remove(path);
            Object.Destroy(holder);
        }
    }

    public void SetProgress(float fProgress)
    {
        Progress = Mathf.Clamp01(fProgress);
    }

    public void UnlockBlood(bool bUnlock)
    {
        IsBloodUnlocked = bUnlock;
        if (gameObject != null)
        {
            Transform t = gameObject.transform.Find("Unlock");
            if (t != null)
            {
                t.gameObject.SetActive(bUnlock);
            }
        }
    }
}
