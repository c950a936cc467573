using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_IapGiftUI (Resources/Tables/Tab_IapGiftUI.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_IapGiftUI : ITableData
    {
        public int Id;
        public int Help;
        public string PicSlogan = "";
        public string PicTitle = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Help = DataProvider.ToInt(cells, 1);
            PicSlogan = DataProvider.ToStr(cells, 2);
            PicTitle = DataProvider.ToStr(cells, 3);
        }
    }
}
