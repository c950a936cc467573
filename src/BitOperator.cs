/// <summary>
/// Reads and sets single bits of flag words and flag arrays. Bit n of an array is bit n % 8 of
/// byte n / 8; bit n of a number is (value >> n) &amp; 1. Indexes outside the word or array read
/// as unset and are not written.
/// </summary>
public static class BitOperator
{
    public static bool GetBitFlag(this byte[] bits, int nIndex)
    {
        if (bits == null || nIndex < 0 || nIndex / 8 >= bits.Length)
        {
            return false;
        }
        return (bits[nIndex / 8] & (1 << (nIndex % 8))) != 0;
    }

    public static bool GetBitFlag(this byte[] bits, uint nIndex)
    {
        return nIndex <= int.MaxValue && GetBitFlag(bits, (int)nIndex);
    }

    public static bool GetBitFlag(int nValue, int nIndex)
    {
        return GetBitFlag((long)(uint)nValue, nIndex);
    }

    public static bool GetBitFlag(uint nValue, int nIndex)
    {
        return GetBitFlag((long)nValue, nIndex);
    }

    public static bool GetBitFlag(long nValue, int nIndex)
    {
        if (nIndex < 0 || nIndex >= 64)
        {
            return false;
        }
        return ((nValue >> nIndex) & 1L) != 0;
    }

    public static bool GetBitFlag(ulong nValue, int nIndex)
    {
        return GetBitFlag((long)nValue, nIndex);
    }

    public static byte[] SetBitFlag(byte[] bits, int nIndex, bool bFlag)
    {
        if (bits == null || nIndex < 0 || nIndex / 8 >= bits.Length)
        {
            return bits;
        }
        if (bFlag)
        {
            bits[nIndex / 8] |= (byte)(1 << (nIndex % 8));
        }
        else
        {
            bits[nIndex / 8] &= (byte)~(1 << (nIndex % 8));
        }
        return bits;
    }

    public static int SetBitFlag(int nValue, int nIndex, bool bFlag)
    {
        return (int)SetBitFlag((long)nValue, nIndex, bFlag);
    }

    public static long SetBitFlag(long nValue, int nIndex, bool bFlag)
    {
        if (nIndex < 0 || nIndex >= 64)
        {
            return nValue;
        }
        return bFlag ? (nValue | (1L << nIndex)) : (nValue & ~(1L << nIndex));
    }
}
