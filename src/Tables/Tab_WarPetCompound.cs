/*
 * Maps one tab-separated Tab_WarPetCompound line onto six fields by column index, and GetId
 * returns the Id from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetCompound (Resources/Tables/Tab_WarPetCompound.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetCompound : ITableData
    {
        public int Id;
        public string Name = "";
        public int SkillSubTabStrId;
        public int SkillTabTipStrId;
        public int TianFuSubTabStrId;
        public int TianFuTabTipStrId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Name = DataProvider.ToStr(cells, 1);
            // Columns 2 to 5 are four independent integer columns, and Name in column 1 is the
            // only text.
            SkillSubTabStrId = DataProvider.ToInt(cells, 2);
            SkillTabTipStrId = DataProvider.ToInt(cells, 3);
            TianFuSubTabStrId = DataProvider.ToInt(cells, 4);
            TianFuTabTipStrId = DataProvider.ToInt(cells, 5);
        }
    }
}
