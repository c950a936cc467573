/*
 * Caches Unity shader property ids as static ints, one private backing field behind each public
 * getter. The first read of a getter calls Shader.PropertyToID with a fixed name and stores the
 * result; later reads return the stored id. Callers can then pass ints wherever Unity accepts a
 * property id instead of a name string. Zero in a backing field means the lookup has not run yet.
 * The getters share no state and do not call one another, so they can be read in any order.
 */
using UnityEngine;


/// <summary>
/// Sealed and holds only static members, so it is used through the type name without creating
/// instances.
/// </summary>
public sealed class ShaderProp
{
    /// <summary>
    /// Zero is the not-yet-looked-up marker. Every backing field in this class starts at 0 and
    /// follows the same pattern.
    /// </summary>
    private static int _fSampleStrength = 0;
    public static int FSampleStrength
    {
        get
        {
            // If PropertyToID ever returned 0, this check would just repeat the lookup on each
            // read, and the same name would yield the same id again.
            if (_fSampleStrength == 0)
            {
                // PropertyToID gives a name an id that stays fixed for the rest of the run but may
                // differ between runs. So these ids are only kept in memory, never saved.
                _fSampleStrength = Shader.PropertyToID("_fSampleStrength");
            }
            // After the first read this returns the stored field without touching the name string.
            return _fSampleStrength;
        }
    }

    private static int _fSampleDist = 0;
    /// <summary>
    /// Unrelated to FSampleStrength beyond the name: reading one caches nothing for the other.
    /// </summary>
    public static int FSampleDist
    {
        get
        {
            if (_fSampleDist == 0)
            {
                _fSampleDist = Shader.PropertyToID("_fSampleDist");
            }
            return _fSampleDist;
        }
    }

    private static int _ColorMix = 0;
    /// <summary>
    /// The lookup string must match the shader's property name exactly. A misspelled name still
    /// returns a valid id, just one no shader declares.
    /// </summary>
    public static int ColorMix
    {
        get
        {
            if (_ColorMix == 0)
            {
                _ColorMix = Shader.PropertyToID("_ColorMix");
            }
            return _ColorMix;
        }
    }

    private static int _Parameter = 0;
    public static int Parameter
    {
        get
        {
            if (_Parameter == 0)
            {
                _Parameter = Shader.PropertyToID("_Parameter");
            }
            return _Parameter;
        }
    }

    private static int _blurSize = 0;
    /// <summary>
    /// The lookup string keeps a lowercase b, "_blurSize". Names are case-sensitive, so this id is
    /// not the id of "_BlurSize".
    /// </summary>
    public static int BlurSize
    {
        get
        {
            if (_blurSize == 0)
            {
                _blurSize = Shader.PropertyToID("_blurSize");
            }
            return _blurSize;
        }
    }

    private static int _Amount = 0;
    public static int Amount
    {
        get
        {
            if (_Amount == 0)
            {
                _Amount = Shader.PropertyToID("_Amount");
            }
            return _Amount;
        }
    }

    private static int _GrayRange = 0;
    /// <summary>
    /// One of three gray-prefixed ids here; GrayValue and GrayPow are looked up separately further
    /// down.
    /// </summary>
    public static int GrayRange
    {
        get
        {
            if (_GrayRange == 0)
            {
                _GrayRange = Shader.PropertyToID("_GrayRange");
            }
            return _GrayRange;
        }
    }

    private static int _PowerX = 0;
    public static int PowerX
    {
        get
        {
            if (_PowerX == 0)
            {
                _PowerX = Shader.PropertyToID("_PowerX");
            }
            return _PowerX;
        }
    }

    private static int _PowerY = 0;
    public static int PowerY
    {
        get
        {
            if (_PowerY == 0)
            {
                _PowerY = Shader.PropertyToID("_PowerY");
            }
            return _PowerY;
        }
    }

    private static int _BlurSpread = 0;
    /// <summary>
    /// A separate name and a separate cached id from BlurSize above.
    /// </summary>
    public static int BlurSpread
    {
        get
        {
            if (_BlurSpread == 0)
            {
                _BlurSpread = Shader.PropertyToID("_BlurSpread");
            }
            return _BlurSpread;
        }
    }

