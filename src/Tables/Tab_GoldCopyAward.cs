using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GoldCopyAward (Resources/Tables/Tab_GoldCopyAward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GoldCopyAward : ITableData
    {
        public int ID;
        public int ItemNum;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ItemNum = DataProvider.ToInt(cells, 1);
        }
    }
}
