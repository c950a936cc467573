using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SceneNpc (Resources/Tables/Tab_SceneNpc.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SceneNpc : ITableData
    {
        public int Id;
        public int DataID;
        public float PosX;
        public float PosZ;
        public int SceneID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DataID = DataProvider.ToInt(cells, 1);
            PosX = DataProvider.ToFloat(cells, 2);
            PosZ = DataProvider.ToFloat(cells, 3);
            SceneID = DataProvider.ToInt(cells, 4);
        }
    }
}