    private static int _Alpha = 0;
    public static int Alpha
    {
        get
        {
            if (_Alpha == 0)
            {
                _Alpha = Shader.PropertyToID("_Alpha");
            }
            return _Alpha;
        }
    }

    private static int _Value = 0;
    /// <summary>
    /// Inside ShaderProp the simple name Value refers to this property; outside it is
    /// ShaderProp.Value.
    /// </summary>
    public static int Value
    {
        get
        {
            if (_Value == 0)
            {
                _Value = Shader.PropertyToID("_Value");
            }
            return _Value;
        }
    }

    private static int _GrayValue = 0;
    public static int GrayValue
    {
        get
        {
            if (_GrayValue == 0)
            {
                _GrayValue = Shader.PropertyToID("_GrayValue");
            }
            return _GrayValue;
        }
    }
    private static int _Point_X_Pos = 0;
    /// <summary>
    /// The public name drops only the leading underscore of "_Point_X_Pos"; the inner underscores
    /// stay.
    /// </summary>
    public static int Point_X_Pos
    {
        get
        {
            if (_Point_X_Pos == 0)
            {
                _Point_X_Pos = Shader.PropertyToID("_Point_X_Pos");
            }
            return _Point_X_Pos;
        }
    }

    private static int _Point_Y_Pos = 0;
    public static int Point_Y_Pos
    {
        get
        {
            if (_Point_Y_Pos == 0)
            {
                _Point_Y_Pos = Shader.PropertyToID("_Point_Y_Pos");
            }

            return _Point_Y_Pos;
        }
    }

    private static int _Radius = 0;
    /// <summary>
    /// Radius and TransparentRadius below are separate names, so each gets its own id.
    /// </summary>
    public static int Radius
    {
        get
        {
            if (_Radius == 0)
            {
                _Radius = Shader.PropertyToID("_Radius");
            }

            return _Radius;
        }
    }

    private static int _TransparentRadius = 0;
    public static int TransparentRadius
    {
        get
        {
            if (_TransparentRadius == 0)
            {
                _TransparentRadius = Shader.PropertyToID("_TransparentRadius");
            }
            return _TransparentRadius;
        }
    }

    private static int _TextureWidth = 0;
    /// <summary>
    /// Only the id is cached here. The width value is whatever a caller later sets under this id.
    /// </summary>
    public static int TextureWidth
    {
        get
        {
            if (_TextureWidth == 0)
            {
                _TextureWidth = Shader.PropertyToID("_TextureWidth");
            }
            return _TextureWidth;
        }
    }

    private static int _TextureHeight = 0;
    public static int TextureHeight
    {
        get
        {
            if (_TextureHeight == 0)
            {
                _TextureHeight = Shader.PropertyToID("_TextureHeight");
            }
            return _TextureHeight;
        }
    }

    private static int _MainTex = 0;
    /// <summary>
    /// Looked up as "_MainTex", like any other name in this class; nothing here distinguishes it.
    /// </summary>
    public static int MainTex
    {
        get
        {
            if (_MainTex == 0)
            {
                _MainTex = Shader.PropertyToID("_MainTex");
            }
            return _MainTex;
        }
    }

    private static int _AccumOrig = 0;
    public static int AccumOrig
    {
        get
        {
            if (_AccumOrig == 0)
            {
                _AccumOrig = Shader.PropertyToID("_AccumOrig");
            }
            return _AccumOrig;
        }
    }

    private static int _ObjPosScale = 0;
    /// <summary>
    /// Each getter caches its own id on first read, so reading ObjPosScale caches nothing for its
    /// neighbours.
    /// </summary>
    public static int ObjPosScale
    {
        get
        {
            if (_ObjPosScale == 0)
            {
                _ObjPosScale = Shader.PropertyToID("_ObjPosScale");
            }
            return _ObjPosScale;
        }
    }

