/*
 * Represents one wish item row: Load splits a tab-separated line and reads seven integer cells, 0
 * to 6, in field declaration order. GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StarWishItem (Resources/Tables/Tab_StarWishItem.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StarWishItem : ITableData
    {
        public int Id;
        public int CountLimit;
        public int MDId;
        public int RewardType;
        public int WorldMax;
        public int WorldMin;
        public int paramSec;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CountLimit = DataProvider.ToInt(cells, 1);
            MDId = DataProvider.ToInt(cells, 2);
            RewardType = DataProvider.ToInt(cells, 3);
            // WorldMax is read from cell 4 before WorldMin in cell 5, so a file written with min
            // before max would swap them.
            WorldMax = DataProvider.ToInt(cells, 4);
            WorldMin = DataProvider.ToInt(cells, 5);
            paramSec = DataProvider.ToInt(cells, 6);
        }
    }
}
