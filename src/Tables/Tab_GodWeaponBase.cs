using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GodWeaponBase (Resources/Tables/Tab_GodWeaponBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GodWeaponBase : ITableData
    {
        public int Id;
        public List<int> ItemIDList = new List<int>();
        public int Order;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ItemIDList = DataProvider.ToIntList(cells, 1);
            Order = DataProvider.ToInt(cells, 2);
        }
    }
}
