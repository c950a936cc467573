using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_RewardSurveyConfig (Resources/Tables/Tab_RewardSurveyConfig.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_RewardSurveyConfig : ITableData
    {
        public int Id;
        public int TitleNum;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            TitleNum = DataProvider.ToInt(cells, 1);
        }
    }
}
