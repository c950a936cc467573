/*
 * Reads one tab-separated line of nine columns into a row keyed by ID. All columns are integers
 * except the IsBind flag.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CopySceneShop (Resources/Tables/Tab_CopySceneShop.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CopySceneShop : ITableData
    {
        public int ID;
        public int AwardItemId;
        public int Component;
        public int ConsumItemId;
        public int ConsumNum;
        public bool IsBind;
        public int JieLvl;
        public int LevelLimit;
        public int Score;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // AwardItemId comes before the consumed item and its count in cells 3 and 4. Load
            // stores all three as read and checks none of them.
            AwardItemId = DataProvider.ToInt(cells, 1);
            Component = DataProvider.ToInt(cells, 2);
            ConsumItemId = DataProvider.ToInt(cells, 3);
            ConsumNum = DataProvider.ToInt(cells, 4);
            IsBind = DataProvider.ToBool(cells, 5);
            JieLvl = DataProvider.ToInt(cells, 6);
            LevelLimit = DataProvider.ToInt(cells, 7);
            Score = DataProvider.ToInt(cells, 8);
        }
    }
}
