/*
 * Holds one Tab_SYHYuanBaoInvest row of eight int columns. Load splits the tab-separated line and
 * copies each cell by position, and GetId returns the key from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHYuanBaoInvest (Resources/Tables/Tab_SYHYuanBaoInvest.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHYuanBaoInvest : ITableData
    {
        public int ID;
        public int Dic;
        public int ExtraReward;
        public int LevelLimit;
        public int MoneyNum;
        public int MoneyType;
        public int ShowItem;
        public int StrDic;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // Load does no validation of its own; each cell goes straight to DataProvider.ToInt.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Dic = DataProvider.ToInt(cells, 1);
            ExtraReward = DataProvider.ToInt(cells, 2);
            LevelLimit = DataProvider.ToInt(cells, 3);
            MoneyNum = DataProvider.ToInt(cells, 4);
            MoneyType = DataProvider.ToInt(cells, 5);
            ShowItem = DataProvider.ToInt(cells, 6);
            StrDic = DataProvider.ToInt(cells, 7);
        }
    }
}
