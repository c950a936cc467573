/*
 * Fills one Tab_JuLingCSbase row from a tab-separated line. Load reads two ints, four strings and
 * one more int by fixed position, and GetId returns the value from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_JuLingCSbase (Resources/Tables/Tab_JuLingCSbase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_JuLingCSbase : ITableData
    {
        public int ID;
        public int BossType;
        public string CSName = "";
        public string LimitDesc = "";
        public string RankDesc = "";
        public string TowerName = "";
        public int UIModelId;

        public int GetId()
        {
            // The key field here is ID, so a rename must also update the assignment in Load.
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            BossType = DataProvider.ToInt(cells, 1);
            // Cells 2 to 5 are all strings, in declaration order: CSName, LimitDesc, RankDesc,
            // TowerName.
            CSName = DataProvider.ToStr(cells, 2);
            LimitDesc = DataProvider.ToStr(cells, 3);
            RankDesc = DataProvider.ToStr(cells, 4);
            TowerName = DataProvider.ToStr(cells, 5);
            // UIModelId in cell 6 is the last column read.
            UIModelId = DataProvider.ToInt(cells, 6);
        }
    }
}
