using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// All rows of one table, keyed by Id. The first use reads Resources/Tables/&lt;T&gt;.txt (a table with
    /// no file stays empty); Load adds the rows of a table text: the first line names the columns,
    /// blank lines and lines starting with '#' are skipped, a later row replaces an earlier one with
    /// the same Id.
    /// </summary>
    public class DataInstance<T> where T : class, ITableData, new()
    {
        private static DataInstance<T> m_Instance;

        public static DataInstance<T> Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new DataInstance<T>();
                    m_Instance.Load(DataProvider.ReadTableText(typeof(T).Name));
                }
                return m_Instance;
            }
        }

        private Dictionary<int, T> m_Data = new Dictionary<int, T>();
        private List<T> m_List = new List<T>();

        /// <summary>
        /// The rows in file order. Rebuilt when the dictionary that GetData returns was changed by
        /// its caller (HotFixStart clears it before loading another server list).
        /// </summary>
        public List<T> ListData
        {
            get
            {
                if (m_List.Count != m_Data.Count)
                {
                    m_List = new List<T>(m_Data.Values);
                }
                return m_List;
            }
        }

        public Dictionary<int, T> GetData()
        {
            return m_Data;
        }

        public T GetDataById(int id)
        {
            T data;
            if (!m_Data.TryGetValue(id, out data))
            {
                DataProvider.OnNoData(typeof(T).Name, id);
            }
            return data;
        }

        public void Load(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            string[] lines = DataProvider.ExpandSettings(text).Split('\n');
            for (int i = 1; i < lines.Length; i++)
            {
                string line = lines[i].TrimEnd('\r');
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                T data = new T();
                data.Load(line);
                m_Data[data.GetId()] = data;
            }
            m_List = new List<T>(m_Data.Values);
        }
    }
}
