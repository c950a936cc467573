/*
 * Parses a Tab_ShenShouEquipBase row. Load splits the tab-separated line and reads ints, two int
 * lists and two strings at fixed indices 0 to 8, and GetId returns column 0 as the key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenShouEquipBase (Resources/Tables/Tab_ShenShouEquipBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenShouEquipBase : ITableData
    {
        public int ID;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int Component;
        public int DoubleCost;
        /// <summary>
        /// DropModle keeps its cell as text through ToStr rather than converting it to a number.
        /// </summary>
        public string DropModle = "";
        public int Exp;
        public string Name = "";
        public int Quality;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // The attribute lists in columns 1 and 2 are read independently, with no check that
            // their lengths agree.
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            Component = DataProvider.ToInt(cells, 3);
            DoubleCost = DataProvider.ToInt(cells, 4);
            DropModle = DataProvider.ToStr(cells, 5);
            Exp = DataProvider.ToInt(cells, 6);
            Name = DataProvider.ToStr(cells, 7);
            Quality = DataProvider.ToInt(cells, 8);
        }
    }
}
