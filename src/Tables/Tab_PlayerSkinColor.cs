/*
 * Holds one parsed row of a seven-column tab-separated table of integers keyed by Id: Load reads
 * every cell with ToInt, and GetId returns column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PlayerSkinColor (Resources/Tables/Tab_PlayerSkinColor.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PlayerSkinColor : ITableData
    {
        public int Id;
        public int AvatarExp;
        public int CostItemID;
        public int CostNum;
        public int LimitType;
        public int LimitValue;
        /// <summary>
        /// RGB is held as a single int read through ToInt; Load does no colour-specific parsing of
        /// the cell.
        /// </summary>
        public int RGB;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AvatarExp = DataProvider.ToInt(cells, 1);
            CostItemID = DataProvider.ToInt(cells, 2);
            CostNum = DataProvider.ToInt(cells, 3);
            LimitType = DataProvider.ToInt(cells, 4);
            LimitValue = DataProvider.ToInt(cells, 5);
            RGB = DataProvider.ToInt(cells, 6);
        }
    }
}
