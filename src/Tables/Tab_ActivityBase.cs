/*
 * Parses one row of forty-six tab-separated columns into integers, booleans, strings and integer
 * lists, each through the DataProvider helper that matches the field's type. Load writes every
 * field from a fixed cell index, from 0 for ID up to 45 for icon, and GetId returns ID afterwards.
 * After ID the fields are sorted by name, with lowercase icon last as in an ordinal sort, and Load
 * reads the columns in that same order. Adding a column means adding the field and renumbering
 * every later index.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ActivityBase (Resources/Tables/Tab_ActivityBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ActivityBase : ITableData
    {
        public int ID;
        public int ActivityPoint;
        public int ActivityRewardType;
        public string ActivityTxtType = "";
        public int ActivityType;
        public int AddActivityId;
        public int AfterSomeDayOpen;
        public string BtnName = "";
        /// <summary>
        /// CanJoinAfterDone, IsRecommond, IsRedPoint and IsSupportOtherWorld are all filled by
        /// DataProvider.ToBool. The text form their cells must take is whatever that helper
        /// accepts.
        /// </summary>
        public bool CanJoinAfterDone;
        public int CopySceneID;
        /// <summary>
        /// EndTimeList and OpenTimeList come from separate columns, 10 and 26, and Load does not
        /// check that their lengths match.
        /// </summary>
        public List<int> EndTimeList = new List<int>();
        public int FunctionBaseID;
        public int InitLogic;
        public int IntroduceId;
        public bool IsRecommond;
        public bool IsRedPoint;
        public bool IsSupportOtherWorld;
        public int JoinCountId;
        public int JoinLimit;
        public int JoinLimitType;
        /// <summary>
        /// MaxLvlLimit is read from column 20, before MinLvlLimit at column 21. Swapping those two
        /// cells in the text file would swap the bounds with no error from Load.
        /// </summary>
        public int MaxLvlLimit;
        public int MinLvlLimit;
        public int MissionID;
        public int MopUpID;
        public int MopUpMDID;
        public string Name = "";
        public List<int> OpenTimeList = new List<int>();
        public int OpenTimeType;
        public int OpenType;
        public int RechargeJudgment;
        public int RefreshType;
        public List<int> RewardIDList = new List<int>();
        public int Rounds;
        public int SearchType;
        public int ShowLevel;
        public int ShowType;
        public int SubUIID;
        public int TargetNpcDataID;
        public int TargetNpcPosX;
        public int TargetNpcPosZ;
        public int TargetNpcSceneID;
        public string TimeDesc = "";
        public int TotalPoint;
        public string TxtTips = "";
        public int UIID;
        /// <summary>
        /// icon is the last column, index 45, so a line needs at least forty-six cells for this
        /// field to come from its own text.
        /// </summary>
        public int icon;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // Splitting on a single tab keeps empty cells, so two adjacent tabs still count as a
            // column and every later index stays aligned. For example, "3\t\t7" gives the cells
            // "3", "" and "7".
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ActivityPoint = DataProvider.ToInt(cells, 1);
            ActivityRewardType = DataProvider.ToInt(cells, 2);
            ActivityTxtType = DataProvider.ToStr(cells, 3);
            ActivityType = DataProvider.ToInt(cells, 4);
            AddActivityId = DataProvider.ToInt(cells, 5);
            AfterSomeDayOpen = DataProvider.ToInt(cells, 6);
            BtnName = DataProvider.ToStr(cells, 7);
            CanJoinAfterDone = DataProvider.ToBool(cells, 8);
            CopySceneID = DataProvider.ToInt(cells, 9);
            EndTimeList = DataProvider.ToIntList(cells, 10);
            FunctionBaseID = DataProvider.ToInt(cells, 11);
            InitLogic = DataProvider.ToInt(cells, 12);
            IntroduceId = DataProvider.ToInt(cells, 13);
            IsRecommond = DataProvider.ToBool(cells, 14);
            IsRedPoint = DataProvider.ToBool(cells, 15);
            IsSupportOtherWorld = DataProvider.ToBool(cells, 16);
            JoinCountId = DataProvider.ToInt(cells, 17);
            JoinLimit = DataProvider.ToInt(cells, 18);
            JoinLimitType = DataProvider.ToInt(cells, 19);
            MaxLvlLimit = DataProvider.ToInt(cells, 20);
            MinLvlLimit = DataProvider.ToInt(cells, 21);
            MissionID = DataProvider.ToInt(cells, 22);
            MopUpID = DataProvider.ToInt(cells, 23);
            MopUpMDID = DataProvider.ToInt(cells, 24);
            Name = DataProvider.ToStr(cells, 25);
            OpenTimeList = DataProvider.ToIntList(cells, 26);
            OpenTimeType = DataProvider.ToInt(cells, 27);
            OpenType = DataProvider.ToInt(cells, 28);
            RechargeJudgment = DataProvider.ToInt(cells, 29);
            RefreshType = DataProvider.ToInt(cells, 30);
            RewardIDList = DataProvider.ToIntList(cells, 31);
            Rounds = DataProvider.ToInt(cells, 32);
            SearchType = DataProvider.ToInt(cells, 33);
            ShowLevel = DataProvider.ToInt(cells, 34);
            ShowType = DataProvider.ToInt(cells, 35);
            SubUIID = DataProvider.ToInt(cells, 36);
            TargetNpcDataID = DataProvider.ToInt(cells, 37);
            TargetNpcPosX = DataProvider.ToInt(cells, 38);
            TargetNpcPosZ = DataProvider.ToInt(cells, 39);
            TargetNpcSceneID = DataProvider.ToInt(cells, 40);
            TimeDesc = DataProvider.ToStr(cells, 41);
            TotalPoint = DataProvider.ToInt(cells, 42);
            TxtTips = DataProvider.ToStr(cells, 43);
            UIID = DataProvider.ToInt(cells, 44);
            icon = DataProvider.ToInt(cells, 45);
        }
    }
}
