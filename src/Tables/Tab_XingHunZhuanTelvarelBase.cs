/*
 * Holds one row of Tab_XingHunZhuanTelvarelBase: Load splits the text on tabs and fills eleven
 * fields from cells 0 to 10 via DataProvider, five of them as int lists, and GetId returns ID as
 * the key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingHunZhuanTelvarelBase (Resources/Tables/Tab_XingHunZhuanTelvarelBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingHunZhuanTelvarelBase : ITableData
    {
        public int ID;
        public List<int> DescParamList = new List<int>();
        public string Icon = "";
        public int MaxLevel;
        public int MenPai;
        public string Name = "";
        public int Position;
        public List<int> StrDescIdList = new List<int>();
        public List<int> UnLockIdList = new List<int>();
        /// <summary>
        /// UnLockType is a single int while UnLockIdList and UnLockValueList are lists, each read
        /// from its own cell.
        /// </summary>
        public int UnLockType;
        public List<int> UnLockValueList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            // Indexes here must match the column order of the table file; moving a column without
            // changing its index reads the wrong cell.
            ID = DataProvider.ToInt(cells, 0);
            DescParamList = DataProvider.ToIntList(cells, 1);
            Icon = DataProvider.ToStr(cells, 2);
            MaxLevel = DataProvider.ToInt(cells, 3);
            MenPai = DataProvider.ToInt(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
            Position = DataProvider.ToInt(cells, 6);
            StrDescIdList = DataProvider.ToIntList(cells, 7);
            UnLockIdList = DataProvider.ToIntList(cells, 8);
            UnLockType = DataProvider.ToInt(cells, 9);
            UnLockValueList = DataProvider.ToIntList(cells, 10);
        }
    }
}
