using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WarPetLevelUp (Resources/Tables/Tab_WarPetLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WarPetLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<float> AttrValList = new List<float>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValList = DataProvider.ToFloatList(cells, 2);
        }
    }
}
