using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipCollectSuit (Resources/Tables/Tab_EquipCollectSuit.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipCollectSuit : ITableData
    {
        public int Id;
        public List<int> AttrList = new List<int>();
        public List<int> AttrValueList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
        }
    }
}
