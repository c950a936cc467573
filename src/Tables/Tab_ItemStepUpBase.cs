using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ItemStepUpBase (Resources/Tables/Tab_ItemStepUpBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ItemStepUpBase : ITableData
    {
        public int Id;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
        }
    }
}
