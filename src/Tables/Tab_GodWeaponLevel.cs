using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GodWeaponLevel (Resources/Tables/Tab_GodWeaponLevel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GodWeaponLevel : ITableData
    {
        public int Id;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int Exp;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            Exp = DataProvider.ToInt(cells, 3);
        }
    }
}
