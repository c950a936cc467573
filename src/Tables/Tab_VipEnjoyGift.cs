/*
 * Turns one tab-separated Tab_VipEnjoyGift line into fields by column index, and GetId returns the
 * Id from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_VipEnjoyGift (Resources/Tables/Tab_VipEnjoyGift.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_VipEnjoyGift : ITableData
    {
        public int Id;
        public List<int> EnjoyGiftIDList = new List<int>();
        public List<int> EnjoyGiftNumList = new List<int>();
        public int MFid;
        public int OriginalCost;
        public int RealCost;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // EnjoyGiftIDList and EnjoyGiftNumList come from columns 1 and 2 as separate lists,
            // and Load does not check that their lengths match.
            EnjoyGiftIDList = DataProvider.ToIntList(cells, 1);
            EnjoyGiftNumList = DataProvider.ToIntList(cells, 2);
            MFid = DataProvider.ToInt(cells, 3);
            // OriginalCost and RealCost are read independently, and no relation between them is
            // enforced here.
            OriginalCost = DataProvider.ToInt(cells, 4);
            RealCost = DataProvider.ToInt(cells, 5);
        }
    }
}
