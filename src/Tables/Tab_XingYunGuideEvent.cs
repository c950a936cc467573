using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XingYunGuideEvent (Resources/Tables/Tab_XingYunGuideEvent.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XingYunGuideEvent : ITableData
    {
        public int Id;
        public int EvaLevel;
        public int EventDescId;
        public string ExtraDropItemName = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            EvaLevel = DataProvider.ToInt(cells, 1);
            EventDescId = DataProvider.ToInt(cells, 2);
            ExtraDropItemName = DataProvider.ToStr(cells, 3);
        }
    }
}
