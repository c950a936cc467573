/*
 * A FileStream that XORs every byte with KEY on read and on write, so data written through it
 * reads back unchanged through it while the bytes on disk are masked.
 */
using System.IO;

public class MyStream : FileStream
{
    public static byte KEY = 0x43;

    public MyStream(string path, FileMode mode, FileAccess access, FileShare share, int bufferSize, bool useAsync)
        : base(path, mode, access, share, bufferSize, useAsync)
    {
    }
    public MyStream(string path, FileMode mode) : base(path, mode) { }
    public override int Read(byte[] array, int offset, int count)
    {
        int result = base.Read(array, offset, count);
        // Only the bytes actually read are changed; at end of file result is 0 and the buffer is
        // left alone.
        for (int i = offset; i < offset + result; i++)
        {
            array[i] = (byte)(array[i] ^ KEY);
        }
        return result;
    }

    public override void Write(byte[] array, int offset, int count)
    {
        // The caller's array is changed in place over offset to offset + count before writing.
        for (int i = offset; i < offset + count; i++)
        {
            array[i] = (byte)(array[i] ^ KEY);
        }
        base.Write(array, offset, count);
    }
}
