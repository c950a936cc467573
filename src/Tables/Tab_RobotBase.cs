/*
 * Holds one row of Tab_RobotBase: Load splits a tab-separated line and fills nine int fields by
 * column position, and GetId hands back the first column as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RobotBase (Resources/Tables/Tab_RobotBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RobotBase : ITableData
    {
        /// <summary>
        /// Key of the row, taken from column 0 and returned by GetId.
        /// </summary>
        public int Id;
        public int FaceId;
        public int HairModelID;
        public int MaxRobotCombat;
        public int MenPai;
        public int MinRobotCombat;
        public int Realm;
        public int RoleId;
        public int WeaponModelID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // String.Split keeps empty cells, so an empty field between two tabs still takes its
            // own index and the later columns do not shift.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FaceId = DataProvider.ToInt(cells, 1);
            HairModelID = DataProvider.ToInt(cells, 2);
            MaxRobotCombat = DataProvider.ToInt(cells, 3);
            MenPai = DataProvider.ToInt(cells, 4);
            MinRobotCombat = DataProvider.ToInt(cells, 5);
            Realm = DataProvider.ToInt(cells, 6);
            RoleId = DataProvider.ToInt(cells, 7);
            WeaponModelID = DataProvider.ToInt(cells, 8);
        }
    }
}
