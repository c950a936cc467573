/*
 * Maps one tab-separated Tab_KneadFaceOfEye row onto fields: an icon, a resource path, float
 * offsets, scales and X/Y limit pairs, then MenPai and Sex as trailing integers. Load reads every
 * field by absolute cell index, and GetId returns the column-0 value.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_KneadFaceOfEye (Resources/Tables/Tab_KneadFaceOfEye.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_KneadFaceOfEye : ITableData
    {
        public int Id;
        public string EyeIcon = "";
        public float EyeOffX;
        public float EyeOffY;
        public string EyeResPath = "";
        public float EyeScaleX;
        public float EyeScaleY;
        public float EyeXLimitMax;
        public float EyeXLimitMin;
        public float EyeYLimitMax;
        public float EyeYLimitMin;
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
            EyeIcon = DataProvider.ToStr(cells, 1);
            EyeOffX = DataProvider.ToFloat(cells, 2);
            EyeOffY = DataProvider.ToFloat(cells, 3);
            EyeResPath = DataProvider.ToStr(cells, 4);
            EyeScaleX = DataProvider.ToFloat(cells, 5);
            EyeScaleY = DataProvider.ToFloat(cells, 6);
            // In the file each limit pair lists the maximum before the minimum: cells 7 and 8 for
            // X, cells 9 and 10 for Y. Reordering these lines without reordering the columns would
            // swap the bounds, and nothing here would notice.
            EyeXLimitMax = DataProvider.ToFloat(cells, 7);
            EyeXLimitMin = DataProvider.ToFloat(cells, 8);
            EyeYLimitMax = DataProvider.ToFloat(cells, 9);
            EyeYLimitMin = DataProvider.ToFloat(cells, 10);
            MenPai = DataProvider.ToInt(cells, 11);
            Sex = DataProvider.ToInt(cells, 12);
        }
    }
}
