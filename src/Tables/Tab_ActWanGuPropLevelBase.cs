using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ActWanGuPropLevelBase (Resources/Tables/Tab_ActWanGuPropLevelBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ActWanGuPropLevelBase : ITableData
    {
        public int Id;
        public int Level;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Level = DataProvider.ToInt(cells, 1);
        }
    }
}
