using System.Collections.Generic;

/// <summary>
/// The card books the player has unlocked and their levels (0 = locked), and which books the
/// server says can be unlocked or levelled up now; the card UI and the main icon show a red point
/// for those, and the batch button one while any card can be upgraded in a batch.
/// </summary>
public class CardExpandData
{
    private Dictionary<int, int> m_BookLevels = new Dictionary<int, int>();
    private HashSet<int> m_CanUnLockBooks = new HashSet<int>();
    private HashSet<int> m_CanLevelUpBooks = new HashSet<int>();
    public bool CanBatch = false;

    public void CleanUp()
    {
        m_BookLevels.Clear();
        m_CanUnLockBooks.Clear();
        m_CanLevelUpBooks.Clear();
        CanBatch = false;
    }

    public int GetUnLockBookLevel(int nBookId)
    {
        int level;
        return m_BookLevels.TryGetValue(nBookId, out level) ? level : 0;
    }

    public bool CheckRedPointOfUnLockBook()
    {
        return m_CanUnLockBooks.Count > 0;
    }

    /// <summary>For one book, or for any book when no id (-1) is given.</summary>
    public bool CheckRedPointOfBookLevelUp(int nBookId = -1)
    {
        return nBookId < 0 ? m_CanLevelUpBooks.Count > 0 : m_CanLevelUpBooks.Contains(nBookId);
    }

    public bool ShowBatchRedPoint()
    {
        return CanBatch;
    }

    public bool CheckRedPointOfMainIcon()
    {
        return CheckRedPointOfUnLockBook() || CheckRedPointOfBookLevelUp() || ShowBatchRedPoint();
    }
}