    private static int _FresnelSize = 0;
    /// <summary>
    /// First of three Fresnel-prefixed ids. FresnelPower and FresnelColor follow, each with its own
    /// field.
    /// </summary>
    public static int FresnelSize
    {
        get
        {
            if (_FresnelSize == 0)
            {
                _FresnelSize = Shader.PropertyToID("_FresnelSize");
            }
            return _FresnelSize;
        }
    }
    private static int _FresnelPower = 0;
    public static int FresnelPower
    {
        get
        {
            if (_FresnelPower == 0)
            {
                _FresnelPower = Shader.PropertyToID("_FresnelPower");
            }
            return _FresnelPower;
        }
    }
    private static int _FresnelColor = 0;
    public static int FresnelColor
    {
        get
        {
            if (_FresnelColor == 0)
            {
                _FresnelColor = Shader.PropertyToID("_FresnelColor");
            }
            return _FresnelColor;
        }
    }
    private static int _ClipTex = 0;
    /// <summary>
    /// Distinct from Clip and ClipRange0 further down: three different strings give three different
    /// ids.
    /// </summary>
    public static int ClipTex
    {
        get
        {
            if (_ClipTex == 0)
            {
                _ClipTex = Shader.PropertyToID("_ClipTex");
            }
            return _ClipTex;
        }
    }

    private static int _BlurTex = 0;
    public static int BlurTex
    {
        get
        {
            if (_BlurTex == 0)
            {
                _BlurTex = Shader.PropertyToID("_BlurTex");
            }
            return _BlurTex;
        }
    }

    /// <summary>
    /// Looked up as "_LutTex"; the id is fetched the first time this getter is read, not when the
    /// class loads.
    /// </summary>
    private static int _LutTex = 0;
    public static int LutTex
    {
        get
        {
            if (_LutTex == 0)
            {
                _LutTex = Shader.PropertyToID("_LutTex");
            }
            return _LutTex;
        }
    }

    private static int _GradTex = 0;
    public static int GradTex
    {
        get
        {
            if (_GradTex == 0)
            {
                _GradTex = Shader.PropertyToID("_GradTex");
            }
            return _GradTex;
        }
    }

    private static int _ShadowTex = 0;
    public static int ShadowTex
    {
        get
        {
            if (_ShadowTex == 0)
            {
                _ShadowTex = Shader.PropertyToID("_ShadowTex");
            }
            return _ShadowTex;
        }

    }

    private static int _ReflectionTex = 0;
    /// <summary>
    /// Separate from Reflection further down, which is looked up without the "Tex" suffix.
    /// </summary>
    public static int ReflectionTex
    {
        get
        {
            if (_ReflectionTex == 0)
            {
                _ReflectionTex = Shader.PropertyToID("_ReflectionTex");
            }
            return _ReflectionTex;
        }
    }

    private static int _FirstLightMap = 0;
    /// <summary>
    /// This getter and FristLightmap below look up two different strings, "_FirstLightMap" and
    /// "_FristLightmap". They therefore hold two different ids, and a shader property is reached
    /// only through the getter whose string matches it.
    /// </summary>
    public static int FirstLightMap
    {
        get
        {
            if (_FirstLightMap == 0)
            {
                _FirstLightMap = Shader.PropertyToID("_FirstLightMap");
            }
            return _FirstLightMap;
        }
    }
    private static int _FristLightmap = 0;
    /// <summary>
    /// Spelled exactly as its lookup string; its id is not the one FirstLightMap returns.
    /// </summary>
    public static int FristLightmap
    {
        get
        {
            if (_FristLightmap == 0)
            {
                _FristLightmap = Shader.PropertyToID("_FristLightmap");
            }
            return _FristLightmap;
        }
    }

    private static int _SecondLightMap = 0;
    /// <summary>
    /// SecondLightMap and SecondLightmap below differ only in the case of one letter, which is
    /// enough for separate ids.
    /// </summary>
    public static int SecondLightMap
    {
        get
        {
            if (_SecondLightMap == 0)
            {
                _SecondLightMap = Shader.PropertyToID("_SecondLightMap");
            }
            return _SecondLightMap;
        }
    }
    private static int _SecondLightmap = 0;
    /// <summary>
    /// Looked up as "_SecondLightmap", with a lowercase m.
    /// </summary>
    public static int SecondLightmap
    {
        get
        {
            if (_SecondLightmap == 0)
            {
                _SecondLightmap = Shader.PropertyToID("_SecondLightmap");
            }
            return _SecondLightmap;
        }
    }

