/// <summary>
/// Singleton that supplies the fixed file names and folder paths used for version info, update
/// info, patches and resources. Most name constants begin with a slash so they can be appended
/// directly to Unity's persistentDataPath, temporaryCachePath or streamingAssetsPath. For example,
/// LocalVersionFilePath is persistentDataPath followed by /VersionInfo.txt.
/// </summary>
public class PathConfig
{
	private const string m_VersionFileName =  "/VersionInfo.txt" ;
	public const string m_UpdateInfoFileName = "/UpdateInfo.txt";
	private const string m_ResourceFolderName =  "/Res";
	private const string m_ABDepFile = "/dep.all";
	public const string BaseResFolder = "/BaseRes";
	public const string PatchPath = "PatchPath.txt";
	private string m_basePatch = "/base_20220225.zip";
	private string m_MultiPatchCfg = "/PatchCfg.txt";
    public bool UseVerPath = false;

	private static readonly PathConfig m_sInstance = new PathConfig();
	public static PathConfig Instance { get { return m_sInstance; } }

	/// <summary>
	/// Static and writable, so its value is shared by every reader; it starts empty.
	/// </summary>
	public static string PatchRoute = "";

	public string BatchPatch{
		get{
			return m_basePatch;
		}
	}

	public string MultiPatchCfg {
		get {
			return m_MultiPatchCfg;
		}
	}

	public string ABDepFile {
		get {
			return m_ABDepFile;
		}
	}

	public string VersionFileName {
		get {
			return m_VersionFileName;
		}
	}

	public string LocalVersionFilePath {
		get {
			return UnityEngine.Application.persistentDataPath + VersionFileName;
		}
	}

	public string UpdateInfoFileName {
		get {
			return m_UpdateInfoFileName;
		}
	}

	public string LocalUpdateInfoFilePath {
		get {
			return UnityEngine.Application.persistentDataPath + UpdateInfoFileName;
		}
	}


	public string ResFolderPath {
		get {
			return m_ResourceFolderName;
		}
	}

	public string PersistenPath{
		get{ return UnityEngine.Application.persistentDataPath + m_ResourceFolderName; }
	}

    public string PkgResPath
    {
        get
        {
            return UnityEngine.Application.persistentDataPath + "/PkgRes";
        }
    }

    /// <summary>
    /// Uses the same Res folder name as PersistenPath, but under temporaryCachePath instead of
    /// persistentDataPath.
    /// </summary>
    public string DownLoadCachePath{
		get{ return UnityEngine.Application.temporaryCachePath + m_ResourceFolderName; }
	}

	public string GetAppDataURL(string relatedPath)
	{
		return string.Format ("file://{0}", UnityEngine.Application.streamingAssetsPath + relatedPath);
	}
}
