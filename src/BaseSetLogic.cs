/*
 * Settings panel component that shows saved player preferences as checkmarks and sliders, and
 * passes user changes on to GameSettingManager and SoundManager. Awake binds the widgets by fixed
 * index from the attribute list and wires their handlers. It then runs each Init method so the
 * panel matches stored state before any input arrives. Music and sound effects each keep two
 * volumes: the live volume, and a "close" volume remembered while muted so that switching back on
 * restores the earlier level. For every option, the checkmark is child 0 of its button object,
 * shown or hidden by SetSelectTrue and SetSelectFalse.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BaseSetLogic : ComponentBase
{
	/// <summary>
	/// Suppresses the slide sound for the first slider change after code sets the value. Each
	/// programmatic assignment clears the flag, and the next change event only re-arms it instead
	/// of playing sound 23030.
	/// </summary>
	private bool m_bSlideBGM = false;
	private bool m_bSlideSFX = false;

	#region 音乐设置
	private GameObject m_Music_Open;		//开
	private UISlider m_BGMMusicVolume;      //背景音乐调节
	private UILabel m_MusicVolNum;          //背景音量值
	#endregion

	#region 音效设置
	private GameObject m_SoundEffect_Open;	//开
	private UISlider m_SFXMusicVolume;      //音效音乐调节
	private UILabel m_MusicEffNum;          //音效值
	#endregion

	#region 组队设置
	private GameObject m_TeamInvite, m_TeamApplicant,m_TeamEnter;//邀请 申请
	#endregion

	#region 摇杆设置
	private GameObject m_JoyStickSet_Show;
	private GameObject m_JoyStickSet_Hide;
	#endregion

	#region 名字设置
	private GameObject m_NameBoard_Self;
	private GameObject m_NameBoard_Team;
	private GameObject m_NameBoard_Monster;
	private GameObject m_NameBoard_Guild;
	private GameObject m_NameBoard_All;
	#endregion

	#region 快捷按钮
	private GameObject m_DefaultBtn;
	#endregion

	/// <summary>
	/// Binds fields by position, so the attribute list must hold at least 16 game objects and 2
	/// labels, or the indexing throws. Index 14 is the flee button, which is wired here but not
	/// kept in a field. Index 15 is the quick team button. Label 0 shows the sound effect value and
	/// label 1 the music value.
	/// </summary>
	void InitInspector()
	{
		AttributeList attrList = GetAttrList();
		List<GameObject> list = attrList.m_lstGameObj;
		
		//音乐设置
		m_Music_Open = list[0];
		m_BGMMusicVolume = list[1].GetComponent<UISlider>();

		//音效设置
		m_SoundEffect_Open = list[2];
		m_SFXMusicVolume = list[3].GetComponent<UISlider>();

		//组队设置
		m_TeamInvite = list[4];
		m_TeamApplicant = list[5];

		//摇杆设置
		m_JoyStickSet_Show = list[6];
		m_JoyStickSet_Hide = list[7];

		//名字设置
		m_NameBoard_Self = list[8];
		m_NameBoard_Team = list[9];
		m_NameBoard_Monster = list[10];
		m_NameBoard_Guild = list[11];
		m_NameBoard_All = list[12];
		
		//快捷按钮
		m_DefaultBtn = list[13];

		//快速组队
		m_TeamEnter = list[15];

		//值绑定
		m_MusicEffNum = attrList.m_lstLabel[0];
		m_MusicVolNum = attrList.m_lstLabel[1];

		m_Music_Open.GetComponent<UIButton>().onClick.Add(new EventDelegate(BGMMusicBtnOnClick));
		m_BGMMusicVolume.GetComponent<UISlider>().onChange.Add(new EventDelegate(OnChaneVolume_BGM));

		m_SoundEffect_Open.GetComponent<UIButton>().onClick.Add(new EventDelegate(EffectMusicBtnOnClick));
		m_SFXMusicVolume.GetComponent<UISlider>().onChange.Add(new EventDelegate(OnChangeVolume_SFX));

		m_TeamInvite.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetTeamInvite));
		m_TeamApplicant.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetTeamApplicant));

		m_JoyStickSet_Show.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetJoyStick_Show));
		m_JoyStickSet_Hide.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetJoyStick_Hide));

		m_DefaultBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(DefalutBtnOnClick));
		list[14].GetComponent<UIButton>().onClick.Add(new EventDelegate(FleeBtnOnClick));
		
		m_TeamEnter.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetTeamEnter));
	}

	/// <summary>
	/// InitInspector must run first because every Init method reads the fields it assigns. OnEnable
	/// is called directly once setup is done.
	/// </summary>
	public override void Awake()
	{
		InitInspector();
		InitMusiceSet();
		InitSoundEffect();
		InitTeamSetting();
		InitJoyStick();
		InitNameBoardSet();
		OnEnable();
	}
	public void InitMusiceSet()
	{
		// Only 0 (off) and 1 (on) are handled; any other stored value leaves the music widgets
		// untouched.
		switch (PlayerPreferenceData.SystemMusic)
		{
			case 0:
				SetSelectFalse(m_Music_Open);
				GameManager.gameManager.GameSettingManager.SetMusic_Close();
				// 背景音量系统选项
				float BgmVolumeClose = PlayerPreferenceData.BGMVolume > 0 ? PlayerPreferenceData.BGMVolume : PlayerPreferenceData.BGMVolumeClose;
				PlayerPreferenceData.BGMVolume = 0;
				m_bSlideBGM = false;
				m_BGMMusicVolume.value = PlayerPreferenceData.BGMVolume;
				PlayerPreferenceData.BGMVolumeClose = BgmVolumeClose;
				break;
			case 1:
				SetSelectTrue(m_Music_Open);
				GameManager.gameManager.GameSettingManager.SetMusic_Open();
				m_bSlideBGM = false;
				m_BGMMusicVolume.value = PlayerPreferenceData.BGMVolume;
				break;
		}
	}
	//背景音乐开关
	public void BGMMusicBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// Acts as a toggle driven by the stored SystemMusic value rather than the checkmark.
		// OnChaneVolume_BGM also calls it to bring the switch in line with the slider.
		switch (PlayerPreferenceData.SystemMusic)	//背景音乐系统选项
		{
			case 0:
				SetMusic_Open();
				break;
			case 1:
				SetMusic_Close();
				break;
			default:
				break;
		}
	}

	//背景音量
	public void OnChaneVolume_BGM()
	{
		// The first change after a programmatic set is silent; later drags play the slide sound.
		if (m_bSlideBGM)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(23030);
		}
		else
		{
			m_bSlideBGM = true;
		}
		// Dragging to 0 switches music off through the toggle, which plays a click. BGMVolumeClose
		// is then zeroed, so a later SetMusic_Open has nothing to restore and falls back to 0.02.
		if (m_BGMMusicVolume.value <= 0)
		{
			if (PlayerPreferenceData.SystemMusic != 0)
			{
				BGMMusicBtnOnClick();
			}
			PlayerPreferenceData.SystemMusic = 0;
			PlayerPreferenceData.BGMVolumeClose = 0;
		}
		else
		{
			// A positive value while music is off goes through the toggle into SetMusic_Open,
			// which may assign the slider again. The following lines therefore read the slider
			// value as it stands after that call.
			if (PlayerPreferenceData.SystemMusic != 1)
			{
				BGMMusicBtnOnClick();
			}
			PlayerPreferenceData.SystemMusic = 1;
			if (!GameManager.gameManager.SoundManager.EnableBGM)
			{
				GameManager.gameManager.SoundManager.EnableBGM = true;
			}
		}
		// The preference is stored before the clamp below, so a tiny value such as 0.005 is saved
		// as 0.005. The slider, however, is moved to 0.018 and the label shows (int)(1.8) = "1%".
		PlayerPreferenceData.BGMVolume = m_BGMMusicVolume.value;
		if (m_BGMMusicVolume.value != 0 && m_BGMMusicVolume.value < 0.01f) m_BGMMusicVolume.value = 0.018f;
		m_MusicVolNum.text = (int)(m_BGMMusicVolume.value * 100) + "%";
		GameManager.gameManager.SoundManager.OnChaneVolume_BGM(m_BGMMusicVolume.value);
	}

	/// <summary>
	/// Restores the remembered volume when one exists. With BGMVolumeClose 0.4, BGMVolume becomes
	/// 0.4 and the label reads "40%". If both are 0, it uses 0.02 ("2%") so that switching on is
	/// never silent.
	/// </summary>
	public void SetMusic_Open()
	{
		SetSelectTrue(m_Music_Open);
		GameManager.gameManager.GameSettingManager.SetMusic_Open();
		if (PlayerPreferenceData.BGMVolumeClose > 0)
		{
			PlayerPreferenceData.BGMVolume = PlayerPreferenceData.BGMVolumeClose;
		}
		if (PlayerPreferenceData.BGMVolume == 0)
		{
			PlayerPreferenceData.BGMVolume = 0.02f;
		}
		m_bSlideBGM = false;
		m_BGMMusicVolume.value = PlayerPreferenceData.BGMVolume;
		if (m_BGMMusicVolume.value != 0 && m_BGMMusicVolume.value < 0.01f) m_BGMMusicVolume.value = 0.018f;
		m_MusicVolNum.text = (int)(m_BGMMusicVolume.value * 100) + "%";
	}
	public void SetMusic_Close()
	{
		SetSelectFalse(m_Music_Open);
		GameManager.gameManager.GameSettingManager.SetMusic_Close();
		// The current volume is read before it is zeroed, so it can be saved as the close volume
		// for the next SetMusic_Open.
		float BgmVolume = PlayerPreferenceData.BGMVolume; 
		PlayerPreferenceData.BGMVolume = 0;
		m_bSlideBGM = false;
		m_BGMMusicVolume.value = PlayerPreferenceData.BGMVolume;
		PlayerPreferenceData.BGMVolumeClose = BgmVolume;
		if (m_BGMMusicVolume.value != 0 && m_BGMMusicVolume.value < 0.01f) m_BGMMusicVolume.value = 0.018f;
		m_MusicVolNum.text = (int)(m_BGMMusicVolume.value * 100) + "%";
	}
	// 音效开关
	public void EffectMusicBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// Same toggle pattern as the music switch: 0 opens, 1 closes, and other values do nothing.
		switch (PlayerPreferenceData.SystemSoundEffect)
		{
			case 0:
				SetSoundEffect_Open();
				break;
			case 1:
				SetSountEffect_Close();
				break;
			default:
				break;
		}

	}
	private void InitSoundEffect()
	{
		switch (PlayerPreferenceData.SystemSoundEffect)
		{
			case 0:
				SetSelectFalse(m_SoundEffect_Open);
				GameManager.gameManager.GameSettingManager.SetSountEffect_Close();
				// Mirrors the music loading: a positive saved SFXVolume becomes the remembered
				// close volume, otherwise the existing one is kept.
				float SfxVolumeClose = PlayerPreferenceData.SFXVolume > 0 ? PlayerPreferenceData.SFXVolume : PlayerPreferenceData.SFXVolumeClose;
				PlayerPreferenceData.SFXVolume = 0;
				m_bSlideSFX = false;
				m_SFXMusicVolume.value = PlayerPreferenceData.SFXVolume;
				PlayerPreferenceData.SFXVolumeClose = SfxVolumeClose;
				break;
			case 1:
				SetSelectTrue(m_SoundEffect_Open);
				GameManager.gameManager.GameSettingManager.SetSoundEffect_Open();
				m_bSlideSFX = false;
				m_SFXMusicVolume.value = PlayerPreferenceData.SFXVolume;
				break;
		}
	}
	//音效音量
	public void OnChangeVolume_SFX()
	{
		// Unlike the music slider, reaching 0 calls SetSountEffect_Close directly, with no click
		// sound. No slide sound plays either, because that check sits only in the positive branch.
		if (m_SFXMusicVolume.value <= 0)
		{
			SetSountEffect_Close();
		}
		else
		{
			// Any positive value marks sound effects as on and shows the checkmark, re-enabling
			// SFX in SoundManager if it was off.
			PlayerPreferenceData.SystemSoundEffect = 1;
			SetSelectTrue(m_SoundEffect_Open);
			if (!GameManager.gameManager.SoundManager.EnableSFX)
			{
				GameManager.gameManager.SoundManager.EnableSFX = true;
			}
			if (m_bSlideSFX)
			{
				GameManager.gameManager.SoundManager.PlaySoundEffect(23030);
			}
			else
			{
				m_bSlideSFX = true;
			}
			// As with music, the preference keeps the unclamped value, and only the slider and
			// label show at least 0.018 / "1%".
			PlayerPreferenceData.SFXVolume = m_SFXMusicVolume.value;
			if (m_SFXMusicVolume.value < 0.01f && m_SFXMusicVolume.value != 0) m_SFXMusicVolume.value = 0.018f;
			m_MusicEffNum.text = (int)(m_SFXMusicVolume.value * 100) + "%";
			GameManager.gameManager.SoundManager.OnChangeVolume_SFX(m_SFXMusicVolume.value);
		}
	}

	/// <summary>
	/// Restores SFXVolumeClose if it is positive, else keeps SFXVolume, with 0.02 as the floor when
	/// both are 0.
	/// </summary>
	public void SetSoundEffect_Open()
	{
		SetSelectTrue(m_SoundEffect_Open);
		GameManager.gameManager.GameSettingManager.SetSoundEffect_Open();
		if (PlayerPreferenceData.SFXVolumeClose > 0)
		{
			PlayerPreferenceData.SFXVolume = PlayerPreferenceData.SFXVolumeClose;
		}
		if (PlayerPreferenceData.SFXVolume == 0)
		{
			PlayerPreferenceData.SFXVolume = 0.02f;
		}
		m_bSlideSFX = false;
		m_SFXMusicVolume.value = PlayerPreferenceData.SFXVolume;
		if (m_SFXMusicVolume.value < 0.01f && m_SFXMusicVolume.value != 0) m_SFXMusicVolume.value = 0.018f;
		m_MusicEffNum.text = (int)(m_SFXMusicVolume.value * 100) + "%";
	}
	public void SetSountEffect_Close()
	{
		SetSelectFalse(m_SoundEffect_Open);
		GameManager.gameManager.GameSettingManager.SetSountEffect_Close();
		// Captures the live volume before zeroing so that reopening can restore it.
		float SFXVolume = PlayerPreferenceData.SFXVolume;
		PlayerPreferenceData.SFXVolume = 0;
		m_bSlideSFX = false;
		m_SFXMusicVolume.value = PlayerPreferenceData.SFXVolume;
		PlayerPreferenceData.SFXVolumeClose = SFXVolume;
		if (m_SFXMusicVolume.value < 0.01f && m_SFXMusicVolume.value != 0) m_SFXMusicVolume.value = 0.018f;
		m_MusicEffNum.text = (int)(m_SFXMusicVolume.value * 100) + "%";
	}
	/// <summary>
	/// Each of the three auto-accept flags sets its checkmark and pushes the same value to
	/// GameSettingManager.
	/// </summary>
	private void InitTeamSetting()
	{
		bool bInvite = PlayerPreferenceData.AutoAcceptTeamInvite;
		if (bInvite)
		{
			SetSelectTrue(m_TeamInvite);
			GameManager.gameManager.GameSettingManager.SetTeamInvite(true);
		}
		else
		{
			SetSelectFalse(m_TeamInvite);
			GameManager.gameManager.GameSettingManager.SetTeamInvite(false);
		}
		bool bApplicant = PlayerPreferenceData.AutoAcceptTeamApplicant;
		if (bApplicant)
		{
			SetSelectTrue(m_TeamApplicant);
			GameManager.gameManager.GameSettingManager.SetTeamApplicant(true);
		}
		else
		{
			SetSelectFalse(m_TeamApplicant);
			GameManager.gameManager.GameSettingManager.SetTeamApplicant(false);
		}
		
		bool bTeamEnter = PlayerPreferenceData.AutoAcceptTeamEnter;
		if (bTeamEnter)
		{
			SetSelectTrue(m_TeamEnter);
			GameManager.gameManager.GameSettingManager.SetTeamEnter(true);
		}
		else
		{
			SetSelectFalse(m_TeamEnter);
			GameManager.gameManager.GameSettingManager.SetTeamEnter(false);
		}
	}
	/// <summary>
	/// Flips based on the stored AutoAcceptTeamInvite preference rather than the checkmark's
	/// visibility.
	/// </summary>
	public void SetTeamInvite()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (PlayerPreferenceData.AutoAcceptTeamInvite)
		{
			SetSelectFalse(m_TeamInvite);
			GameManager.gameManager.GameSettingManager.SetTeamInvite(false);
		}
		else
		{
			SetSelectTrue(m_TeamInvite);
			GameManager.gameManager.GameSettingManager.SetTeamInvite(true);
		}
	}
	public void SetTeamApplicant()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (PlayerPreferenceData.AutoAcceptTeamApplicant)
		{
			SetSelectFalse(m_TeamApplicant);
			GameManager.gameManager.GameSettingManager.SetTeamApplicant(false);
		}
		else
		{
			SetSelectTrue(m_TeamApplicant);
			GameManager.gameManager.GameSettingManager.SetTeamApplicant(true);
		}
	}

	private void SetTeamEnter()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		if (PlayerPreferenceData.AutoAcceptTeamEnter)
		{
			SetSelectFalse(m_TeamEnter);
			GameManager.gameManager.GameSettingManager.SetTeamEnter(false);
		}
		else
		{
			SetSelectTrue(m_TeamEnter);
			GameManager.gameManager.GameSettingManager.SetTeamEnter(true);
		}
	}
	/// <summary>
	/// Turns all three team auto-accept options off. Used by the default-settings button.
	/// </summary>
	private void ResetTeamShip()
	{
			SetSelectFalse(m_TeamInvite);
			GameManager.gameManager.GameSettingManager.SetTeamInvite(false);
		
			SetSelectFalse(m_TeamApplicant);
			GameManager.gameManager.GameSettingManager.SetTeamApplicant(false);
		
			SetSelectFalse(m_TeamEnter);
			GameManager.gameManager.GameSettingManager.SetTeamEnter(false);
	}
	private void InitJoyStick()
	{
		// 0 hides the joystick and 1 shows it. Other values leave both checkmarks as they are.
		switch (PlayerPreferenceData.JoyStickSet)
		{
			case 0:
				SetSelectTrue(m_JoyStickSet_Hide);
				SetSelectFalse(m_JoyStickSet_Show);
				GameManager.gameManager.GameSettingManager.SetJoyStick_Hide();
				break;
			case 1:
				SetSelectTrue(m_JoyStickSet_Show);
				SetSelectFalse(m_JoyStickSet_Hide);
				GameManager.gameManager.GameSettingManager.SetJoyStick_Show();
				break;
		}
	}
	public void SetJoyStick_Show()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		SetSelectTrue(m_JoyStickSet_Show);
		SetSelectFalse(m_JoyStickSet_Hide);
		GameManager.gameManager.GameSettingManager.SetJoyStick_Show();
	}
	public void SetJoyStick_Hide()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		SetSelectTrue(m_JoyStickSet_Hide);
		SetSelectFalse(m_JoyStickSet_Show);
		GameManager.gameManager.GameSettingManager.SetJoyStick_Hide();
	}
	/// <summary>
	/// Flags 0 to 4 of NameBoardSet map, in order, to self, team, monster, guild and "all". Each
	/// flag only sets its checkmark, with no call to GameSettingManager.
	/// </summary>
	private void InitNameBoardSet()
	{
		int iNameSet = PlayerPreferenceData.NameBoardSet;
		if (BitOperator.GetBitFlag(iNameSet, 0))
		{
			SetSelectTrue(m_NameBoard_Self);
		}
		else
		{
			SetSelectFalse(m_NameBoard_Self);
		}
		if (BitOperator.GetBitFlag(iNameSet, 1))
		{
			SetSelectTrue(m_NameBoard_Team);
		}
		else
		{
			SetSelectFalse(m_NameBoard_Team);
		}
		if (BitOperator.GetBitFlag(iNameSet, 2))
		{
			SetSelectTrue(m_NameBoard_Monster);
		}
		else
		{
			SetSelectFalse(m_NameBoard_Monster);
		}
		if (BitOperator.GetBitFlag(iNameSet, 3))
		{
			SetSelectTrue(m_NameBoard_Guild);
		}
		else
		{
			SetSelectFalse(m_NameBoard_Guild);
		}
		if (BitOperator.GetBitFlag(iNameSet, 4))
		{
			SetSelectTrue(m_NameBoard_All);
		}
		else
		{
			SetSelectFalse(m_NameBoard_All);
		}
	}

	//名字类型全部勾选时，同步勾选全部
	private void CheckNameBoard()
	{
		// Stops at the first of flags 0 to 3 that is unset, clearing the "all" checkmark and flag
		// 4. Flag 4 is set only when all four type flags pass, which is the only way isCheck can
		// still be true at the end.
		bool isCheck = false;
		int iNameSet = PlayerPreferenceData.NameBoardSet;
		if (BitOperator.GetBitFlag(iNameSet, 0))
		{
			isCheck = true;
		}
		else
		{
			isCheck = false;
			SetSelectFalse(m_NameBoard_All);
			GameManager.gameManager.GameSettingManager.SetNameBoardSet(4, false);
			return;
		}
		
		if (BitOperator.GetBitFlag(iNameSet, 1))
		{
			isCheck = true;
		}
		else
		{
			isCheck = false;
			SetSelectFalse(m_NameBoard_All);
			GameManager.gameManager.GameSettingManager.SetNameBoardSet(4, false);
			return;
		}

		if (BitOperator.GetBitFlag(iNameSet, 2))
		{
			isCheck = true;
		}
		else
		{
			isCheck = false;
			SetSelectFalse(m_NameBoard_All);
			GameManager.gameManager.GameSettingManager.SetNameBoardSet(4, false);
			return;
		}

		if (BitOperator.GetBitFlag(iNameSet, 3))
		{
			isCheck = true;
		}
		else
		{
			isCheck = false;
			SetSelectFalse(m_NameBoard_All);
			GameManager.gameManager.GameSettingManager.SetNameBoardSet(4, false);
			return;
		}

		if (isCheck)
		{
			SetSelectTrue(m_NameBoard_All);
			GameManager.gameManager.GameSettingManager.SetNameBoardSet(4, true);
		}
	}

	/// <summary>
	/// Hides child 0, the checkmark, so vObj must have at least one child. The activeSelf check
	/// skips redundant SetActive calls.
	/// </summary>
	private void SetSelectFalse(GameObject vObj)
	{
		GameObject obj = vObj.transform.GetChild(0).gameObject;
		if (obj.activeSelf)
		{
			obj.SetActive(false);
		}
	}
	private void SetSelectTrue(GameObject vObj)
	{
		GameObject obj = vObj.transform.GetChild(0).gameObject;
		if (!obj.activeSelf)
		{
			obj.SetActive(true);
		}
	}

	public void FleeBtnOnClick()
	{
		// While the main player is in a team, only tip 60007 is shown. Otherwise a confirmation
		// box opens, and ConfigTransform runs only if it is confirmed.
		if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeamShip())
		{
			MessageTipManager.ShowTips(60007);
		}
		else
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
			MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(60006), StrDictionary.GetClientDictionaryString(1662261), ConfigTransform, null);
		}

	}

	void ConfigTransform()
	{
		// Sends the flee request with no fields set, so the message carries only its type.
		Shark.CG_FleeBugPostition sendMsg = new global::Shark.CG_FleeBugPostition();
		Shark.NetworkSystem.Instance.SendMessage(sendMsg);
	}

	/// <summary>
	/// Restores the defaults covered here: music and effects on at their remembered volumes, all
	/// team auto-accept off, and the joystick shown. Name board flags are not touched.
	/// SetJoyStick_Show plays the click sound a second time.
	/// </summary>
	public void DefalutBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		SetMusic_Open();
		SetSoundEffect_Open();
		ResetTeamShip();
		SetJoyStick_Show();
	}
}
