using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ItemGiftBase (Resources/Tables/Tab_ItemGiftBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ItemGiftBase : ITableData
    {
        public int Id;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
        }
    }
}
