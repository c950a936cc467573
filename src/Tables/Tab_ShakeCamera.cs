/*
 * Parses one Tab_ShakeCamera row of seven int columns. Load splits the line at tabs and copies
 * each cell into the field at the same position, and GetId returns column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShakeCamera (Resources/Tables/Tab_ShakeCamera.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShakeCamera : ITableData
    {
        public int Id;
        /// <summary>
        /// Every value here, including Delay and ShakeInterval, is stored as a raw int; Load does
        /// no unit conversion.
        /// </summary>
        public int Delay;
        public int ReduceFactor;
        public int ShakeCount;
        public int ShakeInterval;
        public int ShakeMode;
        public int ShakePower;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Delay = DataProvider.ToInt(cells, 1);
            ReduceFactor = DataProvider.ToInt(cells, 2);
            ShakeCount = DataProvider.ToInt(cells, 3);
            ShakeInterval = DataProvider.ToInt(cells, 4);
            ShakeMode = DataProvider.ToInt(cells, 5);
            ShakePower = DataProvider.ToInt(cells, 6);
        }
    }
}
