/*
 * Converts a line into ten fields that mix string lists, float lists and ints. Load picks
 * ToStrList, ToFloatList or ToInt for each cell, and GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_EquipStarEffect (Resources/Tables/Tab_EquipStarEffect.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_EquipStarEffect : ITableData
    {
        public int Id;
        public List<string> EffectPathList = new List<string>();
        public int ExclusionId;
        public List<string> LightColorList = new List<string>();
        /// <summary>
        /// The Light and Rimb settings are separate parallel lists, with colours as strings and
        /// powers and widths as floats. Index i lines up across them only if the file keeps the
        /// lists the same length.
        /// </summary>
        public List<float> LightPowerList = new List<float>();
        public int MountPoint;
        public List<string> RimbColorList = new List<string>();
        public List<float> RimbPowerList = new List<float>();
        public List<float> RimbWidthList = new List<float>();
        public int StarCount;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            EffectPathList = DataProvider.ToStrList(cells, 1);
            ExclusionId = DataProvider.ToInt(cells, 2);
            LightColorList = DataProvider.ToStrList(cells, 3);
            LightPowerList = DataProvider.ToFloatList(cells, 4);
            MountPoint = DataProvider.ToInt(cells, 5);
            RimbColorList = DataProvider.ToStrList(cells, 6);
            RimbPowerList = DataProvider.ToFloatList(cells, 7);
            RimbWidthList = DataProvider.ToFloatList(cells, 8);
            StarCount = DataProvider.ToInt(cells, 9);
        }
    }
}
