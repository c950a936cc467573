/*
 * Reads one tab-separated line of Tab_XingHunItemBase into seven fields, one per column in the
 * order Load assigns them, and returns Id from GetId as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingHunItemBase (Resources/Tables/Tab_XingHunItemBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingHunItemBase : ITableData
    {
        public int Id;
        public int Component;
        public int Exp;
        public string Icon = "";
        public int MaxLevel;
        public string Name = "";
        public int Quality;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Every cell is addressed by its fixed index, 0 to 6, so the line needs its columns in
            // exactly this order.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Component = DataProvider.ToInt(cells, 1);
            Exp = DataProvider.ToInt(cells, 2);
            Icon = DataProvider.ToStr(cells, 3);
            MaxLevel = DataProvider.ToInt(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
            Quality = DataProvider.ToInt(cells, 6);
        }
    }
}
