/*
 * Loads one Tab_SYHCangBaoMission row from a tab-separated line. Column 0 is the key returned by
 * GetId, column 2 is kept as text, column 3 becomes an int list and the rest are ints.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SYHCangBaoMission (Resources/Tables/Tab_SYHCangBaoMission.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SYHCangBaoMission : ITableData
    {
        public int ID;
        public int ActivityId;
        /// <summary>
        /// Empty by default, so the field holds a string even before Load runs.
        /// </summary>
        public string ActivityName = "";
        public List<int> CountLimitList = new List<int>();
        public int DicId;
        public int FuntionOpenID;
        public int MDId;
        public int Score;
        public int ShowItemId;
        public int UIID;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            // Every index below is fixed, so inserting a column in the table file means shifting
            // each later index by one.
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ActivityId = DataProvider.ToInt(cells, 1);
            ActivityName = DataProvider.ToStr(cells, 2);
            CountLimitList = DataProvider.ToIntList(cells, 3);
            DicId = DataProvider.ToInt(cells, 4);
            FuntionOpenID = DataProvider.ToInt(cells, 5);
            MDId = DataProvider.ToInt(cells, 6);
            Score = DataProvider.ToInt(cells, 7);
            ShowItemId = DataProvider.ToInt(cells, 8);
            UIID = DataProvider.ToInt(cells, 9);
        }
    }
}
