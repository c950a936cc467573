/*
 * Turns one tab-separated Tab_WarPetSkill line into seven fields read from columns 0 to 6, and
 * GetId returns the ID from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetSkill (Resources/Tables/Tab_WarPetSkill.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetSkill : ITableData
    {
        public int ID;
        public string Icon = "";
        public int MaxLevel;
        public string Name = "";
        public int Quality;
        public int SkillDesc;
        public int Type;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // This table has no list columns, so every cell maps to exactly one field.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Icon = DataProvider.ToStr(cells, 1);
            MaxLevel = DataProvider.ToInt(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
            Quality = DataProvider.ToInt(cells, 4);
            // SkillDesc is read as an int rather than text, and Icon and Name are the only string
            // columns.
            SkillDesc = DataProvider.ToInt(cells, 5);
            Type = DataProvider.ToInt(cells, 6);
        }
    }
}
