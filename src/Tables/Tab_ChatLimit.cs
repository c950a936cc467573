/*
 * Maps one tab-separated line onto a row of thirteen columns and keys the row by the first column
 * through GetId. Twelve of the columns are integers and one is the string Name.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ChatLimit (Resources/Tables/Tab_ChatLimit.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ChatLimit : ITableData
    {
        public int Id;
        public int HighVolLimit;
        public int ItemLimit;
        public int LevelLimit;
        public int MaxSpeechDuration;
        public string Name = "";
        public int ReplaceItemCount;
        public int ReplaceItemId;
        public int TimeLimit;
        public int UseItemNumber;
        public int VIPLevel;
        public int VIPTimeLimit;
        public int VitalityLimit;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // Every assignment below reads from this one array by a fixed index from 0 to 12, in
            // the order the fields are declared. What happens when a line has fewer cells depends
            // on how DataProvider handles an index it cannot read.
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            HighVolLimit = DataProvider.ToInt(cells, 1);
            ItemLimit = DataProvider.ToInt(cells, 2);
            LevelLimit = DataProvider.ToInt(cells, 3);
            MaxSpeechDuration = DataProvider.ToInt(cells, 4);
            Name = DataProvider.ToStr(cells, 5);
            ReplaceItemCount = DataProvider.ToInt(cells, 6);
            ReplaceItemId = DataProvider.ToInt(cells, 7);
            TimeLimit = DataProvider.ToInt(cells, 8);
            UseItemNumber = DataProvider.ToInt(cells, 9);
            VIPLevel = DataProvider.ToInt(cells, 10);
            VIPTimeLimit = DataProvider.ToInt(cells, 11);
            VitalityLimit = DataProvider.ToInt(cells, 12);
        }
    }
}
