/*
 * Parses fourteen fields: five consecutive booleans at cells 2 to 6, a SpriteName string at cell 9
 * and ints elsewhere. ID is the key returned by GetId.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_FunctionBase (Resources/Tables/Tab_FunctionBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_FunctionBase : ITableData
    {
        public int ID;
        public int DelayTime;
        /// <summary>
        /// The flags IsActivity, IsGuide, IsShowNewIcon, IsShowTips and IsShowUI are read in that
        /// order. Swapping two flag columns in the file would swap their meanings without any
        /// change in cell type, since all use ToBool.
        /// </summary>
        public bool IsActivity;
        public bool IsGuide;
        public bool IsShowNewIcon;
        public bool IsShowTips;
        public bool IsShowUI;
        public int LockedTipsID;
        public int MFId;
        public string SpriteName = "";
        public int StrId;
        public int UIModelID;
        public int UnlockParam;
        public int UnlockType;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            DelayTime = DataProvider.ToInt(cells, 1);
            IsActivity = DataProvider.ToBool(cells, 2);
            IsGuide = DataProvider.ToBool(cells, 3);
            IsShowNewIcon = DataProvider.ToBool(cells, 4);
            IsShowTips = DataProvider.ToBool(cells, 5);
            IsShowUI = DataProvider.ToBool(cells, 6);
            LockedTipsID = DataProvider.ToInt(cells, 7);
            MFId = DataProvider.ToInt(cells, 8);
            SpriteName = DataProvider.ToStr(cells, 9);
            StrId = DataProvider.ToInt(cells, 10);
            UIModelID = DataProvider.ToInt(cells, 11);
            // UnlockType comes from the final cell, 13, after UnlockParam at 12.
            UnlockParam = DataProvider.ToInt(cells, 12);
            UnlockType = DataProvider.ToInt(cells, 13);
        }
    }
}
