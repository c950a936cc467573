using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ArtifactBaseLevelUpSpecial (Resources/Tables/Tab_ArtifactBaseLevelUpSpecial.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ArtifactBaseLevelUpSpecial : ITableData
    {
        public int Id;
        public List<int> AttrValueList = new List<int>();
        public int Exp;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrValueList = DataProvider.ToIntList(cells, 1);
            Exp = DataProvider.ToInt(cells, 2);
        }
    }
}
