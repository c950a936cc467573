/*
 * Reads one Tab_KneadFaceOfLip row into fields by fixed cell index and returns the column-0 value
 * from GetId. Unlike the eye, eyebrow and tattoo tables it has no scale columns, so its limits sit
 * in cells 5 to 8 and MenPai and Sex in cells 9 and 10.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_KneadFaceOfLip (Resources/Tables/Tab_KneadFaceOfLip.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_KneadFaceOfLip : ITableData
    {
        public int Id;
        public string LipIcon = "";
        public float LipOffX;
        public float LipOffY;
        public string LipResPath = "";
        public float LipXLimitMax;
        public float LipXLimitMin;
        public float LipYLimitMax;
        public float LipYLimitMin;
        public int MenPai;
        public int Sex;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            LipIcon = DataProvider.ToStr(cells, 1);
            LipOffX = DataProvider.ToFloat(cells, 2);
            LipOffY = DataProvider.ToFloat(cells, 3);
            LipResPath = DataProvider.ToStr(cells, 4);
            // The limit columns follow max-then-min order for each axis. Indexes copied from a
            // table that has scale columns would read the wrong cells here.
            LipXLimitMax = DataProvider.ToFloat(cells, 5);
            LipXLimitMin = DataProvider.ToFloat(cells, 6);
            LipYLimitMax = DataProvider.ToFloat(cells, 7);
            LipYLimitMin = DataProvider.ToFloat(cells, 8);
            MenPai = DataProvider.ToInt(cells, 9);
            Sex = DataProvider.ToInt(cells, 10);
        }
    }
}
