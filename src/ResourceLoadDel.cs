/*
 * Every loader goes through LoadAsset, which serves Resources.Load results from a static cache
 * keyed by path. UI and model tasks get a named instance, while sound tasks get the raw clip. Each
 * loader then reports back, through UIManager or the task's callback, even when loading failed,
 * passing null in that case.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The script layer's loaders for the main layer's load tasks: each reads the task's asset and
/// hands the result to whoever asked (UI windows to UIManager).
/// </summary>
public class ResourceLoadDel
{
    /// <summary>
    /// Shared by all callers for the whole run; only non-null assets are stored, and Init empties
    /// it.
    /// </summary>
    private static Dictionary<string, Object> m_LoadedAssets = new Dictionary<string, Object>();

    public static void Init()
    {
        m_LoadedAssets.Clear();
    }

    public static Object LoadAsset(string path)
    {
        Object asset;
        // A cached entry that compares equal to null, as Unity treats a destroyed object, is
        // loaded again.
        if (!m_LoadedAssets.TryGetValue(path, out asset) || asset == null)
        {
            // A missing asset is not cached, so the next call tries Resources.Load again.
            asset = Resources.Load(path);
            if (asset != null)
            {
                m_LoadedAssets[path] = asset;
            }
        }
        return asset;
    }

    public static GameObject LoadInstance(string path)
    {
        GameObject prefab = LoadAsset(path) as GameObject;
        if (prefab == null)
        {
            LogModule.ErrorLog("ResourceLoadDel: no prefab at " + path);
            return null;
        }
        GameObject inst = Object.Instantiate(prefab);
        int slash = path.LastIndexOf('/');
        // The instance is named after the last path segment, replacing the "(Clone)" suffix
        // Instantiate adds: "UI/Main/BagPanel" gives "BagPanel".
        inst.name = slash >= 0 ? path.Substring(slash + 1) : path;
        return inst;
    }

    public static void OnLoadUI(UILoadTask task)
    {
        // UIManager is told even on failure, with InstGO left null.
        task.InstGO = LoadInstance(task.Path);
        UIManager.Instance().OnLoadUIFinish(task);
    }

    public static void OnLoadModel(CharModelLoadTask task)
    {
        GameObject inst = LoadInstance(task.Path);
        task.InstGO = inst;
        if (inst != null && task.m_objParent != null)
        {
            // Setting transform.parent keeps the world pose, so local position, rotation and scale
            // are reset to sit the model exactly on the parent.
            inst.transform.parent = task.m_objParent.transform;
            inst.transform.localPosition = Vector3.zero;
            inst.transform.localRotation = Quaternion.identity;
            inst.transform.localScale = Vector3.one;
        }
        if (task.m_delFun != null)
        {
            // Still called on failure, with a null name and instance.
            task.m_delFun(inst != null ? inst.name : null, inst, task.m_Param1, task.m_Param2, task.m_Param3);
        }
    }

    /// <summary>A story animation that has been loaded is shown and played.</summary>
    public static void OnLoadStoryAnimation(GameObject go)
    {
        if (go != null)
        {
            go.SetActive(true);
            Singleton<StoryManager>.Instance.OnStoryAnimationLoad(go);
        }
    }

    public static void OnLoadSound(SoundLoadtask task)
    {
        SoundClip clip = new SoundClip();
        clip.m_path = task.Path;
        // Audioclip is null if the path is missing or not audio; the clip is passed on anyway.
        clip.Audioclip = LoadAsset(task.Path) as AudioClip;
        SoundClipParam param = task.ClipParam as SoundClipParam;
        if (param != null)
        {
            clip.m_uID = param.m_clipID;
        }
        if (task.DelFun != null)
        {
            task.DelFun(clip, param);
        }
    }
}
