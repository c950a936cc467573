/*
 * Holds one parsed row of a six-column tab-separated table: four integers and two text cells, read
 * by position in Load and keyed by the Id that GetId returns.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PoseBase (Resources/Tables/Tab_PoseBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PoseBase : ITableData
    {
        public int Id;
        public int AchievementID;
        public string IconPath = "";
        public string Name = "";
        public int TextID;
        public int UnlockID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AchievementID = DataProvider.ToInt(cells, 1);
            // IconPath and Name are taken as text at indices 2 and 3 between integer columns, so
            // their converter is chosen by position.
            IconPath = DataProvider.ToStr(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
            TextID = DataProvider.ToInt(cells, 4);
            UnlockID = DataProvider.ToInt(cells, 5);
        }
    }
}
