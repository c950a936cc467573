/*
 * Represents one row of a fifteen-column level-up table. Load splits a tab-separated line and
 * reads cell 0 as Id, cells 1 and 2 as lists, and cells 3 to 14 as integers, in the same order the
 * fields are declared. GetId returns Id so the row can be keyed.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenZhiTelvarelItemLevelUp (Resources/Tables/Tab_ShenZhiTelvarelItemLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenZhiTelvarelItemLevelUp : ITableData
    {
        public int Id;
        public List<int> AddPropertyIDList = new List<int>();
        public List<int> AddPropertyValueList = new List<int>();
        public int CostItemId;
        public int CostItemNum;
        public int HuaShenLevelLimit;
        public int Layer;
        public int Level;
        public int LevelUpType;
        public int SkillID;
        public int SkillLevel;
        public int Steps;
        public int UnlockId;
        public int UnlockNextSkillLevel;
        public int UnlockValue;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Every later index is fixed, so adding or removing a column in the file misaligns all
            // fields after it. For example, a new column at index 5 would be read as
            // HuaShenLevelLimit, and Layer would then receive the old HuaShenLevelLimit value.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AddPropertyIDList = DataProvider.ToIntList(cells, 1);
            AddPropertyValueList = DataProvider.ToIntList(cells, 2);
            CostItemId = DataProvider.ToInt(cells, 3);
            CostItemNum = DataProvider.ToInt(cells, 4);
            HuaShenLevelLimit = DataProvider.ToInt(cells, 5);
            Layer = DataProvider.ToInt(cells, 6);
            Level = DataProvider.ToInt(cells, 7);
            LevelUpType = DataProvider.ToInt(cells, 8);
            SkillID = DataProvider.ToInt(cells, 9);
            SkillLevel = DataProvider.ToInt(cells, 10);
            Steps = DataProvider.ToInt(cells, 11);
            UnlockId = DataProvider.ToInt(cells, 12);
            UnlockNextSkillLevel = DataProvider.ToInt(cells, 13);
            UnlockValue = DataProvider.ToInt(cells, 14);
        }
    }
}
