/*
 * Loads one Tab_SceneGroupPoint row of six int columns. Load splits on tabs and assigns by
 * position, and GetId returns column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SceneGroupPoint (Resources/Tables/Tab_SceneGroupPoint.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SceneGroupPoint : ITableData
    {
        public int Id;
        public int FaceDirection;
        /// <summary>
        /// GroupPointID and SceneID come from their own columns, 2 and 5, and are distinct from the
        /// row key Id that GetId returns.
        /// </summary>
        public int GroupPointID;
        public int PosX;
        public int PosZ;
        public int SceneID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FaceDirection = DataProvider.ToInt(cells, 1);
            GroupPointID = DataProvider.ToInt(cells, 2);
            PosX = DataProvider.ToInt(cells, 3);
            PosZ = DataProvider.ToInt(cells, 4);
            SceneID = DataProvider.ToInt(cells, 5);
        }
    }
}
