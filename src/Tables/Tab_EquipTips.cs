using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipTips (Resources/Tables/Tab_EquipTips.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipTips : ITableData
    {
        public static DataInstance<Tab_EquipTips> Instance
        {
            get { return DataInstance<Tab_EquipTips>.Instance; }
        }

        public int Id;
        public List<int> AttrValueList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrValueList = DataProvider.ToIntList(cells, 1);
        }
    }
}
