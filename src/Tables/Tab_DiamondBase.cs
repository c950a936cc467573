/*
 * Parses a line into eight fields: two int lists, a bool at cell 4 and plain ints elsewhere. Id
 * comes from cell 0 and is returned by GetId.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_DiamondBase (Resources/Tables/Tab_DiamondBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_DiamondBase : ITableData
    {
        public int Id;
        public List<int> AttributeIDList = new List<int>();
        public List<int> AttributeValueList = new List<int>();
        public int DiamondLevel;
        public bool IsOpen;
        public int MoneyConsume;
        public int MountType;
        public int SetType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // The assignment swaps the field to whatever ToIntList returns, so the empty list from
            // the initializer only serves an instance whose Load never ran.
            AttributeIDList = DataProvider.ToIntList(cells, 1);
            AttributeValueList = DataProvider.ToIntList(cells, 2);
            DiamondLevel = DataProvider.ToInt(cells, 3);
            IsOpen = DataProvider.ToBool(cells, 4);
            MoneyConsume = DataProvider.ToInt(cells, 5);
            MountType = DataProvider.ToInt(cells, 6);
            SetType = DataProvider.ToInt(cells, 7);
        }
    }
}
