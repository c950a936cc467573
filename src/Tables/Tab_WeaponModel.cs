/*
 * Parses one tab-separated Tab_WeaponModel line by column index into the Id, two list columns and
 * two integers, and GetId returns the Id from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WeaponModel (Resources/Tables/Tab_WeaponModel.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WeaponModel : ITableData
    {
        public int Id;
        public List<int> BindPointList = new List<int>();
        public List<string> ResPathList = new List<string>();
        public int Scale;
        public int SoundId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // BindPointList is parsed as ints and ResPathList as strings, and nothing here ties
            // their lengths together.
            BindPointList = DataProvider.ToIntList(cells, 1);
            ResPathList = DataProvider.ToStrList(cells, 2);
            Scale = DataProvider.ToInt(cells, 3);
            SoundId = DataProvider.ToInt(cells, 4);
        }
    }
}
