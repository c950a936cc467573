using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CharWing (Resources/Tables/Tab_CharWing.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CharWing : ITableData
    {
        public int Id;
        public string AnimPath = "";
        public string Dummy = "";
        public string MountModel = "";
        public int UIModel;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AnimPath = DataProvider.ToStr(cells, 1);
            Dummy = DataProvider.ToStr(cells, 2);
            MountModel = DataProvider.ToStr(cells, 3);
            UIModel = DataProvider.ToInt(cells, 4);
        }
    }
}
