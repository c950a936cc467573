/*
 * Parses one Tab_LingGangSkillBase row into fields by fixed cell index. The row mixes integers,
 * two strings (Icon and Name) and two integer lists (DescParamList and UnLockIdList). The key is
 * the ID field from cell 0, which GetId returns for ITableData.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LingGangSkillBase (Resources/Tables/Tab_LingGangSkillBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LingGangSkillBase : ITableData
    {
        public int ID;
        public int BorderType;
        public List<int> DescParamList = new List<int>();
        public string Icon = "";
        public int MaxLevel;
        public int MenPai;
        public string Name = "";
        public int Position;
        public int StrDescId;
        public List<int> UnLockIdList = new List<int>();
        public int UnLockValue;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            BorderType = DataProvider.ToInt(cells, 1);
            // A list field takes exactly one cell, so Icon stays at cell 3 whatever DescParamList
            // holds. Likewise UnLockIdList in cell 9 does not move UnLockValue out of cell 10.
            DescParamList = DataProvider.ToIntList(cells, 2);
            Icon = DataProvider.ToStr(cells, 3);
            MaxLevel = DataProvider.ToInt(cells, 4);
            MenPai = DataProvider.ToInt(cells, 5);
            Name = DataProvider.ToStr(cells, 6);
            Position = DataProvider.ToInt(cells, 7);
            StrDescId = DataProvider.ToInt(cells, 8);
            UnLockIdList = DataProvider.ToIntList(cells, 9);
            UnLockValue = DataProvider.ToInt(cells, 10);
        }
    }
}
