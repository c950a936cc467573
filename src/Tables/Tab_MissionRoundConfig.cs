/*
 * Holds one parsed row of an eight-column tab-separated table: Load reads each field from its cell
 * position in a single text line, and GetId returns the Id taken from column 0 as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MissionRoundConfig (Resources/Tables/Tab_MissionRoundConfig.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MissionRoundConfig : ITableData
    {
        public int Id;
        public int CooldownType;
        public int DoubleExp;
        public int LevelLimit;
        public string Name = "";
        public int RoundTitle;
        public int Rounds;
        public int Sessions;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Split keeps empty cells, so "5\t\t3" yields three cells and each index stays tied to
            // its column even when a value is blank.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CooldownType = DataProvider.ToInt(cells, 1);
            DoubleExp = DataProvider.ToInt(cells, 2);
            LevelLimit = DataProvider.ToInt(cells, 3);
            Name = DataProvider.ToStr(cells, 4);
            RoundTitle = DataProvider.ToInt(cells, 5);
            Rounds = DataProvider.ToInt(cells, 6);
            Sessions = DataProvider.ToInt(cells, 7);
        }
    }
}
