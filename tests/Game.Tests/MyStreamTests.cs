using System.IO;
using Xunit;

public class MyStreamTests
{
    [Fact]
    public void BytesWrittenThroughTheStreamAreMaskedOnDiskAndReadBackUnchanged()
    {
        string path = Path.GetTempFileName();
        byte[] data = { 1, 2, 3, 0x43 };
        using (var s = new MyStream(path, FileMode.Create)) s.Write((byte[])data.Clone(), 0, data.Length);
        Assert.Equal(new byte[] { 1 ^ 0x43, 2 ^ 0x43, 3 ^ 0x43, 0 }, File.ReadAllBytes(path));
        var back = new byte[8];
        using (var s = new MyStream(path, FileMode.Open)) Assert.Equal(4, s.Read(back, 2, 6));
        Assert.Equal(new byte[] { 0, 0, 1, 2, 3, 0x43, 0, 0 }, back);
    }
}
