using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_Relation (Resources/Tables/Tab_Relation.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_Relation : ITableData
    {
        public int Id;
        public List<int> Relation_List = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Relation_List = DataProvider.ToIntList(cells, 1);
        }
    }
}
