using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ActivityShowBase (Resources/Tables/Tab_ActivityShowBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ActivityShowBase : ITableData
    {
        public int Id;
        public List<int> EffectIDList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            EffectIDList = DataProvider.ToIntList(cells, 1);
        }
    }
}
