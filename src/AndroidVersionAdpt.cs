using Games.GlobeDefine;

public class AndroidVersionAdpt
{
	private static int m_CodeVersion;

	public static void SetCodeVersion(string strVersion)
	{
		string[] array = strVersion.Split('.');
		if (array.Length == 4)
		{
			int.TryParse(array[2], out m_CodeVersion);
		}
	}

	/// <summary>
	/// Always overwrites the value from SetCodeVersion with the one from GfxLogicBrige.
	/// </summary>
	private static int GetCodeVersion()
	{
		m_CodeVersion = GfxLogicBrige.Instance.GetCodeVersion();
		return m_CodeVersion;
	}

	public static bool IsCanCallOppoForumVerion()
	{
		return GetCodeVersion() >= 40;
	}

	public static bool IsCanShowPrivacyPolicy()
	{
		return GetCodeVersion() >= 0;
	}

	public static bool Is_LENOVO_Channel()
	{
		return ChanConnector.GetChannelId() == "1217";
	}
}
