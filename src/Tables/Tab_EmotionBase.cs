using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EmotionBase (Resources/Tables/Tab_EmotionBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EmotionBase : ITableData
    {
        public int ID;
        public int Class;
        public string Name = "";
        public string SpriteName = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Class = DataProvider.ToInt(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
            SpriteName = DataProvider.ToStr(cells, 3);
        }
    }
}
