/*
 * Represents one row of a four-column table and also exposes the shared table accessor. Load fills
 * Id, two attribute lists and MoneyCost from cells 0 to 3 of a tab-separated line, and GetId
 * returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenZhuangLevelUp (Resources/Tables/Tab_ShenZhuangLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenZhuangLevelUp : ITableData
    {
        /// <summary>
        /// A static shortcut that hands back DataInstance&lt;Tab_ShenZhuangLevelUp&gt;.Instance, so
        /// callers need not name the generic type.
        /// </summary>
        public static DataInstance<Tab_ShenZhuangLevelUp> Instance
        {
            get { return DataInstance<Tab_ShenZhuangLevelUp>.Instance; }
        }

        public int Id;
        public List<int> AttrIDList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int MoneyCost;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIDList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            MoneyCost = DataProvider.ToInt(cells, 3);
        }
    }
}
