using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_LevelSealCopyScene (Resources/Tables/Tab_LevelSealCopyScene.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_LevelSealCopyScene : ITableData
    {
        public int Id;
        public int CopySceneId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CopySceneId = DataProvider.ToInt(cells, 1);
        }
    }
}
