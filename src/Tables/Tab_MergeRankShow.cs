using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MergeRankShow (Resources/Tables/Tab_MergeRankShow.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MergeRankShow : ITableData
    {
        public int Id;
        public int TipTitleText;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            TipTitleText = DataProvider.ToInt(cells, 1);
        }
    }
}
