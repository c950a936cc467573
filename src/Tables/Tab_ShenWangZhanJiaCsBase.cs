using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ShenWangZhanJiaCsBase (Resources/Tables/Tab_ShenWangZhanJiaCsBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ShenWangZhanJiaCsBase : ITableData
    {
        public int ID;
        public int CopySceneId;
        public int ZhanJiaAttack;
        public int ZhanJiaDefence;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            CopySceneId = DataProvider.ToInt(cells, 1);
            ZhanJiaAttack = DataProvider.ToInt(cells, 2);
            ZhanJiaDefence = DataProvider.ToInt(cells, 3);
        }
    }
}
