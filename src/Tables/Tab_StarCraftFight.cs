using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StarCraftFight (Resources/Tables/Tab_StarCraftFight.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StarCraftFight : ITableData
    {
        public int Id;
        public int CopyScene;
        public List<int> SpecialAttrList = new List<int>();
        public List<int> SpecialAttrNumList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CopyScene = DataProvider.ToInt(cells, 1);
            SpecialAttrList = DataProvider.ToIntList(cells, 2);
            SpecialAttrNumList = DataProvider.ToIntList(cells, 3);
        }
    }
}
