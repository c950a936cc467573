using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EmotionClass (Resources/Tables/Tab_EmotionClass.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EmotionClass : ITableData
    {
        public int ID;
        public int Class;
        public int ItemId;
        public int Sort;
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
            ItemId = DataProvider.ToInt(cells, 2);
            Sort = DataProvider.ToInt(cells, 3);
            SpriteName = DataProvider.ToStr(cells, 4);
        }
    }
}
