/*
 * Represents one row of five columns: Load splits a tab-separated line, reads Id from cell 0 and
 * reads four integer lists from cells 1 to 4. GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TaoZhuangBase (Resources/Tables/Tab_TaoZhuangBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TaoZhuangBase : ITableData
    {
        public int Id;
        public List<int> ItemIdList = new List<int>();
        /// <summary>
        /// The three MenPai lists are separate columns, 2 to 4, and each is parsed whole from one
        /// cell by ToIntList.
        /// </summary>
        public List<int> MenPaiClothesList = new List<int>();
        public List<int> MenPaiHairList = new List<int>();
        public List<int> MenPaiWeaponList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ItemIdList = DataProvider.ToIntList(cells, 1);
            MenPaiClothesList = DataProvider.ToIntList(cells, 2);
            MenPaiHairList = DataProvider.ToIntList(cells, 3);
            MenPaiWeaponList = DataProvider.ToIntList(cells, 4);
        }
    }
}
