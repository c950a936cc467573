/*
 * Reads one Tab_Ladder row into fields by fixed cell index. The key field is named ID rather than
 * Id, and GetId returns it for ITableData. Three columns are strings (Name, RankBg and RankIcon)
 * and the rest are integers.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_Ladder (Resources/Tables/Tab_Ladder.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_Ladder : ITableData
    {
        public int ID;
        public int DIdShenQi;
        public int DescStrId;
        public int JiFen;
        public string Name = "";
        public string RankBg = "";
        public string RankIcon = "";
        public int SIdShenQi;
        public int ShenQiLevel;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            // Column 0 feeds ID. A column inserted anywhere in the file moves every later index
            // below, so new columns are easiest to add after cell 8.
            ID = DataProvider.ToInt(cells, 0);
            DIdShenQi = DataProvider.ToInt(cells, 1);
            DescStrId = DataProvider.ToInt(cells, 2);
            JiFen = DataProvider.ToInt(cells, 3);
            Name = DataProvider.ToStr(cells, 4);
            RankBg = DataProvider.ToStr(cells, 5);
            RankIcon = DataProvider.ToStr(cells, 6);
            SIdShenQi = DataProvider.ToInt(cells, 7);
            ShenQiLevel = DataProvider.ToInt(cells, 8);
        }
    }
}
