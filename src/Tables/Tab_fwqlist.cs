/*
 * Parses one line of Tab_fwqlist into seven fields through DataProvider by fixed column index,
 * with GetId returning Id as the row key.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_fwqlist (Resources/Tables/Tab_fwqlist.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_fwqlist : ITableData
    {
        public int Id;
        public string BgIcon = "";
        public string Ip = "";
        public int Port;
        public string ServerName = "";
        public long ServerStartTime;
        public int WorldId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            BgIcon = DataProvider.ToStr(cells, 1);
            Ip = DataProvider.ToStr(cells, 2);
            Port = DataProvider.ToInt(cells, 3);
            ServerName = DataProvider.ToStr(cells, 4);
            // The only column read with ToLong, so this value may exceed the int range used by the
            // other numeric fields.
            ServerStartTime = DataProvider.ToLong(cells, 5);
            WorldId = DataProvider.ToInt(cells, 6);
        }
    }
}
