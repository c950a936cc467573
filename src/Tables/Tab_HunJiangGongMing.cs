using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HunJiangGongMing (Resources/Tables/Tab_HunJiangGongMing.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HunJiangGongMing : ITableData
    {
        public int Id;
        public int Quality;
        public int StarCount;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Quality = DataProvider.ToInt(cells, 1);
            StarCount = DataProvider.ToInt(cells, 2);
        }
    }
}
