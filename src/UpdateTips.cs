using System.Collections.Generic;
using Shark;

/// <summary>
/// The texts the update and loading screen shows before the game tables load, from the table file
/// UpdateTips (one "id, tab, text" a line). Ids from 10000 on are the hints shown in turn under the
/// progress bar. A missing text shows as its id.
/// </summary>
public class UpdateTips
{
    public const int HintIdStart = 10000;

    private static Dictionary<int, string> m_Tips = null;
    private static List<string> m_Hints = new List<string>();
    private static int m_NextHint = 0;

    private static void Load()
    {
        if (m_Tips != null)
        {
            return;
        }
        m_Tips = new Dictionary<int, string>();
        string text = DataProvider.ReadTableText("UpdateTips");
        if (text == null)
        {
            return;
        }
        foreach (string line in text.Split('\n'))
        {
            string[] cells = line.TrimEnd('\r').Split('\t');
            int id;
            if (cells.Length < 2 || !int.TryParse(cells[0], out id))
            {
                continue;
            }
            m_Tips[id] = cells[1].Replace("\\n", "\n");
            if (id >= HintIdStart)
            {
                m_Hints.Add(m_Tips[id]);
            }
        }
    }

    public static string GetTipByID(int id)
    {
        Load();
        string tip;
        return m_Tips.TryGetValue(id, out tip) ? tip : id.ToString();
    }

    /// <summary>
    /// The next hint, or "" when there are none.
    /// </summary>
    public static string GetTips()
    {
        Load();
        if (m_Hints.Count == 0)
        {
            return "";
        }
        string hint = m_Hints[m_NextHint % m_Hints.Count];
        m_NextHint++;
        return hint;
    }
}
