/*
 * Represents one row of six columns: Load splits a tab-separated line and reads ids, two effect
 * ids, Name and UnlockParam from cells 0 to 5. GetId returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TeamShip (Resources/Tables/Tab_TeamShip.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TeamShip : ITableData
    {
        public int ID;
        public int CharMountID;
        public int EndEffectId;
        public string Name = "";
        public int StartEffectId;
        public int UnlockParam;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CharMountID = DataProvider.ToInt(cells, 1);
            // The end effect is read from cell 2, before Name in cell 3 and the start effect in
            // cell 4.
            EndEffectId = DataProvider.ToInt(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
            StartEffectId = DataProvider.ToInt(cells, 4);
            UnlockParam = DataProvider.ToInt(cells, 5);
        }
    }
}
