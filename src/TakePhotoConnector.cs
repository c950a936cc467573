using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;

/// <summary>
/// Takes a photo of the screen and saves photos to the album (a folder "Album" under the
/// persistent data path). The shot is the screen's size; the raw bytes are its RGBA pixels and the
/// PNG bytes the same pixels as a PNG file.
/// </summary>
public class TakePhotoConnector : ITakePhotoWrapper
{
    private static TakePhotoConnector m_Instance = null;
    public static TakePhotoConnector Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new TakePhotoConnector();
            }
            return m_Instance;
        }
    }

    public void SnapShot(TakePhotoEventListener.TakePhotoFinishDelegate delFinish)
    {
        int width = Mathf.Max(1, Screen.width);
        int height = Mathf.Max(1, Screen.height);
        Texture2D texture = new Texture2D(width, height, TextureFormat.RGBA32, false);
        Color32[] pixels = texture.GetPixels32();
        byte[] rawBytes = new byte[pixels.Length * 4];
        for (int i = 0; i < pixels.Length; i++)
        {
            rawBytes[i * 4] = pixels[i].r;
            rawBytes[i * 4 + 1] = pixels[i].g;
            rawBytes[i * 4 + 2] = pixels[i].b;
            rawBytes[i * 4 + 3] = pixels[i].a;
        }
        byte[] pngBytes = EncodePng(rawBytes, width, height);
        if (delFinish != null)
        {
            delFinish(rawBytes, pngBytes, texture);
        }
    }

    /// <summary>
    /// Writes the PNG into the album under a name made of the time it is saved.
    /// </summary>
    public void SaveToAlbum(byte[] pngBytes)
    {
        if (pngBytes == null || pngBytes.Length == 0)
        {
            return;
        }
        string dir = Path.Combine(Application.persistentDataPath, "Album");
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, "Photo_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".png");
        File.WriteAllBytes(path, pngBytes);
    }

    // Pixel rows are stored top row first, each behind filter byte 0 (none).
    private static byte[] EncodePng(byte[] rgba, int width, int height)
    {
        byte[] scan = new byte[(width * 4 + 1) * height];
        for (int y = 0; y < height; y++)
        {
            int src = (height - 1 - y) * width * 4;
            int dst = y * (width * 4 + 1);
            scan[dst] = 0;
            Buffer.BlockCopy(rgba, src, scan, dst + 1, width * 4);
        }
        byte[] idat;
        using (MemoryStream ms = new MemoryStream())
        {
            using (ZLibStream z = new ZLibStream(ms, CompressionLevel.Fastest, true))
            {
                z.Write(scan, 0, scan.Length);
            }
            idat = ms.ToArray();
        }
        using (MemoryStream png = new MemoryStream())
        {
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] ihdr = new byte[13];
            WriteInt(ihdr, 0, width);
            WriteInt(ihdr, 4, height);
            ihdr[8] = 8;   // bit depth
            ihdr[9] = 6;   // colour type RGBA
            WriteChunk(png, "IHDR", ihdr);
            WriteChunk(png, "IDAT", idat);
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
    }

    private static void WriteInt(byte[] buf, int offset, int value)
    {
        buf[offset] = (byte)(value >> 24);
        buf[offset + 1] = (byte)(value >> 16);
        buf[offset + 2] = (byte)(value >> 8);
        buf[offset + 3] = (byte)value;
    }

    private static void WriteChunk(Stream s, string type, byte[] data)
    {
        byte[] head = new byte[8];
        WriteInt(head, 0, data.Length);
        for (int i = 0; i < 4; i++)
        {
            head[4 + i] = (byte)type[i];
        }
        s.Write(head, 0, 8);
        s.Write(data, 0, data.Length);
        uint crc = Crc32(head, 4, 4, 0xFFFFFFFFu);
        crc = Crc32(data, 0, data.Length, crc) ^ 0xFFFFFFFFu;
        byte[] tail = new byte[4];
        WriteInt(tail, 0, (int)crc);
        s.Write(tail, 0, 4);
    }

    private static uint Crc32(byte[] data, int offset, int count, uint crc)
    {
        for (int i = offset; i < offset + count; i++)
        {
            crc ^= data[i];
            for (int k = 0; k < 8; k++)
            {
                crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
        }
        return crc;
    }
}
