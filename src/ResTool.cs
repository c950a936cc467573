using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Counts the resources loaded by name and writes the counts to a file under persistentDataPath.
/// </summary>
public class ResTool
{
    private static Dictionary<string, int> m_Records = new Dictionary<string, int>();

    public static void RecordRes(string name)
    {
        int count;
        m_Records.TryGetValue(name, out count);
        m_Records[name] = count + 1;
    }

    public static void FlushResToFile()
    {
        List<string> lines = new List<string>();
        foreach (var pair in m_Records)
        {
            lines.Add(pair.Key + "\t" + pair.Value);
        }
        File.WriteAllLines(Path.Combine(Application.persistentDataPath, "ResRecord.txt"), lines);
    }
}
