using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CharMount (Resources/Tables/Tab_CharMount.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CharMount : ITableData
    {
        public int Id;
        public int ModelId;
        public int UIModelId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ModelId = DataProvider.ToInt(cells, 1);
            UIModelId = DataProvider.ToInt(cells, 2);
        }
    }
}
