using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_QianKunDuoBaoBase (Resources/Tables/Tab_QianKunDuoBaoBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_QianKunDuoBaoBase : ITableData
    {
        public int Id;
        public int MenPai;
        public List<int> RewItemListList = new List<int>();
        public List<int> RewItemNumList = new List<int>();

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
            RewItemNumList = DataProvider.ToIntList(cells, 3);
        }
    }
}
