/*
 * Turns one tab-separated line into a row of twelve columns through DataProvider: two strings, two
 * integer lists and eight integers. GetId then returns Id. After Id the fields are in name order,
 * and Load expects the columns in that same order.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BenYuanItemBase (Resources/Tables/Tab_BenYuanItemBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BenYuanItemBase : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        /// <summary>
        /// AttrValueList is read from column 2, right after AttrIdList in column 1. Load does not
        /// check that the two lists have the same length, so any pairing by position relies on the
        /// text alone.
        /// </summary>
        public List<int> AttrValueList = new List<int>();
        public int Component;
        public int DoubleCost;
        public string DropModle = "";
        public int Exp;
        public int MaxLevel;
        public string Name = "";
        public int Quality;
        public int SellPrice;
        public int Step;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            Component = DataProvider.ToInt(cells, 3);
            DoubleCost = DataProvider.ToInt(cells, 4);
            DropModle = DataProvider.ToStr(cells, 5);
            Exp = DataProvider.ToInt(cells, 6);
            MaxLevel = DataProvider.ToInt(cells, 7);
            Name = DataProvider.ToStr(cells, 8);
            Quality = DataProvider.ToInt(cells, 9);
            SellPrice = DataProvider.ToInt(cells, 10);
            Step = DataProvider.ToInt(cells, 11);
        }
    }
}
