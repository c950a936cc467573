/*
 * Parses one tab-separated line of twenty-three columns into a row keyed by Id. The columns mix
 * integers, booleans, strings, integer lists and one string list. Load reads all of them from one
 * split by fixed index, and GetId returns the key from cell 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ContinuousGiftBags (Resources/Tables/Tab_ContinuousGiftBags.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ContinuousGiftBags : ITableData
    {
        public int Id;
        public List<int> AttrIdList = new List<int>();
        /// <summary>
        /// Unlike AttrIdList, this list holds strings read with ToStrList. Pairing each id with its
        /// value by index therefore yields text, which callers must convert themselves.
        /// </summary>
        public List<string> AttrValueList = new List<string>();
        public bool CenterDesSprite;
        public string CloseSpr = "";
        public int Combat;
        public int DisplayType;
        public int ExistTime;
        public List<int> FakeObjIDList = new List<int>();
        public int ImportantItemId;
        public int ImportantItemNum;
        /// <summary>
        /// ItemIdList and ItemNumList come from separate columns, cells 11 and 12, and are parsed
        /// separately. Nothing in Load ties their lengths together.
        /// </summary>
        public List<int> ItemIdList = new List<int>();
        public List<int> ItemNumList = new List<int>();
        public bool LeftDesSprite;
        public int Mdid;
        public int RMBID;
        public bool RightDesSprite;
        public int ShowLevel;
        public List<int> StrDicIDList = new List<int>();
        /// <summary>
        /// Texture is a bool read through ToBool, like the three DesSprite flags.
        /// </summary>
        public bool Texture;
        public int TrigerId;
        public int Type;
        public int UiInfoId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttrIdList = DataProvider.ToIntList(cells, 1);
            AttrValueList = DataProvider.ToStrList(cells, 2);
            CenterDesSprite = DataProvider.ToBool(cells, 3);
            CloseSpr = DataProvider.ToStr(cells, 4);
            Combat = DataProvider.ToInt(cells, 5);
            DisplayType = DataProvider.ToInt(cells, 6);
            ExistTime = DataProvider.ToInt(cells, 7);
            FakeObjIDList = DataProvider.ToIntList(cells, 8);
            ImportantItemId = DataProvider.ToInt(cells, 9);
            // ImportantItemId and ImportantItemNum are single integers in cells 9 and 10, kept
            // apart from the item lists read next.
            ImportantItemNum = DataProvider.ToInt(cells, 10);
            ItemIdList = DataProvider.ToIntList(cells, 11);
            ItemNumList = DataProvider.ToIntList(cells, 12);
            LeftDesSprite = DataProvider.ToBool(cells, 13);
            Mdid = DataProvider.ToInt(cells, 14);
            RMBID = DataProvider.ToInt(cells, 15);
            RightDesSprite = DataProvider.ToBool(cells, 16);
            ShowLevel = DataProvider.ToInt(cells, 17);
            StrDicIDList = DataProvider.ToIntList(cells, 18);
            Texture = DataProvider.ToBool(cells, 19);
            TrigerId = DataProvider.ToInt(cells, 20);
            Type = DataProvider.ToInt(cells, 21);
            UiInfoId = DataProvider.ToInt(cells, 22);
        }
    }
}
