/*
 * Represents one reward row: Load splits a tab-separated line and assigns each field from a fixed
 * cell index, and GetId exposes ID as the row key. The columns in the file must stay in the order
 * Load reads them.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenWangZhanJiaPaintingReward (Resources/Tables/Tab_ShenWangZhanJiaPaintingReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenWangZhanJiaPaintingReward : ITableData
    {
        public int ID;
        public int ItemId;
        public int ItemNum;
        public List<int> PayItemIdList = new List<int>();
        public List<int> PayItemNunList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ItemId = DataProvider.ToInt(cells, 1);
            ItemNum = DataProvider.ToInt(cells, 2);
            // Cells 3 and 4 each become a whole list, and their lengths are not compared here.
            PayItemIdList = DataProvider.ToIntList(cells, 3);
            PayItemNunList = DataProvider.ToIntList(cells, 4);
        }
    }
}
