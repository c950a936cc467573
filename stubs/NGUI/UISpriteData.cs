// Stand-in for NGUI's UISpriteData (not the real plug-in)
public class UISpriteData
{
    public string name = "Sprite";
    public int width = 0;
    public int height = 0;
}