    private static int _Bloom = 0;
    public static int Bloom
    {
        get
        {
            if (_Bloom == 0)
            {
                _Bloom = Shader.PropertyToID("_Bloom");
            }
            return _Bloom;
        }
    }

    private static int _RefractionTex = 0;
    /// <summary>
    /// Looked up as "_RefractionTex", separate from the ReflectionTex and Reflection ids.
    /// </summary>
    public static int RefractionTex
    {
        get
        {
            if (_RefractionTex == 0)
            {
                _RefractionTex = Shader.PropertyToID("_RefractionTex");
            }
            return _RefractionTex;
        }
    }

    private static int _AlphaTex = 0;
    /// <summary>
    /// Separate from the Alpha id above; the "Tex" suffix makes it a different name.
    /// </summary>
    public static int AlphaTex
    {
        get
        {
            if (_AlphaTex == 0)
            {
                _AlphaTex = Shader.PropertyToID("_AlphaTex");
            }
            return _AlphaTex;
        }
    }

    private static int _GTex = 0;
    /// <summary>
    /// Looked up as "_GTex".
    /// </summary>
    public static int GTex
    {
        get
        {
            if (_GTex == 0)
            {
                _GTex = Shader.PropertyToID("_GTex");
            }
            return _GTex;
        }
    }

    private static int _BumpMap = 0;
    public static int BumpMap
    {
        get
        {
            if (_BumpMap == 0)
            {
                _BumpMap = Shader.PropertyToID("_BumpMap");
            }
            return _BumpMap;
        }
    }


    private static int _ClipRange0 = 0;
    /// <summary>
    /// The trailing 0 is part of the name "_ClipRange0", not an index the getter computes.
    /// </summary>
    public static int ClipRange0
    {
        get
        {
            if (_ClipRange0 == 0)
            {
                _ClipRange0 = Shader.PropertyToID("_ClipRange0");
            }
            return _ClipRange0;
        }
    }

    private static int _Drop1 = 0;
    public static int Drop1
    {
        get
        {
            if (_Drop1 == 0)
            {
                _Drop1 = Shader.PropertyToID("_Drop1");
            }
            return _Drop1;
        }
    }

    private static int _Params1 = 0;
    /// <summary>
    /// Params1 and Params2 are separate names, each with its own cached id.
    /// </summary>
    public static int Params1
    {
        get
        {
            if (_Params1 == 0)
            {
                _Params1 = Shader.PropertyToID("_Params1");
            }
            return _Params1;
        }
    }

    private static int _Params2 = 0;
    public static int Params2
    {
        get
        {
            if (_Params2 == 0)
            {
                _Params2 = Shader.PropertyToID("_Params2");
            }

            return _Params2;
        }
    }

    private static int _Direction = 0;
    public static int Direction
    {
        get
        {
            if (_Direction == 0)
            {
                _Direction = Shader.PropertyToID("_Direction");
            }
            return _Direction;
        }
    }

    private static int _WaveScale4 = 0;
    /// <summary>
    /// "_WaveScale4" and "_WaveScale" further down are different strings, so these are two
    /// different ids.
    /// </summary>
    public static int WaveScale4
    {
        get
        {
            if (_WaveScale4 == 0)
            {
                _WaveScale4 = Shader.PropertyToID("_WaveScale4");
            }
            return _WaveScale4;
        }
    }

    private static int _Clip = 0;
    public static int Clip
    {
        get
        {
            if (_Clip == 0)
            {
                _Clip = Shader.PropertyToID("_Clip");
            }
            return _Clip;
        }
    }

    private static int _Reflection = 0;
    public static int Reflection
    {
        get
        {
            if (_Reflection == 0)
            {
                _Reflection = Shader.PropertyToID("_Reflection");
            }
            return _Reflection;
        }
    }

    private static int _Color = 0;
    /// <summary>
    /// Inside ShaderProp the simple name Color refers to this int property, not to
    /// UnityEngine.Color.
    /// </summary>
    public static int Color
    {
        get
        {
            if (_Color == 0)
            {
                _Color = Shader.PropertyToID("_Color");
            }
            return _Color;
        }
    }

