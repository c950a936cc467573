using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_Effect (Resources/Tables/Tab_Effect.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_Effect : ITableData
    {
        public int Id;
        public float DelayTime;
        public int Duration;
        public int EffectID;
        public string Path = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DelayTime = DataProvider.ToFloat(cells, 1);
            Duration = DataProvider.ToInt(cells, 2);
            EffectID = DataProvider.ToInt(cells, 3);
            Path = DataProvider.ToStr(cells, 4);
        }
    }
}
