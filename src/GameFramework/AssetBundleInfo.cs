using UnityEngine;

namespace GameFramework
{
    /// <summary>
    /// A loaded bundle: its name and the asset it holds, with a reference count; when the last
    /// reference is released the bundle is unloaded and onUnloaded is told.
    /// </summary>
    public class AssetBundleInfo
    {
        public delegate void OnUnloadedHandler(AssetBundleInfo abi);

        public string bundleName;
        public Object mainObject { get; private set; }
        public OnUnloadedHandler onUnloaded;
        public bool isUnloaded = false;
        /// <summary>Seconds the bundle stays loaded after its last use.</summary>
        public float minLifeTime = 5f;
        /// <summary>The bundles this one depends on.</summary>
        public System.Collections.Generic.List<AssetBundleInfo> children = new System.Collections.Generic.List<AssetBundleInfo>();

        private int m_RefCount = 0;

        public AssetBundleInfo(string name, Object asset)
        {
            bundleName = name;
            mainObject = asset;
        }

        /// <summary>After a preload, lets the dependencies go after fLifeTime seconds too.</summary>
        public void ResetChildLifeTimeAfterPreload(float fLifeTime)
        {
            for (int i = 0; i < children.Count; i++)
            {
                children[i].minLifeTime = fLifeTime;
            }
        }

        public void Retain()
        {
            m_RefCount++;
        }

        public void Release()
        {
            m_RefCount--;
            if (m_RefCount <= 0 && !isUnloaded)
            {
                isUnloaded = true;
                mainObject = null;
                if (onUnloaded != null)
                {
                    onUnloaded(this);
                }
            }
        }
    }
}
