/*
 * Fills one Tab_HuanTelvarelBase row from a tab-separated line. Load reads a string list, three
 * strings and two ints by fixed position, and GetId returns the cell-0 integer.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HuanTelvarelBase (Resources/Tables/Tab_HuanTelvarelBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HuanTelvarelBase : ITableData
    {
        public int Id;
        public List<string> IconButtonList = new List<string>();
        public string Name = "";
        public string StoryInfo = "";
        public string StoryTitle = "";
        public int Type;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // IconButtonList holds strings, so it is read with ToStrList rather than ToIntList.
            IconButtonList = DataProvider.ToStrList(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
            StoryInfo = DataProvider.ToStr(cells, 3);
            StoryTitle = DataProvider.ToStr(cells, 4);
            // Type in cell 5 is the last column read, and any further cells are ignored.
            Type = DataProvider.ToInt(cells, 5);
        }
    }
}
