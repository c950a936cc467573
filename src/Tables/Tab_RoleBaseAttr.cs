/*
 * Parses one row of Tab_RoleBaseAttr into typed fields. Load cuts the line at tabs and hands each
 * cell, by fixed index, to the DataProvider converter that matches the field's type: int, bool,
 * string or int list. GetId exposes column 0 as the key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RoleBaseAttr (Resources/Tables/Tab_RoleBaseAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RoleBaseAttr : ITableData
    {
        public int Id;
        public int AttackType;
        public bool CanAttackFly;
        public int CharModelID;
        public int DialogID;
        public int Level;
        public int LogicRadius;
        public int MaxAP;
        /// <summary>
        /// Starts as an empty string, so a row that has not been loaded yet never holds null here.
        /// </summary>
        public string Name = "";
        public int NpcType;
        public int ScenePoint;
        public int Sex;
        public int ShowNameBoard;
        /// <summary>
        /// Starts as an empty list so the field is never null before Load runs.
        /// </summary>
        public List<int> SkillIdList = new List<int>();
        public int WorldBossType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttackType = DataProvider.ToInt(cells, 1);
            CanAttackFly = DataProvider.ToBool(cells, 2);
            CharModelID = DataProvider.ToInt(cells, 3);
            DialogID = DataProvider.ToInt(cells, 4);
            Level = DataProvider.ToInt(cells, 5);
            LogicRadius = DataProvider.ToInt(cells, 6);
            MaxAP = DataProvider.ToInt(cells, 7);
            Name = DataProvider.ToStr(cells, 8);
            NpcType = DataProvider.ToInt(cells, 9);
            ScenePoint = DataProvider.ToInt(cells, 10);
            Sex = DataProvider.ToInt(cells, 11);
            ShowNameBoard = DataProvider.ToInt(cells, 12);
            // The field is reassigned to whatever ToIntList returns for column 13; nothing is
            // appended to the old list.
            SkillIdList = DataProvider.ToIntList(cells, 13);
            WorldBossType = DataProvider.ToInt(cells, 14);
        }
    }
}
