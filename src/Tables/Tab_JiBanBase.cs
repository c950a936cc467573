using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiBanBase (Resources/Tables/Tab_JiBanBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiBanBase : ITableData
    {
        public int ID;
        public List<int> CardIDList = new List<int>();
        public int InitQuality;
        public string Name = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CardIDList = DataProvider.ToIntList(cells, 1);
            InitQuality = DataProvider.ToInt(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
        }
    }
}
