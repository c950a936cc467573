/*
 * Reads eight int columns: a gold amount followed by three item pairs, each read as id and then
 * count from adjacent cells.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipRecast (Resources/Tables/Tab_EquipRecast.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipRecast : ITableData
    {
        public int Id;
        public int GoldNum;
        /// <summary>
        /// The High, Low and Must pairs occupy cells 2–3, 4–5 and 6–7. Since every column is an
        /// int, a column moved in the file would mix up ids and counts without any change in cell
        /// type.
        /// </summary>
        public int HighItemId;
        public int HighItemNum;
        public int LowItemId;
        public int LowItemNum;
        public int MustItemId;
        public int MustItemNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            GoldNum = DataProvider.ToInt(cells, 1);
            HighItemId = DataProvider.ToInt(cells, 2);
            HighItemNum = DataProvider.ToInt(cells, 3);
            LowItemId = DataProvider.ToInt(cells, 4);
            LowItemNum = DataProvider.ToInt(cells, 5);
            MustItemId = DataProvider.ToInt(cells, 6);
            MustItemNum = DataProvider.ToInt(cells, 7);
        }
    }
}
