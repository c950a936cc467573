/*
 * Turns one tab-separated Tab_WitCompete line into six fields by column index, and GetId returns
 * the Id from column 0.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_WitCompete (Resources/Tables/Tab_WitCompete.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_WitCompete : ITableData
    {
        public int Id;
        public List<int> AnswerList = new List<int>();
        public int Coefficient;
        public int CorrectANswer;
        public int Money;
        public int QuestionDic;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            // AnswerList and CorrectANswer are read from separate columns as ints, and nothing
            // here checks that the correct answer appears in the list.
            AnswerList = DataProvider.ToIntList(cells, 1);
            Coefficient = DataProvider.ToInt(cells, 2);
            CorrectANswer = DataProvider.ToInt(cells, 3);
            Money = DataProvider.ToInt(cells, 4);
            QuestionDic = DataProvider.ToInt(cells, 5);
        }
    }
}
