// Stand-in for NGUI's NGUIText (not the real plug-in)
using System.Text;
using UnityEngine;

/// Text settings shared by the label being measured, and plain text measurement: nothing is drawn,
/// so a glyph is taken as fontSize wide (half that for ASCII) and a line as fontSize high.
public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right, Justified }
    public enum SymbolStyle { None, Normal, Colored }

    public static int fontSize = 16;
    public static float fontScale = 1f;
    public static Alignment alignment = Alignment.Left;
    public static Color tint = Color.white;
    public static int rectWidth = 1000000;
    public static int rectHeight = 1000000;
    public static int regionWidth = 1000000;
    public static int regionHeight = 1000000;
    public static int maxLines = 0;
    public static bool encoding = false;
    public static float spacingX = 0f;
    public static float spacingY = 0f;
    public static SymbolStyle symbolStyle;
    public static bool IsChinese = true;

    public static float GlyphWidth(char ch)
    {
        float w = ch < 128 ? fontSize * 0.5f : fontSize;
        return w * fontScale + spacingX;
    }

    public static float LineHeight { get { return fontSize * fontScale + spacingY; } }

    /// Reads one symbol ([-], [b], [ffffff], [url=...] ...) at index; returns its length or 0.
    public static int ParseSymbol(string text, int index)
    {
        if (index + 2 >= text.Length || text[index] != '[') return 0;
        int end = text.IndexOf(']', index);
        if (end < 0) return 0;
        string inner = text.Substring(index + 1, end - index - 1);
        switch (inner)
        {
            case "-": case "b": case "/b": case "i": case "/i": case "u": case "/u": case "s": case "/s":
            case "c": case "/c": case "sub": case "/sub": case "sup": case "/sup": case "/url":
                return end - index + 1;
        }
        if (inner.StartsWith("url=")) return end - index + 1;
        if ((inner.Length == 2 || inner.Length == 6 || inner.Length == 8) && IsHex(inner)) return end - index + 1;
        return 0;
    }

    static bool IsHex(string s)
    {
        foreach (char c in s)
            if (!((c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F'))) return false;
        return true;
    }

    public static string StripSymbols(string text)
    {
        if (text == null) return null;
        StringBuilder sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; )
        {
            int n = ParseSymbol(text, i);
            if (n > 0) { i += n; continue; }
            sb.Append(text[i]);
            ++i;
        }
        return sb.ToString();
    }

    /// Size the text takes once wrapped at rectWidth.
    public static Vector2 CalculatePrintedSize(string text)
    {
        if (string.IsNullOrEmpty(text)) return Vector2.zero;
        if (encoding) text = StripSymbols(text);
        float x = 0f, maxX = 0f;
        int lines = 1;
        foreach (char ch in text)
        {
            if (ch == '\n') { maxX = Mathf.Max(maxX, x); x = 0f; ++lines; continue; }
            float w = GlyphWidth(ch);
            if (x > 0f && x + w > rectWidth) { maxX = Mathf.Max(maxX, x); x = 0f; ++lines; }
            x += w;
        }
        maxX = Mathf.Max(maxX, x);
        return new Vector2(maxX, lines * LineHeight - spacingY);
    }

    /// Index in the (symbol-free) text of the character under a label-local point whose origin is
    /// the label's top-left corner, or -1.
    public static int GetCharacterIndex(string text, Vector2 pos)
    {
        if (string.IsNullOrEmpty(text)) return -1;
        float x = 0f, y = 0f, lh = LineHeight;
        for (int i = 0; i < text.Length; ++i)
        {
            char ch = text[i];
            if (ch == '\n') { x = 0f; y += lh; continue; }
            float w = GlyphWidth(ch);
            if (x > 0f && x + w > rectWidth) { x = 0f; y += lh; }
            if (pos.x >= x && pos.x < x + w && -pos.y >= y && -pos.y < y + lh) return i;
            x += w;
        }
        return -1;
    }
}
