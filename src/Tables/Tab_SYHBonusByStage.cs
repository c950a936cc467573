/*
 * Represents a Tab_SYHBonusByStage row. Load splits the line on tabs, reads the key and MenPaiNum
 * as ints and three columns as int lists, and GetId returns the key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHBonusByStage (Resources/Tables/Tab_SYHBonusByStage.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHBonusByStage : ITableData
    {
        public int Id;
        public List<int> ItemIDList = new List<int>();
        public List<int> ItemNumList = new List<int>();
        public List<int> MenPaiAwardList = new List<int>();
        public int MenPaiNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Columns 1 to 3 each become their own list; nothing here checks that their lengths
            // match.
            ItemIDList = DataProvider.ToIntList(cells, 1);
            ItemNumList = DataProvider.ToIntList(cells, 2);
            MenPaiAwardList = DataProvider.ToIntList(cells, 3);
            MenPaiNum = DataProvider.ToInt(cells, 4);
        }
    }
}
