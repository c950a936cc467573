using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StrengthenSubClass (Resources/Tables/Tab_StrengthenSubClass.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StrengthenSubClass : ITableData
    {
        public int Id;
        public int FlagID;
        public List<int> MissionIDList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FlagID = DataProvider.ToInt(cells, 1);
            MissionIDList = DataProvider.ToIntList(cells, 2);
        }
    }
}
