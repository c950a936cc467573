using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LingBaoType (Resources/Tables/Tab_LingBaoType.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LingBaoType : ITableData
    {
        public int Id;
        public string BgSpriteName = "";
        public string Name = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BgSpriteName = DataProvider.ToStr(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
        }
    }
}
