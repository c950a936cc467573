using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HuanTelvarelEquip (Resources/Tables/Tab_HuanTelvarelEquip.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HuanTelvarelEquip : ITableData
    {
        public int Id;
        public string TitleEquip = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            TitleEquip = DataProvider.ToStr(cells, 1);
        }
    }
}
