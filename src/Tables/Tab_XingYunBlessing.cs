using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingYunBlessing (Resources/Tables/Tab_XingYunBlessing.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingYunBlessing : ITableData
    {
        public int Id;
        public int BlessType;
        public int BufDescId;
        public int RewardID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BlessType = DataProvider.ToInt(cells, 1);
            BufDescId = DataProvider.ToInt(cells, 2);
            RewardID = DataProvider.ToInt(cells, 3);
        }
    }
}
