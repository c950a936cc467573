/*
 * Holds one parsed row of Tab_XingHunLevelUp: Load splits the line on tabs and converts cells 0 to
 * 6 in turn, two of them into int lists, and GetId keys the row by Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingHunLevelUp (Resources/Tables/Tab_XingHunLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingHunLevelUp : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        public List<int> AttrValueList = new List<int>();
        public int EXP;
        public string Icon = "";
        public int Step;
        public int SubLevel;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // AttrIdList and AttrValueList each come from their own cell and are not checked
            // against each other here.
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToIntList(cells, 2);
            EXP = DataProvider.ToInt(cells, 3);
            Icon = DataProvider.ToStr(cells, 4);
            Step = DataProvider.ToInt(cells, 5);
            SubLevel = DataProvider.ToInt(cells, 6);
        }
    }
}
