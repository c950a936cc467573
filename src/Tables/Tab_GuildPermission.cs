using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_GuildPermission (Resources/Tables/Tab_GuildPermission.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_GuildPermission : ITableData
    {
        public enum Permission
        {
            BuildAlius = 0,
            Promote = 1,
            Transfer = 2,
        }

        public int Id;
        public string Name = "";
        public List<bool> PermissionList = new List<bool>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Name = DataProvider.ToStr(cells, 1);
            PermissionList = DataProvider.ToBoolList(cells, 2);
        }
    }
}
