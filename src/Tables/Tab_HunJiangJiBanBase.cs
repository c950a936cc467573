/*
 * Builds one Tab_HunJiangJiBanBase row from a tab-separated line. Load reads lists, a name and a
 * quality int by fixed cell index, and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_HunJiangJiBanBase (Resources/Tables/Tab_HunJiangJiBanBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_HunJiangJiBanBase : ITableData
    {
        public int ID;
        public List<int> HunJiangIDList = new List<int>();
        public string Name = "";
        public int Quality;
        public List<int> ShangZhenAttrValList = new List<int>();
        public List<int> SkillIDList = new List<int>();

        public int GetId()
        {
            // The key field here is ID, not Id, so renaming it means changing both this return and
            // the assignment in Load.
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            HunJiangIDList = DataProvider.ToIntList(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
            Quality = DataProvider.ToInt(cells, 3);
            // Cells 4 and 5 are independent int lists, and Load does not relate their lengths to
            // HunJiangIDList.
            ShangZhenAttrValList = DataProvider.ToIntList(cells, 4);
            SkillIDList = DataProvider.ToIntList(cells, 5);
        }
    }
}
