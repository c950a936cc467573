using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetItemDecompose (Resources/Tables/Tab_WarPetItemDecompose.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetItemDecompose : ITableData
    {
        public int Id;
        public int Decompose;
        public int Type;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Decompose = DataProvider.ToInt(cells, 1);
            Type = DataProvider.ToInt(cells, 2);
        }
    }
}
