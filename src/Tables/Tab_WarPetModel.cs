using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetModel (Resources/Tables/Tab_WarPetModel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetModel : ITableData
    {
        public int Id;
        public int ModelId;
        public int UIModelTabId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ModelId = DataProvider.ToInt(cells, 1);
            UIModelTabId = DataProvider.ToInt(cells, 2);
        }
    }
}
