using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OperateResultTips (Resources/Tables/Tab_OperateResultTips.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OperateResultTips : ITableData
    {
        public int Id;
        public string Tips = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Tips = DataProvider.ToStr(cells, 1);
        }
    }
}
