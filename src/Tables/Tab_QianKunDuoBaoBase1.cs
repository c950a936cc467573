using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_QianKunDuoBaoBase1 (Resources/Tables/Tab_QianKunDuoBaoBase1.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_QianKunDuoBaoBase1 : ITableData
    {
        public int Id;
        public int MenPai;
        public List<int> RewItemListList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            MenPai = DataProvider.ToInt(cells, 1);
            RewItemListList = DataProvider.ToIntList(cells, 2);
        }
    }
}
