/*
 * Turns one tab-separated line of Tab_XingYuTicketBonus into five fields via DataProvider, by
 * fixed column index, and exposes ID through GetId as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingYuTicketBonus (Resources/Tables/Tab_XingYuTicketBonus.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingYuTicketBonus : ITableData
    {
        public int ID;
        public int Limit;
        public string MissionDesc = "";
        public List<int> NumList = new List<int>();
        public List<int> RewardList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Limit = DataProvider.ToInt(cells, 1);
            MissionDesc = DataProvider.ToStr(cells, 2);
            // NumList and RewardList are parsed from separate cells, so their lengths are not
            // compared here.
            NumList = DataProvider.ToIntList(cells, 3);
            RewardList = DataProvider.ToIntList(cells, 4);
        }
    }
}
