/*
 * Maps one Tab_SYHFestivalActivityList line onto fields. Load splits it at tabs, reads two string
 * columns with ToStr and seven int columns with ToInt, and GetId returns the key in column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHFestivalActivityList (Resources/Tables/Tab_SYHFestivalActivityList.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHFestivalActivityList : ITableData
    {
        public int Id;
        public string Describe = "";
        /// <summary>
        /// EndTime and OpenTime are stored as plain ints straight from columns 2 and 7; no
        /// conversion or range check happens here.
        /// </summary>
        public int EndTime;
        public int NPCID;
        public int NPCX;
        public int NPCZ;
        public string Name = "";
        public int OpenTime;
        public int SceneID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Describe = DataProvider.ToStr(cells, 1);
            EndTime = DataProvider.ToInt(cells, 2);
            NPCID = DataProvider.ToInt(cells, 3);
            NPCX = DataProvider.ToInt(cells, 4);
            NPCZ = DataProvider.ToInt(cells, 5);
            Name = DataProvider.ToStr(cells, 6);
            OpenTime = DataProvider.ToInt(cells, 7);
            SceneID = DataProvider.ToInt(cells, 8);
        }
    }
}
