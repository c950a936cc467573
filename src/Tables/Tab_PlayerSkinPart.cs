using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PlayerSkinPart (Resources/Tables/Tab_PlayerSkinPart.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PlayerSkinPart : ITableData
    {
        public int Id;
        public int DefaultColor;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DefaultColor = DataProvider.ToInt(cells, 1);
        }
    }
}
