/*
 * Loads one Tab_LadderMission row from cells 0 to 4 of the tab-split line: an id, an integer list,
 * IdStrDic, ShowId and a second integer list. GetId returns cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LadderMission (Resources/Tables/Tab_LadderMission.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LadderMission : ITableData
    {
        public int Id;
        public List<int> HonorList = new List<int>();
        public int IdStrDic;
        public int ShowId;
        public List<int> TargetList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Both lists start empty until Load replaces them. Each is parsed from a single cell,
            // so the scalar fields between them keep fixed indexes.
            HonorList = DataProvider.ToIntList(cells, 1);
            IdStrDic = DataProvider.ToInt(cells, 2);
            ShowId = DataProvider.ToInt(cells, 3);
            TargetList = DataProvider.ToIntList(cells, 4);
        }
    }
}
