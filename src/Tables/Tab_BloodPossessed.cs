using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_BloodPossessed (Resources/Tables/Tab_BloodPossessed.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_BloodPossessed : ITableData
    {
        public int ID;
        public int CoolDownTimeID;
        public int DurationTime;
        public List<int> JobModelIDList = new List<int>();

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CoolDownTimeID = DataProvider.ToInt(cells, 1);
            DurationTime = DataProvider.ToInt(cells, 2);
            JobModelIDList = DataProvider.ToIntList(cells, 3);
        }
    }
}
