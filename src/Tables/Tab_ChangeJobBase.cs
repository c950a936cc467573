/*
 * Builds one row of twenty-three columns from a tab-separated line: integer ids, several fields
 * that come in a plain and a Female-suffixed form, two integer lists and a Type. Each is read by
 * the DataProvider helper for its field type. Load writes ID from cell 0 through Type at cell 22,
 * following the declared field order, which is sorted by name after ID. GetId then returns ID.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ChangeJobBase (Resources/Tables/Tab_ChangeJobBase.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ChangeJobBase : ITableData
    {
        public int ID;
        public string AdvancedName = "";
        public int CardFakeObjId;
        public int CardFakeObjIdFemale;
        public int DictID;
        public int FakeObjId;
        /// <summary>
        /// Most Female-suffixed fields sit in the cell right after their plain form, for example
        /// FakeObjId at 5 and FakeObjIdFemale at 6. The name sort puts FakeObjIdFemaleFinish at 7
        /// before FakeObjIdFinish at 8, so the two Finish cells break that plain-then-Female
        /// pattern.
        /// </summary>
        public int FakeObjIdFemale;
        public int FakeObjIdFemaleFinish;
        public int FakeObjIdFinish;
        public int FinalPhase;
        public string HeadPic = "";
        public string HeadPicFemale = "";
        public int ItemID;
        public string MenPaiName = "";
        public List<int> ParamList = new List<int>();
        /// <summary>
        /// ParamList and PhaseList are read from columns 14 and 15, separately from FinalPhase at
        /// column 9. Load does not compare them.
        /// </summary>
        public List<int> PhaseList = new List<int>();
        public string ShowIcon = "";
        public string ShowIconFemale = "";
        public int SkipMoney;
        public int StrDictionary;
        public string TargetHeadPic = "";
        public string TargetHeadPicFemale = "";
        public int Type;

        public int GetId()
        {
            return ID;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            ID = DataProvider.ToInt(cells, 0);
            AdvancedName = DataProvider.ToStr(cells, 1);
            CardFakeObjId = DataProvider.ToInt(cells, 2);
            CardFakeObjIdFemale = DataProvider.ToInt(cells, 3);
            DictID = DataProvider.ToInt(cells, 4);
            FakeObjId = DataProvider.ToInt(cells, 5);
            FakeObjIdFemale = DataProvider.ToInt(cells, 6);
            FakeObjIdFemaleFinish = DataProvider.ToInt(cells, 7);
            FakeObjIdFinish = DataProvider.ToInt(cells, 8);
            FinalPhase = DataProvider.ToInt(cells, 9);
            HeadPic = DataProvider.ToStr(cells, 10);
            HeadPicFemale = DataProvider.ToStr(cells, 11);
            ItemID = DataProvider.ToInt(cells, 12);
            MenPaiName = DataProvider.ToStr(cells, 13);
            ParamList = DataProvider.ToIntList(cells, 14);
            PhaseList = DataProvider.ToIntList(cells, 15);
            ShowIcon = DataProvider.ToStr(cells, 16);
            ShowIconFemale = DataProvider.ToStr(cells, 17);
            SkipMoney = DataProvider.ToInt(cells, 18);
            StrDictionary = DataProvider.ToInt(cells, 19);
            TargetHeadPic = DataProvider.ToStr(cells, 20);
            TargetHeadPicFemale = DataProvider.ToStr(cells, 21);
            Type = DataProvider.ToInt(cells, 22);
        }
    }
}