    private static int _WaveSpeed = 0;
    /// <summary>
    /// Unlike the other getters, the lookup string "WaveSpeed" has no leading underscore. The id
    /// therefore matches a shader property named exactly WaveSpeed, not _WaveSpeed.
    /// </summary>
    public static int WaveSpeed
    {
        get
        {
            if (_WaveSpeed == 0)
            {
                _WaveSpeed = Shader.PropertyToID("WaveSpeed");
            }
            return _WaveSpeed;
        }
    }

    private static int _WaveScale = 0;
    public static int WaveScale
    {
        get
        {
            if (_WaveScale == 0)
            {
                _WaveScale = Shader.PropertyToID("_WaveScale");
            }
            return _WaveScale;
        }
    }

    private static int _WaveOffset = 0;
    /// <summary>
    /// Looked up as "_WaveOffset", alongside WaveSpeed and WaveScale but cached independently.
    /// </summary>
    public static int WaveOffset
    {
        get
        {
            if (_WaveOffset == 0)
            {
                _WaveOffset = Shader.PropertyToID("_WaveOffset");
            }
            return _WaveOffset;
        }
    }

    private static int _LightPower = 0;
    /// <summary>
    /// LightColor further down is a separate name with its own field.
    /// </summary>
    public static int LightPower
    {
        get
        {
            if (_LightPower == 0)
            {
                _LightPower = Shader.PropertyToID("_LightPower");
            }
            return _LightPower;
        }
    }

    private static int _MinX = 0;
    /// <summary>
    /// First of four bound ids, MinX, MinY, MaxX and MaxY, each looked up only on its own first
    /// read.
    /// </summary>
    public static int MinX
    {
        get
        {
            if (_MinX == 0)
            {
                _MinX = Shader.PropertyToID("_MinX");
            }
            return _MinX;
        }
    }

    private static int _MinY = 0;
    public static int MinY
    {
        get
        {
            if (_MinY == 0)
            {
                _MinY = Shader.PropertyToID("_MinY");
            }
            return _MinY;
        }
    }

    private static int _MaxX = 0;
    public static int MaxX
    {
        get
        {
            if (_MaxX == 0)
            {
                _MaxX = Shader.PropertyToID("_MaxX");
            }
            return _MaxX;
        }
    }

    private static int _MaxY = 0;
    public static int MaxY
    {
        get
        {
            if (_MaxY == 0)
            {
                _MaxY = Shader.PropertyToID("_MaxY");
            }
            return _MaxY;
        }
    }

    private static int _FixedViewDir = 0;
    /// <summary>
    /// TeamFixedViewDir below uses a longer name and so gets a different id.
    /// </summary>
    public static int FixedViewDir
    {
        get
        {
            if (_FixedViewDir == 0)
            {
                _FixedViewDir = Shader.PropertyToID("_FixedViewDir");
            }
            return _FixedViewDir;
        }
    }

    private static int _TeamFixedViewDir = 0;
    public static int TeamFixedViewDir
    {
        get
        {
            if (_TeamFixedViewDir == 0)
            {
                _TeamFixedViewDir = Shader.PropertyToID("_TeamFixedViewDir");
            }
            return _TeamFixedViewDir;
        }
    }

    private static int _OutPower = 0;
    public static int OutPower
    {
        get
        {
            if (_OutPower == 0)
            {
                _OutPower = Shader.PropertyToID("_OutPower");
            }
            return _OutPower;
        }
    }

    private static int _GrayPow = 0;
    /// <summary>
    /// Looked up as "_GrayPow"; the last of the three gray-prefixed ids.
    /// </summary>
    public static int GrayPow
    {
        get
        {
            if (_GrayPow == 0)
            {
                _GrayPow = Shader.PropertyToID("_GrayPow");
            }

            return _GrayPow;
        }
    }

    private static int _EyeBrowOffX = 0;
    /// <summary>
    /// Starts the eight EyeBrow ids: offsets X and Y, scales X and Y, then X and Y min and max
    /// limits. EyeBrowTex appears near the end of the class.
    /// </summary>
    public static int EyeBrowOffX
    {
        get
        {
            if (_EyeBrowOffX == 0)
            {
                _EyeBrowOffX = Shader.PropertyToID("_EyeBrowOffX");
            }
            return _EyeBrowOffX;
        }
    }

