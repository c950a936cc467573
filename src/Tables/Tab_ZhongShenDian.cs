using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ZhongShenDian (Resources/Tables/Tab_ZhongShenDian.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ZhongShenDian : ITableData
    {
        public int ID;
        public string EffectName = "";
        public string Icon = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            EffectName = DataProvider.ToStr(cells, 1);
            Icon = DataProvider.ToStr(cells, 2);
        }
    }
}
