/// <summary>
/// What build and platform the client runs as. This build is the desktop standalone player
/// (PC logic), not the editor and not a development build, with the script layer in the same
/// assembly (no hot-fix download), the plain AB loading path, and no channel-specific
/// (QQ, 360, LY, MiaoLe, U1) or mobile features.
/// </summary>
public class EnvUtils
{
    public static bool IsUnity_Editor() { return false; }
    public static bool IsDEVELOPMENT_BUILD() { return false; }
    public static bool IsUNITY_STANDALONE() { return true; }
    public static bool IsUNITY_STANDALONE_WIN() { return System.OperatingSystem.IsWindows(); }
    public static bool IsUNITY_IOS() { return false; }
    public static bool IsUNITY_IPHONE() { return false; }
    public static bool IsUNITY_ANDROID() { return false; }
    public static bool IsUNITY_WEBGL() { return false; }
    public static bool IsPCLogic() { return true; }
    public static bool IsIl2CPP_ARM64() { return false; }
    public static bool IsLowiOS() { return false; }
    public static bool IsHotFix() { return false; }
    public static bool IsUseJGGame() { return false; }
    public static bool IsEDITOR_ABMOD() { return false; }
    public static bool IsEDITOR_CDN_ABMOD() { return false; }
    public static bool IsUseProfiler() { return false; }
    /// <summary>Accounts are typed in by the player rather than given by a channel SDK.</summary>
    public static bool IsCustomAccout() { return true; }
    public static bool IsQQ() { return false; }
    public static bool Is360() { return false; }
    public static bool IsLYLoveFun() { return false; }
    public static bool IsLYKorea() { return false; }
    public static bool IsLyVietnam() { return false; }
    public static bool IsMiaoLe() { return false; }
    public static bool IsMLQuickDOT1() { return false; }
    public static bool IsMLQuick() { return false; }
    public static bool IsU1Game() { return false; }
    public static bool IsMultiLang() { return false; }
    public static bool ShowVoiceBtn() { return false; }
}
