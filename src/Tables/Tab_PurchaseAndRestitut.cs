/*
 * Holds one parsed row of an eleven-column tab-separated table mixing integers, integer lists, a
 * string list and text. Load picks the converter for each cell by position, and GetId returns the
 * ID from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PurchaseAndRestitut (Resources/Tables/Tab_PurchaseAndRestitut.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PurchaseAndRestitut : ITableData
    {
        public int ID;
        public int CostNum;
        public int CostType;
        public List<int> ItemIDList = new List<int>();
        /// <summary>
        /// NameDesList is the only string list here; DataProvider.ToStrList decides how cell 4 is
        /// split into entries.
        /// </summary>
        public List<string> NameDesList = new List<string>();
        public int RestituteNum;
        public int RestituteTime;
        public int StrID;
        public string TipSprite = "";
        public int Type;
        public List<int> UIModelIDList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CostNum = DataProvider.ToInt(cells, 1);
            CostType = DataProvider.ToInt(cells, 2);
            // ItemIDList (cell 3) and UIModelIDList (cell 10) are parsed independently, so nothing
            // in Load relates their lengths.
            ItemIDList = DataProvider.ToIntList(cells, 3);
            NameDesList = DataProvider.ToStrList(cells, 4);
            RestituteNum = DataProvider.ToInt(cells, 5);
            RestituteTime = DataProvider.ToInt(cells, 6);
            StrID = DataProvider.ToInt(cells, 7);
            TipSprite = DataProvider.ToStr(cells, 8);
            Type = DataProvider.ToInt(cells, 9);
            UIModelIDList = DataProvider.ToIntList(cells, 10);
        }
    }
}
