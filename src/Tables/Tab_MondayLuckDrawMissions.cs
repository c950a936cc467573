/*
 * Holds one parsed row of a seven-column tab-separated table whose cells are all integers: Load
 * reads them by position, and GetId returns the ID from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MondayLuckDrawMissions (Resources/Tables/Tab_MondayLuckDrawMissions.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MondayLuckDrawMissions : ITableData
    {
        public int ID;
        public int FunctionId;
        public int Param;
        public int RewardCount;
        public int StrId;
        public int TypeParam;
        public int UIInfoId;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // Split does not trim, so any spaces around a number reach DataProvider.ToInt
            // unchanged, and the conversion of each cell is left to ToInt.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            FunctionId = DataProvider.ToInt(cells, 1);
            Param = DataProvider.ToInt(cells, 2);
            RewardCount = DataProvider.ToInt(cells, 3);
            StrId = DataProvider.ToInt(cells, 4);
            TypeParam = DataProvider.ToInt(cells, 5);
            UIInfoId = DataProvider.ToInt(cells, 6);
        }
    }
}
