using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TimingBox (Resources/Tables/Tab_TimingBox.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TimingBox : ITableData
    {
        public int Id;
        public List<int> BonusIDList = new List<int>();
        public List<int> BonusNumList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BonusIDList = DataProvider.ToIntList(cells, 1);
            BonusNumList = DataProvider.ToIntList(cells, 2);
        }
    }
}
