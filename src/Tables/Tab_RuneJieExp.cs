using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RuneJieExp (Resources/Tables/Tab_RuneJieExp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RuneJieExp : ITableData
    {
        public int Id;
        public int ItemNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ItemNum = DataProvider.ToInt(cells, 1);
        }
    }
}
