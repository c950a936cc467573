using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HunJiangRongLian (Resources/Tables/Tab_HunJiangRongLian.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HunJiangRongLian : ITableData
    {
        public int Id;
        public string Name = "";
        public string Tip = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Name = DataProvider.ToStr(cells, 1);
            Tip = DataProvider.ToStr(cells, 2);
        }
    }
}
