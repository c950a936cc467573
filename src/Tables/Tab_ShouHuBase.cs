using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShouHuBase (Resources/Tables/Tab_ShouHuBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShouHuBase : ITableData
    {
        public int Id;
        public int FakeObjId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FakeObjId = DataProvider.ToInt(cells, 1);
        }
    }
}
