/*
 * Fills one Tab_JiBanAttrLevelUp row from a tab-separated line. Load reads two int lists and two
 * ints by fixed position, and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JiBanAttrLevelUp (Resources/Tables/Tab_JiBanAttrLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JiBanAttrLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrTypeList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int JiBanID;
        public int Quality;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Attribute types in cell 1 and values in cell 2 are read separately, and their
            // lengths are not compared.
            AttrTypeList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            JiBanID = DataProvider.ToInt(cells, 3);
            Quality = DataProvider.ToInt(cells, 4);
        }
    }
}
