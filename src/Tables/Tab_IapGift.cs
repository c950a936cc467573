using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_IapGift (Resources/Tables/Tab_IapGift.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_IapGift : ITableData
    {
        public int Id;
        public int IapId;
        public List<int> RmbIdList = new List<int>();
        public List<int> WorldLvList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            IapId = DataProvider.ToInt(cells, 1);
            RmbIdList = DataProvider.ToIntList(cells, 2);
            WorldLvList = DataProvider.ToIntList(cells, 3);
        }
    }
}
