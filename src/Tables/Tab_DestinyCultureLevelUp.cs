/*
 * Parses a five-column, all-integer line. Load reads cells 0 to 4 by position, so reordering the
 * file's columns changes which field each number lands in.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_DestinyCultureLevelUp (Resources/Tables/Tab_DestinyCultureLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_DestinyCultureLevelUp : ITableData
    {
        public int Id;
        public int CostItemCount;
        public int CostItemId;
        public int LimitTemperCount;
        public int PassiveSkillId;

        /// <summary>
        /// Returns the value taken from cell 0, the identifier this row exposes through ITableData.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CostItemCount = DataProvider.ToInt(cells, 1);
            CostItemId = DataProvider.ToInt(cells, 2);
            LimitTemperCount = DataProvider.ToInt(cells, 3);
            PassiveSkillId = DataProvider.ToInt(cells, 4);
        }
    }
}
