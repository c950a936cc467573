/*
 * Reads one Tab_MarryBaseInfo row into fields, each from its fixed cell: counts and ids as
 * integers, two MenPai item id lists, a gold amount and type, and the HaveHunLi flag. GetId
 * returns ID from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MarryBaseInfo (Resources/Tables/Tab_MarryBaseInfo.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MarryBaseInfo : ITableData
    {
        public int ID;
        public int FirstItemNum;
        public List<int> FirstMenPaiItemIdList = new List<int>();
        public int GoldNum;
        public int GoldType;
        public bool HaveHunLi;
        public int ItemId;
        public int ItemNum;
        public int SecondItemNum;
        public List<int> SecondMenPaiItemIdList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            FirstItemNum = DataProvider.ToInt(cells, 1);
            // The first list sits in cell 2, between FirstItemNum and GoldNum, while the second
            // list is the last column, cell 9. The first and second groups are not laid out
            // symmetrically.
            FirstMenPaiItemIdList = DataProvider.ToIntList(cells, 2);
            GoldNum = DataProvider.ToInt(cells, 3);
            GoldType = DataProvider.ToInt(cells, 4);
            // HaveHunLi is read by DataProvider.ToBool from cell 5, the only boolean column.
            HaveHunLi = DataProvider.ToBool(cells, 5);
            ItemId = DataProvider.ToInt(cells, 6);
            ItemNum = DataProvider.ToInt(cells, 7);
            SecondItemNum = DataProvider.ToInt(cells, 8);
            SecondMenPaiItemIdList = DataProvider.ToIntList(cells, 9);
        }
    }
}
