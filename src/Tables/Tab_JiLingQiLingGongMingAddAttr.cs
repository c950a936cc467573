/*
 * Fills one Tab_JiLingQiLingGongMingAddAttr row from a tab-separated line. Load reads two int
 * lists, then three ints, by fixed cell index, and GetId returns the cell-0 integer.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiLingQiLingGongMingAddAttr (Resources/Tables/Tab_JiLingQiLingGongMingAddAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiLingQiLingGongMingAddAttr : ITableData
    {
        public int Id;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int GongMingLevel;
        public int QiLingLevel;
        public int QiLingType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Attribute ids (cell 1) and values (cell 2) are separate lists that Load does not
            // compare.
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            // Cells 3 to 5 hold GongMingLevel, QiLingLevel and QiLingType, in declaration order,
            // as plain ints.
            GongMingLevel = DataProvider.ToInt(cells, 3);
            QiLingLevel = DataProvider.ToInt(cells, 4);
            QiLingType = DataProvider.ToInt(cells, 5);
        }
    }
}