    private static int _EyeBrowOffY = 0;
    public static int EyeBrowOffY
    {
        get
        {
            if(_EyeBrowOffY == 0)
            {
                _EyeBrowOffY = Shader.PropertyToID("_EyeBrowOffY");
            }
            return _EyeBrowOffY;
        }
    }

    private static int _EyeBrowScaleX = 0;
    public static int EyeBrowScaleX
    {
        get
        {
            if (_EyeBrowScaleX == 0)
            {
                _EyeBrowScaleX = Shader.PropertyToID("_EyeBrowScaleX");
            }
            return _EyeBrowScaleX;
        }
    }

    private static int _EyeBrowScaleY = 0;
    public static int EyeBrowScaleY
    {
        get
        {
            if (_EyeBrowScaleY == 0)
            {
                _EyeBrowScaleY = Shader.PropertyToID("_EyeBrowScaleY");
            }
            return _EyeBrowScaleY;
        }
    }

    /// <summary>
    /// The limit ids name the axis first, then Min or Max, as in "_EyeBrowXLimitMin".
    /// </summary>
    private static int _EyeBrowXLimitMin = 0;
    public static int EyeBrowXLimitMin
    {
        get
        {
            if (_EyeBrowXLimitMin == 0)
            {
                _EyeBrowXLimitMin = Shader.PropertyToID("_EyeBrowXLimitMin");
            }
            return _EyeBrowXLimitMin;
        }
    }

    private static int _EyeBrowXLimitMax = 0;
    public static int EyeBrowXLimitMax
    {
        get
        {
            if (_EyeBrowXLimitMax == 0)
            {
                _EyeBrowXLimitMax = Shader.PropertyToID("_EyeBrowXLimitMax");
            }
            return _EyeBrowXLimitMax;
        }
    }

    private static int _EyeBrowYLimitMin = 0;
    public static int EyeBrowYLimitMin
    {
        get
        {
            if (_EyeBrowYLimitMin == 0)
            {
                _EyeBrowYLimitMin = Shader.PropertyToID("_EyeBrowYLimitMin");
            }
            return _EyeBrowYLimitMin;
        }
    }

    private static int _EyeBrowYLimitMax = 0;
    public static int EyeBrowYLimitMax
    {
        get
        {
            if (_EyeBrowYLimitMax == 0)
            {
                _EyeBrowYLimitMax = Shader.PropertyToID("_EyeBrowYLimitMax");
            }
            return _EyeBrowYLimitMax;
        }
    }

    private static int _TattoOffX = 0;
    /// <summary>
    /// The Tatto set repeats the EyeBrow layout of eight ids under the "_Tatto" prefix. TattoTex
    /// appears near the end.
    /// </summary>
    public static int TattoOffX
    {
        get
        {
            if (_TattoOffX == 0)
            {
                _TattoOffX = Shader.PropertyToID("_TattoOffX");
            }
            return _TattoOffX;
        }
    }

    private static int _TattoOffY = 0;
    public static int TattoOffY
    {
        get
        {
            if (_TattoOffY == 0)
            {
                _TattoOffY = Shader.PropertyToID("_TattoOffY");
            }
            return _TattoOffY;
        }
    }

    private static int _TattoScaleX = 0;
    public static int TattoScaleX
    {
        get
        {
            if (_TattoScaleX == 0)
            {
                _TattoScaleX = Shader.PropertyToID("_TattoScaleX");
            }
            return _TattoScaleX;
        }
    }

    private static int _TattoScaleY = 0;
    public static int TattoScaleY
    {
        get
        {
            if (_TattoScaleY == 0)
            {
                _TattoScaleY = Shader.PropertyToID("_TattoScaleY");
            }
            return _TattoScaleY;
        }
    }

    /// <summary>
    /// Same X then Min/Max naming as the EyeBrow limits, with the "_Tatto" prefix.
    /// </summary>
    private static int _TattoXLimitMin = 0;
    public static int TattoXLimitMin
    {
        get
        {
            if (_TattoXLimitMin == 0)
            {
                _TattoXLimitMin = Shader.PropertyToID("_TattoXLimitMin");
            }
            return _TattoXLimitMin;
        }
    }

