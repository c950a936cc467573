/*
 * Parses one tab-separated line of Tab_XianYuZhiYiBase into plain fields, each read by
 * DataProvider from a fixed column index; GetId exposes Id as the lookup key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XianYuZhiYiBase (Resources/Tables/Tab_XianYuZhiYiBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XianYuZhiYiBase : ITableData
    {
        public int Id;
        public int DescId;
        /// <summary>
        /// Starts as an empty string rather than null, so a row that was never loaded still has a
        /// usable string.
        /// </summary>
        public string IconName = "";
        public int ModelId;
        public string Name = "";
        public int UnLockModelId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DescId = DataProvider.ToInt(cells, 1);
            IconName = DataProvider.ToStr(cells, 2);
            ModelId = DataProvider.ToInt(cells, 3);
            Name = DataProvider.ToStr(cells, 4);
            UnLockModelId = DataProvider.ToInt(cells, 5);
        }
    }
}
