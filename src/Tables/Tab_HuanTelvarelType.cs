/*
 * Fills one Tab_HuanTelvarelType row from a tab-separated line. Load reads a string list, two
 * strings and an int by fixed cell index, and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HuanTelvarelType (Resources/Tables/Tab_HuanTelvarelType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HuanTelvarelType : ITableData
    {
        public int Id;
        public List<string> IconList = new List<string>();
        public string LeftEffect = "";
        public string Name = "";
        public int WorldId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // IconList is parsed with ToStrList, so its items stay strings.
            IconList = DataProvider.ToStrList(cells, 1);
            LeftEffect = DataProvider.ToStr(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
            WorldId = DataProvider.ToInt(cells, 4);
        }
    }
}
