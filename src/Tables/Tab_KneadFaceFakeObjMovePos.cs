/*
 * Reads one row of Tab_KneadFaceFakeObjMovePos. The row holds an id followed by two groups of six
 * integers: a far position and rotation, then a near position and rotation, each stored as
 * separate X, Y and Z fields. GetId returns the column-0 value for ITableData.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_KneadFaceFakeObjMovePos (Resources/Tables/Tab_KneadFaceFakeObjMovePos.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_KneadFaceFakeObjMovePos : ITableData
    {
        public int Id;
        public int FarPosX;
        public int FarPosY;
        public int FarPosZ;
        public int FarRotateX;
        public int FarRotateY;
        public int FarRotateZ;
        public int NearPosX;
        public int NearPosY;
        public int NearPosZ;
        public int NearRotateX;
        public int NearRotateY;
        public int NearRotateZ;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // The far group fills cells 1 to 6, positions before rotations. The near group repeats
            // that layout in cells 7 to 12, so inserting a column anywhere shifts every index
            // after it.
            FarPosX = DataProvider.ToInt(cells, 1);
            FarPosY = DataProvider.ToInt(cells, 2);
            FarPosZ = DataProvider.ToInt(cells, 3);
            FarRotateX = DataProvider.ToInt(cells, 4);
            FarRotateY = DataProvider.ToInt(cells, 5);
            FarRotateZ = DataProvider.ToInt(cells, 6);
            NearPosX = DataProvider.ToInt(cells, 7);
            NearPosY = DataProvider.ToInt(cells, 8);
            NearPosZ = DataProvider.ToInt(cells, 9);
            NearRotateX = DataProvider.ToInt(cells, 10);
            NearRotateY = DataProvider.ToInt(cells, 11);
            NearRotateZ = DataProvider.ToInt(cells, 12);
        }
    }
}
