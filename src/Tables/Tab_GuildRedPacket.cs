/*
 * Builds one table row from a tab-separated text line, with GetId returning its id. A static
 * Instance property gives callers access to the shared container for this row type.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GuildRedPacket (Resources/Tables/Tab_GuildRedPacket.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GuildRedPacket : ITableData
    {
        /// <summary>
        /// Each read returns the value of DataInstance&lt;Tab_GuildRedPacket&gt;.Instance, so
        /// callers need no reference of their own.
        /// </summary>
        public static DataInstance<Tab_GuildRedPacket> Instance
        {
            get { return DataInstance<Tab_GuildRedPacket>.Instance; }
        }

        public int Id;
        public List<int> AccomplishList = new List<int>();
        public int CountLimit;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Column 1 is parsed as a list of integers, while columns 0 and 2 hold single
            // integers.
            AccomplishList = DataProvider.ToIntList(cells, 1);
            CountLimit = DataProvider.ToInt(cells, 2);
        }
    }
}
