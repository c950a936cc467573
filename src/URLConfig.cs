/*
 * Builds every download address the client uses from one CDN root, which comes from the GAME_CDN
 * environment variable or a file URI to StreamingAssets/CDN. URLConfig is reached through the
 * static Instance, and most methods join that root with a build-kind segment and a platform
 * segment. The build-kind segment is "/Test" or "/Formal", depending on EnvUtils development or
 * editor checks. The platform segment comes from EnvUtils checks or from the channel id in
 * ChanConnector. Paths from GetURLCDN depend on RefixURL having run once after construction, while
 * the ClientCfg-based getters read ClientCfg.MyClientCfg each time they are called. The small
 * field-only classes above URLConfig hold route and patch records.
 */
using System;

/// <summary>
/// Field-only record pairing an app version and a base version with a route string.
/// </summary>
public class Route
{
   public string appVer;
   public string baseVer;
   public string route; 
}
/// <summary>
/// Holds the list of Route records.
/// </summary>
public class PatchPath
{
    public Route[] routes;
}
/// <summary>
/// One patch file entry; size is kept as a string, not a number.
/// </summary>
public class Patch
{
    public string name;
    public string md5;
    public string size;
}
/// <summary>
/// A version string together with its patch entries.
/// </summary>
public class PatchCfg
{
    public string version;
    public Patch[] patchs;
}

public class URLConfig
{

    const string m_CDNURL_1 = "https://cdn.example/game/client";
   const string m_CDNURL_2 = "https://cdn.example/game/client";
   public string GetCDNURL(){
       return "https://cdn.example/game/client";
   }
    private string m_ServerListURL = "/fwqlist.txt";
    private string m_SvrUrlForTishen = "/fwqlist_tishen.txt";
    private string m_NoticesURL = "/PlacardInfo.txt";
    private string m_MaintainInfoURL = "/BaffleNoticeInfo.txt";
    private string m_AppDownloadCfg = "/downloadCfg.txt";

    /// <summary>
    /// Created once during type initialization. The constructor is public, so any other instance
    /// gets its own prefix state.
    /// </summary>
    private static readonly URLConfig m_sInstance = new URLConfig();
    public static URLConfig Instance
    {
        get { return m_sInstance; }
    }

    public string NoticesURL
    {
        get { return m_NoticesURL; }
    }

    public string SvrLstURL
    {
        get { return m_ServerListURL; }
    }

    public string MaintainInfoURL
    {
        get { return m_MaintainInfoURL; }
    }

    public string AppDownloadCfg
    {
        get { return m_AppDownloadCfg; }
    }

    public string SvrUrlForTishen
    {
        get { return m_SvrUrlForTishen; }
    }

    private string m_prefixPlatform = "";

    /// <summary>
    /// Starts the prefix at "/Test"; RefixURL later appends the platform segment to it.
    /// </summary>
    public URLConfig()
    {
        m_prefixPlatform = "/Test";
    }
    /// <summary>
    /// Appends to the existing prefix rather than replacing it, so every call adds one more
    /// segment. On Windows a single call gives "/Test/windows"; a non-iOS, non-Windows build on the
    /// web channel gives "/Test/webtg".
    /// </summary>
    public void RefixURL()
    {
       
            if (EnvUtils.IsUNITY_STANDALONE_WIN())
            {
                m_prefixPlatform += "/windows";
            }
            else if (EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_IPHONE())
            {
                m_prefixPlatform += "/apple";
            }
            else
            {
                if (ChanConnector.Is9SWeb())
                {
                    m_prefixPlatform  += "/webtg";
                }
                else
                {
                    m_prefixPlatform += "/android";
                }
                
            }
      
       
    }
    
    /// <summary>
    /// Returns "/yyb" when the channel id matches any of the listed ids, and "/android" otherwise.
    /// Each comparison calls GetChannelId again.
    /// </summary>
    public string GetSpecialQudao()
    {
        if (ChanConnector.GetChannelId().Equals("1215")||
            ChanConnector.GetChannelId().Equals("1219")||
            ChanConnector.GetChannelId().Equals("1216")||
            ChanConnector.GetChannelId().Equals("1217")||
            ChanConnector.GetChannelId().Equals("1212")||
            ChanConnector.GetChannelId().Equals("1221")||
            ChanConnector.GetChannelId().Equals("1218") ||
            ChanConnector.GetChannelId().Equals("1210"))
        {
            return "/yyb";;
        }

        return "/android";
    }

    
    /// <summary>
    /// Checks the prefix for "android", so the result depends on RefixURL having run; with the bare
    /// "/Test" prefix the else branch is taken.
    /// </summary>
    public string GetSecServerListURL()
    {
        var path = "";
        if (m_prefixPlatform.Contains("android"))
        {
            path = CDN_ORGIN + "/Formal/yyb" + m_ServerListURL;;
            
        }
        else
        {
            path = CDN_ORGIN + "/Formal/android" + m_ServerListURL;;
        }

        return path;
    }
    
