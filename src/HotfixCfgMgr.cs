using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The hotfix configuration that the start reads before the tables (the main server's start time
/// and other switches). The CDN copy is the file HotfixCfg.txt: its local copy is looked for in
/// the persistent data folder, then in the streaming assets; each line is "key=value" (a tab may
/// stand for "="). Without a file the configuration is empty. IsInit turns true once the read is
/// done, whether or not a file was found, so the start never waits for ever.
/// </summary>
public class HotfixCfgMgr
{
    public const string CfgFileName = "HotfixCfg.txt";
    public const string KeyMainSvrTime = "MainSvrTime";

    private static HotfixCfgMgr m_Instance = null;
    public static HotfixCfgMgr Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new HotfixCfgMgr();
            }
            return m_Instance;
        }
    }

    private Dictionary<string, string> m_Cfg = new Dictionary<string, string>();
    private bool m_bInit = false;

    public bool IsInit()
    {
        return m_bInit;
    }

    public void GetHotfixCfgFromCDN()
    {
        m_Cfg.Clear();
        string[] paths = new string[]
        {
            Path.Combine(Application.persistentDataPath, CfgFileName),
            Path.Combine(Application.streamingAssetsPath, CfgFileName),
        };
        for (int i = 0; i < paths.Length; i++)
        {
            if (File.Exists(paths[i]))
            {
                Parse(File.ReadAllText(paths[i]));
                break;
            }
        }
        m_bInit = true;
    }

    private void Parse(string text)
    {
        string[] lines = text.Split('\n');
        for (int i = 0; i < lines.Length; i++)
        {
            string line = lines[i].Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            int sep = line.IndexOf('=');
            if (sep < 0)
            {
                sep = line.IndexOf('\t');
            }
            if (sep <= 0)
            {
                continue;
            }
            m_Cfg[line.Substring(0, sep).Trim()] = line.Substring(sep + 1).Trim();
        }
    }

    public string GetCfg(string key)
    {
        string value;
        return m_Cfg.TryGetValue(key, out value) ? value : string.Empty;
    }

    public string GetMainSvrTime()
    {
        return GetCfg(KeyMainSvrTime);
    }
}
