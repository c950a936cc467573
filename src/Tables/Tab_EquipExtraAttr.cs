using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipExtraAttr (Resources/Tables/Tab_EquipExtraAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipExtraAttr : ITableData
    {
        public int Id;
        public List<int> AttrList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrList = DataProvider.ToIntList(cells, 1);
        }
    }
}
