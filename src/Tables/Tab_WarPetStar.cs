using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetStar (Resources/Tables/Tab_WarPetStar.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetStar : ITableData
    {
        public int Id;
        public List<float> StarExpList = new List<float>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            StarExpList = DataProvider.ToFloatList(cells, 1);
        }
    }
}
