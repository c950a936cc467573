using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TitleClass (Resources/Tables/Tab_TitleClass.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TitleClass : ITableData
    {
        public int Id;
        public string Name = "";
        public List<int> TitleIDList = new List<int>();
        public int TitleNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Name = DataProvider.ToStr(cells, 1);
            TitleIDList = DataProvider.ToIntList(cells, 2);
            TitleNum = DataProvider.ToInt(cells, 3);
        }
    }
}
