/*
 * Reads one tab-separated line into a row keyed by Id. The row holds one atlas number and one icon
 * string for the Men columns, and the same pair for the Women columns.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CommonItemDataAboutSex (Resources/Tables/Tab_CommonItemDataAboutSex.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CommonItemDataAboutSex : ITableData
    {
        public int Id;
        public int MenAtlasName;
        public string MenIcon = "";
        public int WomenAtlasName;
        public string WomenIcon = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // The columns alternate atlas then icon: the Men pair is in cells 1 and 2, and the
            // Women pair in cells 3 and 4.
            MenAtlasName = DataProvider.ToInt(cells, 1);
            MenIcon = DataProvider.ToStr(cells, 2);
            WomenAtlasName = DataProvider.ToInt(cells, 3);
            WomenIcon = DataProvider.ToStr(cells, 4);
        }
    }
}
