using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ActivityPray (Resources/Tables/Tab_ActivityPray.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ActivityPray : ITableData
    {
        public int Id;
        public int PrayScore;
        public int TriggerId;
        public int WorldLvMax;
        public int WorldLvMin;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            PrayScore = DataProvider.ToInt(cells, 1);
            TriggerId = DataProvider.ToInt(cells, 2);
            WorldLvMax = DataProvider.ToInt(cells, 3);
            WorldLvMin = DataProvider.ToInt(cells, 4);
        }
    }
}
