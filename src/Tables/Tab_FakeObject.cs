using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_FakeObject (Resources/Tables/Tab_FakeObject.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_FakeObject : ITableData
    {
        public int Id;
        public int CharModelId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CharModelId = DataProvider.ToInt(cells, 1);
        }
    }
}
