/*
 * Builds one table row from a tab-separated text line. Load fills the id and four integer fields
 * by column position, and GetId returns the id as the row's key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GuildFormationLevel (Resources/Tables/Tab_GuildFormationLevel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GuildFormationLevel : ITableData
    {
        public int Id;
        public int CostMoney;
        public int LevelExp;
        public int UpgradeExp;
        public int UpgradeTime;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Each field is taken from a fixed index, so reordering the file's columns would put
            // values into the wrong fields.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CostMoney = DataProvider.ToInt(cells, 1);
            LevelExp = DataProvider.ToInt(cells, 2);
            UpgradeExp = DataProvider.ToInt(cells, 3);
            UpgradeTime = DataProvider.ToInt(cells, 4);
        }
    }
}
