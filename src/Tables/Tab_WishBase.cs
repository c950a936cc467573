/*
 * Fills one Tab_WishBase row from a tab-separated line, taking the Id from column 0 for GetId and
 * five more fields from columns 1 to 5.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WishBase (Resources/Tables/Tab_WishBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WishBase : ITableData
    {
        public int Id;
        public int Addition;
        public int AdditionCount;
        public int AwardMoney;
        public List<int> ConsumMoneyList = new List<int>();
        public int GratisCount;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Addition = DataProvider.ToInt(cells, 1);
            AdditionCount = DataProvider.ToInt(cells, 2);
            AwardMoney = DataProvider.ToInt(cells, 3);
            // ConsumMoneyList is the only list column, and the other counts and amounts are single
            // ints read separately.
            ConsumMoneyList = DataProvider.ToIntList(cells, 4);
            GratisCount = DataProvider.ToInt(cells, 5);
        }
    }
}
