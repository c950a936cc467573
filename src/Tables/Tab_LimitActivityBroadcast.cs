/*
 * Parses one Tab_LimitActivityBroadcast row into fields by fixed cell index and returns ID, from
 * cell 0, through GetId. The strings ActivityIcon, Path and UIName hold "" until Load runs.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LimitActivityBroadcast (Resources/Tables/Tab_LimitActivityBroadcast.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LimitActivityBroadcast : ITableData
    {
        public int ID;
        public int ActivityID;
        public string ActivityIcon = "";
        public int CountDownTime;
        public string Path = "";
        public int TriggerTime;
        public int TriggerType;
        public string UIName = "";

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            ActivityID = DataProvider.ToInt(cells, 1);
            ActivityIcon = DataProvider.ToStr(cells, 2);
            // CountDownTime, TriggerTime and TriggerType are stored as read; Load applies no unit
            // conversion or range check to them.
            CountDownTime = DataProvider.ToInt(cells, 3);
            Path = DataProvider.ToStr(cells, 4);
            TriggerTime = DataProvider.ToInt(cells, 5);
            TriggerType = DataProvider.ToInt(cells, 6);
            UIName = DataProvider.ToStr(cells, 7);
        }
    }
}
