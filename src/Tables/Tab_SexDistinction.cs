/*
 * Holds a Tab_SexDistinction row. Load splits the line on tabs, reads the key and two sound ids as
 * ints and two effect columns as int lists, and GetId returns column 0.
 */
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
        public List<int> FemaleStartEffectList = new List<int>();
        public int MaleSoundID;
        public List<int> MaleStartEffectList = new List<int>();

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            FemaleSoundID = DataProvider.ToInt(cells, 1);
            // The female columns (1 and 2) come before the male ones (3 and 4), so the indices
            // alternate between ToInt and ToIntList.
            FemaleStartEffectList = DataProvider.ToIntList(cells, 2);
            MaleSoundID = DataProvider.ToInt(cells, 3);
            MaleStartEffectList = DataProvider.ToIntList(cells, 4);
        }
    }
}
