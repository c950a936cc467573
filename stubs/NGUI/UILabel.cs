// Stand-in for NGUI's UILabel (not the real plug-in)
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;
    [SerializeField] Effect mEffectStyle = Effect.None;
    [SerializeField] Color mEffectColor = Color.black;
    [SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] NGUIText.Alignment mAlignment = NGUIText.Alignment.Automatic;
    [SerializeField] int mMaxLineCount = 0;
    [SerializeField] int mSpacingX = 0;
    [SerializeField] int mSpacingY = 0;
    [SerializeField] float mFloatSpacingX = 0f;
    [SerializeField] bool mEncoding = true;

    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
    public NGUIText.SymbolStyle symbolStyle = NGUIText.SymbolStyle.Normal;

    public string text
    {
        get { return mText; }
        set
        {
            if (mText == value) return;
            mText = value ?? "";
            if (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight) FitSize();
        }
    }

    public override string ScreenText => mText;

    public int fontSize
    {
        get { return mFontSize; }
        set { mFontSize = Mathf.Clamp(value, 0, 256); }
    }

    public Effect effectStyle
    {
        get { return mEffectStyle; }
        set { mEffectStyle = value; }
    }

    public Color effectColor
    {
        get { return mEffectColor; }
        set { mEffectColor = value; }
    }

    public Overflow overflowMethod
    {
        get { return mOverflow; }
        set { mOverflow = value; }
    }

    public NGUIText.Alignment alignment
    {
        get { return mAlignment; }
        set { mAlignment = value; }
    }

    public bool multiLine
    {
        get { return mMaxLineCount != 1; }
        set { mMaxLineCount = value ? 0 : 1; }
    }

    public int spacingX
    {
        get { return mSpacingX; }
        set { mSpacingX = value; mFloatSpacingX = value; }
    }

    public int spacingY
    {
        get { return mSpacingY; }
        set { mSpacingY = value; }
    }

    public float floatSpacingX
    {
        get { return mFloatSpacingX; }
        set { mFloatSpacingX = value; mSpacingX = Mathf.RoundToInt(value); }
    }

    /// The text as shown: symbols kept, cut to the line limit.
    public string processedText
    {
        get
        {
            // Lines are cut only at newlines already in the text; NGUI's UILabel first wraps the
            // text to the label's width and height.
            if (mMaxLineCount <= 0) return mText;
            string[] lines = mText.Split('\n');
            if (lines.Length <= mMaxLineCount) return mText;
            return string.Join("\n", lines, 0, mMaxLineCount);
        }
    }

    /// Loads this label's settings into NGUIText for measuring.
    public void UpdateNGUIText()
    {
        NGUIText.fontSize = mFontSize;
        NGUIText.fontScale = 1f;
        NGUIText.rectWidth = mOverflow == Overflow.ResizeFreely ? 1000000 : mWidth;
        NGUIText.rectHeight = mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight ? 1000000 : mHeight;
        NGUIText.regionWidth = NGUIText.rectWidth;
        NGUIText.regionHeight = NGUIText.rectHeight;
        NGUIText.spacingX = mFloatSpacingX;
        NGUIText.spacingY = mSpacingY;
        NGUIText.maxLines = mMaxLineCount;
        NGUIText.encoding = mEncoding;
        NGUIText.symbolStyle = symbolStyle;
        NGUIText.alignment = mAlignment;
        NGUIText.tint = mColor;
    }

    void FitSize()
    {
        UpdateNGUIText();
        Vector2 size = NGUIText.CalculatePrintedSize(mText);
        if (mOverflow == Overflow.ResizeFreely) mWidth = Mathf.Max(minWidth, Mathf.CeilToInt(size.x));
        mHeight = Mathf.Max(minHeight, Mathf.CeilToInt(size.y));
    }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (mOverflow == Overflow.ResizeFreely || mOverflow == Overflow.ResizeHeight) FitSize();
    }

    public string GetUrlAtPosition(Vector3 worldPos)
    {
        return GetUrlAtCharacterIndex(GetCharacterIndexAtPosition(worldPos));
    }

    public string GetUrlAtPosition(Vector2 worldPos) { return GetUrlAtPosition((Vector3)worldPos); }

    /// Index into text of the character under a world position, or -1.
    public int GetCharacterIndexAtPosition(Vector3 worldPos)
    {
        if (string.IsNullOrEmpty(mText)) return -1;
        Vector3 local = cachedTransform.InverseTransformPoint(worldPos);
        Vector3[] corners = localCorners;
        Vector2 rel = new Vector2(local.x - corners[1].x, local.y - corners[1].y);
        UpdateNGUIText();
        string stripped = mEncoding ? NGUIText.StripSymbols(mText) : mText;
        int index = NGUIText.GetCharacterIndex(stripped, rel);
        if (index < 0 || !mEncoding) return index;
        // map the index in the stripped text back to the full text
        int seen = 0;
        for (int i = 0; i < mText.Length; )
        {
            int n = NGUIText.ParseSymbol(mText, i);
            if (n > 0) { i += n; continue; }
            if (seen == index) return i;
            ++seen;
            ++i;
        }
        return -1;
    }

    public string GetUrlAtCharacterIndex(int charIndex)
    {
        if (charIndex < 0 || charIndex >= mText.Length) return null;
        int open = mText.LastIndexOf("[url=", charIndex, System.StringComparison.Ordinal);
        if (open < 0) return null;
        int close = mText.IndexOf("[/url]", open, System.StringComparison.Ordinal);
        if (close >= 0 && close < charIndex) return null;
        int start = open + 5;
        int end = mText.IndexOf(']', start);
        if (end < 0) return null;
        return mText.Substring(start, end - start);
    }
}
