using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StoryAnimation (Resources/Tables/Tab_StoryAnimation.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StoryAnimation : ITableData
    {
        public int Id;
        public bool IsOccupationDiff;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            IsOccupationDiff = DataProvider.ToBool(cells, 1);
        }
    }
}
