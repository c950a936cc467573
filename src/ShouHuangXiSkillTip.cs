/*
 * Pops up a tip for one skill row from Tab_ShouHuangXiSkill, backed by its passive skill row.
 * Awake resolves the widgets and registers for Event_ShouHuangXiSkillTip, and OnDestroy
 * unregisters. The event, carrying a data id and a position, fills the icon, name, description,
 * cooldown and unlock requirement. It then plays an opening scale tween, resizes the background to
 * fit the description and clamps the position inside the UIRoot. Every frame, Update closes the UI
 * when a mouse press or a fresh touch misses the background.
 */
using UnityEngine;
using System.Collections.Generic;
using Shark;

public class ShouHuangXiSkillTip : ComponentBase
{
    UISprite m_SkillIcon;
    UILabel m_SkillName;
    UIWidget m_AnchorWidget;
    UISprite m_BgIcon;
    UILabel m_SkillDesc;
    UILabel m_LimitLabel;
    UILabel m_CDLab;

    private ShenShouData ShenShouData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ShenShouData;
        }
    }

    /// <summary>
    /// Sets the pivot to the chosen side and shifts each child by half the widget width. It then
    /// plays a 0.25 s scale-up from zero on a custom curve that ignores time scale, adding a
    /// TweenScale if none exists.
    /// </summary>
    private void ScaleEffect(bool bIsRight)
    {
        if (m_AnchorWidget != null)
        {
            if (bIsRight)
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopLeft;

                for (int i = 0; i < m_AnchorWidget.transform.childCount; i++)
                {
                    // For example, a width of 400 puts each child at x = 200; integer division
                    // drops odd halves.
                    m_AnchorWidget.transform.GetChild(i).localPosition = new Vector3(m_AnchorWidget.width / 2, 0,0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopRight;

                for (int i = 0; i < m_AnchorWidget.transform.childCount; i++)
                {
                    m_AnchorWidget.transform.GetChild(i).localPosition = new Vector3(-m_AnchorWidget.width / 2, 0, 0);
                }
           
            }

            TweenScale ts = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (ts == null)
            {
                ts = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
            }
            ts.from = Vector3.zero;
            ts.to = new Vector3(1f, 1f, 1f);
            ts.style = UITweener.Style.Once;
            ts.duration = 0.25f;
            ts.delay = 0f;
            ts.ignoreTimeScale = true;
            ts.animationCurve = new AnimationCurve(new Keyframe[]{
			    new Keyframe(0f, 0.001708984f, 2.513753f, 2.513753f), 
			    new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), 
			    new Keyframe(1f, 1f, 0.09053117f, 0.09053117f)
		    });
        }
    }

    private void InitInspector()
    {
        // m_SkillIcon being set marks the widgets as already resolved, so a repeated call returns
        // early and the close button is not registered twice.
        if (m_SkillIcon != null)
        {
            return;
        }

        AttributeList component = GetAttrList();

        m_SkillIcon = component.m_lstSprite[0];
        m_BgIcon = component.m_lstSprite[1];

        m_AnchorWidget = component.m_lstGameObj[0].GetComponent<UIWidget>();

        List<UILabel> listUILabel = component.m_lstLabel;

        m_SkillName = listUILabel[0];
        m_SkillDesc = listUILabel[1];
        m_LimitLabel = listUILabel[2];
        m_CDLab = listUILabel[3];

        Utils.RegistButtonOnClickEnvent(component.m_lstUIButton[0], OnCloseBtnClick);
    }

    public override void Awake()
    {
        InitInspector();
        HandleOnEnable();
    }
    public override void Update()
    {
        CheckToClose();
    }
    public override void OnDestroy()
    {
        HandleOnDisable();
    }
	
	public void HandleOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, Vector3>(EEventType.Event_ShouHuangXiSkillTip, InitShouHuangXiSkillTip);
    }
    public void HandleOnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, Vector3>(EEventType.Event_ShouHuangXiSkillTip, InitShouHuangXiSkillTip);
    }

	private void InitShouHuangXiSkillTip(int vDataId, Vector3 pos)
    {
        // The tween starts before the table lookups, so a missing row still replays the animation
        // over the previous contents.
        ScaleEffect(false);

        Shark.Tab_ShouHuangXiSkill table_ShouHuangXiSkill =
               Shark.DataInstance<Tab_ShouHuangXiSkill>.Instance.GetDataById(vDataId);
        if (null == table_ShouHuangXiSkill)
        {
            return;
        }
        

        Shark.Tab_PassiveSkillBase table_PassiveSkillBase =
            Shark.DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(table_ShouHuangXiSkill.PassiveSkillId);
        if (null == table_PassiveSkillBase)
        {
            return;
        }

        UIManager.SetSkillIcon(m_SkillIcon,table_PassiveSkillBase.Icon,0);
        m_SkillName.text = table_PassiveSkillBase.Name;
        m_SkillDesc.text = StrDictionary.GetClientDictionaryString(table_PassiveSkillBase.SkillDescId);
        // Negative cooldowns are clamped to 0 before Utils.Second is appended.
        UIManager.SetLabel(m_CDLab, Mathf.Max(0, GetCoolDownTime(table_PassiveSkillBase.CoolDownTime)) + Utils.Second);
        
        string strText = string.Empty;
        // Unlock type decides whether the requirement compares the unlocked count or the level.
        // When the requirement is not yet met, the current value is wrapped in the markup tags
        // shown.
        if (table_ShouHuangXiSkill.UnlockType == (int)EUnLockType.ALreadyActiveSpiritBeast)
        {
            int vCount = ShenShouData.ShouHuangXiUnLockCount;

            if (table_ShouHuangXiSkill.UnlockParam > vCount)
            {
                strText = StrDictionary.GetClientDictionaryString(30070011, "[F93F4C]" + vCount.ToString() + "[-]",
                                                                  table_ShouHuangXiSkill.UnlockParam);
            }
            else
            {
                strText = StrDictionary.GetClientDictionaryString(30070011, vCount,
                                                                  table_ShouHuangXiSkill.UnlockParam);
            }
        }
        else
        {
            int vLevel = ShenShouData.ShouHuangXiLevel;

            if (table_ShouHuangXiSkill.UnlockParam > vLevel)
            {
                strText = StrDictionary.GetClientDictionaryString(30070012,"[F93F4C]" + vLevel.ToString() + "[-]",
                                                                  table_ShouHuangXiSkill.UnlockParam);
            }
            else
            {
                strText = StrDictionary.GetClientDictionaryString(30070012, vLevel,
                                                                  table_ShouHuangXiSkill.UnlockParam);
            }
        }

        m_LimitLabel.text = strText;

        // bIsRight is false here, so only the vertical clamp in UpdateSize applies.
        UpdateSize(pos,false);
    }

	public void UpdateSize(Vector3 pos, bool bIsRight)
	{
		int nBgIconWidth = m_BgIcon.width;

		// Height is 128 plus the description height plus 15, which places the limit label's
		// parent, then 40 more for the background. For example, a 60-high description puts the
		// label at -203 and makes the background 243.
		int nBgIconHeight = 128;
        
		nBgIconHeight += m_SkillDesc.height;

        nBgIconHeight += 15;

        m_LimitLabel.transform.parent.localPosition = new Vector3(0, -nBgIconHeight, 0);		

        nBgIconHeight += 40;

        // The position is moved left by half the background width, using integer division.
        pos.x -= nBgIconWidth / 2;

		m_BgIcon.height = nBgIconHeight;

        // UI限定高度
        UIRoot uiRoot = UIRoot.list[0];
        if (uiRoot == null)
		{
			LogModule.ErrorLog("UIRoot is null !");
        }
        float tHeightRootRest = uiRoot.manualHeight / 2;
		// If the background would reach below the root's bottom edge, pos.y is raised. For
		// example, with manualHeight 720 (half 360), height 243 and pos.y -200: -200 + 360 = 160 <
		// 243, so pos.y becomes -117.
		if (pos.y + tHeightRootRest < m_BgIcon.height)
		{
            pos.y = m_BgIcon.height - tHeightRootRest;
		}

        float tWidthRootRest = uiRoot.manualWidth / 2;

		// Horizontal clamping against the right edge applies only when bIsRight is set.
		if (bIsRight)
		{
			if (pos.x + nBgIconWidth / 2 > tWidthRootRest)
			{
                pos.x = tWidthRootRest - nBgIconWidth / 2;
			}
		}
        this.transform.localPosition = pos;
	}

	private float GetCoolDownTime(int nId)
	{
		float nCoolDownTime = 0f;
        Shark.Tab_CoolDownTime table_CoolDownTime = Shark.DataInstance<Tab_CoolDownTime>.Instance.GetDataById(nId);
		if (null != table_CoolDownTime)
		{
			// Table cooldown is in milliseconds; for example, 1500 becomes 1.5 s. A missing row
			// gives 0.
			nCoolDownTime = table_CoolDownTime.CDTime / 1000.0f;
		}
		return nCoolDownTime;
	}

    public void CheckToClose()
    {
        // Editor and standalone builds use the left mouse button; other platforms use touches.
        if(EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Every collider under the pointer is tested through the UI camera, so a hit on
                // the background keeps the tip open even if something else lies in front of it.
                RaycastHit[] aryRcHits = Physics.RaycastAll(
                    UICamera.mainCamera.ScreenPointToRay(Input.mousePosition));

                bool bClose = true;
                for (int index = 0; index < aryRcHits.Length; ++index)
                {
                    RaycastHit cRcHit = aryRcHits[index];

                    if (cRcHit.collider.gameObject == m_BgIcon.gameObject)
                    {
                        bClose = false;
                        break;
                    }
                }

                if (bClose)
                {
                    OnCloseBtnClick();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool bClose = true;
                for (var touchIndex = 0; touchIndex < Input.touchCount; ++touchIndex)
                {
                    var cTouch = Input.GetTouch(touchIndex);
                    // Any touch that is moving, stationary or ended keeps the tip open for this
                    // frame. Closing can only happen on frames where every touch checked is Began
                    // or Canceled and none of them hits the background.
                    if (cTouch.phase == TouchPhase.Moved || cTouch.phase == TouchPhase.Ended ||
                        cTouch.phase == TouchPhase.Stationary)
                    {
                        bClose = false;
                        break;
                    }
                    
                    RaycastHit[] aryRcHits = Physics.RaycastAll(
                        UICamera.mainCamera.ScreenPointToRay(cTouch.position));

                    for (int index = 0; index < aryRcHits.Length; ++index)
                    {
                        RaycastHit cRcHit = aryRcHits[index];

                        if (cRcHit.collider.gameObject == m_BgIcon.gameObject)
                        {
                            bClose = false;
                            break;
                        }
                    }
                    if (!bClose)
                    {
                        break;
                    }
                }
                
                if (bClose)
                {
                    OnCloseBtnClick();
                }   
            }  
        }
    }

    public void OnCloseBtnClick()
    {
        // Closing goes through UIManager, which calls this same method from both the close button
        // and outside clicks.
        UIManager.CloseUI(UIInfo.ShouHuangXiSkillTip);
    }
}
