/*
 * Drives a panel of ShenZhiTelvarel balls: a left list whose children are renamed to table IDs,
 * and a right detail area for the selected ball that shows its attributes, skills, upgrade
 * conditions and cost. Awake sizes the arrays, binds scene objects from the AttributeList by fixed
 * index, registers for Event_UpdateShenZhiTelvarelUnit and runs OnShow, which fills the list and
 * picks a default ball once. Clicking a ball stores its ID in m_CurBallId, and the Set methods
 * read that ID together with player data from m_YuanShenData. Level-up rows are looked up by ball
 * ID plus level. The level-up button only sends a request; the update event later refreshes the
 * selection and plays effects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Shark;

public class ShenZhiTelvarelPanel : ComponentBase
{
	#region 成员变量

	//左边小球界面
	private GameObject m_BallList = null;
	private UILabel m_Name = null;
	//右边升级界面
	private GameObject m_LevelUp = null;
	private UILabel m_LevelUpTitle = null;
	private UILabel m_SkillTitle = null;
	private UIScrollView m_LevelUpSV = null;
	//属性
	private UIGrid m_CurAttrGrid = null;
	/// <summary>
	/// Five label slots per grid. Index 0 holds the level row and 1 to 4 hold properties. The size
	/// is set in InitVariables and must not exceed the grid's child count, because InitInspector
	/// reads children by index.
	/// </summary>
	private UILabel[] m_CurAttrIdList = null;
	private UILabel[] m_CurAttrValueList = null;
	private UIGrid m_NextAttrGrid = null;
	private UILabel[] m_NextAttrValueList = null;
	//技能
	private GameObject m_Skill = null;
	private UIGrid m_SkillGrid = null;
	private GameObject m_SkillCur = null;
	private GameObject m_SkillNext = null;
	private GameObject m_SkillArrow = null;
	private UILabel m_NextSkillLabel = null;
	//条件
	private GameObject m_Condition = null;
	private UILabel m_Condition1 = null;
	private UILabel m_Condition2 = null;
	//升级
	private GameObject m_CostItem = null;
	private UIItemCtrl m_CostItemCtrl = null;
	private GameObject m_LevelUpBtn = null;
	private UILabel m_LevelUpBtnLabel = null;
	private GameObject m_IsMaxSprite = null;

	//突破用特效父对象
	private string m_AttrEffectPrefab = "";
	private Transform[] m_AttrEffectParent = null;
	private string m_SkillEffectPrefab = "";
	private GameObject m_SkillCurParent = null;
	private GameObject m_SkillNextParent = null;
	private Transform[] m_LineEffectParent = null;
	private GameObject m_GoldLineEffectPrefab = null;
	private GameObject m_BlueLineEffectPrefab = null;
	private Transform[] m_BallEffectParent = null;
	private string m_LittleBallEffectPrefab = "";
	private string m_BigBallEffectPrefab = "";
	private Transform[] m_NBallEffectParent = null;
	private GameObject m_NLittleBallEffectPrefab = null;
	private GameObject m_NBigBallEffectPrefab = null;

	private CombatShow CombatList = null;
	private GameObject m_BtnRedPoint = null;

	//是否第一次打开
	private bool m_IsFirst = true;
	//传入ID
	private int m_JumpId = -1;
	//记录当前选中的碎片数值
	private int m_CurBallId = -1;
	/// <summary>
	/// Display flags for the cost item. They are computed once in InitInspector from
	/// Utils.GetBitNumOfItemShowTypeList(15301) and passed to UIItemCtrl.ChangeItem on each cost
	/// refresh.
	/// </summary>
	private int m_ItemCtrlBitNum = 0;
	private List<Tab_ShenZhiTelvarelBase> m_ShowList = new List<Tab_ShenZhiTelvarelBase>();

	/// <summary>
	/// Hex strings that SetLabelColor turns into colors through Utils.GetColorByString. Locked
	/// attribute rows use m_LockColor; unlocked rows use m_UnLockColor_White.
	/// </summary>
	private const string m_LockColor = "818181";
	private const string m_UnLockColor_White = "4E3831";
	private const string m_BaseNameColor = "4E3831";
	/// <summary>
	/// Re-read from GameManager on every access, so each Set method works on whatever the data pool
	/// holds at call time.
	/// </summary>
	private YuanShenData m_YuanShenData { get { return GameManager.gameManager.PlayerDataPool.YuanShenData; } }

	#endregion

	#region 系统函数

	/// <summary>
	/// 初始化变量
	/// </summary>
	private void InitVariables()
	{
		//Inspector面板找不到变量初始化
		m_CurAttrIdList = new UILabel[5];
		m_CurAttrValueList = new UILabel[5];
		m_NextAttrValueList = new UILabel[5];

		//UIEffect/BG_ui_huoyuedu_shuxingtisheng_01_clip
		m_AttrEffectPrefab = "UIEffect/BG_ui_huoyuedu_shuxingtisheng_01_clip";
		m_AttrEffectParent = new Transform[5];
		//UIEffect/BG_UI_yaoshoujinengshengji_01
		m_SkillEffectPrefab = "UIEffect/BG_UI_yaoshoujinengshengji_01";
		// These lengths fix how many children InitInspector reads with GetChild: 12 line nodes, 16
		// ball effect nodes and 16 background nodes. The prefab needs at least that many children,
		// or Unity's GetChild throws.
		m_LineEffectParent = new Transform[12];
		//UIEffect/BG_UI_ShenZhiTelvarel_05_shengji
		m_LittleBallEffectPrefab = "UIEffect/BG_UI_ShenZhiTelvarel_05_shengji";
		//UIEffect/BG_UI_ShenZhiTelvarel_05_shengji_BIG
		m_BigBallEffectPrefab = "UIEffect/BG_UI_ShenZhiTelvarel_05_shengji_BIG";
		m_BallEffectParent = new Transform[16];
		m_NBallEffectParent = new Transform[16];

		// Resetting these makes the next OnShow read the cached jump info again and pick a default
		// ball again.
		m_IsFirst = true;
		m_JumpId = -1;
		m_CurBallId = -1;
		m_ShowList = new List<Tab_ShenZhiTelvarelBase>();
	}

	private void InitInspector()
	{
		// Every scene reference comes from the AttributeList by fixed index. Reordering that list
		// in the prefab rebinds these fields to different objects.
		AttributeList comp = GetAttrList();
		List<GameObject> lstObj = comp.m_lstGameObj;
		List<UILabel> lstLabel = comp.m_lstLabel;
		List<UIButton> lstBtn = comp.m_lstUIButton;

		m_BallList = lstObj[0];
		m_Name = lstObj[3].GetComponent<UILabel>();

		m_LevelUp = lstObj[5];
		m_LevelUpTitle = lstObj[6].GetComponent<UILabel>();
		m_LevelUpSV = lstObj[7].GetComponent<UIScrollView>();
		//属性
		m_CurAttrGrid = lstObj[8].GetComponent<UIGrid>();
		// Each current-attribute row is a grid child. The name label sits on the child itself and
		// the value label on its first child.
		for (int i = 0; i < m_CurAttrIdList.Length; i++)
		{
			m_CurAttrIdList[i] = m_CurAttrGrid.transform.GetChild(i).GetComponent<UILabel>();
			m_CurAttrValueList[i] = m_CurAttrGrid.transform.GetChild(i).GetChild(0).GetComponent<UILabel>();
		}
		m_NextAttrGrid = lstObj[9].GetComponent<UIGrid>();
		for (int i = 0; i < m_NextAttrValueList.Length; i++)
		{
			m_NextAttrValueList[i] = m_NextAttrGrid.transform.GetChild(i).GetComponent<UILabel>();
		}
		//技能
		m_Skill = lstObj[10];
		m_SkillGrid = lstObj[11].GetComponent<UIGrid>();
		m_SkillCur = lstObj[12];
		UIEventListener.Get(m_SkillCur).onClick = OnSkillBtnClick;
		m_SkillNext = lstObj[13];
		UIEventListener.Get(m_SkillNext).onClick = OnSkillBtnClick;
		m_SkillArrow = lstObj[14];
		m_NextSkillLabel = lstObj[15].GetComponent<UILabel>();
		//条件
		m_Condition = lstObj[16];
		m_Condition1 = m_Condition.transform.GetChild(0).GetComponent<UILabel>();
		m_Condition2 = m_Condition.transform.GetChild(1).GetComponent<UILabel>();
		//升级
		m_CostItem = lstObj[17];
		// CheckAndAddComp supplies the UIItemCtrl. The cost item's button click is forwarded to
		// that control's BtnOnClickNoneBtn.
		m_CostItemCtrl = CheckAndAddComp<UIItemCtrl>(m_CostItem);
		m_CostItem.GetComponent<UIButton>().onClick.Add(new EventDelegate(m_CostItemCtrl.BtnOnClickNoneBtn));
		m_LevelUpBtnLabel = lstObj[19].GetComponent<UILabel>();
		m_IsMaxSprite = lstObj[20];

		//突破
		for (int i = 0; i < m_AttrEffectParent.Length; i++)
		{
			m_AttrEffectParent[i] = lstObj[22].transform.GetChild(i);
		}
		m_SkillCurParent = lstObj[23];
		m_SkillNextParent = lstObj[24];
		for (int i = 0; i < m_LineEffectParent.Length; i++)
		{
			m_LineEffectParent[i] = lstObj[2].transform.GetChild(i);
			m_LineEffectParent[i].gameObject.SetActive(false);
		}
		for (int i = 0; i < m_BallEffectParent.Length; i++)
		{
			m_BallEffectParent[i] = lstObj[1].transform.GetChild(i);
		}
		//小球普通背景
		for (int i = 0; i < m_NBallEffectParent.Length; i++)
		{
			// Each background is paired with the ball effect node at the same index. It starts
			// hidden when that node's name parses to a non-negative ID with a table row; nodes
			// failing any check keep their prefab state. SetBallNormalEffect later shows the
			// backgrounds of balls that have unit data.
			m_NBallEffectParent[i] = lstObj[30].transform.GetChild(i);
			int tValue = -1;
			if (!int.TryParse(m_BallEffectParent[i].name, out tValue))
			{
				continue;
			}
			if (tValue < 0)
			{
				continue;
			}
			Tab_ShenZhiTelvarelBase tmpBase = DataInstance<Tab_ShenZhiTelvarelBase>.Instance.GetDataById(tValue);
			if (tmpBase == null)
			{
				continue;
			}
			m_NBallEffectParent[i].gameObject.SetActive(false);
		}

		m_BtnRedPoint = lstObj[29];

		lstBtn[1].onClick.Add(new EventDelegate(OnLevelUpBtnClick));
		m_LevelUpBtn = lstBtn[1].gameObject;

		// The CombatShow is instantiated from lstObj[32] under lstObj[31]. SetBallAttr writes the
		// attribute power total into it.
		var combatList = NGUITools.AddChild(lstObj[31], lstObj[32], false);
		CombatList = CheckAndAddComp<CombatShow>(combatList);
		
		m_ItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(15301);
	}

	/// <summary>
	/// Order matters. InitVariables allocates the arrays that InitInspector fills. The update event
	/// is registered before Start runs the first OnShow.
	/// </summary>
	public override void Awake()
	{
		InitVariables();
		InitInspector();
		OnEnable();
		Start();
	}

	void Start()
	{
		OnShow();
	}

	public override void OnEnable()
	{
		//消息中心
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenZhiTelvarelUnit, UpdateBallUnit);
	}

	public override void Update()
	{
	}

	public override void OnDisable()
	{
		//消息中心
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenZhiTelvarelUnit, UpdateBallUnit);
	}

	/// <summary>
	/// Unregisters through OnDisable, so the event manager no longer calls UpdateBallUnit on a
	/// destroyed panel.
	/// </summary>
	public override void OnDestroy()
	{
		OnDisable();
	}
	#endregion
	#region 面板函数
	public void OnShow()
	{
		if (m_IsFirst)
		{
			// Cached jump info packs a type and an ID. For example, 12301 gives type 1 and ID 123.
			// Type 1 then stores -1 in the cache; read back, -1 yields ID 0, which selects no jump
			// target.
			int tmpJumpInfo = UIManager.GetCacheUIInfo();
			int tmpJumpType = tmpJumpInfo % 100;
			m_JumpId = tmpJumpInfo / 100;
			if (tmpJumpType == 1)
			{
				UIManager.AddCacheUIInfo(-1);
			}
		}
		// SetBallList renames the children to table IDs before the red-point and selection steps,
		// which both parse those names.
		SetBallList();
		SetBallNormalEffect();
		SetLineEffect();
		SetListRedPoint();
		SetSelectDefaultUnit();
	}

	public void OnHide()
	{

	}

	private void SetSelectDefaultUnit()
	{
		// Only the first OnShow after InitVariables picks a ball. Later calls keep the current
		// selection.
		if (m_IsFirst)
		{
			m_IsFirst = false;
		}
		else
		{
			return;
		}
		// A positive jump ID selects that ball. Otherwise the first ball with a red point is
		// selected, and failing that, the first child.
		if (m_JumpId > 0)
		{
			SetSelectIdUnit(m_JumpId);
		}
		else
		{
			SetSelectRedPointUnit();
		}
	}

	private void SetSelectFirstUnit()
	{
		if (m_BallList.transform.childCount <= 0)
		{
			return;
		}
		OnBallUnitBtnClick(m_BallList.transform.GetChild(0).gameObject);
	}

	private void SetSelectIdUnit(int vId)
	{
		int tmpId = -1;
		GameObject tmpGameObject = null;
		// The scan stops at the first child whose name is not a non-negative number, so unfilled
		// children end the search. With no match, the first child is selected.
		for (int i = 0; i < m_BallList.transform.childCount; i++)
		{
			tmpGameObject = m_BallList.transform.GetChild(i).gameObject;
			if (!int.TryParse(tmpGameObject.name, out tmpId))
			{
				break;
			}
			if (tmpId < 0)
			{
				break;
			}
			if (tmpId == vId)
			{
				OnBallUnitBtnClick(m_BallList.transform.GetChild(i).gameObject);
				return;
			}
		}
		SetSelectFirstUnit();
	}

	private void SetSelectRedPointUnit()
	{
		int tmpId = -1;
		GameObject tmpGameObject = null;
		for (int i = 0; i < m_BallList.transform.childCount; i++)
		{
			tmpGameObject = m_BallList.transform.GetChild(i).gameObject;
			if (!int.TryParse(tmpGameObject.name, out tmpId))
			{
				break;
			}
			if (tmpId < 0)
			{
				break;
			}
			if (m_YuanShenData.CanShowBallUnitRedPoint(tmpId))
			{
				OnBallUnitBtnClick(m_BallList.transform.GetChild(i).gameObject);
				return;
			}
		}
		SetSelectFirstUnit();
	}
	#endregion
	#region Init Unit
	private void SetBallList()
	{
		// When the child count differs from the table row count, nothing is filled. The children
		// keep their prefab names, and later name-parsing steps act on those names.
		if (m_BallList.transform.childCount != DataInstance<Tab_ShenZhiTelvarelBase>.Instance.GetData().Count)
		{
			return;
		}
		m_ShowList.Clear();
		List<Tab_ShenZhiTelvarelBase> tmpList = DataInstance<Tab_ShenZhiTelvarelBase>.Instance.ListData;
		for (int i = 0; i < tmpList.Count; i++)
		{
			m_ShowList.Add(tmpList[i]);
		}
		FillListInfo(m_ShowList);
	}

	private void FillListInfo(List<Tab_ShenZhiTelvarelBase> vList)
	{
		for (int i = 0; i < vList.Count; i++)
		{
			Tab_ShenZhiTelvarelBase tmpBase = vList[i];
			GameObject tmpGameObject = m_BallList.transform.GetChild(i).gameObject;
			tmpGameObject.SetActive(true);
			// Children are filled in table order. Naming each child after its row ID is how
			// selection, red points and updates map a child back to its ball.
			tmpGameObject.name = tmpBase.ID.ToString();
			SetBallUnitInfo(tmpGameObject.transform, tmpBase);
			UIEventListener.Get(tmpGameObject).onClick = OnBallUnitBtnClick;
		}
	}
	/// <summary>
	/// 仅更新当前选中小球信息
	/// </summary>
	private void ResetNewListInfo()
	{
		// Only the child named m_CurBallId is refreshed. Children with unparsable names are
		// skipped, but a negative ID ends the scan.
		if (m_CurBallId < 0)
		{
			return;
		}
		GameObject tmpGameObject = null;
		int tmpId = -1;
		for (int i = 0; i < m_BallList.transform.childCount; i++)
		{
			tmpGameObject = m_BallList.transform.GetChild(i).gameObject;
			if (!int.TryParse(tmpGameObject.name, out tmpId))
			{
				continue;
			}
			if (tmpId < 0)
			{
				return;
			}
			if (tmpId != m_CurBallId)
			{
				continue;
			}
			Tab_ShenZhiTelvarelBase tmpBase = DataInstance<Tab_ShenZhiTelvarelBase>.Instance.GetDataById(tmpId);
			if (tmpBase == null)
			{
				continue;
			}
			SetBallUnitInfo(tmpGameObject.transform, tmpBase);
		}
	}

	private void SetBallUnitInfo(Transform trans, Tab_ShenZhiTelvarelBase vData)
	{
		if (vData == null)
		{
			return;
		}
		// A ball with no unit data counts as level 0, and its icon is grayed.
		int tmpLevel = 0;
		SMDShenZhiTelvarelUnit tmpData = m_YuanShenData.GetBallUnitById(vData.ID);
		if (tmpData != null)
		{
			tmpLevel = tmpData.Level;
		}
		Transform tmpIcon = trans.Find("Icon");
		if (tmpIcon != null)
		{
			GrayUISprite tmpSprite = tmpIcon.GetComponent<GrayUISprite>();
			UIManager.SetSprite(tmpSprite, vData.Icon);
			if (tmpLevel == 0)
			{
				tmpSprite.SetGray();
			}
			else
			{
				tmpSprite.ClearGray();
			}
		}
		tmpIcon = trans.Find("Level");
		if (tmpIcon != null)
		{
			UILabel tmpLabel = tmpIcon.GetComponent<UILabel>();
			// Position 4 balls show a plain level through string 3061014. Others show Layer and
			// Steps from level-up row ID plus level; for example, ID 1000 at level 3 reads row
			// 1003. If that row is missing, the label keeps its old text.
			if (vData.Position == 4)
			{
				UIManager.SetLabel(tmpLabel, StrDictionary.GetClientDictionaryString(3061014, tmpLevel));
			}
			else
			{
				Tab_ShenZhiTelvarelItemLevelUp tmpItemBase = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(vData.ID + tmpLevel);
				if (tmpItemBase != null)
				{
					UIManager.SetLabel(tmpLabel, StrDictionary.GetClientDictionaryString(3061017, tmpItemBase.Layer, tmpItemBase.Steps));
				}
			}
		}
	}

	#endregion
	#region Button Click
	private void SetButtonSelect(Transform trans, bool bSelect)
	{
		UIButton tmpButton = trans.GetComponent<UIButton>();
		if (tmpButton != null)
		{
			// The selected ball's button is disabled so clicking it again does nothing, and its
			// Select child marks it.
			tmpButton.isEnabled = !bSelect;
		}
		Transform tmpImage = trans.Find("Select");
		if (tmpImage != null)
		{
			tmpImage.gameObject.SetActive(bSelect);
		}
	}

	private void ClearAllButtonSelect()
	{
		for (int i = 0; i < m_BallList.transform.childCount; i++)
		{
			Transform trans = m_BallList.transform.GetChild(i);
			SetButtonSelect(trans, false);
		}
	}

	#endregion
	#region Set
	private void SetBallName()
	{
		if (m_CurBallId < 0)
		{
			return;
		}
		Tab_ShenZhiTelvarelBase tmpBase = DataInstance<Tab_ShenZhiTelvarelBase>.Instance.GetDataById(m_CurBallId);
		if (tmpBase == null)
		{
			return;
		}
		UIManager.SetLabel(m_Name, tmpBase.Name);
	}

	private void SetBallAttr()
	{
		if (m_CurBallId < 0)
		{
			return;
		}
		Tab_ShenZhiTelvarelBase tmpBase = DataInstance<Tab_ShenZhiTelvarelBase>.Instance.GetDataById(m_CurBallId);
		if (tmpBase == null)
		{
			return;
		}
		// A locked ball (no unit data) is shown as level 1, so row ID plus 1 supplies preview
		// values, and its rows are drawn in m_LockColor.
		int tmpLevel = 1;
		bool bLock = true;
		SMDShenZhiTelvarelUnit tmpData = m_YuanShenData.GetBallUnitById(m_CurBallId);
		if (tmpData != null)
		{
			tmpLevel = tmpData.Level;
			bLock = false;
		}
		Tab_ShenZhiTelvarelItemLevelUp tmpBaseNext = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(m_CurBallId + tmpLevel);
		if (tmpBaseNext == null)
		{
			return;
		}
		float tmpTotalValue = 0;
		//当前等级属性
		for (int i = 0, k = 0; i < m_CurAttrIdList.Length; i++)
		{
			m_CurAttrIdList[i].gameObject.SetActive(false);
			string sIdValue = null;
			string sValueValue = null;
			if (i == 0)
			{
				m_CurAttrIdList[i].gameObject.SetActive(true);
				if (tmpBase.Position == 4)
				{
					sIdValue = StrDictionary.GetClientDictionaryString(3061024);
				}
				else
				{
					sIdValue = StrDictionary.GetClientDictionaryString(3061023);
				}
				sValueValue = tmpLevel.ToString();
			}
			else
			{
				if (tmpBaseNext.AddPropertyIDList[k] < 0 || tmpBaseNext.AddPropertyValueList[k] < 0)
				{
					k++;
					continue;
				}
				m_CurAttrIdList[i].gameObject.SetActive(true);
				sIdValue = UITool.GetFormatAttrName(tmpBaseNext.AddPropertyIDList[k]) + "：";
				sValueValue = UIManager.GetAttrValueTxt(tmpBaseNext.AddPropertyValueList[k], (EPropertyType)tmpBaseNext.AddPropertyIDList[k]);
				tmpTotalValue += tmpBaseNext.AddPropertyValueList[k] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(tmpBaseNext.AddPropertyIDList[k]).Ratio;
				k++;
			}
			UIManager.SetLabel(m_CurAttrIdList[i], sIdValue);
			UIManager.SetLabel(m_CurAttrValueList[i], sValueValue);

			if (bLock)
			{
				SetLabelColor(m_CurAttrIdList[i], m_LockColor);
				SetLabelColor(m_CurAttrValueList[i], m_LockColor);
			}
			else
			{
				SetLabelColor(m_CurAttrIdList[i], m_UnLockColor_White);
				SetLabelColor(m_CurAttrValueList[i], m_UnLockColor_White);
			}
		}
		//战斗力
		CombatList.SetCombat((int)tmpTotalValue, false);
		//下一等级属性
		Tab_ShenZhiTelvarelItemLevelUp tmpItemBase = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(m_CurBallId + tmpLevel + 1);
		// The next column needs both a next row (ID plus level plus 1) and unit data, so a locked
		// ball shows the max marker here. SetBallCost, which both callers run afterwards, resets
		// m_IsMaxSprite and decides its final state.
		if (tmpItemBase == null || tmpData == null)
		{
			m_NextAttrGrid.gameObject.SetActive(false);
			m_IsMaxSprite.SetActive(true);
		}
		else
		{
			m_NextAttrGrid.gameObject.SetActive(true);
			m_IsMaxSprite.SetActive(false);
			//比较当前等级与下一等级差值
			for (int i = 0, k = 0; i < m_NextAttrValueList.Length; i++)
			{
				m_NextAttrValueList[i].gameObject.SetActive(false);
				string sValue = null;
				if (i == 0)
				{
					m_NextAttrValueList[i].gameObject.SetActive(true);
					UIManager.SetLabel(m_NextAttrValueList[i], (tmpLevel + 1).ToString());
				}
				else
				{
					// Each next row shows only the positive gain over the current row. For
					// example, 260 next minus 200 current shows +60; a zero or negative difference
					// hides the row.
					int tmpNextLevelValue = tmpItemBase.AddPropertyValueList[k];
					int tmpValue = tmpNextLevelValue - tmpBaseNext.AddPropertyValueList[k];
					sValue = UIManager.GetAttrValueTxt(tmpValue, (EPropertyType)tmpItemBase.AddPropertyIDList[k]);
					//技能下级受解锁等级影响，可能为0或者空
					if (tmpItemBase.AddPropertyIDList[k] < 0 || tmpItemBase.AddPropertyValueList[k] < 0)
					{
						k++;
						continue;
					}
					m_NextAttrValueList[i].gameObject.SetActive(tmpValue > 0);
					if (tmpValue > 0)
					{
						UIManager.SetLabel(m_NextAttrValueList[i], "+" + sValue);
					}
					k++;
				}
			}
		}
	}

	private void SetLabelColor(UILabel nLabel, string nColor)
	{
		nLabel.color = Utils.GetColorByString(nColor);
	}

	private void SetBallSkill()
	{
		if (m_CurBallId < 0)
		{
			return;
		}
		int tmpLevel = 0;
		SMDShenZhiTelvarelUnit tmpData = m_YuanShenData.GetBallUnitById(m_CurBallId);
		if (tmpData != null)
		{
			tmpLevel = tmpData.Level;
		}
		Tab_ShenZhiTelvarelBase tmpBase = DataInstance<Tab_ShenZhiTelvarelBase>.Instance.GetDataById(m_CurBallId);
		if (tmpBase == null)
		{
			return;
		}
		Tab_ShenZhiTelvarelItemLevelUp tmpItemBase = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(m_CurBallId + tmpLevel);
		if (tmpItemBase == null)
		{
			return;
		}
		m_SkillCur.SetActive(false);
		m_SkillNext.SetActive(false);
		m_SkillArrow.SetActive(false);
		m_NextSkillLabel.gameObject.SetActive(false);


		// There are three cases. A skill at level 0 shows the locked skill and how many levels
		// remain until unlock. No further unlock level shows only the current skill. Otherwise the
		// current and next skills are shown with an arrow.
		if (tmpItemBase.SkillLevel == 0)
		{
			m_SkillCur.SetActive(true);
			m_NextSkillLabel.gameObject.SetActive(true);
			SetSkillUnit(m_SkillCur.transform, tmpItemBase.SkillID, tmpItemBase.SkillLevel);
			UIManager.SetLabel(m_NextSkillLabel, StrDictionary.GetClientDictionaryString(3061016, tmpItemBase.UnlockNextSkillLevel - tmpItemBase.Level));

		}
		else if (tmpItemBase.UnlockNextSkillLevel <= 0)
		{
			m_SkillCur.SetActive(true);
			SetSkillUnit(m_SkillCur.transform, tmpItemBase.SkillID, tmpItemBase.SkillLevel);
		}
		else
		{
			// The next skill row is at ball ID plus UnlockNextSkillLevel. For example, ball 1000
			// with UnlockNextSkillLevel 5 reads row 1005, and if the current row's Level is 3, the
			// label gets 5 - 3 = 2.
			Tab_ShenZhiTelvarelItemLevelUp tmpNextItemBase = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(m_CurBallId + tmpItemBase.UnlockNextSkillLevel);
			if (tmpNextItemBase == null)
			{
				return;
			}
			m_SkillCur.SetActive(true);
			m_SkillNext.SetActive(true);
			m_SkillArrow.SetActive(true);
			m_NextSkillLabel.gameObject.SetActive(true);
			SetSkillUnit(m_SkillCur.transform, tmpItemBase.SkillID, tmpItemBase.SkillLevel);
			SetSkillUnit(m_SkillNext.transform, tmpNextItemBase.SkillID, tmpNextItemBase.SkillLevel);
			UIManager.SetLabel(m_NextSkillLabel, StrDictionary.GetClientDictionaryString(3061015, tmpNextItemBase.Level - tmpItemBase.Level));
		}
		//灵技不显示解锁文本
		if (tmpBase.Position == 4)
		{
			m_NextSkillLabel.gameObject.SetActive(false);
		}
		// Re-lays the grid after the units' visibility has changed.
		m_SkillGrid.Reposition();
	}

	private void SetSkillUnit(Transform trans, int vSkillId, int vSkillLevel)
	{
		Tab_PassiveSkillBase tmpBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vSkillId);
		if (tmpBase == null)
		{
			return;
		}
		// The transform is renamed to the skill ID so OnSkillBtnClick can parse it back.
		trans.name = vSkillId.ToString();
		Transform tmpIcon = trans.Find("IsLock");
		if (tmpIcon != null)
		{
			tmpIcon.gameObject.SetActive(vSkillLevel == 0);
		}
		tmpIcon = trans.Find("Icon");
		if (tmpIcon != null)
		{
			UISprite tmpSprite = tmpIcon.GetComponent<UISprite>();
			UIManager.SetSkillIcon(tmpSprite, tmpBase.Icon);
		}
		tmpIcon = trans.Find("Level");
		if (tmpIcon != null)
		{
			UILabel tmpLabel = tmpIcon.GetComponent<UILabel>();
			string tmpV = null;
			// A level 0 skill is labelled as level 1 in quality color 5, next to the lock icon.
			// Unlocked skills use quality color 0 with their real level.
			if (vSkillLevel == 0)
			{
				tmpV = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], StrDictionary.GetClientDictionaryString(3061013, 1.ToString()));
			}
			else
			{
				tmpV = ChatTool.SetTextColor(ColorManager.ItemQualityColor[0], StrDictionary.GetClientDictionaryString(3061013, vSkillLevel));
			}
			UIManager.SetLabel(tmpLabel, tmpV);
		}
	}

	private void SetBallCondition()
	{
		if (m_CurBallId < 0)
		{
			return;
		}
		int tmpLevel = 0;
		SMDShenZhiTelvarelUnit tmpData = m_YuanShenData.GetBallUnitById(m_CurBallId);
		if (tmpData != null)
		{
			tmpLevel = tmpData.Level;
		}
		Tab_ShenZhiTelvarelItemLevelUp tmpBase = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(m_CurBallId + tmpLevel);
		if (tmpBase == null)
		{
			return;
		}
		Tab_ShenZhiTelvarelItemLevelUp tmpNextBase = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(m_CurBallId + tmpLevel + 1);
		//满级不显示
		if (tmpNextBase == null)
		{
			m_Condition.SetActive(false);
			return;
		}
		m_Condition.SetActive(true);
		//info
		string value1 = null;
		string value2 = null;

		//第一行
		if (tmpBase.HuaShenLevelLimit > m_YuanShenData.YuanShenLevel)
		{
			value1 = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], StrDictionary.GetClientDictionaryString(3061020, m_YuanShenData.YuanShenLevel, tmpBase.HuaShenLevelLimit));
		}
		else
		{
			value1 = ChatTool.SetTextColor(ColorManager.ItemQualityColor[0], StrDictionary.GetClientDictionaryString(3061020, m_YuanShenData.YuanShenLevel, tmpBase.HuaShenLevelLimit));
		}
		UIManager.SetLabel(m_Condition1, value1);
		//第二行解锁 UnlockID = -1 表示不解锁
		if (tmpBase.UnlockId > 0)
		{
			m_Condition2.gameObject.SetActive(true);
			int tmpUnlockLevel = 0;
			SMDShenZhiTelvarelUnit tmpNextData = m_YuanShenData.GetBallUnitById(tmpBase.UnlockId);
			if (tmpNextData != null)
			{
				tmpUnlockLevel = tmpNextData.Level;
			}
			Tab_ShenZhiTelvarelBase tmpNameBase = DataInstance<Tab_ShenZhiTelvarelBase>.Instance.GetDataById(tmpBase.UnlockId);
			if (tmpNameBase == null)
			{
				return;
			}
			// Unmet when the other ball's level is below UnlockValue; that level is 0 if the ball
			// has no unit data. For example, level 2 against 4 is shown in color 5. If the other
			// ball has no table row, the method returns with this label visible but unchanged.
			if (tmpBase.UnlockValue > tmpUnlockLevel)
			{
				value2 = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], StrDictionary.GetClientDictionaryString(3061022, tmpNameBase.Name, tmpUnlockLevel, tmpBase.UnlockValue));
			}
			else
			{
				value2 = ChatTool.SetTextColor(ColorManager.ItemQualityColor[0], StrDictionary.GetClientDictionaryString(3061022, tmpNameBase.Name, tmpUnlockLevel, tmpBase.UnlockValue));
			}
			UIManager.SetLabel(m_Condition2, value2);
		}
		else
		{
			m_Condition2.gameObject.SetActive(false);
		}
	}

	private void SetBallCost()
	{
		if (m_CurBallId < 0)
		{
			return;
		}
		int tmpLevel = 0;
		SMDShenZhiTelvarelUnit tmpData = m_YuanShenData.GetBallUnitById(m_CurBallId);
		if (tmpData != null)
		{
			tmpLevel = tmpData.Level;
		}

		// Resets the max marker, cost item and button to visible before deciding, since a
		// previously selected ball may have hidden them.
		m_IsMaxSprite.SetActive(false);
		m_CostItem.SetActive(true);
		m_LevelUpBtn.SetActive(true);

		Tab_ShenZhiTelvarelItemLevelUp tmpBase = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(m_CurBallId + tmpLevel);
		// No row, or a negative CostItemId, hides only the cost item. The button stays visible and
		// the title texts are left as they were.
		if (tmpBase == null || tmpBase.CostItemId < 0)
		{
			m_CostItem.SetActive(false);
		}
		else
		{
			Games.Item.CItem item = new Games.Item.CItem();
			string tmpEnough;
			int tmpCount;
			// LevelUpType 0 to 3 each pick a title and a button string. Any other value leaves the
			// previous texts.
			if (tmpBase.LevelUpType == 0)
			{
				UIManager.SetLabel(m_LevelUpTitle, StrDictionary.GetClientDictionaryString(3061028));
				UIManager.SetLabel(m_LevelUpBtnLabel, StrDictionary.GetClientDictionaryString(3061009));
			}
			else if (tmpBase.LevelUpType == 1)
			{
				UIManager.SetLabel(m_LevelUpTitle, StrDictionary.GetClientDictionaryString(3061026));
				UIManager.SetLabel(m_LevelUpBtnLabel, StrDictionary.GetClientDictionaryString(3061010));
			}
			else if (tmpBase.LevelUpType == 2)
			{
				UIManager.SetLabel(m_LevelUpTitle, StrDictionary.GetClientDictionaryString(3061025));
				UIManager.SetLabel(m_LevelUpBtnLabel, StrDictionary.GetClientDictionaryString(3061007));
			}
			else if (tmpBase.LevelUpType == 3)
			{
				UIManager.SetLabel(m_LevelUpTitle, StrDictionary.GetClientDictionaryString(3061027));
				UIManager.SetLabel(m_LevelUpBtnLabel, StrDictionary.GetClientDictionaryString(3061008));
			}
			Tab_ShenZhiTelvarelItemLevelUp tmpNextBase = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(m_CurBallId + tmpLevel + 1);
			// With no next row the ball is at max level, so the cost and button are hidden and the
			// max marker is shown.
			if (tmpNextBase == null)
			{
				m_IsMaxSprite.SetActive(true);
				m_CostItem.SetActive(false);
				m_LevelUpBtn.SetActive(false);
			}
			else
			{
				tmpCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tmpBase.CostItemId);
				item.ItemId = tmpBase.CostItemId;
				item.ItemCount = tmpCount;
				// The owned count is tinted with UINeedGoldColor[1] when it falls short. For
				// example, owning 3 of 5 gives "3/5" with the 3 tinted.
				if (tmpCount < tmpBase.CostItemNum)
				{
					tmpEnough = ChatTool.SetTextColor(ColorManager.UINeedGoldColor[1], tmpCount.ToString());
				}
				else
				{
					tmpEnough = tmpCount.ToString();
				}
				m_CostItemCtrl.SetNeedCount(tmpBase.CostItemNum);
				m_CostItemCtrl.ChangeItem(item, m_ItemCtrlBitNum);
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append(tmpEnough);
				stringBuilder.Append("/");
				stringBuilder.Append(tmpBase.CostItemNum);
				var s = stringBuilder.ToString();
				// The builder comes from a pool and is returned right after ToString, so it must
				// not be used past this line.
				MyStrBuilder.Recycle(stringBuilder);
				m_CostItemCtrl.SetCountLabel(s);
			}
		}
	}

	/// <summary>
	/// Each effect reads state that UpdateBallUnit has just refreshed, such as the active attribute
	/// rows and the unit data.
	/// </summary>
	private void SetBallEffect()
	{
		//突破属性特效
		SetAttrEffect();
		//连接线特效
		SetLineEffect();
		//刷新底部球背景特效
		SetBallNormalEffect();
		//刷新单个小球特效
		SetBallLevelUpEffect();
	}

	private void SetAttrEffect()
	{
		if (m_CurBallId < 0)
		{
			return;
		}
		for (int i = 0; i < m_AttrEffectParent.Length; i++)
		{
			// One effect is created per attribute slot whose label is active, so the effects
			// mirror the rows SetBallAttr made visible.
			if (i < m_CurAttrIdList.Length && m_CurAttrIdList[i].gameObject.activeSelf)
			{
				EffectManager.Instance.CreateEffect(m_AttrEffectPrefab, m_AttrEffectParent[i].gameObject, 0, "AttrEffect", 300);
			}
		}
	}

	private void SetSkillEffect()
	{
		if (m_CurBallId < 0)
		{
			return;
		}
		int tmpLevel = 0;
		SMDShenZhiTelvarelUnit tmpData = m_YuanShenData.GetBallUnitById(m_CurBallId);
		if (tmpData != null)
		{
			tmpLevel = tmpData.Level;
		}
		Tab_ShenZhiTelvarelItemLevelUp tmpNextBase = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(m_CurBallId + tmpLevel);
		if (tmpNextBase == null)
		{
			return;
		}
		// Compares the previous row with the current one; for example, ball 1000 now at level 5
		// compares rows 1004 and 1005. The effect plays only when the skill goes from level 0 to
		// 1.
		Tab_ShenZhiTelvarelItemLevelUp tmpBase = DataInstance<Tab_ShenZhiTelvarelItemLevelUp>.Instance.GetDataById(m_CurBallId + tmpLevel - 1);
		if (tmpBase == null)
		{
			return;
		}
		if (tmpBase.SkillLevel == 0 && tmpNextBase.SkillLevel == 1)
		{
			EffectManager.Instance.CreateEffect(m_SkillEffectPrefab, m_SkillCurParent, 0, "SkillEffect", 1000);
		}
	}

	private void SetLineEffect()
	{
		for (int i = 0; i < m_LineEffectParent.Length; i++)
		{
			GameObject tmpGameObject = m_LineEffectParent[i].gameObject;
			int tmpId = -1;
			// An unparsable node name stops the loop and leaves later nodes as they were. A line
			// is shown only when its ball has unit data.
			if (!int.TryParse(tmpGameObject.name, out tmpId))
			{
				return;
			}
			Tab_ShenZhiTelvarelBase tmpBase = DataInstance<Tab_ShenZhiTelvarelBase>.Instance.GetDataById(tmpId);
			if (tmpBase == null)
			{
				continue;
			}
			SMDShenZhiTelvarelUnit tmpData = m_YuanShenData.GetBallUnitById(tmpId);
			//Exit--》SetActive(true) Del--》SetActive(false)
			if (tmpData != null)
			{
				tmpGameObject.SetActive(true);
			}
			else
			{
				tmpGameObject.SetActive(false);
			}
		}
	}

	private void SetBallNormalEffect()
	{
		int tmpId = -1;
		GameObject tmpGameObject = null;
		for (int i = 0; i < m_NBallEffectParent.Length; i++)
		{
			tmpGameObject = m_NBallEffectParent[i].gameObject;
			if (!int.TryParse(tmpGameObject.name, out tmpId))
			{
				continue;
			}
			if (tmpId < 0)
			{
				continue;
			}
			Tab_ShenZhiTelvarelBase tmpBase = DataInstance<Tab_ShenZhiTelvarelBase>.Instance.GetDataById(tmpId);
			if (tmpBase == null)
			{
				continue;
			}
			SMDShenZhiTelvarelUnit tmpData = m_YuanShenData.GetBallUnitById(tmpId);
			// A background is shown exactly when its ball has unit data, so it follows unlocks
			// after each refresh.
			m_NBallEffectParent[i].gameObject.SetActive(tmpData != null);
		}
	}

	private void SetBallLevelUpEffect()
	{
		if (m_CurBallId < 0)
		{
			return;
		}
		Tab_ShenZhiTelvarelBase tmpBase = DataInstance<Tab_ShenZhiTelvarelBase>.Instance.GetDataById(m_CurBallId);
		if (tmpBase == null)
		{
			return;
		}
		int tmpId = -1;
		GameObject tmpGameObject = null;
		for (int i = 0; i < m_BallEffectParent.Length; i++)
		{
			tmpGameObject = m_BallEffectParent[i].gameObject;
			if (!int.TryParse(tmpGameObject.name, out tmpId))
			{
				// Scans for the effect node named m_CurBallId and stops at an unparsable or
				// negative name. Position 4 balls get the big prefab, others the little one.
				return;
			}
			if (tmpId < 0)
			{
				return;
			}
			if (tmpId == m_CurBallId)
			{
				if (tmpBase.Position == 4)
				{
					EffectManager.Instance.CreateEffect(m_BigBallEffectPrefab, tmpGameObject, 0, "LevelUp", 1000);
				}
				else
				{
					EffectManager.Instance.CreateEffect(m_LittleBallEffectPrefab, tmpGameObject, 0, "LevelUp", 1000);
				}
				return;
			}
		}
	}

	private void SetBallRedPoint()
	{
		SetListRedPoint();
		SetBtnRedPoint();
	}

	private void SetListRedPoint()
	{
		int tmpId = -1;
		GameObject tmpGameObject = null;
		for (int i = 0; i < m_BallList.transform.childCount; i++)
		{
			tmpGameObject = m_BallList.transform.GetChild(i).gameObject;
			if (!int.TryParse(tmpGameObject.name, out tmpId))
			{
				// An unparsable name ends the whole pass. Negative IDs are skipped, and each
				// RedPoint child follows CanShowBallUnitRedPoint.
				return;
			}
			if (tmpId < 0)
			{
				continue;
			}
			Transform tmpRedPoint = tmpGameObject.transform.Find("RedPoint");
			if (tmpRedPoint != null)
			{
				tmpRedPoint.gameObject.SetActive(m_YuanShenData.CanShowBallUnitRedPoint(tmpId));
			}
		}
	}

	private void SetBtnRedPoint()
	{
		if (m_CurBallId < 0)
		{
			// With no selection, the button's red point is hidden.
			m_BtnRedPoint.SetActive(false);
			return;
		}
		m_BtnRedPoint.SetActive(m_YuanShenData.CanShowBallUnitRedPoint(m_CurBallId));
	}
	#endregion
	#region Update

	/// <summary>
	/// Handles Event_UpdateShenZhiTelvarelUnit. It refreshes the selected ball's list entry and
	/// details but not its name. SetBallEffect runs after SetBallAttr so the attribute effects
	/// match the refreshed rows.
	/// </summary>
	private void UpdateBallUnit()
	{
		ResetNewListInfo();
		SetBallAttr();		
		SetBallSkill();
		SetBallCondition();
		SetBallCost();
		//对应突破特效
		SetBallEffect();
		//刷新前端显示
		SetBallRedPoint();
	}

	#endregion
	#region Button Function
	private void OnBallUnitBtnClick(GameObject vGo)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
		int tmpId = -1;
		// Ignores objects whose names are not non-negative IDs, so unfilled list children cannot
		// be selected.
		if (!int.TryParse(vGo.name, out tmpId))
		{
			return;
		}
		if (tmpId < 0)
		{
			return;
		}
		m_CurBallId = tmpId;
		//将上次选中的设为可点击，本次选中的设置为不可点击
		ClearAllButtonSelect();
		SetButtonSelect(vGo.transform, true);
		SetBallName();
		SetBallAttr();
		SetBallSkill();
		SetBallCondition();
		SetBallCost();
		SetBtnRedPoint();
	}

	private void OnSkillBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
		int tmpSkillId = -1;
		if (!int.TryParse(go.name, out tmpSkillId))
		{
			return;
		}
		if (m_CurBallId < 0)
		{
			return;
		}
		bool bLeft = true;
		// Converts the icon position into UIRoot space, shifts it half the icon width toward the
		// center and raises it half the height. For example, with a width of 80 at x = 200, x
		// becomes 160.
		Vector3 tmpPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
		UISprite tmpSprite = go.transform.Find("Icon").GetComponent<UISprite>();
		if (tmpSprite == null)
		{
			return;
		}
		if (tmpPos.x > 0)
		{
			tmpPos.x -= tmpSprite.width / 2f;
			bLeft = false;
		}
		else
		{
			tmpPos.x += tmpSprite.width / 2f;
		}
		tmpPos.y += tmpSprite.height / 2f;
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
		Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, tmpPos, tmpSkillId, 0, 1, false);
	}

	private void OnLevelUpBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
		if (m_CurBallId < 0)
		{
			return;
		}
		// Only the request is sent here. The screen updates when the server's reply raises
		// Event_UpdateShenZhiTelvarelUnit.
		CG_RequestShenZhiTelvarelLevelUp_Ask tmpAsk = new CG_RequestShenZhiTelvarelLevelUp_Ask();
		tmpAsk.Id = m_CurBallId;
		NetworkSystem.Instance.SendMessage(tmpAsk);
	}
	#endregion
}
