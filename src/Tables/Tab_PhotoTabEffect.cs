using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PhotoTabEffect (Resources/Tables/Tab_PhotoTabEffect.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PhotoTabEffect : ITableData
    {
        public int ID;
        public int Count;
        public List<int> PhotoEffectIdList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            Count = DataProvider.ToInt(cells, 1);
            PhotoEffectIdList = DataProvider.ToIntList(cells, 2);
        }
    }
}
