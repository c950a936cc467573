using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_DiamondGongZhenEnum (Resources/Tables/Tab_DiamondGongZhenEnum.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_DiamondGongZhenEnum : ITableData
    {
        public int Id;
        public int ConditionCuilianLv;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ConditionCuilianLv = DataProvider.ToInt(cells, 1);
        }
    }
}
