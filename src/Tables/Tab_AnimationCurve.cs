/*
 * Reads one row holding an id and four integer lists from a tab-separated line. Each list is taken
 * from its own column by DataProvider.ToIntList.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_AnimationCurve (Resources/Tables/Tab_AnimationCurve.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_AnimationCurve : ITableData
    {
        public int Id;
        public List<int> SpeedXList = new List<int>();
        public List<int> SpeedYList = new List<int>();
        public List<int> SpeedZList = new List<int>();
        public List<int> TimeList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // The four lists come from columns 1 to 4 independently. Load does not check that
            // SpeedXList, SpeedYList, SpeedZList and TimeList end up the same length.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            SpeedXList = DataProvider.ToIntList(cells, 1);
            SpeedYList = DataProvider.ToIntList(cells, 2);
            SpeedZList = DataProvider.ToIntList(cells, 3);
            TimeList = DataProvider.ToIntList(cells, 4);
        }
    }
}
