using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenZhiTelvarelBase (Resources/Tables/Tab_ShenZhiTelvarelBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenZhiTelvarelBase : ITableData
    {
        public int ID;
        public string Icon = "";
        public int MaxLevel;
        public string Name = "";
        public int Position;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Icon = DataProvider.ToStr(cells, 1);
            MaxLevel = DataProvider.ToInt(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
            Position = DataProvider.ToInt(cells, 4);
        }
    }
}
