using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MarryTitleBase (Resources/Tables/Tab_MarryTitleBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MarryTitleBase : ITableData
    {
        public int ID;
        public int TargetStep;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            TargetStep = DataProvider.ToInt(cells, 1);
        }
    }
}
