namespace Shark
{
    /// <summary>
    /// A table row: its key and how it reads itself from one tab-separated line of its table file.
    /// </summary>
    public interface ITableData
    {
        int GetId();

        void Load(string line);
    }
}
