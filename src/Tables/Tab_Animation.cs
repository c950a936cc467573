/*
 * Converts one tab-separated line into a row of six columns: an id, the AinmName string, three
 * integers and one integer list read by DataProvider. GetId returns Id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_Animation (Resources/Tables/Tab_Animation.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_Animation : ITableData
    {
        public int Id;
        public string AinmName = "";
        public int CloseUpShot;
        public int SoundID;
        public List<int> StartEffectList = new List<int>();
        public int UISpecialHideId;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Cells are indexed from 0, so StartEffectList at index 4 is the fifth tab-separated
            // value, and UISpecialHideId at index 5 is the last.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            AinmName = DataProvider.ToStr(cells, 1);
            CloseUpShot = DataProvider.ToInt(cells, 2);
            SoundID = DataProvider.ToInt(cells, 3);
            StartEffectList = DataProvider.ToIntList(cells, 4);
            UISpecialHideId = DataProvider.ToInt(cells, 5);
        }
    }
}
