using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_KaiFuPaiHang (Resources/Tables/Tab_KaiFuPaiHang.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_KaiFuPaiHang : ITableData
    {
        public int Id;
        public int OpenDay;
        public List<int> TypeList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            OpenDay = DataProvider.ToInt(cells, 1);
            TypeList = DataProvider.ToIntList(cells, 2);
        }
    }
}
