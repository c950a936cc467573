/*
 * Shows the player's current VIP level and fills a grid with one row per client dictionary string
 * in that level's activation range from Tab_VIPPower. Awake wires both close buttons from the
 * attribute list and fills the panel at once, and every OnEnable fills it again from current
 * player data.
 */
using UnityEngine;
using System;
using Shark;

public class VipActivatePanel : ComponentBase
{
	public UIScrollView m_ScrollView;
	public UIGrid m_Grid;
	private GameObject m_LabelObj;
	public UILabel m_VipLvl;

	private GameObject itemRoot01;

	#region UI行为
	public override void Awake()
	{
		if(this.itemRoot01 == null) this.itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
		this.InitAttr();
		this.OnEnable();
	}

	private void InitAttr()
	{
		var attr = this.GetAttrList();
		this.m_ScrollView = attr.m_lstGameObj[0].GetComponent<UIScrollView>();
		this.m_Grid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
		this.m_VipLvl = attr.m_lstLabel[0];
		this.m_LabelObj = transform.Find("Label/LabelObj").gameObject;
		attr.m_lstUIButton[0].onClick.Add(new EventDelegate(this.OnClickClose));
		attr.m_lstUIButton[1].onClick.Add(new EventDelegate(this.OnClickClose));
	}

	public override void OnEnable()
	{
		this.Init();
	}
	#endregion

	public void Init()
	{
		NGUITools.HideChildren(this.m_Grid,this.itemRoot01);
		m_VipLvl.text = GameManager.gameManager.PlayerDataPool.VipLvl.ToString();
		var _vipPower = DataInstance<Tab_VIPPower>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.VipLvl);
		// Both bounds are inclusive, so a start of 100 and an end of 103 give four rows, and an
		// end below the start gives no rows.
		for(int i = _vipPower.ActivateStartStrID; i <= _vipPower.ActivateEndStrID; i++)
		{
			var _strLabel = StrDictionary.GetClientDictionaryString(i);
			var _valueObj = NGUITools.GetChild(m_Grid.gameObject, this.itemRoot01, this.m_LabelObj);
			_valueObj.SetActive(true);
			// A string such as "a|b" puts "a" in the row's own label and "b" in Label2, and any
			// piece after the second is ignored.
			if(_strLabel.Contains("|"))
			{
				var _strLabel_Arr = _strLabel.Split('|');
				_valueObj.GetComponent<UILabel>().text = _strLabel_Arr[0];
				_valueObj.transform.Find("Label2").GetComponent<UILabel>().text = _strLabel_Arr[1];
			}
			else
			{
				_valueObj.GetComponent<UILabel>().text = _strLabel;
				// Label2 is set to empty so a row without a separator shows no second column text.
				_valueObj.transform.Find("Label2").GetComponent<UILabel>().text = string.Empty;
			}
		}
		// Runs after the loop so the grid lays out the full set of rows once.
		m_Grid.Reposition();
	}

	public void OnClickClose()
	{
		UIManager.CloseUI((int)EUIType.UI_VipActivate);
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
	}
}
