/*
 * Holds one parsed row of a six-column tab-separated table of integers keyed by Id: Load reads
 * each field from its cell index, and GetId returns column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OfflineReward (Resources/Tables/Tab_OfflineReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OfflineReward : ITableData
    {
        public int Id;
        public int RecMinDef;
        public int RecMinLv;
        public int SceneType;
        public int StandardAttrpower;
        public int StandardExp;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Each assignment below uses a fixed index, so the text file must keep this exact
            // column order for the values to land in the right fields.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            RecMinDef = DataProvider.ToInt(cells, 1);
            RecMinLv = DataProvider.ToInt(cells, 2);
            SceneType = DataProvider.ToInt(cells, 3);
            StandardAttrpower = DataProvider.ToInt(cells, 4);
            StandardExp = DataProvider.ToInt(cells, 5);
        }
    }
}
