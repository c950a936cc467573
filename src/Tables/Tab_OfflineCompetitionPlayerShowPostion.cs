/*
 * Holds one parsed row of a seven-column tab-separated table: a position (PosX, PosY, PosZ) and a
 * rotation (XRotation, YRotation, ZRotation) keyed by Id, each read by cell position in Load.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_OfflineCompetitionPlayerShowPostion (Resources/Tables/Tab_OfflineCompetitionPlayerShowPostion.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_OfflineCompetitionPlayerShowPostion : ITableData
    {
        public int Id;
        /// <summary>
        /// Positions and rotations are stored as int, so these fields hold only whole-number values
        /// from the file.
        /// </summary>
        public int PosX;
        public int PosY;
        public int PosZ;
        public int XRotation;
        public int YRotation;
        public int ZRotation;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            PosX = DataProvider.ToInt(cells, 1);
            PosY = DataProvider.ToInt(cells, 2);
            PosZ = DataProvider.ToInt(cells, 3);
            XRotation = DataProvider.ToInt(cells, 4);
            YRotation = DataProvider.ToInt(cells, 5);
            ZRotation = DataProvider.ToInt(cells, 6);
        }
    }
}
