using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OppoReward (Resources/Tables/Tab_OppoReward.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OppoReward : ITableData
    {
        public int Id;
        public int PacketId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            PacketId = DataProvider.ToInt(cells, 1);
        }
    }
}
