/*
 * Drives one attribute row of a panel: a name label, a current-value label, an optional
 * "+increment" label and a root object for a level-up effect. Awake first pulls these widgets from
 * the AttributeList by index, then sets the effect name and group, and finally runs OnEnable and
 * Start directly. Callers fill the row through either SetPropertyValue overload, then optionally
 * tint it with SetTxtColor and toggle the effect with ShowEffect. OnDestroy drops the widget
 * references.
 */
#region using

using UnityEngine;

#endregion

public class PropertyLineLogic : ComponentBase
{
    private string m_GroupName = null;
    private string m_UpLevelEffectName = null;
    /// ---Create Instance Member
    private GameObject m_Obj_EffectRoot = null;
    private UILabel m_Lb_Name = null;
    private UILabel m_Lb_CurValue = null;
    private UILabel m_Lb_NextValue = null;

    #region Mono

    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();

        OnEnable();
        Start();
    }

    #endregion

    #region Init

    private void InitData()
    {
        // Effect group and effect name that ShowEffect passes to EffectManager when it first
        // creates the effect.
        m_GroupName = "HuanTelvarelPropertyFx";
        m_UpLevelEffectName = "WS_UI_shuxingtisheng_01";
    }
	
    private void Start()
    {
    }

    #endregion

    /// <summary>
    /// 创建的控件实例调用接口
    /// </summary>
    public void SetPropertyValue(int attrId, int currentValue, int nextValue = -1)
    {
        string attrName = UITool.GetFormatAttrName(attrId, true) + ":";
        UIManager.SetLabel(m_Lb_Name, attrName);

        attrName = UIManager.GetAttrValueTxt(currentValue, (Shark.EPropertyType)attrId);
        UIManager.SetLabel(m_Lb_CurValue, attrName);

        // -1 is the sentinel for "no next value", so it hides the increment label; a real next
        // value of -1 cannot be displayed.
        if (nextValue == -1)
        {
            UIChecker.SetActive(m_Lb_NextValue.gameObject, false);
			return;
        }
		
		// Only the difference is shown, formatted for the attribute type; for example, current 100
		// and next 150 give "+" followed by the formatted 50.
		attrName = "+" + UIManager.GetAttrValueTxt(nextValue - currentValue, (Shark.EPropertyType)attrId);
        UIManager.SetLabel(m_Lb_NextValue, attrName);
		UIChecker.SetActive(m_Lb_NextValue.gameObject, true);
    }
    public void SetPropertyValue(string attrName, int currentValue, int nextValue = -1)
    {
        // Short names of at most two characters get the result of ChatTool.SetTextColor inserted
        // after their first character. Insert(1) requires the name to be non-null and at least one
        // character long.
        if (attrName.Length <= 2)
        {
            attrName = attrName.Insert(1, ChatTool.SetTextColor("[00000000]", attrName));
        }

        attrName = attrName + ":";
        UIManager.SetLabel(m_Lb_Name, attrName);

        UIManager.SetLabel(m_Lb_CurValue, currentValue.ToString());

        if (nextValue == -1)
        {
            UIChecker.SetActive(m_Lb_NextValue.gameObject, false);
            return;
        }

        // Unlike the attribute-id overload, the difference here is a raw integer; for example,
        // level 3 going to level 4 shows "+1".
        UIManager.SetLabel(m_Lb_NextValue, "+" + (nextValue - currentValue));
        UIChecker.SetActive(m_Lb_NextValue.gameObject, true);
    }
    public void SetTxtColor(string nameColor = "", string currentColor = "", string nextColor="")
    {
        // An empty or null argument leaves that label's color unchanged, so a caller can recolor
        // only some labels.
        if (!string.IsNullOrEmpty(nameColor)) m_Lb_Name.color = Utils.GetColorByString(nameColor, false);
        if (!string.IsNullOrEmpty(currentColor)) m_Lb_CurValue.color = Utils.GetColorByString(currentColor, false);
		if (!string.IsNullOrEmpty(nextColor)) m_Lb_NextValue.color = Utils.GetColorByString(nextColor, false);
    }
    public void ShowEffect(bool isShow=false)
    {
        // The root is always switched off first, so a call with false hides the effect and a call
        // with true toggles it off and then on again.
        UIChecker.SetActive(m_Obj_EffectRoot, false);
        if (isShow)
        {
            // The effect is created only when the root has no children yet; later calls reuse that
            // child instead of stacking new effects.
            if (m_Obj_EffectRoot.transform.childCount == 0)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/" + m_UpLevelEffectName, m_Obj_EffectRoot,
                    strGroupName: m_GroupName);
            }
            UIChecker.SetActive(m_Obj_EffectRoot, true);
        }
    }
	
    /// <summary>
    /// 当界面啊被摧毁时调用
    /// </summary>
    public override void OnDestroy()
    {
        PartMemberDispose();	

        OnDisable();
    }
    /// <summary>
    /// 当界面可见时被执行
    /// </summary>
    public override void OnEnable()
    {
    }
    /// <summary>
    /// 当界面被关闭时被执行
    /// </summary>
    public override void OnDisable()
    {
    }

    /// <summary>
    /// 初始化的时候第一步执行，在这里得到所使用到的控件
    /// </summary>
    private void InitAttributes()
    {
        AttributeList component = transform.GetComponent<AttributeList>();
        // These indices must match the order of the entries in the prefab's AttributeList.
        m_Obj_EffectRoot = component.m_lstGameObj[0];
        m_Lb_Name = component.m_lstLabel[0];
        m_Lb_CurValue = component.m_lstLabel[1];
        m_Lb_NextValue = component.m_lstLabel[2];
    }
    /// <summary>
    /// 用于初始化一些控件的相关事件
    /// </summary>
    private void BindEvents()
    {
        
    }

    private void PartMemberDispose()
    {
        m_Obj_EffectRoot = null;
        m_Lb_Name = null;
        m_Lb_CurValue = null;
        m_Lb_NextValue = null;
    }
}
