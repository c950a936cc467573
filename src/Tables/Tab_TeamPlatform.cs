/*
 * Represents one platform row of 19 columns. Load splits a tab-separated line and reads cells 0 to
 * 18 in field declaration order, using ToBool for the two flags, ToStr for Name, ToIntList for the
 * open and end time lists, and ToInt elsewhere. GetId returns ID as the key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TeamPlatform (Resources/Tables/Tab_TeamPlatform.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TeamPlatform : ITableData
    {
        public int ID;
        public int ChangeJobLimit;
        public int ClassID;
        public bool ContainChild;
        public int CopySceneID;
        /// <summary>
        /// In each max and min pair, the max is read first: DefaultMax from cell 5 before
        /// DefaultMin in 6, MaxLevelLimit from 10 before MinLevelLimit in 12, and MaxRobotId from
        /// 11 before MinRobotId in 13.
        /// </summary>
        public int DefaultMax;
        public int DefaultMin;
        /// <summary>
        /// The end times in cell 7 and the open times in cell 15 are far apart in the line, so
        /// adding or removing a column between them shifts the open times.
        /// </summary>
        public List<int> EndTimeList = new List<int>();
        public bool IsShowAddHp;
        public int LowLevelTips;
        public int MaxLevelLimit;
        public int MaxRobotId;
        public int MinLevelLimit;
        public int MinRobotId;
        public string Name = "";
        public List<int> OpenTimeList = new List<int>();
        public int OpenType;
        public int TimeLimitID;
        public int WaitingTime;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ChangeJobLimit = DataProvider.ToInt(cells, 1);
            ClassID = DataProvider.ToInt(cells, 2);
            ContainChild = DataProvider.ToBool(cells, 3);
            CopySceneID = DataProvider.ToInt(cells, 4);
            DefaultMax = DataProvider.ToInt(cells, 5);
            DefaultMin = DataProvider.ToInt(cells, 6);
            EndTimeList = DataProvider.ToIntList(cells, 7);
            IsShowAddHp = DataProvider.ToBool(cells, 8);
            LowLevelTips = DataProvider.ToInt(cells, 9);
            MaxLevelLimit = DataProvider.ToInt(cells, 10);
            MaxRobotId = DataProvider.ToInt(cells, 11);
            MinLevelLimit = DataProvider.ToInt(cells, 12);
            MinRobotId = DataProvider.ToInt(cells, 13);
            Name = DataProvider.ToStr(cells, 14);
            OpenTimeList = DataProvider.ToIntList(cells, 15);
            OpenType = DataProvider.ToInt(cells, 16);
            TimeLimitID = DataProvider.ToInt(cells, 17);
            WaitingTime = DataProvider.ToInt(cells, 18);
        }
    }
}
