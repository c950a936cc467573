/*
 * Parses one line of Tab_XingYunMission into six int fields, each read by DataProvider.ToInt from
 * a fixed column, with Id returned by GetId as the key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingYunMission (Resources/Tables/Tab_XingYunMission.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingYunMission : ITableData
    {
        public int Id;
        /// <summary>
        /// An int here, unlike the string MissionDesc fields of other tables, so this column holds
        /// a number.
        /// </summary>
        public int MissionDesc;
        public int MissionTargetNum;
        public int MissionType;
        public int RewardID;
        public int RewardNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            MissionDesc = DataProvider.ToInt(cells, 1);
            MissionTargetNum = DataProvider.ToInt(cells, 2);
            MissionType = DataProvider.ToInt(cells, 3);
            RewardID = DataProvider.ToInt(cells, 4);
            RewardNum = DataProvider.ToInt(cells, 5);
        }
    }
}
