using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LevelSealAttr (Resources/Tables/Tab_LevelSealAttr.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LevelSealAttr : ITableData
    {
        public int ID;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int Exp;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            Exp = DataProvider.ToInt(cells, 3);
        }
    }
}
