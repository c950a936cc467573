/*
 * Loads one Tab_KneadFaceOfPrefab row, taking each field from its fixed column of the tab-split
 * line: an id, a description string, a list of face values, MenPai, an icon and Sex. GetId returns
 * column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_KneadFaceOfPrefab (Resources/Tables/Tab_KneadFaceOfPrefab.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_KneadFaceOfPrefab : ITableData
    {
        public int Id;
        public string DescStr = "";
        public List<int> FaceValueList = new List<int>();
        public int MenPai;
        public string PrefabIcon = "";
        public int Sex;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            DescStr = DataProvider.ToStr(cells, 1);
            // The whole list comes from the single cell 2, so however many values it holds, MenPai
            // stays at cell 3.
            FaceValueList = DataProvider.ToIntList(cells, 2);
            MenPai = DataProvider.ToInt(cells, 3);
            PrefabIcon = DataProvider.ToStr(cells, 4);
            Sex = DataProvider.ToInt(cells, 5);
        }
    }
}
