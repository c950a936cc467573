/*
 * Holds one row of a tab-separated table; Load reads four int cells and one float-list cell by
 * position, and GetId returns Id as the key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JuBaoPenTreasure (Resources/Tables/Tab_JuBaoPenTreasure.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JuBaoPenTreasure : ITableData
    {
        public int Id;
        public int Cost;
        public int Count;
        public int Recharge;
        public List<float> TimesList = new List<float>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Cost = DataProvider.ToInt(cells, 1);
            Count = DataProvider.ToInt(cells, 2);
            Recharge = DataProvider.ToInt(cells, 3);
            // Cell 4 is parsed with ToFloatList rather than ToIntList, so TimesList can hold
            // fractional values.
            TimesList = DataProvider.ToFloatList(cells, 4);
        }
    }
}
