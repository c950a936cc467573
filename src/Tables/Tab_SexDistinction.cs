using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SexDistinction (Resources/Tables/Tab_SexDistinction.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SexDistinction : ITableData
    {
        public int Id;
        public int FemaleSoundID;
        public List<string> FemaleStartEffectList = new List<string>();
        public int MaleSoundID;
        public List<string> MaleStartEffectList = new List<string>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FemaleSoundID = DataProvider.ToInt(cells, 1);
            FemaleStartEffectList = DataProvider.ToStrList(cells, 2);
            MaleSoundID = DataProvider.ToInt(cells, 3);
            MaleStartEffectList = DataProvider.ToStrList(cells, 4);
        }
    }
}
