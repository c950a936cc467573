/*
 * Holds one row of Tab_OperationActivityList: Load fills the fields from a tab-separated line by
 * cell position, and GetId returns Id as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OperationActivityList (Resources/Tables/Tab_OperationActivityList.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OperationActivityList : ITableData
    {
        public int Id;
        public int GiftType;
        public string Name = "";
        public int OpenLevel;
        public int RewardTime;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Split keeps empty cells, so a blank cell still holds its place and the fixed indexes
            // below stay aligned with the columns.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            GiftType = DataProvider.ToInt(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
            OpenLevel = DataProvider.ToInt(cells, 3);
            RewardTime = DataProvider.ToInt(cells, 4);
        }
    }
}
