using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ChatWordExpression (Resources/Tables/Tab_ChatWordExpression.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ChatWordExpression : ITableData
    {
        public int Id;
        public List<string> ContentList = new List<string>();
        public string Name = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ContentList = DataProvider.ToStrList(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
        }
    }
}
