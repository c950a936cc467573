using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_FittingType (Resources/Tables/Tab_FittingType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_FittingType : ITableData
    {
        public int Id;
        public int Type;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Type = DataProvider.ToInt(cells, 1);
        }
    }
}
