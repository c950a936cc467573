/*
 * Loads one Tab_MergeRankReward row of six integers into fields by fixed cell index, with GetId
 * returning ID from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MergeRankReward (Resources/Tables/Tab_MergeRankReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MergeRankReward : ITableData
    {
        public int ID;
        public int acceptType;
        public int group;
        public int rankMax;
        public int rankMin;
        public int tpye;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            acceptType = DataProvider.ToInt(cells, 1);
            group = DataProvider.ToInt(cells, 2);
            // rankMax is read from cell 3, before rankMin from cell 4, and Load does not check
            // that rankMax is not below rankMin.
            rankMax = DataProvider.ToInt(cells, 3);
            rankMin = DataProvider.ToInt(cells, 4);
            tpye = DataProvider.ToInt(cells, 5);
        }
    }
}
