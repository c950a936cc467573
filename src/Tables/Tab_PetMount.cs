/*
 * Holds one parsed row of a fifteen-column tab-separated table mixing integers, text, integer
 * lists and two boolean flags. Load converts each cell by position with the matching DataProvider
 * method, and GetId returns the Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_PetMount (Resources/Tables/Tab_PetMount.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_PetMount : ITableData
    {
        public int Id;
        public int AvatarExp;
        public List<int> BattleSkillList = new List<int>();
        public int Count;
        public int FakeObjID;
        /// <summary>
        /// IsActiveShow and IsShowOnUI are the only bool fields here; how their cell text maps to
        /// true or false is decided by DataProvider.ToBool.
        /// </summary>
        public bool IsActiveShow;
        public bool IsShowOnUI;
        public int ModelID;
        public string Name = "";
        public string NameSprite = "";
        public int UnLockParam;
        public int UnLockParamSec;
        public int UnLockType;
        public List<int> UnlockDescStrIdList = new List<int>();
        public string UnlockStep = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AvatarExp = DataProvider.ToInt(cells, 1);
            BattleSkillList = DataProvider.ToIntList(cells, 2);
            Count = DataProvider.ToInt(cells, 3);
            FakeObjID = DataProvider.ToInt(cells, 4);
            // Cells 5 and 6 use ToBool while their neighbours use ToInt, so moving a column across
            // this boundary would change which converter reads it.
            IsActiveShow = DataProvider.ToBool(cells, 5);
            IsShowOnUI = DataProvider.ToBool(cells, 6);
            ModelID = DataProvider.ToInt(cells, 7);
            Name = DataProvider.ToStr(cells, 8);
            NameSprite = DataProvider.ToStr(cells, 9);
            UnLockParam = DataProvider.ToInt(cells, 10);
            UnLockParamSec = DataProvider.ToInt(cells, 11);
            UnLockType = DataProvider.ToInt(cells, 12);
            // UnLockParam, UnLockParamSec and UnLockType (uppercase L) sort before
            // UnlockDescStrIdList and UnlockStep in ordinal order, which fixes indices 10 to 14.
            UnlockDescStrIdList = DataProvider.ToIntList(cells, 13);
            UnlockStep = DataProvider.ToStr(cells, 14);
        }
    }
}
