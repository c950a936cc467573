/*
 * Holds one parsed row of a ten-column tab-separated table: three integer lists followed by
 * integer fields, read by cell position in Load and keyed by the Id that GetId returns.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PetBase (Resources/Tables/Tab_PetBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PetBase : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        /// <summary>
        /// Cell 2 feeds AttrValueIncList and cell 3 feeds AttrValueList, following ordinal name
        /// order; swapping these indices would silently exchange the two lists.
        /// </summary>
        public List<int> AttrValueIncList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int Exp;
        public int ItemID;
        public int MaxLevel;
        public int MoneyType;
        public int Speed;
        public int Step;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // The three attribute lists are parsed independently from cells 1 to 3, so Load
            // neither checks nor needs equal lengths.
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueIncList = DataProvider.ToIntList(cells, 2);
            AttrValueList = DataProvider.ToIntList(cells, 3);
            Exp = DataProvider.ToInt(cells, 4);
            ItemID = DataProvider.ToInt(cells, 5);
            MaxLevel = DataProvider.ToInt(cells, 6);
            MoneyType = DataProvider.ToInt(cells, 7);
            Speed = DataProvider.ToInt(cells, 8);
            Step = DataProvider.ToInt(cells, 9);
        }
    }
}
