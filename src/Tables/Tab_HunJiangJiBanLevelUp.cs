/*
 * Parses one tab-separated line into a Tab_HunJiangJiBanLevelUp row. Load reads int lists, ints
 * and one string list by fixed position, and GetId returns the cell-0 integer.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HunJiangJiBanLevelUp (Resources/Tables/Tab_HunJiangJiBanLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HunJiangJiBanLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int ItemCount;
        public int ItemId;
        public List<string> SkillDesList = new List<string>();
        public int StarCount;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            // ItemCount in cell 3 comes before ItemId in cell 4.
            ItemCount = DataProvider.ToInt(cells, 3);
            ItemId = DataProvider.ToInt(cells, 4);
            // SkillDesList is the only string list, read from cell 5 with ToStrList.
            SkillDesList = DataProvider.ToStrList(cells, 5);
            // StarCount in cell 6 is the last column read.
            StarCount = DataProvider.ToInt(cells, 6);
        }
    }
}
