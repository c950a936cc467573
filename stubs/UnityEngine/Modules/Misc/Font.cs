// Stand-in for Unity's UnityEngine.Font and FontStyle (not the real engine): a named font asset; no glyphs are rasterised.
namespace UnityEngine
{
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public sealed class Font : Object
    {
    }
}