    private static int _TattoXLimitMax = 0;
    public static int TattoXLimitMax
    {
        get
        {
            if (_TattoXLimitMax == 0)
            {
                _TattoXLimitMax = Shader.PropertyToID("_TattoXLimitMax");
            }
            return _TattoXLimitMax;
        }
    }

    private static int _TattoYLimitMin = 0;
    public static int TattoYLimitMin
    {
        get
        {
            if (_TattoYLimitMin == 0)
            {
                _TattoYLimitMin = Shader.PropertyToID("_TattoYLimitMin");
            }
            return _TattoYLimitMin;
        }
    }

    private static int _TattoYLimitMax = 0;
    public static int TattoYLimitMax
    {
        get
        {
            if (_TattoYLimitMax == 0)
            {
                _TattoYLimitMax = Shader.PropertyToID("_TattoYLimitMax");
            }
            return _TattoYLimitMax;
        }
    }

    private static int _LipOffX = 0;
    /// <summary>
    /// The Lip set has offsets and X/Y limits but no scale ids, unlike the EyeBrow, Tatto and Eye
    /// sets.
    /// </summary>
    public static int LipOffX
    {
        get
        {
            if (_LipOffX == 0)
            {
                _LipOffX = Shader.PropertyToID("_LipOffX");
            }
            return _LipOffX;
        }
    }

    private static int _LipOffY = 0;
    public static int LipOffY
    {
        get
        {
            if (_LipOffY == 0)
            {
                _LipOffY = Shader.PropertyToID("_LipOffY");
            }
            return _LipOffY;
        }
    }

    /// <summary>
    /// Six Lip ids in all: two offsets and four limits.
    /// </summary>
    private static int _LipXLimitMin = 0;
    public static int LipXLimitMin
    {
        get
        {
            if (_LipXLimitMin == 0)
            {
                _LipXLimitMin = Shader.PropertyToID("_LipXLimitMin");
            }
            return _LipXLimitMin;
        }
    }

    private static int _LipXLimitMax = 0;
    public static int LipXLimitMax
    {
        get
        {
            if (_LipXLimitMax == 0)
            {
                _LipXLimitMax = Shader.PropertyToID("_LipXLimitMax");
            }
            return _LipXLimitMax;
        }
    }

    private static int _LipYLimitMin = 0;
    public static int LipYLimitMin
    {
        get
        {
            if (_LipYLimitMin == 0)
            {
                _LipYLimitMin = Shader.PropertyToID("_LipYLimitMin");
            }
            return _LipYLimitMin;
        }
    }

    private static int _LipYLimitMax = 0;
    public static int LipYLimitMax
    {
        get
        {
            if (_LipYLimitMax == 0)
            {
                _LipYLimitMax = Shader.PropertyToID("_LipYLimitMax");
            }
            return _LipYLimitMax;
        }
    }

    private static int _EyeTex = 0;
    /// <summary>
    /// The Eye ids use the prefix "_Eye" without "Brow". Strings like "_EyeOffX" and "_EyeBrowOffX"
    /// differ, so their ids differ.
    /// </summary>
    public static int EyeTex
    {
        get
        {
            if (_EyeTex == 0)
            {
                _EyeTex = Shader.PropertyToID("_EyeTex");
            }
            return _EyeTex;
        }
    }

    /// <summary>
    /// The Eye set has the same eight offset, scale and limit ids as the EyeBrow set, plus EyeTex
    /// above.
    /// </summary>
    private static int _EyeOffX = 0;
    public static int EyeOffX
    {
        get
        {
            if (_EyeOffX == 0)
            {
                _EyeOffX = Shader.PropertyToID("_EyeOffX");
            }
            return _EyeOffX;
        }
    }

    private static int _EyeOffY = 0;
    public static int EyeOffY
    {
        get
        {
            if (_EyeOffY == 0)
            {
                _EyeOffY = Shader.PropertyToID("_EyeOffY");
            }
            return _EyeOffY;
        }
    }

    private static int _EyeScaleX = 0;
    public static int EyeScaleX
    {
        get
        {
            if (_EyeScaleX == 0)
            {
                _EyeScaleX = Shader.PropertyToID("_EyeScaleX");
            }
            return _EyeScaleX;
        }
    }

