/*
 * Holds one parsed row of a ten-column tab-separated table that mixes integer, string and
 * integer-list cells. Load maps cells 0 to 9 onto the fields in order, choosing ToInt, ToStr or
 * ToIntList for each. GetId returns the Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OldGodDiamondBase (Resources/Tables/Tab_OldGodDiamondBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OldGodDiamondBase : ITableData
    {
        public int Id;
        /// <summary>
        /// BaseAttrIdList and BaseAttrValueList come from separate cells, 1 and 2, and are parsed
        /// independently, so nothing in Load ties their lengths together.
        /// </summary>
        public List<int> BaseAttrIdList = new List<int>();
        public List<int> BaseAttrValueList = new List<int>();
        public int Decompose;
        public string DropModle = "";
        public int GodId;
        public string Name = "";
        public int Quality;
        public int Step;
        public int Type;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BaseAttrIdList = DataProvider.ToIntList(cells, 1);
            BaseAttrValueList = DataProvider.ToIntList(cells, 2);
            Decompose = DataProvider.ToInt(cells, 3);
            // DropModle and Name are taken as text through ToStr, between integer columns, so the
            // converter is chosen per position rather than grouped by type.
            DropModle = DataProvider.ToStr(cells, 4);
            GodId = DataProvider.ToInt(cells, 5);
            Name = DataProvider.ToStr(cells, 6);
            Quality = DataProvider.ToInt(cells, 7);
            Step = DataProvider.ToInt(cells, 8);
            Type = DataProvider.ToInt(cells, 9);
        }
    }
}
