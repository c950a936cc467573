/*
 * Reads one tab-separated Tab_VIPPower line into eight integer fields, taking ID from column 0 for
 * GetId and the rest from columns 1 to 7.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_VIPPower (Resources/Tables/Tab_VIPPower.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_VIPPower : ITableData
    {
        public int ID;
        public int ActivateEndStrID;
        public int ActivateStartStrID;
        public int EndStrID;
        public int Exp;
        public int RMBID;
        public int StartStrID;
        public int TitleId;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // Every column here is numeric, so each cell goes through DataProvider.ToInt, and this
            // table has no list or text columns.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ActivateEndStrID = DataProvider.ToInt(cells, 1);
            ActivateStartStrID = DataProvider.ToInt(cells, 2);
            EndStrID = DataProvider.ToInt(cells, 3);
            Exp = DataProvider.ToInt(cells, 4);
            RMBID = DataProvider.ToInt(cells, 5);
            StartStrID = DataProvider.ToInt(cells, 6);
            TitleId = DataProvider.ToInt(cells, 7);
        }
    }
}
