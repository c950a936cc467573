/*
 * Represents one level-up row: Load splits a tab-separated line and reads Id, three attribute
 * lists, JieLevel and the money cost and type from cells 0 to 6. GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SoulPowerLevelUp (Resources/Tables/Tab_SoulPowerLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SoulPowerLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        /// <summary>
        /// Read from cell 2, so this increment list sits between the id list in cell 1 and the
        /// value list in cell 3.
        /// </summary>
        public List<int> AttrValueIncList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int JieLevel;
        public int MoneyCost;
        public int MoneyType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueIncList = DataProvider.ToIntList(cells, 2);
            AttrValueList = DataProvider.ToIntList(cells, 3);
            JieLevel = DataProvider.ToInt(cells, 4);
            MoneyCost = DataProvider.ToInt(cells, 5);
            MoneyType = DataProvider.ToInt(cells, 6);
        }
    }
}
