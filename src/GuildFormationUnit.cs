/*
 * Renders one formation entry in a guild formation list. Awake caches its widgets, and then
 * SetFormationList fills in name, icon, level text and alert from the formation's config row. The
 * level text is either a requirement warning or the current level, depending on the main player's
 * level against the row's LevelLimit.
 */
using Shark;
using System.Text;
using UnityEngine;

public class GuildFormationUnit : ComponentBase
{
	public override void Awake()
	{
		this.m_selectedBg = base.transform.Find("SelectedSprite").gameObject;
		this.m_unSelectedBg = base.transform.Find("UnSelectedSprite").gameObject;
		this.m_Alert = base.transform.Find("FormationAlert").gameObject;
		AttributeList component = base.transform.GetComponent<AttributeList>();
		this.m_NameLabel = component.m_lstGameObj[0].GetComponent<UILabel>();
		this.m_LevelLabel = component.m_lstGameObj[1].GetComponent<UILabel>();
		this.m_IconSprite = component.m_lstGameObj[2].GetComponent<UISprite>();
		this.m_Sprite = component.m_lstGameObj[3].GetComponent<UISprite>();
	}

	public void SetFormationList(int level, int index)
	{
		this.m_FormationIndex = index;
		this.m_FormationLevel = level;
		// The config row id is index × 1000, so index 3 reads row 3000. If that row is missing,
		// the widgets keep their previous contents and only a debug log records the id.
		this.gftn = DataInstance<Tab_GuildFormationTypeNew>.Instance.GetDataById(index * 1000);
		if (this.gftn != null)
		{
			this.m_NameLabel.text = this.gftn.Name;
			this.m_IconSprite.spriteName = this.gftn.Icon;
			this.SetLevelLabel(this.gftn, this.m_FormationLevel);
			this.m_Alert.SetActive(GuildFormationUpgradeUI.CheckGuildFormationAlertByIndex(level, index));
		}
		else
		{
			LogModule.DebugLog("表Tab_GuildFormationTypeNew中的ID為" + index * 1000 + "的字段缺失");
		}
	}

	public void SetLevelLabel(Tab_GuildFormationTypeNew config, int level)
	{
		// While the player is below LevelLimit, the label shows the required level in colour
		// FF514B instead of the formation level, and the method returns early.
		if (Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.Level < config.LevelLimit)
		{
			this.m_LevelLabel.text = Utils.GetLvlString(config.LevelLimit, true) + StrDictionary.GetClientDictionaryString(1663085, new object[0]);
			this.m_LevelLabel.color = Utils.GetColorByString("FF514B", false, 1);
			return;
		}
		StringBuilder stringBuilder = MyStrBuilder.Get();
		stringBuilder.Append(StrDictionary.GetClientDictionaryString(1663086, new object[0]));
		stringBuilder.Append(" ");
		stringBuilder.Append(level);
		// The string is taken before the builder goes back to the MyStrBuilder pool. After Recycle
		// it may be reused elsewhere.
		string text = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		this.m_LevelLabel.text = text;
		this.m_LevelLabel.color = Utils.GetColorByString("4E3831", false, 1);
	}

	public UILabel m_NameLabel;

	public UILabel m_LevelLabel;

	public UISprite m_IconSprite;

	public UISprite m_Sprite;

	public int m_FormationIndex;

	public int m_FormationLevel;

	public GameObject m_selectedBg;

	public GameObject m_unSelectedBg;

	public GameObject m_Alert;

	private Tab_GuildFormationTypeNew gftn;
}
