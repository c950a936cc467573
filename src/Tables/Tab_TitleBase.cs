/*
 * Maps one tab-separated Tab_TitleBase line onto its fields by fixed column index; ID sits in
 * column 0 and is what GetId returns.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_TitleBase (Resources/Tables/Tab_TitleBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_TitleBase : ITableData
    {
        public int ID;
        public int AtlasId;
        public string EffectName = "";
        public string Icon = "";
        /// <summary>
        /// The two bool fields are filled by DataProvider.ToBool from columns 4 and 5, and that
        /// method decides how the text in those cells becomes true or false.
        /// </summary>
        public bool IsShowAfterGetting;
        public bool IsVip;
        public string Name = "";
        public List<int> OwnAttrIDList = new List<int>();
        public List<int> OwnAttrValueList = new List<int>();
        public int Quality;
        public int TitleClassID;
        public int Type;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AtlasId = DataProvider.ToInt(cells, 1);
            EffectName = DataProvider.ToStr(cells, 2);
            Icon = DataProvider.ToStr(cells, 3);
            IsShowAfterGetting = DataProvider.ToBool(cells, 4);
            IsVip = DataProvider.ToBool(cells, 5);
            Name = DataProvider.ToStr(cells, 6);
            // OwnAttrIDList and OwnAttrValueList come from columns 7 and 8 as two independent
            // lists, with no length check between them here.
            OwnAttrIDList = DataProvider.ToIntList(cells, 7);
            OwnAttrValueList = DataProvider.ToIntList(cells, 8);
            Quality = DataProvider.ToInt(cells, 9);
            TitleClassID = DataProvider.ToInt(cells, 10);
            Type = DataProvider.ToInt(cells, 11);
        }
    }
}
