/*
 * Fills one Tab_GuildBase row from a tab-separated line. Load reads six ints from cells 0 to 5,
 * and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GuildBase (Resources/Tables/Tab_GuildBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GuildBase : ITableData
    {
        public int Id;
        public int CostMoney;
        public int HighUpKeepLimit;
        public int HighUpKeepMoney;
        public int NeedMoney;
        public int UpKeepMoney;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // After the id, the money columns follow declaration order, so HighUpKeepLimit in cell
            // 2 sits between CostMoney and HighUpKeepMoney.
            CostMoney = DataProvider.ToInt(cells, 1);
            HighUpKeepLimit = DataProvider.ToInt(cells, 2);
            HighUpKeepMoney = DataProvider.ToInt(cells, 3);
            NeedMoney = DataProvider.ToInt(cells, 4);
            UpKeepMoney = DataProvider.ToInt(cells, 5);
        }
    }
}
