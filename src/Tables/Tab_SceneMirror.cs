using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SceneMirror (Resources/Tables/Tab_SceneMirror.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SceneMirror : ITableData
    {
        public int Id;
        public List<int> DayGapList = new List<int>();
        public List<int> MirrorCountList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DayGapList = DataProvider.ToIntList(cells, 1);
            MirrorCountList = DataProvider.ToIntList(cells, 2);
        }
    }
}
