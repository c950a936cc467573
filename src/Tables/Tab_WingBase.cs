/*
 * Reads one tab-separated Tab_WingBase line into ten integer fields from columns 0 to 9, and GetId
 * returns the Id from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WingBase (Resources/Tables/Tab_WingBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WingBase : ITableData
    {
        public int Id;
        /// <summary>
        /// The three attributes are stored as fixed id and value field pairs rather than lists, so
        /// each row carries exactly three slots, in columns 1 to 6.
        /// </summary>
        public int Attribute0ID;
        public int Attribute0Value;
        public int Attribute1ID;
        public int Attribute1Value;
        public int Attribute2ID;
        public int Attribute2Value;
        public int FlySpeed;
        public int QuickenFlySpeed;
        public int WingPowerMax;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Attribute0ID = DataProvider.ToInt(cells, 1);
            Attribute0Value = DataProvider.ToInt(cells, 2);
            Attribute1ID = DataProvider.ToInt(cells, 3);
            Attribute1Value = DataProvider.ToInt(cells, 4);
            Attribute2ID = DataProvider.ToInt(cells, 5);
            Attribute2Value = DataProvider.ToInt(cells, 6);
            // FlySpeed, QuickenFlySpeed and WingPowerMax are independent columns, and no limit or
            // relation between them is applied here.
            FlySpeed = DataProvider.ToInt(cells, 7);
            QuickenFlySpeed = DataProvider.ToInt(cells, 8);
            WingPowerMax = DataProvider.ToInt(cells, 9);
        }
    }
}
