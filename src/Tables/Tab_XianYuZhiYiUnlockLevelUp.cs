using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_XianYuZhiYiUnlockLevelUp (Resources/Tables/Tab_XianYuZhiYiUnlockLevelUp.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_XianYuZhiYiUnlockLevelUp : ITableData
    {
        public int Id;
        public int AttrId;
        public int AttrValue;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrId = DataProvider.ToInt(cells, 1);
            AttrValue = DataProvider.ToInt(cells, 2);
        }
    }
}
