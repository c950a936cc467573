/// <summary>
/// The shared random source of the game logic: whole numbers in [min, max) and raw non-negative
/// numbers, from one System.Random seeded at first use.
/// </summary>
public class RandomHelper
{
    private static RandomHelper s_Instance = null;
    public static RandomHelper Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new RandomHelper();
            }
            return s_Instance;
        }
    }

    private readonly System.Random m_Random = new System.Random();

    /// <summary>A number from nMin up to but not including nMax (nMin when the range is empty).</summary>
    public int Range(int nMin, int nMax)
    {
        if (nMax <= nMin)
        {
            return nMin;
        }
        return m_Random.Next(nMin, nMax);
    }

    /// <summary>A float from fMin up to fMax.</summary>
    public float Range(float fMin, float fMax)
    {
        return fMin + (float)m_Random.NextDouble() * (fMax - fMin);
    }

    /// <summary>A non-negative number.</summary>
    public int NextInt()
    {
        return m_Random.Next();
    }
}
