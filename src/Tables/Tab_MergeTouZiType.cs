using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MergeTouZiType (Resources/Tables/Tab_MergeTouZiType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MergeTouZiType : ITableData
    {
        public int ID;
        public int MoneyConsum;
        public int MoneyNum;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            MoneyConsum = DataProvider.ToInt(cells, 1);
            MoneyNum = DataProvider.ToInt(cells, 2);
        }
    }
}
