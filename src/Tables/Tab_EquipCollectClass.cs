using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipCollectClass (Resources/Tables/Tab_EquipCollectClass.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipCollectClass : ITableData
    {
        public int ID;
        public string Name = "";
        public List<int> SuitInfoIDList = new List<int>();
        public int UnLockLevel;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Name = DataProvider.ToStr(cells, 1);
            SuitInfoIDList = DataProvider.ToIntList(cells, 2);
            UnLockLevel = DataProvider.ToInt(cells, 3);
        }
    }
}
