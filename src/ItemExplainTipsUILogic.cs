/*
 * Builds the description part of an item tip and keeps m_Height for the caller's layout. The parts
 * are the tip text with a MenPai suffix, a daily use-count row, a season tag, and a
 * consumption-and-deadline row for items in Tab_BagTreasure. Awake maps the labels and objects by
 * index from the attribute list and binds the optional ones only when the lists are long enough.
 * Init resets m_Height to 28, so it must run before InitSeasonData and InitCostMoneyAndTime add
 * their 50 each. HideLine reads bShowLimit, which AddLimitLabel or InitCostMoneyAndTime sets.
 */
using Games.Item;
using Shark;
using UnityEngine;

public class ItemExplainTipsUILogic : ComponentBase
{
	public int m_Height = 0;
	private UILabel m_DescLab;
	private UIWidget m_widget;
	private GameObject m_Line;
	
	// 物品使用次数的两个控件
	private AttributeList attriList;
	private UILabel m_LimitLabel;
	private GameObject m_LimitLabelRoot;
	private GameObject m_LimitLine;
	
	// 展示关联赛季
	private UILabel m_SeasonLabel;
	private GameObject m_SeasonLabelRoot;
	private GameObject m_SeasonLine;

  //是否显示使用次数框
  private bool bShowLimit = false;

  public override void Awake()
	{
		attriList = GetAttrList();
		m_DescLab = attriList.m_lstLabel[0];
		// Optional labels and objects are bound only when the prefab supplies those entries;
		// unbound ones stay null.
		if(attriList.m_lstLabel.Count > 1)
		{
			m_LimitLabel = attriList.m_lstLabel[1];
		}

		if (attriList.m_lstLabel.Count > 2)
		{
			m_SeasonLabel = attriList.m_lstLabel[2];
		}

		m_Line = attriList.m_lstGameObj[0];

    m_widget = attriList.m_lstGameObj[1].GetComponent<UIWidget>();
		if(attriList.m_lstGameObj.Count > 2)
		{
			m_LimitLabelRoot = attriList.m_lstGameObj[2];
			// The limit and season roots start hidden until a later call shows them.
			m_LimitLabelRoot.SetActive(false);
		}
		if(attriList.m_lstGameObj.Count > 3)
		{
			m_LimitLine = attriList.m_lstGameObj[3];
		}
		if (attriList.m_lstGameObj.Count > 4)
		{
			m_SeasonLabelRoot = attriList.m_lstGameObj[4];
			m_SeasonLabelRoot.SetActive(false);
		}

		if (attriList.m_lstGameObj.Count > 5)
		{
			m_SeasonLine = attriList.m_lstGameObj[5];
		}

  }

	public void Init(Tab_CommonItem vData)
	{
		m_Line.SetActive(true);
		m_Height = 28;
		var data = Shark.DataInstance<Shark.Tab_ChangeJobBase>.Instance.GetDataById(vData.MenPaiRequire);
		var descStr = vData.Tips;
		if (data != null)
		{
			// MenPai values match when equal after integer division by 10, so 21 and 23 both give
			// 2 and choose string 1771, otherwise 1770.
			if (GameManager.Instance.PlayerDataPool.AttrData.MenPai / 10 == vData.MenPaiRequire / 10)
			{
				descStr += StrDictionary.GetClientDictionaryString(1771, data.MenPaiName);
			}
			else
			{
				descStr += StrDictionary.GetClientDictionaryString(1770, data.MenPaiName);
			}
		}

		// The text is converted before it is measured, so the label height below includes lines
		// from "#r" and literal backslash-n.
		descStr = descStr.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n", "\n");
		this.m_DescLab.text = descStr;
		this.m_Height += this.m_DescLab.height;

		// The cap applies only to the description. The widget is then at most 340 + 8 = 348, and
		// the later limit or season rows can still raise m_Height above 340.
		if (m_Height > 340)
		{
			m_Height = 340;
		}
		m_widget.height = m_Height + 8;

		AddLimitLabel(vData.UseLimitNum > 0,vData);
	}

