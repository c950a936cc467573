using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GuildBlessBase (Resources/Tables/Tab_GuildBlessBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GuildBlessBase : ITableData
    {
        public int Id;
        public int DictID;
        public List<int> RewardIDList = new List<int>();
        public List<int> RewardNumList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DictID = DataProvider.ToInt(cells, 1);
            RewardIDList = DataProvider.ToIntList(cells, 2);
            RewardNumList = DataProvider.ToIntList(cells, 3);
        }
    }
}
