/*
 * Reads one tab-separated line of seven integer columns into a row keyed by ID, which GetId
 * returns.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CreatePlayer (Resources/Tables/Tab_CreatePlayer.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CreatePlayer : ITableData
    {
        public int ID;
        public int CharModelID;
        public int MenPai;
        public int Sex;
        public int ShowAniID;
        public int SoundID;
        public int TaoZhuangCharModelID;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // CharModelID and TaoZhuangCharModelID are stored as plain integers from cells 1 and
            // 6. Load looks neither of them up in any other table.
            CharModelID = DataProvider.ToInt(cells, 1);
            MenPai = DataProvider.ToInt(cells, 2);
            Sex = DataProvider.ToInt(cells, 3);
            ShowAniID = DataProvider.ToInt(cells, 4);
            SoundID = DataProvider.ToInt(cells, 5);
            TaoZhuangCharModelID = DataProvider.ToInt(cells, 6);
        }
    }
}
