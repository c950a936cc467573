/*
 * Represents one extended skill row of 29 columns. Load splits a tab-separated line and reads
 * cells 0 to 28 into the fields in declaration order, choosing ToInt, ToStr, ToBool, ToFloat or
 * ToIntList by field type. GetId returns Id, which is a separate column from SkillExID in cell 23.
 * NextSkillExId and TheurgyReplaceIDList hold further ids as plain integers.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SkillEx (Resources/Tables/Tab_SkillEx.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SkillEx : ITableData
    {
        public int Id;
        public int AttackFlyRange;
        public int AttackFlyRate;
        public int AttackFlyTime;
        public int BaseId;
        public string BigSkillTex = "";
        public int CDTimeId;
        public bool CanUseInNotIdle;
        public List<int> DelNum_List = new List<int>();
        public List<int> DelType_List = new List<int>();
        public int Forced;
        public string Icon = "";
        public bool IsBlood;
        public bool IsPuGong;
        public bool IsShenTong;
        public bool IsUsePassive;
        public bool IsXingHunSkill;
        public string Name = "";
        public int NextSkillExId;
        public int Priority;
        /// <summary>
        /// This is the only float column, read through ToFloat from cell 20; every other numeric
        /// field is an integer.
        /// </summary>
        public float Radius;
        /// <summary>
        /// The field name is used as spelled. It maps to cell 21, and renaming it does not change
        /// which cell is read.
        /// </summary>
        public int SatrtMotionId;
        public int ShowTipId;
        public int SkillExID;
        public int SkillTipId;
        public string SkillType = "";
        public string TheurgyDesc = "";
        public List<int> TheurgyReplaceIDList = new List<int>();
        public int TheurgyUpID;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Column positions follow field declaration order, so every tab before a cell must be
            // present for that cell to land on its field. A missing tab anywhere shifts every
            // later field; for example, a missing tab before cell 17 makes Name take what was
            // meant as the NextSkillExId value.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AttackFlyRange = DataProvider.ToInt(cells, 1);
            AttackFlyRate = DataProvider.ToInt(cells, 2);
            AttackFlyTime = DataProvider.ToInt(cells, 3);
            BaseId = DataProvider.ToInt(cells, 4);
            BigSkillTex = DataProvider.ToStr(cells, 5);
            CDTimeId = DataProvider.ToInt(cells, 6);
            CanUseInNotIdle = DataProvider.ToBool(cells, 7);
            DelNum_List = DataProvider.ToIntList(cells, 8);
            DelType_List = DataProvider.ToIntList(cells, 9);
            Forced = DataProvider.ToInt(cells, 10);
            Icon = DataProvider.ToStr(cells, 11);
            IsBlood = DataProvider.ToBool(cells, 12);
            IsPuGong = DataProvider.ToBool(cells, 13);
            IsShenTong = DataProvider.ToBool(cells, 14);
            IsUsePassive = DataProvider.ToBool(cells, 15);
            IsXingHunSkill = DataProvider.ToBool(cells, 16);
            Name = DataProvider.ToStr(cells, 17);
            NextSkillExId = DataProvider.ToInt(cells, 18);
            Priority = DataProvider.ToInt(cells, 19);
            Radius = DataProvider.ToFloat(cells, 20);
            SatrtMotionId = DataProvider.ToInt(cells, 21);
            ShowTipId = DataProvider.ToInt(cells, 22);
            SkillExID = DataProvider.ToInt(cells, 23);
            SkillTipId = DataProvider.ToInt(cells, 24);
            SkillType = DataProvider.ToStr(cells, 25);
            TheurgyDesc = DataProvider.ToStr(cells, 26);
            TheurgyReplaceIDList = DataProvider.ToIntList(cells, 27);
            TheurgyUpID = DataProvider.ToInt(cells, 28);
        }
    }
}
