/*
 * Parses one Tab_KneadFaceOfEyeBrow row, laid out column for column like the eye table: icon,
 * float offsets, resource path, float scales, four float limits, then MenPai and Sex. Each field
 * comes from its fixed index in the tab-split line, and GetId returns the column-0 value.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_KneadFaceOfEyeBrow (Resources/Tables/Tab_KneadFaceOfEyeBrow.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_KneadFaceOfEyeBrow : ITableData
    {
        public int Id;
        public string EyeBrowIcon = "";
        public float EyeBrowOffX;
        public float EyeBrowOffY;
        public string EyeBrowResPath = "";
        public float EyeBrowScaleX;
        public float EyeBrowScaleY;
        public float EyeBrowXLimitMax;
        public float EyeBrowXLimitMin;
        public float EyeBrowYLimitMax;
        public float EyeBrowYLimitMin;
        public int MenPai;
        public int Sex;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Splitting on '\t' keeps blank cells in place, so a row like "4\tbrow\t\t..." with an
            // empty offset still leaves EyeBrowResPath at cell 4.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            EyeBrowIcon = DataProvider.ToStr(cells, 1);
            EyeBrowOffX = DataProvider.ToFloat(cells, 2);
            EyeBrowOffY = DataProvider.ToFloat(cells, 3);
            EyeBrowResPath = DataProvider.ToStr(cells, 4);
            EyeBrowScaleX = DataProvider.ToFloat(cells, 5);
            EyeBrowScaleY = DataProvider.ToFloat(cells, 6);
            // As in the file, each axis lists its maximum before its minimum: X in cells 7 and 8,
            // Y in cells 9 and 10.
            EyeBrowXLimitMax = DataProvider.ToFloat(cells, 7);
            EyeBrowXLimitMin = DataProvider.ToFloat(cells, 8);
            EyeBrowYLimitMax = DataProvider.ToFloat(cells, 9);
            EyeBrowYLimitMin = DataProvider.ToFloat(cells, 10);
            MenPai = DataProvider.ToInt(cells, 11);
            Sex = DataProvider.ToInt(cells, 12);
        }
    }
}
