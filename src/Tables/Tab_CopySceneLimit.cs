/*
 * Maps one tab-separated line of twenty-seven columns into a row keyed by Id. Nearly all columns
 * are integers, with two booleans and one string. Load reads each column by fixed index from a
 * single split, and GetId returns the key from cell 0. Any change to the column layout must be
 * matched by the index order here.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CopySceneLimit (Resources/Tables/Tab_CopySceneLimit.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CopySceneLimit : ITableData
    {
        public int Id;
        public int ActivityID;
        public int AttendTimes;
        public int BuyAttendTimesMDID;
        public int CSBonusTimes;
        public int CoolDownTime;
        public int CoolDownTimeMDID;
        public int CopySceneType;
        public int CostItemID;
        public int CostNum;
        public int DamageRankID;
        public int EvaluationId;
        public int EvaluationLogic;
        public int ExtraPassReward;
        public int IntroduceId;
        public bool IsShowAutoExit;
        public bool IsShowMov;
        public int LogicTime;
        public int MDId;
        public int MinLvl;
        public string Name = "";
        public int ReliveTimes;
        public int SceneId;
        public int TeamPlatformId;
        public int UseItemAddCountID;
        public int VIPLimitID;
        public int WaitEndTime;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // For a line whose first three cells are "3", "12" and "5", Split places them at
            // indexes 0, 1 and 2. Id, ActivityID and AttendTimes are filled from them in that
            // order, and the remaining twenty-four cells follow the same one-to-one order.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ActivityID = DataProvider.ToInt(cells, 1);
            AttendTimes = DataProvider.ToInt(cells, 2);
            BuyAttendTimesMDID = DataProvider.ToInt(cells, 3);
            CSBonusTimes = DataProvider.ToInt(cells, 4);
            // CoolDownTime and CoolDownTimeMDID sit in adjacent cells 5 and 6, just as AttendTimes
            // and BuyAttendTimesMDID sit in cells 2 and 3. Each value is stored as read, and
            // nothing is checked between the two in a pair.
            CoolDownTime = DataProvider.ToInt(cells, 5);
            CoolDownTimeMDID = DataProvider.ToInt(cells, 6);
            CopySceneType = DataProvider.ToInt(cells, 7);
            CostItemID = DataProvider.ToInt(cells, 8);
            CostNum = DataProvider.ToInt(cells, 9);
            DamageRankID = DataProvider.ToInt(cells, 10);
            EvaluationId = DataProvider.ToInt(cells, 11);
            EvaluationLogic = DataProvider.ToInt(cells, 12);
            ExtraPassReward = DataProvider.ToInt(cells, 13);
            IntroduceId = DataProvider.ToInt(cells, 14);
            // The only boolean columns are cells 15 and 16, both read by ToBool.
            IsShowAutoExit = DataProvider.ToBool(cells, 15);
            IsShowMov = DataProvider.ToBool(cells, 16);
            LogicTime = DataProvider.ToInt(cells, 17);
            MDId = DataProvider.ToInt(cells, 18);
            MinLvl = DataProvider.ToInt(cells, 19);
            // Name, in cell 20, is the only string column in the row.
            Name = DataProvider.ToStr(cells, 20);
            ReliveTimes = DataProvider.ToInt(cells, 21);
            SceneId = DataProvider.ToInt(cells, 22);
            TeamPlatformId = DataProvider.ToInt(cells, 23);
            UseItemAddCountID = DataProvider.ToInt(cells, 24);
            VIPLimitID = DataProvider.ToInt(cells, 25);
            WaitEndTime = DataProvider.ToInt(cells, 26);
        }
    }
}
