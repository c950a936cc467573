using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TipsEquipList (Resources/Tables/Tab_TipsEquipList.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TipsEquipList : ITableData
    {
        public int Id;
        public List<int> UseParamList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            UseParamList = DataProvider.ToIntList(cells, 1);
        }
    }
}
