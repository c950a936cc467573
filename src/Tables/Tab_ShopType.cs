using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShopType (Resources/Tables/Tab_ShopType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShopType : ITableData
    {
        public int Id;
        public bool IsBinding;
        public string Name = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            IsBinding = DataProvider.ToBool(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
        }
    }
}