    public string GetXingHunServerListURL()
    {
        var path = CDN_ORGIN + "/Test/xinghun" + m_ServerListURL;
            
        return path;
    }

    /// <summary>
    /// Returns only a relative path with no CDN root, e.g. version "1.0" gives
    /// "/1.0/fwqlist_tishen.txt".
    /// </summary>
    public string GetTiShenSvrURL(string version)
    {
        return "/" + version + m_SvrUrlForTishen;
    }

    /// <summary>
    /// Matches by prefix against the four fixed file paths. "/fwqlist_tishen.txt" does not match
    /// "/fwqlist.txt", because "_" differs from ".".
    /// </summary>
    bool IsUrlWithPlatform(string strURL)
    {
        return strURL.StartsWith(Instance.MaintainInfoURL) ||
               strURL.StartsWith(Instance.AppDownloadCfg) ||
               strURL.StartsWith(Instance.NoticesURL) ||
               strURL.StartsWith(Instance.SvrLstURL);
    }

    /// <summary>
    /// Ignores m_prefixPlatform and always uses "/Formal"; dev and editor builds go under "/dev",
    /// others under "/multi". With widthChannel and channel "c", "/a.txt" becomes CDN_ORGIN +
    /// "/Formal/multi/c/a.txt".
    /// </summary>
    string GetURLWithoutPlatform(string strURL, bool widthChannel)
    {
        if (widthChannel)
        {   
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                return CDN_ORGIN + "/Formal/dev/" + ChanConnector.GetChannelId() + strURL;
            }
            else
            {
                return CDN_ORGIN + "/Formal/multi/" + ChanConnector.GetChannelId() + strURL;
            }
        }
        else
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
            {
                return CDN_ORGIN + "/Formal/dev" + strURL;
            }
            else
            {
                return CDN_ORGIN + "/Formal/multi" + strURL;
            }
        }
        
    }


    /// <summary>
    /// Builds root + "/Test" or "/Formal" + "/BaseRes" + "/apple" or "/android" + "/" +
    /// PathConfig.PatchRoute + "/" + strURL. Any non-iOS platform, Windows included, uses
    /// "/android".
    /// </summary>
    public string GetPatchURL(string strURL)
    {
        var middleFix = "";
        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
        {
            middleFix += "/Test";
        }
        else
        {
            middleFix += "/Formal";
        }

        middleFix += "/BaseRes";
        if (EnvUtils.IsUNITY_IPHONE() || EnvUtils.IsUNITY_IOS())
        {
            middleFix += "/apple";
        }
        else
        {
            middleFix += "/android";
        }
        
        return CDN_ORGIN + middleFix + "/" + PathConfig.PatchRoute + "/" + strURL;
    }
    /// <summary>
    /// Same prefix as GetPatchURL but without PathConfig.PatchRoute, so strURL sits directly under
    /// the platform folder.
    /// </summary>
    public string GetPatchPathURL(string strURL)
    {
        var middleFix = "";
        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
        {
            middleFix += "/Test";
        }
        else
        {
            middleFix += "/Formal";
        }

        middleFix += "/BaseRes";
        if (EnvUtils.IsUNITY_IPHONE() || EnvUtils.IsUNITY_IOS())
        {
            middleFix += "/apple";
        }
        else
        {
            middleFix += "/android";
        }
        
        return CDN_ORGIN + middleFix + "/" + strURL;
    }
    /// <summary>
    /// The four fixed files skip the platform prefix. Other paths use it: with prefix
    /// "/Test/android", channel "c" and "/x.txt", the result is CDN_ORGIN +
    /// "/Test/android/c/x.txt".
    /// </summary>
    public string GetURLCDN(string strURL, bool widthChannel = false)
    {
        if (IsUrlWithPlatform(strURL))
        {
            return GetURLWithoutPlatform(strURL, widthChannel);
        }

        if (widthChannel)
        {
            
            return CDN_ORGIN + m_prefixPlatform + "/" + ChanConnector.GetChannelId() + strURL;
        }
        else
        {
            return CDN_ORGIN + m_prefixPlatform + strURL;
        }
    }

    /// <summary>
    /// Produces the same result as GetURLCDN for every input.
    /// </summary>
    public string GetURLCDN2(string strURL, bool widthChannel = false)
    {
        if (IsUrlWithPlatform(strURL))
        {
            return GetURLWithoutPlatform(strURL, widthChannel);
        }
        
        if (widthChannel)
        {
            return CDN_ORGIN + m_prefixPlatform + "/" + ChanConnector.GetChannelId() + strURL;
        }
        else
        {
            return CDN_ORGIN + m_prefixPlatform + strURL;
        }
    }

    /// <summary>
    /// The CDN root. The setting GAME_CDN (an environment variable) names it; without it the CDN's
    /// files are read from the copy shipped in StreamingAssets/CDN on this machine.
    /// </summary>
    public static string CDN_ORGIN
    {
        get
        {
            string cdn = Environment.GetEnvironmentVariable("GAME_CDN");
            // A set variable is returned verbatim. Otherwise the local folder is turned into an
            // absolute file URI, so callers can join paths to it the same way as to an http root.
            return string.IsNullOrEmpty(cdn) ? new Uri(UnityEngine.Application.streamingAssetsPath + "/CDN").AbsoluteUri : cdn;
        }
    }
    /// <summary>
    /// 获取 client config 地址，不上版本号
    /// </summary>
    /// <returns></returns>
    public string GetClientCfgURL()
    {
        // Only this config file path is fixed in code. The later getters take their relative paths
        // from the loaded ClientCfg.
        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
        {
            return DownloadHelper.AddTimestampToUrl(CDN_ORGIN + "/Test/clientcfg.txt");;
        }
        else
        {
            return DownloadHelper.AddTimestampToUrl(CDN_ORGIN + "/Formal/clientcfg.txt");;
        }
    }

    /// <summary>
    /// 获取服务器列表地址
    /// </summary>
    /// <returns></returns>
    public string GetFwqlistURL()
    {
        // The relative path comes from the loaded client config at call time, so it reflects
        // whatever config was most recently assigned.
        return DownloadHelper.AddTimestampToUrl(CDN_ORGIN + "/" + ClientCfg.MyClientCfg.fwqlist);;
    }

    /// <summary>
    /// 获取公告地址
    /// </summary>
    /// <returns></returns>
    public string GetNoticeURL()
    {
        return DownloadHelper.AddTimestampToUrl(CDN_ORGIN + "/" + ClientCfg.MyClientCfg.notice);;
    }

    /// <summary>
    /// 获取维护地址
    /// </summary>
    /// <returns></returns>
    public string GetMaintainURL()
    {
        return DownloadHelper.AddTimestampToUrl(CDN_ORGIN + "/" + ClientCfg.MyClientCfg.maintain);;
    }

    /// <summary>
    /// 获取资源根节点，带版本号
    /// </summary>
    /// <returns></returns>
    public string GetCDNResRoot()
    {
        return CDN_ORGIN + "/" + ClientCfg.MyClientCfg.respath;
    }
    
    /// <summary>
    /// 获取清单根节点，带版本号
    /// </summary>
    /// <returns></returns>
    public string GetCDNResCfg()
    {
        return CDN_ORGIN + "/" + ClientCfg.MyClientCfg.rescfg;
    }
    
    /// <summary>
    /// 获取Res地址
    /// </summary>
    /// <returns></returns>
    public string GetCDNABPath()
    {
        // Ends with "/", so callers append a bare file name.
        return GetCDNResRoot() + "/Res/";
    }

    public string GetVersionInfoURL()
    {
        return DownloadHelper.AddTimestampToUrl(GetCDNResRoot() + "/VersionInfo.txt");
    }

    public string GetDebFileNameWhiVer(string resVer)
    {
        // For resVer "1.2" this gives "dep_1.2.all"; the Replace only changes something if resVer
        // contains "//".
        var fileName = "dep_" + resVer + ".all";
        return fileName.Replace("//", "/");
    }

    public string GetDepFileURLWithVersion(string resVer)
    {
        // The timestamp is added to the file name alone, before the Res folder path is prepended.
        return GetCDNABPath() + DownloadHelper.AddTimestampToUrl(GetDebFileNameWhiVer(resVer));
    }

    public string GetPlatform()
    {
        // Falls back to "windows" when no check matches. The standalone check comes first, so it
        // wins over the later ones.
        var platform = "windows";
        if (EnvUtils.IsUNITY_STANDALONE_WIN() || EnvUtils.IsUNITY_STANDALONE())
        {
            platform = "windows";
        }
        else if (EnvUtils.IsUNITY_WEBGL())
        {
            platform = "webgl";
        }
        else if (EnvUtils.IsUNITY_ANDROID())
        {
            platform = "android";
        }
        else if (EnvUtils.IsUNITY_IOS())
        {
            platform = "apple";
        }

        return platform;
    }

    public string GetChannel()
    {
        return ChanConnector.GetChannelId();
    }

    public string GetPkgInfoUrl()
    {
        // Unlike GetUpdPkgInfoUrl, the package info file is placed under a "/pkgs/" subfolder of
        // the resource root.
        return DownloadHelper.AddTimestampToUrl(GetCDNResRoot() + "/pkgs/" + ClientCfg.MyClientCfg.pkgInfo);
    }

    public string GetUpdPkgInfoUrl()
    {
        return DownloadHelper.AddTimestampToUrl(GetCDNResRoot() + "/" + ClientCfg.MyClientCfg.UpdPkgInfo);
    }
}
