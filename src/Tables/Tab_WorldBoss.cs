/*
 * Parses one tab-separated Tab_WorldBoss line into fifty fields read from columns 0 to 49, and
 * GetId returns the Id from column 0 as the row id. The class also declares two nested enums.
 * Every field, including Type, RefreshType and AwardType, is stored as a plain int, and Load never
 * converts to either enum. Any match to an enum member is therefore left to the code that reads
 * the row.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WorldBoss (Resources/Tables/Tab_WorldBoss.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WorldBoss : ITableData
    {
        /// <summary>
        /// The members carry explicit values, so casting an int to EBossType gives RefreshAlways
        /// for 1 and Group for 2 however the members are ordered. Any other int casts to a value
        /// with no named member.
        /// </summary>
        public enum EBossType
        {
            RefreshAlways = 1,
            Group = 2,
        }

        /// <summary>
        /// Tick is explicitly 0, so a default-initialised EAwardGenerateType is Tick, and Directly
        /// is 1.
        /// </summary>
        public enum EAwardGenerateType
        {
            Tick = 0,
            Directly = 1,
        }

        public int Id;
        public int AwardType;
        public int BossFirstKillFakeObjID;
        public int Class;
        public int CostItemID;
        public int CostNum;
        public int Dodge;
        public int FakeObjID;
        /// <summary>
        /// First-kill and kill rewards each come as a count list and an id list in separate
        /// columns, with the count list first. Load does not check that each pair has equal length.
        /// </summary>
        public List<int> FirstKillItemCountList = new List<int>();
        public List<int> FirstKillItemIDList = new List<int>();
        public int GetRewardMdId;
        public int GoldAttackElectric;
        public int GoldAttackFire;
        public int GoldAttackForst;
        public int GoldAttackIce;
        public int GoldAttackSnow;
        public int GoldAttackThunder;
        public int GoldDefenceFire;
        public int GoldDefenceForst;
        public int GoldDefenceIce;
        public int GoldDefenceSnow;
        public int GoldDefenceThunder;
        /// <summary>
        /// The declared spelling is GoldDefencekElectric, and it is read from column 22, the last
        /// of the twelve Gold columns 11 to 22.
        /// </summary>
        public int GoldDefencekElectric;
        public int Hit;
        public string Icon = "";
        /// <summary>
        /// IsFirstKillShow is the only bool column, filled by DataProvider.ToBool from column 25.
        /// </summary>
        public bool IsFirstKillShow;
        public List<int> KillItemCountList = new List<int>();
        public List<int> KillItemIDList = new List<int>();
        public int LevelLimit;
        public int MaxHP;
        public int MoneyCost;
        public int PAttack;
        public int PKDistance;
        public int PMDefense;
        public int Param;
        public int Penetrate;
        /// <summary>
        /// Position is stored only as PosX and PosZ, in columns 36 and 37, and the table has no
        /// column for a third coordinate.
        /// </summary>
        public int PosX;
        public int PosZ;
        public int RealIndex;
        public int RefreshLevel;
        public int RefreshType;
        public int SceneID;
        public List<int> ShowItemIDList = new List<int>();
        public int ShowSkill;
        public List<int> SureDropItemIDList = new List<int>();
        public int Tenacity;
        public int Tired;
        public int Type;
        public int VIPLimit;
        public int WorldBossKillMFid;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // With fifty columns, a wrong index here would shift values into neighbouring fields
            // of the same type, since most columns are ints.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AwardType = DataProvider.ToInt(cells, 1);
            BossFirstKillFakeObjID = DataProvider.ToInt(cells, 2);
            Class = DataProvider.ToInt(cells, 3);
            CostItemID = DataProvider.ToInt(cells, 4);
            CostNum = DataProvider.ToInt(cells, 5);
            Dodge = DataProvider.ToInt(cells, 6);
            FakeObjID = DataProvider.ToInt(cells, 7);
            FirstKillItemCountList = DataProvider.ToIntList(cells, 8);
            FirstKillItemIDList = DataProvider.ToIntList(cells, 9);
            GetRewardMdId = DataProvider.ToInt(cells, 10);
            GoldAttackElectric = DataProvider.ToInt(cells, 11);
            GoldAttackFire = DataProvider.ToInt(cells, 12);
            GoldAttackForst = DataProvider.ToInt(cells, 13);
            GoldAttackIce = DataProvider.ToInt(cells, 14);
            GoldAttackSnow = DataProvider.ToInt(cells, 15);
            GoldAttackThunder = DataProvider.ToInt(cells, 16);
            GoldDefenceFire = DataProvider.ToInt(cells, 17);
            GoldDefenceForst = DataProvider.ToInt(cells, 18);
            GoldDefenceIce = DataProvider.ToInt(cells, 19);
            GoldDefenceSnow = DataProvider.ToInt(cells, 20);
            GoldDefenceThunder = DataProvider.ToInt(cells, 21);
            GoldDefencekElectric = DataProvider.ToInt(cells, 22);
            Hit = DataProvider.ToInt(cells, 23);
            Icon = DataProvider.ToStr(cells, 24);
            IsFirstKillShow = DataProvider.ToBool(cells, 25);
            KillItemCountList = DataProvider.ToIntList(cells, 26);
            KillItemIDList = DataProvider.ToIntList(cells, 27);
            LevelLimit = DataProvider.ToInt(cells, 28);
            MaxHP = DataProvider.ToInt(cells, 29);
            MoneyCost = DataProvider.ToInt(cells, 30);
            PAttack = DataProvider.ToInt(cells, 31);
            PKDistance = DataProvider.ToInt(cells, 32);
            PMDefense = DataProvider.ToInt(cells, 33);
            Param = DataProvider.ToInt(cells, 34);
            Penetrate = DataProvider.ToInt(cells, 35);
            PosX = DataProvider.ToInt(cells, 36);
            PosZ = DataProvider.ToInt(cells, 37);
            RealIndex = DataProvider.ToInt(cells, 38);
            RefreshLevel = DataProvider.ToInt(cells, 39);
            RefreshType = DataProvider.ToInt(cells, 40);
            SceneID = DataProvider.ToInt(cells, 41);
            ShowItemIDList = DataProvider.ToIntList(cells, 42);
            ShowSkill = DataProvider.ToInt(cells, 43);
            SureDropItemIDList = DataProvider.ToIntList(cells, 44);
            Tenacity = DataProvider.ToInt(cells, 45);
            Tired = DataProvider.ToInt(cells, 46);
            Type = DataProvider.ToInt(cells, 47);
            VIPLimit = DataProvider.ToInt(cells, 48);
            WorldBossKillMFid = DataProvider.ToInt(cells, 49);
        }
    }
}
