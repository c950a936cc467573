/*
 * Turns one tab-separated line of Tab_TianJiBaoGe into fields by column index, with the Id in
 * column 0 returned by GetId.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TianJiBaoGe (Resources/Tables/Tab_TianJiBaoGe.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TianJiBaoGe : ITableData
    {
        public int Id;
        /// <summary>
        /// List fields start as empty lists, so a row that has not been loaded has no null lists;
        /// Load replaces each list outright instead of adding to it.
        /// </summary>
        public List<int> ItemIDList = new List<int>();
        public List<int> ItemNumberList = new List<int>();
        public List<int> MoneyTypeList = new List<int>();
        public List<int> PriceList = new List<int>();
        public List<int> PriceSaleList = new List<int>();
        public int RewardID;
        public int RewardNumber;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Columns 1 to 5 each become a separate list, and Load does not check that the item,
            // number, money type and price lists match in length.
            ItemIDList = DataProvider.ToIntList(cells, 1);
            ItemNumberList = DataProvider.ToIntList(cells, 2);
            MoneyTypeList = DataProvider.ToIntList(cells, 3);
            PriceList = DataProvider.ToIntList(cells, 4);
            PriceSaleList = DataProvider.ToIntList(cells, 5);
            RewardID = DataProvider.ToInt(cells, 6);
            RewardNumber = DataProvider.ToInt(cells, 7);
        }
    }
}
