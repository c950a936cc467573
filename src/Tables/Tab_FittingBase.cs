/*
 * Assigns a bool Appearance at cell 1, a string Name at cell 6 and ints everywhere else, in column
 * order.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_FittingBase (Resources/Tables/Tab_FittingBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_FittingBase : ITableData
    {
        public int Id;
        /// <summary>
        /// Appearance is the only ToBool column in this row.
        /// </summary>
        public bool Appearance;
        public int Distance;
        public int Down;
        public int ItemID;
        public int LevelID;
        public string Name = "";
        public int Type;
        public int TypeID;
        /// <summary>
        /// Distance, Down, Xangle and Yangle are all parsed with ToInt into int fields; Xangle and
        /// Yangle are the last two cells, 9 and 10.
        /// </summary>
        public int Xangle;
        public int Yangle;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Appearance = DataProvider.ToBool(cells, 1);
            Distance = DataProvider.ToInt(cells, 2);
            Down = DataProvider.ToInt(cells, 3);
            ItemID = DataProvider.ToInt(cells, 4);
            LevelID = DataProvider.ToInt(cells, 5);
            Name = DataProvider.ToStr(cells, 6);
            Type = DataProvider.ToInt(cells, 7);
            TypeID = DataProvider.ToInt(cells, 8);
            Xangle = DataProvider.ToInt(cells, 9);
            Yangle = DataProvider.ToInt(cells, 10);
        }
    }
}
