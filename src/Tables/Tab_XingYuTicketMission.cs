/*
 * Holds one parsed row of Tab_XingYuTicketMission: Load splits the line on tabs and converts cells
 * 0 to 7 into its fields, two of them int lists, and GetId keys the row by ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingYuTicketMission (Resources/Tables/Tab_XingYuTicketMission.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingYuTicketMission : ITableData
    {
        public int ID;
        public string MissionDesc = "";
        public int StageCount;
        public List<int> StageList = new List<int>();
        public List<int> StageRewardList = new List<int>();
        public int UI;
        public int UiNum;
        public int Type;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            MissionDesc = DataProvider.ToStr(cells, 1);
            // StageCount is read as its own column and is not derived from or checked against the
            // length of StageList.
            StageCount = DataProvider.ToInt(cells, 2);
            StageList = DataProvider.ToIntList(cells, 3);
            StageRewardList = DataProvider.ToIntList(cells, 4);
            UI = DataProvider.ToInt(cells, 5);
            UiNum = DataProvider.ToInt(cells, 6);
            Type = DataProvider.ToInt(cells, 7);
        }
    }
}
