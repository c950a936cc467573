/// <summary>
/// Names Unity layer indices as integer constants: 0 to 31 cover Unity's 32 layers, and None is -1
/// for no layer. They are plain numbers, so they only mean something while the project's layer list
/// keeps this order. To build a layer mask, shift 1 by the index; for example, 1 &lt;&lt; Actor is
/// 512.
/// </summary>
public class LayerConst {
    public const int None = -1;
    public const int Default = 0;
    public const int TransparentFX = 1;
    public const int IgnoreRaycast = 2;
    public const int PlayerNoShadow = 3;
    public const int Water = 4;
    public const int UI = 5;
    public const int NoBlurLayer = 6;
    public const int UIPostProcess = 7;
    public const int PostProcessing = 8;
    public const int Actor = 9;
    public const int Terrain = 10;
    public const int Reflect = 11;
    public const int NormalLayer = 12;
    public const int EffectLow = 13;
    public const int EffectMiddle = 14;
    public const int EffectHigh = 15;
    public const int OtherPlayer = 16;
    public const int Monster = 17;
    public const int Boss = 18;
    public const int Story = 19;
    public const int OcclusionTran = 20;
    public const int EffectOtherPlayer = 21;
    public const int Player = 22;
    public const int HidedenLayer = 23;
    public const int UIModel = 24;
    public const int SceneShadow = 25;
    public const int CloseView = 26;
    public const int NormalView = 27;
    public const int FarView = 28;
    public const int BackGroundView = 29;
    public const int T4M = 30;
    public const int FastShadow = 31;
}
