/*
 * Loads one Tab_KneadFaceOClothing row into fields, taking each from a fixed index of the
 * tab-split line, and returns column 0 from GetId. The icon strings start as "", so a row that was
 * never loaded holds "" for them instead of null.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_KneadFaceOClothing (Resources/Tables/Tab_KneadFaceOClothing.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_KneadFaceOClothing : ITableData
    {
        public int Id;
        public string HairModelIcon = "";
        public int HairModelId;
        public int MenPai;
        public int PupilColor;
        public string PupilIcon = "";
        public int Sex;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // Strings and integers alternate in these cells, so a column swap in the data file
            // would send text into an integer reader.
            HairModelIcon = DataProvider.ToStr(cells, 1);
            HairModelId = DataProvider.ToInt(cells, 2);
            MenPai = DataProvider.ToInt(cells, 3);
            PupilColor = DataProvider.ToInt(cells, 4);
            PupilIcon = DataProvider.ToStr(cells, 5);
            Sex = DataProvider.ToInt(cells, 6);
        }
    }
}
