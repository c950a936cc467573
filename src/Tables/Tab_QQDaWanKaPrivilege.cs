/*
 * Holds one parsed row of a six-column tab-separated table: four text cells and two integers, read
 * by position in Load and keyed by the Id that GetId returns.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_QQDaWanKaPrivilege (Resources/Tables/Tab_QQDaWanKaPrivilege.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_QQDaWanKaPrivilege : ITableData
    {
        public int Id;
        public string Icon = "";
        public string Name = "";
        public string Tip = "";
        public int Type;
        public string Url = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Icon = DataProvider.ToStr(cells, 1);
            Name = DataProvider.ToStr(cells, 2);
            Tip = DataProvider.ToStr(cells, 3);
            Type = DataProvider.ToInt(cells, 4);
            // Url is read like the other text cells through ToStr; Load does not validate its
            // form.
            Url = DataProvider.ToStr(cells, 5);
        }
    }
}
