/*
 * Turns one tab-separated line into a row whose key is the Id field. Load fills the fields
 * strictly by column position, and GetId returns that key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ChapterCardLevelUp (Resources/Tables/Tab_ChapterCardLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ChapterCardLevelUp : ITableData
    {
        public int Id;
        /// <summary>
        /// AttrTypeList, AttrValueIncList and AttrValueList come from three separate columns. Load
        /// reads each one alone and does not compare their lengths.
        /// </summary>
        public List<int> AttrTypeList = new List<int>();
        public List<int> AttrValueIncList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int CardID;
        public int LevelUpNeedCount;
        public int Qualitymin;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrTypeList = DataProvider.ToIntList(cells, 1);
            AttrValueIncList = DataProvider.ToIntList(cells, 2);
            AttrValueList = DataProvider.ToIntList(cells, 3);
            CardID = DataProvider.ToInt(cells, 4);
            LevelUpNeedCount = DataProvider.ToInt(cells, 5);
            Qualitymin = DataProvider.ToInt(cells, 6);
        }
    }
}