	private void AddLimitLabel(bool bAdd, Tab_CommonItem vData)
	{
    bShowLimit = bAdd;
    if (bAdd)
		{
      if (m_LimitLabelRoot != null)
			{
				m_LimitLabelRoot.SetActive(true);
			}
			var missionTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)vData.LimitMDId);
			int refreshTime = Shark.TimeCheckHelp.CheckRefreshTime(missionTime, Shark.ERefreshType.Daily);
			int useTime = 0;
			// The stored value packs a period in value/100 and a count in value%100. For example,
			// 12345 compares 123 with refreshTime and, if they match, counts 45 uses; otherwise
			// uses read as 0.
			if (missionTime / 100 == refreshTime)
			{
				useTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)vData.LimitMDId) % 100;
			}
			else
			{
				useTime = 0;
			}
			// Red once uses reach UseLimitNum, green before that.
			string colorStr = useTime >= vData.UseLimitNum ? "[F93F4C]" : "[34BA45]";
			string limitStr = StrDictionary.GetClientDictionaryString(1663015, colorStr + useTime, vData.UseLimitNum);
			if (m_LimitLabel != null)
			{
				m_LimitLabel.text = limitStr;
			}
			m_Height += 50;
		}
	}

	public void InitSeasonData(int seasonId)
	{
		var data = Shark.DataInstance<Shark.Tab_ShenWangZhanJiaBase>.Instance.GetDataById(seasonId);
		// An unknown season hides the tag and leaves the height alone; a found one shows its Tag
		// and adds 50.
		if (data is null)
		{
			m_SeasonLabelRoot.SetActive(false);
		}
		else
		{
			m_SeasonLabel.text = data.Tag;
			m_SeasonLabelRoot.SetActive(true);
			m_Height += 50;
		}
	}

	public void InitCostMoneyAndTime(Tab_CommonItem vData,UILabel m_TimeLabel,CItem vItem)
	{
    var ConfigData = Shark.DataInstance<Shark.Tab_BagTreasure>.Instance.GetDataById(vData.Id);
    // Returns before any height or bShowLimit change when the item has no Tab_BagTreasure row.
    if(ConfigData is null) return;

		string limitStr;
		string getTimeStr;
		if (m_LimitLabelRoot != null)
		{
			m_LimitLabelRoot.SetActive(true);
		}
		// CurServerTime is multiplied by 10000 to get ticks, then 10*24*3600*10^7 ticks, which is
		// ten days, are subtracted.
		System.DateTime nowTime = new System.DateTime(ServerTimeHelper.CurServerTime * 10000L - 10L * 24 * 3600 * 10000000);
		int existTime = -vData.ExistTime;
		// ExistTime is negated, then read as YYMMDD: existTime/10000 plus 2000 is the year, the
		// middle two digits are the month and the last two the day.
		System.DateTime existTimeD = new System.DateTime(existTime / 10000 + 2000, existTime / 100 % 100, existTime % 100);
		// Past that date, a consumption item shows full progress and string 1662143. Any other
		// item shows 1662145 and hides the limit row.
		if (existTimeD < nowTime)//无时间区域设置，进行钻石直接获取
		{
			if (vItem.GetIsConsumption())
			{
				limitStr
					= StrDictionary.GetClientDictionaryString(1662144)
					+ ConfigData.ParamList[0].ToString() + "/" + ConfigData.ParamList[0];
				getTimeStr = "[5FFFB9fF]" + StrDictionary.GetClientDictionaryString(1662143);

				m_LimitLabel.text = limitStr;
				m_TimeLabel.text = getTimeStr;
			}
			else
			{
				m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1662145);
				m_LimitLabelRoot.SetActive(false);
			}
		}
		else if (GameManager.gameManager.PlayerDataPool.TodayConsumption < ConfigData.ParamList[0])//有时间区域设置，且消耗未达标
		{
			System.TimeSpan tSpan = existTimeD - nowTime;
			long curConsumption = GameManager.gameManager.PlayerDataPool.TodayConsumption;
			// With an hour or more left the label shows whole hours and minutes. Under an hour it
			// shows minutes, and 0 becomes 1, so 30 seconds left reads as one minute.
			if (tSpan.TotalHours >= 1)
			{
				m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1662146)
					+ ((long)tSpan.TotalHours).ToString() + Utils.Hour
					+ tSpan.Minutes.ToString() + Utils.Minute;
			}
			else
			{
				int door = tSpan.Minutes;
				if (tSpan.Minutes == 0)
				{
					door = 1;
				}
				m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1662146)
					+ door.ToString() + Utils.Minute;
			}
			limitStr = StrDictionary.GetClientDictionaryString(1662144)
				+ "[F93F4C]" + curConsumption + "/" + ConfigData.ParamList[0];
			m_LimitLabel.text = limitStr;
		}
		else//有时间区域设置，且消耗已达标
		{
			limitStr = StrDictionary.GetClientDictionaryString(1662144)
					+ "[34BA45]" + ConfigData.ParamList[0].ToString() + "/" + ConfigData.ParamList[0].ToString();
			getTimeStr = "[5FFFB9fF]" + StrDictionary.GetClientDictionaryString(1662143);

			m_LimitLabel.text = limitStr;
			m_TimeLabel.text = getTimeStr;
		}

    // bShowLimit follows the root's own active flag after the branches, so the row's 50 is added
    // only when a branch left it visible.
    bShowLimit = m_LimitLabelRoot.gameObject.activeSelf;
    if (bShowLimit)
    {
      m_Height += 50;
    }
  }

  public void HideLine()
  {
    // Without a limit row the main line is hidden. With one, the main line shows and m_LimitLine
    // is hidden instead.
    if (!bShowLimit)
    {
      m_Line.SetActive(false);
    }
    else
    {
      m_Line.SetActive(true);
      if (m_LimitLine != null)
      {
        m_LimitLine.SetActive(false);
      }
    }
  }
}
