/*
 * Holds one parsed row of a seven-column tab-separated table: Load fills the fields by cell
 * position, and GetId returns the ID read from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MissionSectionReward (Resources/Tables/Tab_MissionSectionReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MissionSectionReward : ITableData
    {
        public int ID;
        public string Icon = "";
        public string Name = "";
        /// <summary>
        /// Starts as an empty list, so a row that has not been loaded yields no null here; Load
        /// replaces it with the list DataProvider builds.
        /// </summary>
        public List<int> RewardItemIDList = new List<int>();
        public List<int> RewardItemNumList = new List<int>();
        public string SectionDesc = "";
        public string SectionOrder = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Icon = DataProvider.ToStr(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
            // Columns 3 and 4 are parsed independently, so the lengths of the two reward lists
            // come straight from the file.
            RewardItemIDList = DataProvider.ToIntList(cells, 3);
            RewardItemNumList = DataProvider.ToIntList(cells, 4);
            SectionDesc = DataProvider.ToStr(cells, 5);
            SectionOrder = DataProvider.ToStr(cells, 6);
        }
    }
}
