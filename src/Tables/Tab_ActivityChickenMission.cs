/*
 * Fills one row of six columns from a tab-separated line: integer ids and counts, one TaskName
 * string and a final integer limit. GetId then exposes Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ActivityChickenMission (Resources/Tables/Tab_ActivityChickenMission.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ActivityChickenMission : ITableData
    {
        public int Id;
        public int DicId;
        public int ItemId;
        public int ItemNum;
        public string TaskName = "";
        /// <summary>
        /// limitTimes is the last column, index 5, and is read as an integer like the other numeric
        /// fields.
        /// </summary>
        public int limitTimes;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DicId = DataProvider.ToInt(cells, 1);
            ItemId = DataProvider.ToInt(cells, 2);
            ItemNum = DataProvider.ToInt(cells, 3);
            TaskName = DataProvider.ToStr(cells, 4);
            limitTimes = DataProvider.ToInt(cells, 5);
        }
    }
}
