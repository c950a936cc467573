/*
 * Loads one Tab_MaiDianPart row into fields by fixed cell index, with ID from cell 0 returned by
 * GetId. The row holds attribute id and value lists, a boolean flag and three integers.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_MaiDianPart (Resources/Tables/Tab_MaiDianPart.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_MaiDianPart : ITableData
    {
        public int ID;
        public List<int> AttributeIDList = new List<int>();
        public List<int> AttributeValueList = new List<int>();
        public bool IsLevelHundred;
        public int PayItem;
        public int PayItemID;
        public int StateLevel;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AttributeIDList = DataProvider.ToIntList(cells, 1);
            AttributeValueList = DataProvider.ToIntList(cells, 2);
            // IsLevelHundred is the only boolean here and goes through DataProvider.ToBool. That
            // call, not this class, decides which text counts as true.
            IsLevelHundred = DataProvider.ToBool(cells, 3);
            PayItem = DataProvider.ToInt(cells, 4);
            PayItemID = DataProvider.ToInt(cells, 5);
            StateLevel = DataProvider.ToInt(cells, 6);
        }
    }
}
