/*
 * Turns one tab-separated line into a row of ten columns: integers, two strings and two integer
 * lists. Load must run before the fields hold table values, and GetId then returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ActivityAncientSealSearch (Resources/Tables/Tab_ActivityAncientSealSearch.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ActivityAncientSealSearch : ITableData
    {
        public int ID;
        public int CcurPrice;
        public int CostNum;
        /// <summary>
        /// Until Load runs, the string fields are empty rather than null and the lists are empty,
        /// so a row created but not yet loaded still has usable fields.
        /// </summary>
        public string EnterName = "";
        public List<int> ItemList = new List<int>();
        public List<int> MaxItemsList = new List<int>();
        public int MoneyType;
        public string SprEnterName = "";
        public int UnlcokMoneyNum;
        public int UnlcokMoneyType;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // Each assignment below reads one fixed cell index. Inserting a column in the text
            // file would shift every later field by one.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CcurPrice = DataProvider.ToInt(cells, 1);
            CostNum = DataProvider.ToInt(cells, 2);
            EnterName = DataProvider.ToStr(cells, 3);
            ItemList = DataProvider.ToIntList(cells, 4);
            MaxItemsList = DataProvider.ToIntList(cells, 5);
            MoneyType = DataProvider.ToInt(cells, 6);
            SprEnterName = DataProvider.ToStr(cells, 7);
            UnlcokMoneyNum = DataProvider.ToInt(cells, 8);
            UnlcokMoneyType = DataProvider.ToInt(cells, 9);
        }
    }
}
