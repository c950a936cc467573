/*
 * Parses one Tab_KneadFaceOfTatto row into fields and returns the column-0 value from GetId. Its
 * column layout differs from the other face-part tables: MenPai and Sex come right after the id,
 * in cells 1 and 2, and the icon, offsets, resource path, scales and limits follow in cells 3 to
 * 12.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_KneadFaceOfTatto (Resources/Tables/Tab_KneadFaceOfTatto.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_KneadFaceOfTatto : ITableData
    {
        public int Id;
        public int MenPai;
        public int Sex;
        public string TattoIcon = "";
        public float TattoOffX;
        public float TattoOffY;
        public string TattoResPath = "";
        public float TattoScaleX;
        public float TattoScaleY;
        public float TattoXLimitMax;
        public float TattoXLimitMin;
        public float TattoYLimitMax;
        public float TattoYLimitMin;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Reading MenPai and Sex from the end of the row, as the eye and eyebrow tables do,
            // would pick up limit values instead.
            MenPai = DataProvider.ToInt(cells, 1);
            Sex = DataProvider.ToInt(cells, 2);
            TattoIcon = DataProvider.ToStr(cells, 3);
            TattoOffX = DataProvider.ToFloat(cells, 4);
            TattoOffY = DataProvider.ToFloat(cells, 5);
            TattoResPath = DataProvider.ToStr(cells, 6);
            TattoScaleX = DataProvider.ToFloat(cells, 7);
            TattoScaleY = DataProvider.ToFloat(cells, 8);
            // Each axis lists its maximum before its minimum: X uses cells 9 and 10, Y uses cells
            // 11 and 12.
            TattoXLimitMax = DataProvider.ToFloat(cells, 9);
            TattoXLimitMin = DataProvider.ToFloat(cells, 10);
            TattoYLimitMax = DataProvider.ToFloat(cells, 11);
            TattoYLimitMin = DataProvider.ToFloat(cells, 12);
        }
    }
}
