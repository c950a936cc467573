using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipCompoundTypeShenZhuang (Resources/Tables/Tab_EquipCompoundTypeShenZhuang.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipCompoundTypeShenZhuang : ITableData
    {
        public int Id;
        public int MenPai;
        public int Quality;
        public int StarNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            MenPai = DataProvider.ToInt(cells, 1);
            Quality = DataProvider.ToInt(cells, 2);
            StarNum = DataProvider.ToInt(cells, 3);
        }
    }
}
