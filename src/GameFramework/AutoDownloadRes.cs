using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

namespace GameFramework
{
    /// <summary>
    /// Downloads the asset bundles of the CDN's resource list in the background while the game
    /// runs, at most MAX_REQ at a time, into the local bundle cache; and removes cached files
    /// the list no longer names. The list is a text file, one bundle path a line.
    /// </summary>
    public class AutoDownloadRes
    {
        private static AutoDownloadRes s_Inst;

        public static AutoDownloadRes Inst
        {
            get
            {
                if (s_Inst == null)
                {
                    s_Inst = new AutoDownloadRes();
                }
                return s_Inst;
            }
        }

        /// <summary>How many bundle downloads may run at once.</summary>
        public int MAX_REQ = 2;

        private readonly List<string> m_ResList = new List<string>();
        private bool m_HasList = false;
        private int m_Running = 0;

        /// <summary>The local folder of the downloaded bundles.</summary>
        public static string CacheRoot
        {
            get { return Path.Combine(Application.persistentDataPath, "AutoRes"); }
        }

        /// <summary>Fetches the resource list from the CDN and starts downloading what is not cached yet.</summary>
        public void DownResCfg(string cfgUrl)
        {
            StartCoroutineManager.inst.StartCoroutine(DownResCfgCo(cfgUrl));
        }

        private IEnumerator DownResCfgCo(string cfgUrl)
        {
            UnityWebRequest request = null;
            yield return DownloadHelper.GetCDNWWW(cfgUrl, r => request = r, true, true);
            if (request == null || !string.IsNullOrEmpty(request.error) || request.downloadHandler == null)
            {
                yield break;
            }
            m_ResList.Clear();
            string[] lines = request.downloadHandler.text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length > 0)
                {
                    m_ResList.Add(line);
                }
            }
            m_HasList = true;
            request.Dispose();

            string abRoot = URLConfig.Instance.GetCDNABPath();
            for (int i = 0; i < m_ResList.Count; i++)
            {
                string localPath = Path.Combine(CacheRoot, m_ResList[i]);
                if (File.Exists(localPath))
                {
                    continue;
                }
                while (m_Running >= Mathf.Max(1, MAX_REQ))
                {
                    yield return null;
                }
                StartCoroutineManager.inst.StartCoroutine(DownOneCo(abRoot + m_ResList[i], localPath));
            }
        }

        private IEnumerator DownOneCo(string url, string localPath)
        {
            m_Running++;
            UnityWebRequest request = null;
            yield return DownloadHelper.GetCDNWWW(url, r => request = r, false, true);
            if (request != null && string.IsNullOrEmpty(request.error) && request.downloadHandler != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(localPath));
                File.WriteAllBytes(localPath, request.downloadHandler.data);
            }
            if (request != null)
            {
                request.Dispose();
            }
            m_Running--;
        }

        /// <summary>Once the list is known, removes cached files that it no longer names.</summary>
        public IEnumerator CleanDirtyResCo()
        {
            while (!m_HasList)
            {
                yield return null;
                if (!Directory.Exists(CacheRoot))
                {
                    yield break;
                }
            }
            if (!Directory.Exists(CacheRoot))
            {
                yield break;
            }
            HashSet<string> keep = new HashSet<string>();
            for (int i = 0; i < m_ResList.Count; i++)
            {
                keep.Add(Path.GetFullPath(Path.Combine(CacheRoot, m_ResList[i])));
            }
            string[] files = Directory.GetFiles(CacheRoot, "*", SearchOption.AllDirectories);
            for (int i = 0; i < files.Length; i++)
            {
                if (!keep.Contains(Path.GetFullPath(files[i])))
                {
                    File.Delete(files[i]);
                }
                if (i % 50 == 49)
                {
                    yield return null;
                }
            }
        }
    }
}
