/*
 * Holds one parsed row of a thirteen-column tab-separated table of integer settings and text
 * cells: Load reads each by position, and GetId returns the Id from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PhotoEffect (Resources/Tables/Tab_PhotoEffect.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PhotoEffect : ITableData
    {
        public int Id;
        /// <summary>
        /// Brightness, Contrast, HueShift, Saturation, Temperature and Tint are read as int, so
        /// they carry only whole numbers from the file.
        /// </summary>
        public int Brightness;
        public string BtnBgIconName = "";
        /// <summary>
        /// BtnLabelColor is kept as raw text through ToStr; Load does no colour parsing.
        /// </summary>
        public string BtnLabelColor = "";
        public int Contrast;
        public int EffectID;
        public int HueShift;
        public string Name = "";
        public string PhotoEffectName = "";
        public int Saturation;
        public int SortId;
        public int Temperature;
        public int Tint;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Brightness = DataProvider.ToInt(cells, 1);
            BtnBgIconName = DataProvider.ToStr(cells, 2);
            BtnLabelColor = DataProvider.ToStr(cells, 3);
            Contrast = DataProvider.ToInt(cells, 4);
            EffectID = DataProvider.ToInt(cells, 5);
            HueShift = DataProvider.ToInt(cells, 6);
            Name = DataProvider.ToStr(cells, 7);
            PhotoEffectName = DataProvider.ToStr(cells, 8);
            Saturation = DataProvider.ToInt(cells, 9);
            // SortId is read like any other column; Load does not order rows by it.
            SortId = DataProvider.ToInt(cells, 10);
            Temperature = DataProvider.ToInt(cells, 11);
            Tint = DataProvider.ToInt(cells, 12);
        }
    }
}
