using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetRandomStar (Resources/Tables/Tab_WarPetRandomStar.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetRandomStar : ITableData
    {
        public int Id;
        public List<float> AttributeMultiplierList = new List<float>();
        public List<int> StarList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttributeMultiplierList = DataProvider.ToFloatList(cells, 1);
            StarList = DataProvider.ToIntList(cells, 2);
        }
    }
}
