/*
 * Parses one tab-separated line into a row keyed by Id. Its columns mix integers, one integer list
 * and two string lists.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// One row of the table Tab_CombatPetScene (Resources/Tables/Tab_CombatPetScene.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_CombatPetScene : ITableData
    {
        public int Id;
        public int CombatPetBaseId;
        public List<int> ItemListList = new List<int>();
        public List<string> SceneDescList = new List<string>();
        public List<string> SceneInfoList = new List<string>();
        public string StageName = "";
        public int StageType;

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            CombatPetBaseId = DataProvider.ToInt(cells, 1);
            ItemListList = DataProvider.ToIntList(cells, 2);
            // SceneDescList and SceneInfoList are read with ToStrList, while ItemListList uses
            // ToIntList, so these two come out as lists of strings.
            SceneDescList = DataProvider.ToStrList(cells, 3);
            SceneInfoList = DataProvider.ToStrList(cells, 4);
            StageName = DataProvider.ToStr(cells, 5);
            StageType = DataProvider.ToInt(cells, 6);
        }
    }
}
