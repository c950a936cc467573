/*
 * Holds one parsed row of a sixteen-column tab-separated table: Load reads four integer lists and
 * twelve integers by cell position, and GetId returns the ID from column 0 as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OperationActivityGift (Resources/Tables/Tab_OperationActivityGift.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OperationActivityGift : ITableData
    {
        public int ID;
        public int BuyType;
        /// <summary>
        /// GiftIDList, GiftJobIDList, GiftNumList and TwoGiftJobIdList each come from a single cell
        /// (2, 3, 5 and 12) and are split into numbers by ToIntList on their own.
        /// </summary>
        public List<int> GiftIDList = new List<int>();
        public List<int> GiftJobIDList = new List<int>();
        public int GiftJobNum;
        public List<int> GiftNumList = new List<int>();
        public int MDId;
        public int NumLimit;
        public int Param;
        public int Power;
        public int RMBID;
        public int ShowType;
        public List<int> TwoGiftJobIdList = new List<int>();
        public int TwoGiftJobNum;
        public int Type;
        public int showModel;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            BuyType = DataProvider.ToInt(cells, 1);
            GiftIDList = DataProvider.ToIntList(cells, 2);
            GiftJobIDList = DataProvider.ToIntList(cells, 3);
            // GiftJobNum has its own column; Load does not derive it from the length of
            // GiftJobIDList, and the same holds for TwoGiftJobNum.
            GiftJobNum = DataProvider.ToInt(cells, 4);
            GiftNumList = DataProvider.ToIntList(cells, 5);
            MDId = DataProvider.ToInt(cells, 6);
            NumLimit = DataProvider.ToInt(cells, 7);
            Param = DataProvider.ToInt(cells, 8);
            Power = DataProvider.ToInt(cells, 9);
            RMBID = DataProvider.ToInt(cells, 10);
            ShowType = DataProvider.ToInt(cells, 11);
            TwoGiftJobIdList = DataProvider.ToIntList(cells, 12);
            TwoGiftJobNum = DataProvider.ToInt(cells, 13);
            Type = DataProvider.ToInt(cells, 14);
            // After the key, the field names run in ordinal order, so showModel, which starts with
            // a lowercase letter, comes last at index 15.
            showModel = DataProvider.ToInt(cells, 15);
        }
    }
}
