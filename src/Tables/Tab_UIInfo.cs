/*
 * Loads one tab-separated Tab_UIInfo line into scalar, string-list and int-list fields by fixed
 * column index, and exposes column 0 through GetId.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_UIInfo (Resources/Tables/Tab_UIInfo.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_UIInfo : ITableData
    {
        public int Id;
        public int AnimationType;
        public List<string> CommonTitleTextList = new List<string>();
        /// <summary>
        /// DiamondTabCount is its own column, and nothing here ties it to the lengths of the
        /// DiamondTab and DimondTab lists.
        /// </summary>
        public int DiamondTabCount;
        public List<string> DiamondTabDefaultSpriteList = new List<string>();
        public List<string> DiamondTabSelectSpriteList = new List<string>();
        /// <summary>
        /// The Dimond spelling differs from the Diamond fields and is kept as declared, so callers
        /// must use each name exactly as written.
        /// </summary>
        public List<string> DimondTabDesList = new List<string>();
        public List<int> DimondTabFunctionIdList = new List<int>();
        public List<string> DimondTabLabelList = new List<string>();
        public List<int> MoreInfoContentIdList = new List<int>();
        public List<int> MoreInfoTitleIdList = new List<int>();
        public string Path = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AnimationType = DataProvider.ToInt(cells, 1);
            // String-list columns go through ToStrList and id-list columns through ToIntList, so
            // moving a column from one to the other changes the element type its field needs.
            CommonTitleTextList = DataProvider.ToStrList(cells, 2);
            DiamondTabCount = DataProvider.ToInt(cells, 3);
            DiamondTabDefaultSpriteList = DataProvider.ToStrList(cells, 4);
            DiamondTabSelectSpriteList = DataProvider.ToStrList(cells, 5);
            DimondTabDesList = DataProvider.ToStrList(cells, 6);
            DimondTabFunctionIdList = DataProvider.ToIntList(cells, 7);
            DimondTabLabelList = DataProvider.ToStrList(cells, 8);
            MoreInfoContentIdList = DataProvider.ToIntList(cells, 9);
            MoreInfoTitleIdList = DataProvider.ToIntList(cells, 10);
            Path = DataProvider.ToStr(cells, 11);
        }
    }
}
