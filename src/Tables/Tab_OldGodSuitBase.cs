using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OldGodSuitBase (Resources/Tables/Tab_OldGodSuitBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OldGodSuitBase : ITableData
    {
        public int Id;
        public string TagName = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            TagName = DataProvider.ToStr(cells, 1);
        }
    }
}
