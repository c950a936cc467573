using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ChatExpression (Resources/Tables/Tab_ChatExpression.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ChatExpression : ITableData
    {
        public int Id;
        public int Class;
        public int Frames;
        public string Icon = "";
        public string Name = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Class = DataProvider.ToInt(cells, 1);
            Frames = DataProvider.ToInt(cells, 2);
            Icon = DataProvider.ToStr(cells, 3);
            Name = DataProvider.ToStr(cells, 4);
        }
    }
}
