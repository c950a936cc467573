/*
 * Reads a Tab_SYHCangBaoHuiAward row of eight int columns. Load splits on tabs and assigns each
 * cell to the field at the same position, and GetId returns column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHCangBaoHuiAward (Resources/Tables/Tab_SYHCangBaoHuiAward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHCangBaoHuiAward : ITableData
    {
        public int ID;
        public int AwardIndex;
        public int BounuID;
        public int GetIndex;
        public int LayerId;
        public int MaxLevel;
        public int MinLevel;
        public int TargetPoint;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AwardIndex = DataProvider.ToInt(cells, 1);
            BounuID = DataProvider.ToInt(cells, 2);
            GetIndex = DataProvider.ToInt(cells, 3);
            LayerId = DataProvider.ToInt(cells, 4);
            // MaxLevel sits in column 5 and MinLevel comes after it in column 6; Load copies both
            // as they are without comparing them.
            MaxLevel = DataProvider.ToInt(cells, 5);
            MinLevel = DataProvider.ToInt(cells, 6);
            TargetPoint = DataProvider.ToInt(cells, 7);
        }
    }
}
