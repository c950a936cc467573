/*
 * Turns one line of Tab_RuneAttr into a row object. After splitting on tabs, Load reads column 0
 * as the key, columns 1 to 4 as int lists and columns 5 to 13 as ints. Each index is fixed and
 * must match the table's column order.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RuneAttr (Resources/Tables/Tab_RuneAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RuneAttr : ITableData
    {
        /// <summary>
        /// Row key from column 0, spelled ID here; GetId returns it, so there is one accessor
        /// whatever the field is called.
        /// </summary>
        public int ID;
        /// <summary>
        /// The four lists come from four separate columns, and Load does not compare their lengths.
        /// </summary>
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueIncList = new List<int>();
        public List<int> AttrValueJieIncList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int Exp;
        public int LevelupType;
        public int PassiveSkillID;
        public int RuneSkillBaseValue;
        public int RuneSkillJieValue;
        public int RuneSkillLevelValue;
        public int RuneType;
        public int UnLockTowerId;
        public int UnlockTowID;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueIncList = DataProvider.ToIntList(cells, 2);
            AttrValueJieIncList = DataProvider.ToIntList(cells, 3);
            AttrValueList = DataProvider.ToIntList(cells, 4);
            Exp = DataProvider.ToInt(cells, 5);
            LevelupType = DataProvider.ToInt(cells, 6);
            PassiveSkillID = DataProvider.ToInt(cells, 7);
            RuneSkillBaseValue = DataProvider.ToInt(cells, 8);
            RuneSkillJieValue = DataProvider.ToInt(cells, 9);
            RuneSkillLevelValue = DataProvider.ToInt(cells, 10);
            RuneType = DataProvider.ToInt(cells, 11);
            // Columns 12 and 13 fill two distinct fields, UnLockTowerId and UnlockTowID, so
            // swapping these indices would silently exchange their values.
            UnLockTowerId = DataProvider.ToInt(cells, 12);
            UnlockTowID = DataProvider.ToInt(cells, 13);
        }
    }
}
