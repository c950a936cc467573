namespace Shark
{
    /// <summary>
    /// One row of the table Tab_StrDictionaryName (Resources/Tables/Tab_StrDictionaryName.txt): tab-separated, the columns in the order below.
    /// </summary>
    public class Tab_StrDictionaryName : ITableData
    {
        public int Id;
        public string Name = "";
        public string StrDictionary = "";

        public int GetId()
        {
            return Id;
        }

        public void Load(string line)
        {
            string[] cells = line.Split('\t');
            Id = DataProvider.ToInt(cells, 0);
            Name = DataProvider.ToStr(cells, 1);
            StrDictionary = DataProvider.ToStr(cells, 2);
        }
    }
}
