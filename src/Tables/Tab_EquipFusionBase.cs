/*
 * Maps a tab-split line onto a mostly text row of five strings and two ints, with ID from cell 0
 * and Unlock from cell 5.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipFusionBase (Resources/Tables/Tab_EquipFusionBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipFusionBase : ITableData
    {
        public int ID;
        public string CenterModel = "";
        public string Icon = "";
        public string Name = "";
        public string ShowBg = "";
        public int Unlock;
        public string UnlockTip = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            // Each string field is overwritten with ToStr's result, so the empty-string
            // initializers only apply to an instance whose Load was never called.
            CenterModel = DataProvider.ToStr(cells, 1);
            Icon = DataProvider.ToStr(cells, 2);
            Name = DataProvider.ToStr(cells, 3);
            ShowBg = DataProvider.ToStr(cells, 4);
            Unlock = DataProvider.ToInt(cells, 5);
            UnlockTip = DataProvider.ToStr(cells, 6);
        }
    }
}
