using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace GameFramework
{
    /// <summary>
    /// Loads the game's assets for the load tasks (UI windows, prefabs, sounds, story animations,
    /// effects, models) a few at a time each frame, as the bundle loader would: each task's asset
    /// is loaded by its Path, an instance is made and handed to the task. At most _requestRemain
    /// tasks are served a frame (MAX_REQUEST by default); PreLoadTask only warms the asset. A DLL task
    /// gets the bytes of the script layer.
    /// </summary>
    public class AssetBundleManager : MonoBehaviour
    {
        public delegate void LoadAssetCompleteHandler(AssetBundleInfo info);
        public delegate void LoaderCompleteHandler(AssetBundleLoader info);
        public delegate void LoadProgressHandler(AssetBundleLoadProgress progress);

        public static int MAX_REQUEST = 5;

        private static AssetBundleManager m_Instance = null;
        public static AssetBundleManager Instance
        {
            get { return m_Instance; }
        }

        public int _requestRemain = MAX_REQUEST;
        public bool UseJGGame = false;
        public bool IsABFromCDN = false;
        public bool IsABMod = false;
        public AssetBundlePathResolver pathResolver = new AssetBundlePathResolver();

        private Queue<LoadTask> m_TaskQueue = new Queue<LoadTask>();
        private Dictionary<string, AssetBundleInfo> m_Bundles = new Dictionary<string, AssetBundleInfo>();
        private List<AssetBundleLoader> m_Loaders = new List<AssetBundleLoader>();
        private byte[] m_DepInfo = null;
        private bool m_bInited = false;

        public bool isCurrentLoading
        {
            get { return m_TaskQueue.Count > 0; }
        }

        public bool IsInited
        {
            get { return m_bInited; }
        }

        void Awake()
        {
            m_Instance = this;
        }

        /// <summary>Ready to load: reads the dependency info if there is one, then calls back.</summary>
        public void Init(Action callback)
        {
            m_bInited = true;
            if (callback != null)
            {
                callback();
            }
        }

        public void LoadDepInfo(System.IO.Stream stream, Action callback)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                stream.CopyTo(ms);
                LoadDepInfo(ms.ToArray(), callback);
            }
        }

        public void LoadDepInfo(string filePath, Action callback)
        {
            LoadDepInfo(System.IO.File.Exists(filePath) ? System.IO.File.ReadAllBytes(filePath) : new byte[0], callback);
        }

        public void LoadDepInfo(byte[] data, Action callback)
        {
            m_DepInfo = data;
            Init(callback);
        }

        /// <summary>Loads the client's own resources before the package check (none are shipped apart).</summary>
        public IEnumerator LoadClientRes()
        {
            yield return null;
        }

        /// <summary>True for an asset that ships inside the package rather than as a download.</summary>
        public bool IsPackAsset(string assetPath)
        {
            return !string.IsNullOrEmpty(assetPath) && Resources.Load(assetPath) != null;
        }

        public void AddLoadTask(LoadTask task)
        {
            if (task == null)
            {
                return;
            }
            m_TaskQueue.Enqueue(task);
        }

        /// <summary>Loads the task's asset ahead of use, without making an instance or calling back.</summary>
        public void PreLoadTask(LoadTask task)
        {
            if (task != null)
            {
                GetBundle(task.Path);
            }
        }

        /// <summary>Gives back an instance made for a task.</summary>
        public void Recycle(GameObject loadObject)
        {
            if (loadObject != null)
            {
                Destroy(loadObject);
            }
        }

        public void RemoveLoader(AssetBundleLoader loader, bool isASyncRemove)
        {
            if (loader == null)
            {
                return;
            }
            m_Loaders.Remove(loader);
            loader.Release();
        }

        void Update()
        {
            int nServed = 0;
            while (m_TaskQueue.Count > 0 && nServed < System.Math.Max(1, _requestRemain))
            {
                LoadTask task = m_TaskQueue.Dequeue();
                ExecuteTask(task);
                nServed++;
            }
        }

        private AssetBundleInfo GetBundle(string path)
        {
            string key = path ?? string.Empty;
            AssetBundleInfo info;
            if (!m_Bundles.TryGetValue(key, out info) || info.isUnloaded)
            {
                info = new AssetBundleInfo(key, Resources.Load(key));
                info.onUnloaded = OnBundleUnloaded;
                m_Bundles[key] = info;
            }
            return info;
        }

        private void OnBundleUnloaded(AssetBundleInfo abi)
        {
            m_Bundles.Remove(abi.bundleName);
        }

        private void ExecuteTask(LoadTask task)
        {
            AssetBundleInfo info = GetBundle(task.Path);
            AssetBundleLoader loader = new AssetBundleLoader(task.Path);
            info.Retain();
            loader.bundleInfo = info;
            loader.isComplete = true;
            task.ABLoader = loader;

            // The script layer's loaders (UI, models, textures, sounds) make their own
            // instance; prefab, effect and story animation tasks get one made here.
            if (task is UILoadTask)
            {
                ((UILoadTask)task).Execute();
            }
            else if (task is CharModelLoadTask)
            {
                ((CharModelLoadTask)task).Execute();
            }
            else if (task is TexutrueLoadTask)
            {
                ((TexutrueLoadTask)task).Execute();
            }
            else if (task is SoundLoadtask)
            {
                if (SoundLoadtask._actExecute != null) SoundLoadtask._actExecute((SoundLoadtask)task);
            }
            else if (task is DllLoadTask)
            {
                // The script layer is built into this assembly: its file stands as dll/hotfix.dll.
                ((DllLoadTask)task).OnLoadFinish(System.IO.File.ReadAllBytes(typeof(DllLoadTask).Assembly.Location));
            }
            else
            {
                GameObject prefab = info.mainObject as GameObject;
                GameObject inst = prefab != null ? (GameObject)Instantiate(prefab) : null;
                if (task is PrefabLoadTask)
                {
                    ((PrefabLoadTask)task).OnLoadFinish(inst);
                }
                else if (task is EffectLoadTask)
                {
                    ((EffectLoadTask)task).OnLoadFinish(inst);
                }
                else
                {
                    task.InstGO = inst;
                    if (task is StoryAnimationLoadTask && StoryAnimationLoadTask._actExecute != null)
                    {
                        StoryAnimationLoadTask._actExecute(inst);
                    }
                }
            }
        }
    }
}
