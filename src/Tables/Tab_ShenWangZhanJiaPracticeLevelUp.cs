/*
 * Represents one level-up row: Load splits a tab-separated line into cells and copies cells 0 to 7
 * into the fields in declaration order, and GetId returns Id as the lookup key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenWangZhanJiaPracticeLevelUp (Resources/Tables/Tab_ShenWangZhanJiaPracticeLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenWangZhanJiaPracticeLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int CostPractice;
        public int CostType;
        public int Exp;
        public List<int> LegendAttrIdList = new List<int>();
        public List<int> LegendAttrValueList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Split keeps empty entries, so a blank cell between two tabs still occupies its index
            // and later columns do not shift.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            CostPractice = DataProvider.ToInt(cells, 3);
            CostType = DataProvider.ToInt(cells, 4);
            Exp = DataProvider.ToInt(cells, 5);
            // The legend lists come from the last two cells, 6 and 7, after the scalar cost and
            // exp columns.
            LegendAttrIdList = DataProvider.ToIntList(cells, 6);
            LegendAttrValueList = DataProvider.ToIntList(cells, 7);
        }
    }
}
