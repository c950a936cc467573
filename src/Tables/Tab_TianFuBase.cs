/*
 * Parses one tab-separated line of the Tab_TianFuBase table into typed fields, each read from a
 * fixed column index, and reports the column-0 value as the row id through ITableData.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TianFuBase (Resources/Tables/Tab_TianFuBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TianFuBase : ITableData
    {
        public int ID;
        public List<int> DescParamList = new List<int>();
        public string Icon = "";
        public int MaxLevel;
        public int MenPai;
        public string Name = "";
        public int Position;
        public int StrDescId;
        public int Type;
        public List<int> UnLockIdList = new List<int>();
        public List<int> UnLockTypeList = new List<int>();
        public List<int> UnLockValueList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // Split keeps empty cells between adjacent tabs, so a blank column still holds its
            // index and the columns after it do not shift.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            DescParamList = DataProvider.ToIntList(cells, 1);
            Icon = DataProvider.ToStr(cells, 2);
            MaxLevel = DataProvider.ToInt(cells, 3);
            MenPai = DataProvider.ToInt(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
            Position = DataProvider.ToInt(cells, 6);
            StrDescId = DataProvider.ToInt(cells, 7);
            Type = DataProvider.ToInt(cells, 8);
            // The three UnLock lists come from separate columns 9 to 11, and nothing here checks
            // that they have equal lengths.
            UnLockIdList = DataProvider.ToIntList(cells, 9);
            UnLockTypeList = DataProvider.ToIntList(cells, 10);
            UnLockValueList = DataProvider.ToIntList(cells, 11);
        }
    }
}
