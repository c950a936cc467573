using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CharSoul (Resources/Tables/Tab_CharSoul.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CharSoul : ITableData
    {
        public int Id;
        public int CharModelId;
        public int UIModel;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CharModelId = DataProvider.ToInt(cells, 1);
            UIModel = DataProvider.ToInt(cells, 2);
        }
    }
}
