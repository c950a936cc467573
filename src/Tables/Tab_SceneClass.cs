/*
 * Reads one Tab_SceneClass row, the widest in this set. Load splits a tab-separated line into
 * cells and fills ints, bools and the Name string by fixed index from 0 to 23. GetId returns the
 * key from column 0. Because the fields follow the column order one to one, adding, removing or
 * reordering a table column means renumbering every later index in Load.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_SceneClass (Resources/Tables/Tab_SceneClass.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_SceneClass : ITableData
    {
        public int Id;
        public int AutoReliveTime;
        public int BOSSRefresh;
        public int BossTimes;
        /// <summary>
        /// The bool fields from CanBloodAwake to ChangeSceneFlyEffect come from the consecutive
        /// columns 4 to 9 and are converted by DataProvider.ToBool.
        /// </summary>
        public bool CanBloodAwake;
        public bool CanEnterCopyScene;
        public bool CanShowDeathUI;
        public bool CanTransmit;
        public bool CanUseMedicine;
        public bool ChangeSceneFlyEffect;
        public int Entry_x;
        public int Entry_z;
        public int ExitTextID;
        /// <summary>
        /// IsArtifact and IsCanFly, in columns 13 and 14, are also read with ToBool, as is
        /// TiredDeath in column 20.
        /// </summary>
        public bool IsArtifact;
        public bool IsCanFly;
        public int LevelLimit;
        public string Name = "";
        public int PkDefault;
        public int PkModeAutoChange;
        /// <summary>
        /// SceneID in column 19 is a separate column from the row key Id in column 0; GetId returns
        /// Id, not SceneID.
        /// </summary>
        public int SceneID;
        public bool TiredDeath;
        public int Type;
        public int WaitMoment;
        public int ZoneSize;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AutoReliveTime = DataProvider.ToInt(cells, 1);
            BOSSRefresh = DataProvider.ToInt(cells, 2);
            BossTimes = DataProvider.ToInt(cells, 3);
            CanBloodAwake = DataProvider.ToBool(cells, 4);
            CanEnterCopyScene = DataProvider.ToBool(cells, 5);
            CanShowDeathUI = DataProvider.ToBool(cells, 6);
            CanTransmit = DataProvider.ToBool(cells, 7);
            CanUseMedicine = DataProvider.ToBool(cells, 8);
            ChangeSceneFlyEffect = DataProvider.ToBool(cells, 9);
            Entry_x = DataProvider.ToInt(cells, 10);
            Entry_z = DataProvider.ToInt(cells, 11);
            ExitTextID = DataProvider.ToInt(cells, 12);
            IsArtifact = DataProvider.ToBool(cells, 13);
            IsCanFly = DataProvider.ToBool(cells, 14);
            LevelLimit = DataProvider.ToInt(cells, 15);
            Name = DataProvider.ToStr(cells, 16);
            PkDefault = DataProvider.ToInt(cells, 17);
            PkModeAutoChange = DataProvider.ToInt(cells, 18);
            SceneID = DataProvider.ToInt(cells, 19);
            TiredDeath = DataProvider.ToBool(cells, 20);
            Type = DataProvider.ToInt(cells, 21);
            WaitMoment = DataProvider.ToInt(cells, 22);
            ZoneSize = DataProvider.ToInt(cells, 23);
        }
    }
}
