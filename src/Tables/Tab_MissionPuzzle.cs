using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MissionPuzzle (Resources/Tables/Tab_MissionPuzzle.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MissionPuzzle : ITableData
    {
        public int Id;
        public int PuzzleID;
        public List<string> RightList = new List<string>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            PuzzleID = DataProvider.ToInt(cells, 1);
            RightList = DataProvider.ToStrList(cells, 2);
        }
    }
}
