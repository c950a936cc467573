using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_UIModel (Resources/Tables/Tab_UIModel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_UIModel : ITableData
    {
        public int Id;
        public int AnimaId;
        public int Scale;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AnimaId = DataProvider.ToInt(cells, 1);
            Scale = DataProvider.ToInt(cells, 2);
        }
    }
}
