/*
 * Loads one Tab_MissionBonus row, each field from its fixed cell: BindMoney, Exp and ItemFlagIndex
 * as integers, then two pairs of id and count lists. GetId returns Id from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MissionBonus (Resources/Tables/Tab_MissionBonus.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MissionBonus : ITableData
    {
        public int Id;
        public int BindMoney;
        public int Exp;
        public int ItemFlagIndex;
        public List<int> ItemIDList = new List<int>();
        public List<int> ItemNumList = new List<int>();
        public List<int> MenPaiItemIDList = new List<int>();
        public List<int> MenPaiNumList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BindMoney = DataProvider.ToInt(cells, 1);
            Exp = DataProvider.ToInt(cells, 2);
            ItemFlagIndex = DataProvider.ToInt(cells, 3);
            // The plain item lists use cells 4 and 5 and the MenPai lists use cells 6 and 7. Each
            // list is parsed alone, so matching ids to counts by index relies on the data.
            ItemIDList = DataProvider.ToIntList(cells, 4);
            ItemNumList = DataProvider.ToIntList(cells, 5);
            MenPaiItemIDList = DataProvider.ToIntList(cells, 6);
            MenPaiNumList = DataProvider.ToIntList(cells, 7);
        }
    }
}
