/// <summary>
/// An id with a count, such as a reward item and how many are given.
/// </summary>
public class IdAndCount
{
    public long m_Id;
    public long m_Count;

    public IdAndCount()
    {
    }

    public IdAndCount(long id, long count)
    {
        m_Id = id;
        m_Count = count;
    }
}
