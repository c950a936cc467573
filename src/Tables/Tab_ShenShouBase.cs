/*
 * Holds one Tab_ShenShouBase row. Load splits the line on tabs and reads column 0 as the int key
 * returned by GetId, columns 4 and 5 as text, and columns 1 to 3 and 6 as int lists.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenShouBase (Resources/Tables/Tab_ShenShouBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenShouBase : ITableData
    {
        public int ID;
        /// <summary>
        /// AttrIdList and AttrValueList come from columns 1 and 2 as separate lists, and Load does
        /// not compare their lengths.
        /// </summary>
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public List<int> EquipQualityList = new List<int>();
        public string Icon = "";
        public string Name = "";
        public List<int> SkillList = new List<int>();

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
            EquipQualityList = DataProvider.ToIntList(cells, 3);
            Icon = DataProvider.ToStr(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
            SkillList = DataProvider.ToIntList(cells, 6);
        }
    }
}
