/*
 * Loads one Tab_LingGangStepBase row of seven integers from cells 0 to 6 of the tab-split line:
 * Id, then Exp, Star, Step and three unlock fields. GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LingGangStepBase (Resources/Tables/Tab_LingGangStepBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LingGangStepBase : ITableData
    {
        public int Id;
        public int Exp;
        public int Star;
        public int Step;
        public int UnLockItem;
        public int UnLockItemNum;
        public int UnLockLevel;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Every cell here goes through DataProvider.ToInt, so a cell's type gives no sign when
            // two columns are swapped. Only the index order ties each value to its field.
            Exp = DataProvider.ToInt(cells, 1);
            Star = DataProvider.ToInt(cells, 2);
            Step = DataProvider.ToInt(cells, 3);
            UnLockItem = DataProvider.ToInt(cells, 4);
            UnLockItemNum = DataProvider.ToInt(cells, 5);
            UnLockLevel = DataProvider.ToInt(cells, 6);
        }
    }
}
