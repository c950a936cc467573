using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ActivityChickenGift (Resources/Tables/Tab_ActivityChickenGift.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ActivityChickenGift : ITableData
    {
        public int ID;
        public int BonusIndex;
        public int Score;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            BonusIndex = DataProvider.ToInt(cells, 1);
            Score = DataProvider.ToInt(cells, 2);
        }
    }
}
