/*
 * Parses one Tab_MissionBase row of seventeen columns, cells 0 to 16, into fields: mostly integer
 * ids and types, four booleans and one integer list. Id comes from cell 0 and GetId returns it.
 * Fields such as BonusID and NextMissionID are stored as plain integers; Load does not look them
 * up in other tables.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MissionBase (Resources/Tables/Tab_MissionBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MissionBase : ITableData
    {
        public int Id;
        public int BonusID;
        public int ChapterNameStringID;
        public int ChapterStringID;
        public int CompleteDataID;
        public int FailedID;
        public bool IsAutoAptMission;
        public bool IsCanUseShoe;
        public bool IsUseFlyPath;
        public bool IsUseMount;
        public int LimitID;
        public int LogicType;
        public int MissionType;
        public int NextMissionID;
        public List<int> PassMissionCostList = new List<int>();
        public int PreMissionStoryID;
        public int SubId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BonusID = DataProvider.ToInt(cells, 1);
            ChapterNameStringID = DataProvider.ToInt(cells, 2);
            ChapterStringID = DataProvider.ToInt(cells, 3);
            CompleteDataID = DataProvider.ToInt(cells, 4);
            FailedID = DataProvider.ToInt(cells, 5);
            // The four boolean columns sit together in cells 6 to 9, and each is read by
            // DataProvider.ToBool.
            IsAutoAptMission = DataProvider.ToBool(cells, 6);
            IsCanUseShoe = DataProvider.ToBool(cells, 7);
            IsUseFlyPath = DataProvider.ToBool(cells, 8);
            IsUseMount = DataProvider.ToBool(cells, 9);
            LimitID = DataProvider.ToInt(cells, 10);
            LogicType = DataProvider.ToInt(cells, 11);
            MissionType = DataProvider.ToInt(cells, 12);
            NextMissionID = DataProvider.ToInt(cells, 13);
            // PassMissionCostList is the only list and takes the single cell 14, so
            // PreMissionStoryID and SubId stay at cells 15 and 16.
            PassMissionCostList = DataProvider.ToIntList(cells, 14);
            PreMissionStoryID = DataProvider.ToInt(cells, 15);
            SubId = DataProvider.ToInt(cells, 16);
        }
    }
}
