/*
 * Holds one row of a tab-separated table; Load copies cells into fields by position and GetId
 * returns Id as the row's key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_IapGift2 (Resources/Tables/Tab_IapGift2.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_IapGift2 : ITableData
    {
        public int Id;
        public int IapId;
        public List<int> RmbIdList = new List<int>();
        public int Type;
        public List<int> WorldLvList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Split drops no empty cells, so an empty cell keeps its slot: "3<tab><tab>1" gives
            // three cells with index 1 empty, and the column positions stay fixed.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            IapId = DataProvider.ToInt(cells, 1);
            RmbIdList = DataProvider.ToIntList(cells, 2);
            Type = DataProvider.ToInt(cells, 3);
            WorldLvList = DataProvider.ToIntList(cells, 4);
        }
    }
}
