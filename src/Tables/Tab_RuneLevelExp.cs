using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RuneLevelExp (Resources/Tables/Tab_RuneLevelExp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RuneLevelExp : ITableData
    {
        public int Id;
        public List<int> QualityList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            QualityList = DataProvider.ToIntList(cells, 1);
        }
    }
}
