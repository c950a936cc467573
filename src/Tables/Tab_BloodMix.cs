/*
 * Parses one row of nine columns from a tab-separated line: integer ids and costs, three integer
 * lists, a Name string and NameIconId. Each goes through the matching DataProvider helper, and
 * GetId returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BloodMix (Resources/Tables/Tab_BloodMix.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BloodMix : ITableData
    {
        public int ID;
        public int BloodPossessedId;
        public int CostItemCount;
        public int CostItemID;
        public List<int> FakeobjIdList = new List<int>();
        public List<int> LevelUpConditionValueList = new List<int>();
        public string Name = "";
        public int NameIconId;
        public List<int> PassiveSkillList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // BloodPossessedId is read as a plain integer from column 1. Load does not check it
            // against any other row or table.
            BloodPossessedId = DataProvider.ToInt(cells, 1);
            CostItemCount = DataProvider.ToInt(cells, 2);
            CostItemID = DataProvider.ToInt(cells, 3);
            FakeobjIdList = DataProvider.ToIntList(cells, 4);
            LevelUpConditionValueList = DataProvider.ToIntList(cells, 5);
            Name = DataProvider.ToStr(cells, 6);
            NameIconId = DataProvider.ToInt(cells, 7);
            // PassiveSkillList is the last column, index 8, so a line needs nine cells for this
            // list to come from its own text.
            PassiveSkillList = DataProvider.ToIntList(cells, 8);
        }
    }
}
