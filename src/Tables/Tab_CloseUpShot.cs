/*
 * Parses one tab-separated line into a row of integer position and rotation components plus a
 * float Time. GetId keys the row by its first cell.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CloseUpShot (Resources/Tables/Tab_CloseUpShot.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CloseUpShot : ITableData
    {
        public int Id;
        public int AnimationID;
        public int Distance;
        public int FOV;
        public int PosX;
        public int PosY;
        public int PosZ;
        public int RotX;
        public int RotY;
        public int RotZ;
        public float Time;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AnimationID = DataProvider.ToInt(cells, 1);
            Distance = DataProvider.ToInt(cells, 2);
            FOV = DataProvider.ToInt(cells, 3);
            // PosX, PosY and PosZ, then RotX, RotY and RotZ, take consecutive cells 4 to 9 in that
            // order. Swapping two of these columns in the text swaps the axes here without any
            // error.
            PosX = DataProvider.ToInt(cells, 4);
            PosY = DataProvider.ToInt(cells, 5);
            PosZ = DataProvider.ToInt(cells, 6);
            RotX = DataProvider.ToInt(cells, 7);
            RotY = DataProvider.ToInt(cells, 8);
            RotZ = DataProvider.ToInt(cells, 9);
            // Time is the only float column and the last cell read, so it goes through ToFloat
            // rather than ToInt.
            Time = DataProvider.ToFloat(cells, 10);
        }
    }
}
