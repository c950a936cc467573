/*
 * Reads one tab-separated line into a row of fields. Cell 0 becomes the key that GetId returns,
 * and the rest are read in fixed column order.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_ChatRobotContent (Resources/Tables/Tab_ChatRobotContent.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_ChatRobotContent : ITableData
    {
        public int Id;
        public string ChatContent = "";
        public int ChatDistance;
        public int ChatGroupID;
        public int ChatPeiShiID;
        public int HeadPeiShiID;
        public int Level;
        public int MenPai;
        public string Name = "";
        public int Sex;
        public int Vip;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            // For a line such as "7\tHi\t3", Split yields "7", "Hi" and "3" at indexes 0, 1 and 2.
            // Id comes from "7", ChatContent from "Hi" and ChatDistance from "3".
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            ChatContent = DataProvider.ToStr(cells, 1);
            ChatDistance = DataProvider.ToInt(cells, 2);
            ChatGroupID = DataProvider.ToInt(cells, 3);
            ChatPeiShiID = DataProvider.ToInt(cells, 4);
            HeadPeiShiID = DataProvider.ToInt(cells, 5);
            Level = DataProvider.ToInt(cells, 6);
            MenPai = DataProvider.ToInt(cells, 7);
            Name = DataProvider.ToStr(cells, 8);
            Sex = DataProvider.ToInt(cells, 9);
            Vip = DataProvider.ToInt(cells, 10);
        }
    }
}
