/*
 * Parses one tab-separated line into a row that carries two pairs of item lists alongside scalar
 * fields. Load reads every column by its fixed index, and GetId returns the value from the first
 * column.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ChongJiGift (Resources/Tables/Tab_ChongJiGift.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ChongJiGift : ITableData
    {
        public int Id;
        public List<int> ItemCountList = new List<int>();
        public List<int> ItemIdList = new List<int>();
        public int Level;
        public int MDIndex;
        public int RmbId;
        public int ShowID;
        public int ShowType;
        public List<int> SpecialItemCountList = new List<int>();
        public List<int> SpecialItemIdList = new List<int>();
        public int ZhuanZhi;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // ItemCountList comes from the column before ItemIdList, and SpecialItemCountList
            // likewise comes before SpecialItemIdList. Each list is read on its own, so matching
            // counts to ids by index relies on the data giving both lists the same length.
            ItemCountList = DataProvider.ToIntList(cells, 1);
            ItemIdList = DataProvider.ToIntList(cells, 2);
            Level = DataProvider.ToInt(cells, 3);
            MDIndex = DataProvider.ToInt(cells, 4);
            RmbId = DataProvider.ToInt(cells, 5);
            ShowID = DataProvider.ToInt(cells, 6);
            ShowType = DataProvider.ToInt(cells, 7);
            SpecialItemCountList = DataProvider.ToIntList(cells, 8);
            SpecialItemIdList = DataProvider.ToIntList(cells, 9);
            ZhuanZhi = DataProvider.ToInt(cells, 10);
        }
    }
}
