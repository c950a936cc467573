/*
 * Runs the prison scene panel, showing the current scene's name and a fixed text. While the
 * player's PK value is nonzero, it hides the exit button and counts down to LastReducePkValueTime.
 * When the PK value is zero, the countdown is hidden and the exit button, wired in Awake, requests
 * a transfer to scene 10.
 */
using System;
using System.Text;

using Common;

/// <summary>
/// 监狱场景 
/// </summary>
public class PrisonSceneStageLogic : ComponentBase
{
	UnityEngine.GameObject			m_ExitBtn;
	UnityEngine.GameObject			m_CoutDownPanel;
	UnityEngine.GameObject			m_CountDown;
	UILabel							m_CountDownLabel;
	UILabel							m_PrisonName;
	UILabel							m_DicInfo;
	
	public override void Awake()
	{
		// The exit button and the countdown text are found by path under Sprite; the labels come
		// from the attribute list by index.
		m_ExitBtn				= this.transform.Find("Sprite/Sprite").gameObject;
		m_CoutDownPanel			= this.transform.Find("Sprite/Label").gameObject;
		m_CountDown				= this.transform.Find("Sprite").gameObject;

        AttributeList t_AttrList = this.GetAttrList(); 
        
		m_CountDownLabel		= t_AttrList.m_lstLabel[0];
		m_PrisonName			= t_AttrList.m_lstLabel[1];
        m_DicInfo				= t_AttrList.m_lstLabel[2];
		
		t_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(this.ExitBtnOnClick));
        
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }
    /// <summary>
    /// Seconds component last written to the countdown label, so the text is rebuilt only when that
    /// component changes.
    /// </summary>
    int nTime1 = -1;
    public override void OnEnable()
	{
		InitName();
	}
	public void OnShow()
	{
		// Skipped until IsInited reports true.
		if (IsInited)
		{
			InitName();
		}
	}
	public void InitName()
	{
		PlayerData playerData = GameManager.gameManager.PlayerDataPool;
		int sceneId = playerData.CurSceneClassId;

		Shark.Tab_SceneClass curScene = Shark.DataInstance<Shark.Tab_SceneClass>.Instance.GetDataById(sceneId);
		if (curScene != null)
		{
			m_PrisonName.text = curScene.Name;
		}
		m_DicInfo.text = StrDictionary.GetClientDictionaryString_WithNameSex(1410003);
	}
	//退出监狱
	public void ExitBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		Shark.CG_WorldTrans trans = new Shark.CG_WorldTrans();

		trans.SceneId = 10;
		ObjManager.Instance.MainPlayer.ChangeScene(trans);
	}
	public override void Update()
	{
		PlayerData playerData	= GameManager.gameManager.PlayerDataPool;
		int pkValue				= playerData.PkValue;
		long reduceTime			= playerData.LastReducePkValueTime;
		if (pkValue == 0)
		{
            m_ExitBtn.SetActive(true);
			m_CountDownLabel.gameObject.SetActive(false);
			m_CoutDownPanel.gameObject.SetActive(false);
		}
		else
		{
            // LastReducePkValueTime is read as DateTime ticks and compared with server time; once
            // it is in the past, the label keeps its last text.
            DateTime reducePkTime = new DateTime(reduceTime);
			DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
			if (reducePkTime > curDateTime)
			{
				TimeSpan leaveTime = reducePkTime - curDateTime;
                // The label shows the Hours, Minutes and Seconds components, so 1 h 2 min 5 s
                // gives 1, Utils.Hour, 2, Utils.Minute, 5, Utils.Second; whole days are not shown.
                if (nTime1 != leaveTime.Seconds)
                {
                    nTime1 = leaveTime.Seconds;
                    StringBuilder vStrBuilder = MyStrBuilder.Get();
                    vStrBuilder.Append(leaveTime.Hours);
                    vStrBuilder.Append(Utils.Hour);
                    vStrBuilder.Append(leaveTime.Minutes);
                    vStrBuilder.Append(Utils.Minute);
                    vStrBuilder.Append(leaveTime.Seconds);
                    vStrBuilder.Append(Utils.Second);
                    string t_countDown = vStrBuilder.ToString();
                    MyStrBuilder.Recycle(vStrBuilder);
                    m_CountDownLabel.text = t_countDown;
                }
            }
            
            m_ExitBtn.SetActive(false);

            m_CoutDownPanel.gameObject.SetActive(true);
            m_CountDownLabel.gameObject.SetActive(true);
        }	
	}
}