    private static int _EyeScaleY = 0;
    public static int EyeScaleY
    {
        get
        {
            if (_EyeScaleY == 0)
            {
                _EyeScaleY = Shader.PropertyToID("_EyeScaleY");
            }
            return _EyeScaleY;
        }
    }

    private static int _EyeXLimitMin = 0;
    public static int EyeXLimitMin
    {
        get
        {
            if (_EyeXLimitMin == 0)
            {
                _EyeXLimitMin = Shader.PropertyToID("_EyeXLimitMin");
            }
            return _EyeXLimitMin;
        }
    }

    private static int _EyeXLimitMax = 0;
    public static int EyeXLimitMax
    {
        get
        {
            if (_EyeXLimitMax == 0)
            {
                _EyeXLimitMax = Shader.PropertyToID("_EyeXLimitMax");
            }
            return _EyeXLimitMax;
        }
    }

    private static int _EyeYLimitMin = 0;
    public static int EyeYLimitMin
    {
        get
        {
            if (_EyeYLimitMin == 0)
            {
                _EyeYLimitMin = Shader.PropertyToID("_EyeYLimitMin");
            }
            return _EyeYLimitMin;
        }
    }

    private static int _EyeYLimitMax = 0;
    public static int EyeYLimitMax
    {
        get
        {
            if (_EyeYLimitMax == 0)
            {
                _EyeYLimitMax = Shader.PropertyToID("_EyeYLimitMax");
            }
            return _EyeYLimitMax;
        }
    }

    private static int _LightColor = 0;
    public static int LightColor
    {
        get
        {
            if (_LightColor == 0)
            {
                _LightColor = Shader.PropertyToID("_LightColor");
            }
            return _LightColor;
        }
    }

    private static int _node_11 = 0;
    /// <summary>
    /// The public name is lowercase here and is looked up as "_node_11".
    /// </summary>
    public static int node_11
    {
        get
        {
            if (_node_11 == 0)
            {
                _node_11 = Shader.PropertyToID("_node_11");
            }
            return _node_11;
        }
    }

    private static int _Dey1 = 0;
    /// <summary>
    /// Looked up as "_Dey1".
    /// </summary>
    public static int Dey1
    {
        get
        {
            if (_Dey1 == 0)
            {
                _Dey1 = Shader.PropertyToID("_Dey1");
            }
            return _Dey1;
        }
    }

    private static int _RimbColor = 0;
    /// <summary>
    /// Looked up as "_RimbColor", separate from Color and LightColor.
    /// </summary>
    public static int RimbColor
    {
        get
        {
            if (_RimbColor == 0)
            {
                _RimbColor = Shader.PropertyToID("_RimbColor");
            }
            return _RimbColor;
        }
    }

    private static int _Discoloration = 0;
    /// <summary>
    /// Looked up as "_Discoloration".
    /// </summary>
    public static int Discoloration
    {
        get
        {
            if (_Discoloration == 0)
            {
                _Discoloration = Shader.PropertyToID("_Discoloration");
            }
            return _Discoloration;
        }
    }

    private static int _EyeBrowTex = 0;
    /// <summary>
    /// Texture id for the EyeBrow set, whose offset, scale and limit ids appear above.
    /// </summary>
    public static int EyeBrowTex
    {
        get
        {
            if(_EyeBrowTex == 0)
            {
                _EyeBrowTex = Shader.PropertyToID("_EyeBrowTex");
            }
            return _EyeBrowTex;
        }
    }

    private static int  _TattoTex = 0;
    /// <summary>
    /// Texture id for the Tatto set defined above.
    /// </summary>
    public static int TattoTex
    {
        get
        {
            if (_TattoTex == 0)
            {
                _TattoTex = Shader.PropertyToID("_TattoTex");
            }
            return _TattoTex;
        }
    }

    private static int _LipTex = 0;
    /// <summary>
    /// Texture id for the Lip set. Like every getter here, it is looked up on first read and then
    /// returned from its field.
    /// </summary>
    public static int LipTex
    {
        get
        {
            if (_LipTex == 0)
            {
                _LipTex = Shader.PropertyToID("_LipTex");
            }
            return _LipTex;
        }
    }


}
