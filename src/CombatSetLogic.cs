/*
 * Drives a combat and auto-play settings panel. During Awake, InitInspector binds widgets by their
 * fixed positions in the attribute lists, and each Init method then reads stored preferences,
 * GameManager flags and player data to set marks, switches, the HP slider and skill icons. Click
 * handlers read the current value and flip it through GameSettingManager or PlayerPreferenceData.
 * Most of them also update their own widget. The GuaJi pick-up buttons and switches are the
 * exception: they only change the setting, and UpdateGuaJiSet redraws them when
 * Event_UpdateGuaJiSet arrives. OnEnable subscribes to that event and to Event_UpdateOCTime, and
 * OnDisable unsubscribes from both.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Common;
using Shark;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using UnityEngine.Video;

public class CombatSetLogic : ComponentBase
{


    /// <summary>
    /// Skill ids the player shows per slot. For each of the first six MenPaiSkills entries, this
    /// holds every ShenTong id in the same hundred-group, or the MenPai id itself when none
    /// matches. It is filled in InitSkillIcon and only ever appended to.
    /// </summary>
    protected List<int> m_OwnUsedSkills = new List<int>();
    private UILabel m_HpPercent;
    private UISlider m_HpSlider;
    /// <summary>
    /// True from InitHpUsed until the next slider onChange. This lets the change caused by setting
    /// the slider's value at init go through without playing the click sound.
    /// </summary>
    private bool m_bInitSlider;

    private GameObject m_CombatArea_Hight;
    private GameObject m_CombatArea_Middle;
    private GameObject m_CombatArea_Low;

    private GameObject m_CombatSkill_1; // 技能1交替
    private GameObject m_CombatSkill_2; // 技能2交替
    private GameObject m_CombatSkill_3; // 技能3交替
    private GameObject m_CombatSkill_4; // 技能4交替
    private GameObject m_CombatSkill_5; // 技能5交替
    private GameObject m_CombatSkill_6; // 技能6交替
    private GameObject m_CombatSkill_7;

    /// <summary>
    /// Skill slot roots that CheckSkill shows or hides. Each one has a child named SkillIcon, which
    /// SetSkillIcon paints.
    /// </summary>
    private GameObject m_Skill_1;
    private GameObject m_Skill_2;
    private GameObject m_Skill_3;
    private GameObject m_Skill_4;
    private GameObject m_Skill_5;
    private GameObject m_Skill_6;
    private GameObject m_Skill_7;

    private GameObject m_AutoDropItemSwitch;

    /// <summary>
    /// Switch objects. Children 0 and 1 both carry a click handler, and children named Open and
    /// Close are toggled as opposites by UpdateSwitchItem.
    /// </summary>
    private GameObject m_AutoSaleSwitch;

    private GameObject m_AutoReliveSwitch;

    private GameObject m_AutoTunShiSwitch;

    private GameObject m_AutoCombatAFKSwitch;

    private GameObject m_AutoBuySwitch;

    /// <summary>
    /// Pick-up filter buttons. Child 0 of each is the mark that UpdateDropBtn shows or hides.
    /// </summary>
    private GameObject m_WhileBtn;
    private GameObject m_BlueBtn;
    private GameObject m_DiamondBtn;
    private GameObject m_YaoBtn;
    private GameObject m_OtherBtn;

    private UILabel m_TimeLabel;

    private UISprite m_AddTimeBtn;
    private GameObject m_ShakeCameraBtn;
    private GameObject m_BigSkillCamAnimBtn;

    /// <summary>
    /// Per-role packed decimal value read in InitSkillIcon. GetByteOfSkillSymbol reads single
    /// digits from it; for example, 4213 gives 3 for i=0 and 1 for i=1.
    /// </summary>
    private int SkillUsedSymbolNum;

	/// <summary>
	/// Shortcut to the pool's war pet data, looked up again on every access.
	/// </summary>
	private WarPetData WarPetData { get { return GameManager.gameManager.PlayerDataPool.WarPetData; } }

    /// <summary>
    /// Binds every widget field by its index in the attribute GameObject list and attaches click
    /// handlers. The list order is therefore a contract: moving an entry would bind the wrong
    /// widget. The seven skill toggle handlers are attached through m_lstUIButton indices 0 to 6
    /// instead of the GameObject list.
    /// </summary>
    void InitInspector()
    {
        var cs = GetAttrList();
        var list = cs.m_lstGameObj;

        m_HpPercent = list[0].GetComponent<UILabel>();
        m_HpSlider = list[1].GetComponent<UISlider>();
        m_CombatArea_Hight = list[2];
        m_CombatArea_Middle = list[3];
        m_CombatArea_Low = list[4];
        m_CombatSkill_1 = list[5];
        m_CombatSkill_2 = list[6];
        m_CombatSkill_3 = list[7];
        m_CombatSkill_4 = list[8];
        m_CombatSkill_5 = list[9];

        m_Skill_1 = list[10];
        m_Skill_2 = list[11];
        m_Skill_3 = list[12];
        m_Skill_4 = list[13];
        m_Skill_5 = list[14];
        m_AutoSaleSwitch = list[16];
        m_AutoReliveSwitch = list[17];
        m_AutoTunShiSwitch = list[18];
        m_AutoCombatAFKSwitch = list[19];
        m_WhileBtn = list[20];
        m_BlueBtn = list[21];
        m_DiamondBtn = list[22];
        m_YaoBtn = list[23];
        m_OtherBtn = list[24];
        m_TimeLabel = list[25].GetComponent<UILabel>();
        m_AddTimeBtn = list[26].GetComponent<UISprite>();
        m_ShakeCameraBtn = list[27];
        m_CombatSkill_6 = list[28];
        m_Skill_6 = list[29];
        m_AutoBuySwitch = list[30];
        m_BigSkillCamAnimBtn = list[31];
        m_Skill_7 = list[32];
        m_CombatSkill_7 = list[33];

        // Slot 7 starts hidden unless function bit 554 is set, but the war pet check below can
        // still show it. CheckSkill runs later in Awake and recomputes slot 7's visibility from
        // both the bit and the pet.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 554))
        {
            m_Skill_7.SetActive(false);
        }

        // Only a shown war pet with an id above zero that has an active skill makes slot 7 visible
        // here and paints its icon.
        long activeWarPetId = ObjManager.Instance.MainPlayer.ShowWarPetId;
        if (activeWarPetId > 0)
        {
            if (WarPetData.IsHaveActiveSkill())
            {
                m_Skill_7.SetActive(true);
                InitWarPetSkillIcon();
            }
        }

        // Both assigning the slider value in InitHpUsed and the player dragging it route through
        // SetHpCurPercent.
        m_HpSlider.onChange.Add(new EventDelegate(SetHpCurPercent));
        m_CombatArea_Hight.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetCombatArea_Hight));
        m_CombatArea_Middle.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetCombatArea_Middle));
        m_CombatArea_Low.GetComponent<UIButton>().onClick.Add(new EventDelegate(SetCombatArea_Low));

        // Every switch gets the same handler on children 0 and 1, so clicking either side flips
        // the same setting.
        m_AutoSaleSwitch.transform.GetChild(0).GetComponent<UIButton>().onClick.Add(new EventDelegate(AutoSaleBtnOnClick));
        m_AutoSaleSwitch.transform.GetChild(1).GetComponent<UIButton>().onClick.Add(new EventDelegate(AutoSaleBtnOnClick));

        m_AutoReliveSwitch.transform.GetChild(0).GetComponent<UIButton>().onClick.Add(new EventDelegate(ReliveBtnOnClick));
        m_AutoReliveSwitch.transform.GetChild(1).GetComponent<UIButton>().onClick.Add(new EventDelegate(ReliveBtnOnClick));

        m_AutoTunShiSwitch.transform.GetChild(0).GetComponent<UIButton>().onClick.Add(new EventDelegate(TunSHiBtnOnClick));
        m_AutoTunShiSwitch.transform.GetChild(1).GetComponent<UIButton>().onClick.Add(new EventDelegate(TunSHiBtnOnClick));

        m_AutoCombatAFKSwitch.transform.GetChild(0).GetComponent<UIButton>().onClick.Add(new EventDelegate(AutoCombatAFKBtnOnClick));
        m_AutoCombatAFKSwitch.transform.GetChild(1).GetComponent<UIButton>().onClick.Add(new EventDelegate(AutoCombatAFKBtnOnClick));

        m_AutoBuySwitch.transform.GetChild(0).GetComponent<UIButton>().onClick.Add(new EventDelegate(AutoBuyBtnOnClick));
        m_AutoBuySwitch.transform.GetChild(1).GetComponent<UIButton>().onClick.Add(new EventDelegate(AutoBuyBtnOnClick));

        m_AddTimeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(AddTimeBtnOnClick));
        m_ShakeCameraBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(ShakeCameraBtnOnClick));

        m_BigSkillCamAnimBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(BigSkillCamAnimBtnOnClick));

        // Button i of m_lstUIButton toggles skill bit i+1, so button 0 drives bit 1 and
        // m_CombatSkill_1.
        cs.m_lstUIButton[0].onClick.Add(new EventDelegate(SetCombatSkill_1));
        cs.m_lstUIButton[1].onClick.Add(new EventDelegate(SetCombatSkill_2));
        cs.m_lstUIButton[2].onClick.Add(new EventDelegate(SetCombatSkill_3));
        cs.m_lstUIButton[3].onClick.Add(new EventDelegate(SetCombatSkill_4));
        cs.m_lstUIButton[4].onClick.Add(new EventDelegate(SetCombatSkill_5));
        cs.m_lstUIButton[5].onClick.Add(new EventDelegate(SetCombatSkill_6));
        cs.m_lstUIButton[6].onClick.Add(new EventDelegate(SetCombatSkill_7));
    }

    /// <summary>
    /// The order matters here. InitInspector must run first because every later step reads the
    /// fields it fills. InitHpUsed sets m_bInitSlider before the slider change it triggers. Calling
    /// OnEnable at the end registers the event handlers and draws the time label.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        InitHpUsed();
        InitCombatArea();
        InitSkillIcon();
        InitAutoCombat();
        CheckSkill(); // 检测技能显示

        InitAutoDropItem();
        InitAutoBuy(); //自动购买开关
        InitAutoSale(); // 自动出售
        InitAutoTunShi(); // 典吞噬药水
        InitAutoRelive(); // 自动复活
        InitShakeCamera();
        InitBigSkillCamAnim();

        InitAutoCombatWhenAFK();
        OnEnable();

        
    }

    /// <summary>
    /// Subscribes to GuaJi setting changes, which redraw the pick-up marks and switches, and to
    /// time updates, which redraw the label. It then draws the time label at once so it is current
    /// whenever the panel is enabled.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdateGuaJiSet, UpdateGuaJiSet);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOCTime, InitGuaJiTime);

        InitGuaJiTime();
    }

    /// <summary>
    /// Removes the same two handlers, so a disabled panel receives no redraw events. OnDestroy
    /// reuses this method.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_UpdateGuaJiSet, UpdateGuaJiSet);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOCTime, InitGuaJiTime);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    #region 大技能特效
    void InitBigSkillCamAnim()
    {
        // Any positive stored value shows the mark; zero or a negative value hides it.
        int state = PlayerPreferenceData.BigSkillCamAnim;
        if (state > 0)
        {
            SetSelectTrue(m_BigSkillCamAnimBtn);
        }
        else
        {
            SetSelectFalse(m_BigSkillCamAnimBtn);
        }
    }

    /// <summary>
    /// Flips the stored value between 0 and 1 and moves the mark to match. Any positive value
    /// counts as on, so a stored 2 becomes 0 on the next click.
    /// </summary>
    public void BigSkillCamAnimBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int state = PlayerPreferenceData.BigSkillCamAnim;
        if (state > 0)
        {
            PlayerPreferenceData.BigSkillCamAnim = 0;
            SetSelectFalse(m_BigSkillCamAnimBtn);
        }
        else
        {
            PlayerPreferenceData.BigSkillCamAnim = 1;
            SetSelectTrue(m_BigSkillCamAnimBtn);
        }
    }
    #endregion

    /// <summary>
    /// 战斗抖动屏幕
    /// </summary>
    #region 战斗抖动屏幕
    void InitShakeCamera()
    {
        // Uses the same positive-means-on rule as the big skill effect toggle, but on
        // CombatShakeCamera.
        int state = PlayerPreferenceData.CombatShakeCamera;
        if (state > 0)
        {
            SetSelectTrue(m_ShakeCameraBtn);
        }
        else
        {
            SetSelectFalse(m_ShakeCameraBtn);
        }
    }

    /// <summary>
    /// Works like BigSkillCamAnimBtnOnClick, storing 0 or 1 in CombatShakeCamera and updating the
    /// mark.
    /// </summary>
    public void ShakeCameraBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int state = PlayerPreferenceData.CombatShakeCamera;
        if (state > 0)
        {
            PlayerPreferenceData.CombatShakeCamera = 0;
            SetSelectFalse(m_ShakeCameraBtn);
        }
        else
        {
            PlayerPreferenceData.CombatShakeCamera = 1;
            SetSelectTrue(m_ShakeCameraBtn);
        }
    }

    #endregion
    /// <summary>
    /// 药水使用比例
    /// </summary>
    #region 药水使用比例
    void InitHpUsed()
    {
        // Shows the stored percent and moves the slider to it; for example, 30 gives the label 30%
        // and the value 0.3. The flag is raised first so that the resulting onChange stays silent.
        int nHupUsed = PlayerPreferenceData.AutoCombatHpUseDrug;
        m_bInitSlider = true;
        m_HpPercent.text = nHupUsed + "%";
        // Multiplying by 1.0f forces float division; the integer expression 30/100 would give 0.
        m_HpSlider.value = 1.0f * nHupUsed / 100;
    }

    /// <summary>
    /// Turns the slider value into a whole percent, clamps it to 1..99 and saves it with
    /// SetHupUsedPercent. For example, 0.004 rounds to 0 and becomes 1, and 1.0 gives 100, which
    /// becomes 99. The first call after InitHpUsed clears m_bInitSlider instead of playing the
    /// sound.
    /// </summary>
    public void SetHpCurPercent()
    {
        if (m_HpSlider != null)
        {
            if (!m_bInitSlider)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(23030);
            }
            else
            {
                m_bInitSlider = false;
            }
            int nValue = Mathf.RoundToInt(m_HpSlider.value * 100);
            if (nValue < 1)
            {
                nValue = 1;
            }
            if (nValue > 99)
            {
                nValue = 99;
            }

            m_HpPercent.text = nValue + "%";
            GameManager.gameManager.GameSettingManager.SetHupUsedPercent(nValue);
        }
    }

    #endregion
    /// <summary>
    /// 自动战斗范围
    /// </summary>
    #region 自动战斗范围
    void InitCombatArea()
    {
        // Only 10, 15 and 20 are matched. Any other stored range leaves all three buttons as they
        // are and calls no setter. Each matched case also calls the GameSettingManager setter for
        // that range.
        int vRange = PlayerPreferenceData.AutoCombatRange;
        switch (vRange)
        {
            case 10:
                SetSelectTrue(m_CombatArea_Low);
                SetSelectFalse(m_CombatArea_Middle);
                SetSelectFalse(m_CombatArea_Hight);
                GameManager.gameManager.GameSettingManager.SetCombatArea_Low();
                break;
            case 15:
                SetSelectTrue(m_CombatArea_Middle);
                SetSelectFalse(m_CombatArea_Low);
                SetSelectFalse(m_CombatArea_Hight);
                GameManager.gameManager.GameSettingManager.SetCombatArea_Middle();
                break;
            case 20:
                SetSelectTrue(m_CombatArea_Hight);
                SetSelectFalse(m_CombatArea_Middle);
                SetSelectFalse(m_CombatArea_Low);
                GameManager.gameManager.GameSettingManager.SetCombatArea_Hight();
                break;

        }

    }

    /// <summary>
    /// Each of the three area handlers marks its own button, clears the other two and calls the
    /// matching setter. After any click, exactly one area button shows its mark.
    /// </summary>
    public void SetCombatArea_Hight()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        SetSelectTrue(m_CombatArea_Hight);
        SetSelectFalse(m_CombatArea_Middle);
        SetSelectFalse(m_CombatArea_Low);
        GameManager.gameManager.GameSettingManager.SetCombatArea_Hight();
    }

    public void SetCombatArea_Middle()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        SetSelectTrue(m_CombatArea_Middle);
        SetSelectFalse(m_CombatArea_Low);
        SetSelectFalse(m_CombatArea_Hight);
        GameManager.gameManager.GameSettingManager.SetCombatArea_Middle();
    }

    public void SetCombatArea_Low()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        SetSelectTrue(m_CombatArea_Low);
        SetSelectFalse(m_CombatArea_Middle);
        SetSelectFalse(m_CombatArea_Hight);
        GameManager.gameManager.GameSettingManager.SetCombatArea_Low();
    }

    #endregion
    /// <summary>
    /// 自动战斗技能使用
    /// </summary>
    #region 自动战斗技能使用
    void InitAutoCombat()
    {
        // Bit n of AutoCombatSkillUseDrug, for n from 1 to 7, drives the mark of toggle n. The bit
        // is read through BitOperator.GetBitFlag, the same call the click handlers use.
        int nRange = PlayerPreferenceData.AutoCombatSkillUseDrug;
        if (BitOperator.GetBitFlag(nRange, 1))
        {
            SetSelectTrue(m_CombatSkill_1);
        }
        else
        {
            SetSelectFalse(m_CombatSkill_1);
        }

        if (BitOperator.GetBitFlag(nRange, 2))
        {
            SetSelectTrue(m_CombatSkill_2);
        }
        else
        {
            SetSelectFalse(m_CombatSkill_2);
        }

        if (BitOperator.GetBitFlag(nRange, 3))
        {
            SetSelectTrue(m_CombatSkill_3);
        }
        else
        {
            SetSelectFalse(m_CombatSkill_3);
        }

        if (BitOperator.GetBitFlag(nRange, 4))
        {
            SetSelectTrue(m_CombatSkill_4);
        }
        else
        {
            SetSelectFalse(m_CombatSkill_4);
        }

        if (BitOperator.GetBitFlag(nRange, 5))
        {
            SetSelectTrue(m_CombatSkill_5);
        }
        else
        {
            SetSelectFalse(m_CombatSkill_5);
        }

        if (BitOperator.GetBitFlag(nRange, 6))
        {
            SetSelectTrue(m_CombatSkill_6);
        }
        else
        {
            SetSelectFalse(m_CombatSkill_6);
        }

        if (BitOperator.GetBitFlag(nRange, 7))
        {
            SetSelectTrue(m_CombatSkill_7);
        }
        else
        {
            SetSelectFalse(m_CombatSkill_7);
        }
    }
    /// <summary>
    /// Reads bit 1 from the stored mask and flips it. The mark changes here straight away, and
    /// SetAutoCombatSet stores the new state. Both follow the bit read here, not the widget.
    /// SetCombatSkill_2 to SetCombatSkill_7 repeat this with bits 2 to 7.
    /// </summary>
    public void SetCombatSkill_1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int nRange = PlayerPreferenceData.AutoCombatSkillUseDrug;
        if (BitOperator.GetBitFlag(nRange, 1))
        {
            SetSelectFalse(m_CombatSkill_1);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(1, false);
        }
        else
        {
            SetSelectTrue(m_CombatSkill_1);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(1, true);
        }
    }
    public void SetCombatSkill_2()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int nRange = PlayerPreferenceData.AutoCombatSkillUseDrug;
        if (BitOperator.GetBitFlag(nRange, 2))
        {
            SetSelectFalse(m_CombatSkill_2);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(2, false);
        }
        else
        {
            SetSelectTrue(m_CombatSkill_2);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(2, true);
        }
    }
    public void SetCombatSkill_3()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int nRange = PlayerPreferenceData.AutoCombatSkillUseDrug;
        if (BitOperator.GetBitFlag(nRange, 3))
        {
            SetSelectFalse(m_CombatSkill_3);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(3, false);
        }
        else
        {
            SetSelectTrue(m_CombatSkill_3);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(3, true);
        }
    }
    public void SetCombatSkill_4()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int nRange = PlayerPreferenceData.AutoCombatSkillUseDrug;
        if (BitOperator.GetBitFlag(nRange, 4))
        {
            SetSelectFalse(m_CombatSkill_4);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(4, false);
        }
        else
        {
            SetSelectTrue(m_CombatSkill_4);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(4, true);
        }
    }
    public void SetCombatSkill_5()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int nRange = PlayerPreferenceData.AutoCombatSkillUseDrug;
        if (BitOperator.GetBitFlag(nRange, 5))
        {
            SetSelectFalse(m_CombatSkill_5);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(5, false);
        }
        else
        {
            SetSelectTrue(m_CombatSkill_5);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(5, true);
        }
    }

    /// <summary>
    /// Bit 6 belongs to the star soul slot toggle, whose slot visibility comes from
    /// CheckStarSoulSkill.
    /// </summary>
    public void SetCombatSkill_6()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int nRange = PlayerPreferenceData.AutoCombatSkillUseDrug;
        if (BitOperator.GetBitFlag(nRange, 6))
        {
            SetSelectFalse(m_CombatSkill_6);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(6, false);
        }
        else
        {
            SetSelectTrue(m_CombatSkill_6);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(6, true);
        }
    }

    /// <summary>
    /// Bit 7 belongs to the war pet slot toggle, whose slot is shown only under the conditions
    /// checked in CheckSkill.
    /// </summary>
    public void SetCombatSkill_7()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int nRange = PlayerPreferenceData.AutoCombatSkillUseDrug;
        if (BitOperator.GetBitFlag(nRange, 7))
        {
            SetSelectFalse(m_CombatSkill_7);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(7, false);
        }
        else
        {
            SetSelectTrue(m_CombatSkill_7);
            GameManager.gameManager.GameSettingManager.SetAutoCombatSet(7, true);
        }
    }

    #endregion
    /// <summary>
    /// 按功能开关显示技能开关
    /// </summary>
    #region 按功能开关显示技能开关

    /// <summary>
    /// 检测技能开关技能
    /// </summary>
    void CheckSkill()
    {
        // Shows or hides each skill slot according to a bit in FunctionOpen. Slot 4 reads bit 64
        // and slot 5 reads bit 44, so slot order and bit order differ. Slot 6 follows the star
        // soul state, and slot 7 follows the war pet conditions.
        byte[] test = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        if (BitOperator.GetBitFlag(test, 140))
        {
            m_Skill_1.SetActive(true);
        }
        else
        {
            m_Skill_1.SetActive(false);
        }

        if (BitOperator.GetBitFlag(test, 42))
        {
            m_Skill_2.SetActive(true);

        }
        else
        {
            m_Skill_2.SetActive(false);
        }

        if (BitOperator.GetBitFlag(test, 43))
        {
            m_Skill_3.SetActive(true);
        }
        else
        {
            m_Skill_3.SetActive(false);
        }

        if (BitOperator.GetBitFlag(test, 44))
        {
            m_Skill_5.SetActive(true);
        }
        else
        {
            m_Skill_5.SetActive(false);
        }

        if (BitOperator.GetBitFlag(test, 64))
        {
            m_Skill_4.SetActive(true);
        }
        else
        {
            m_Skill_4.SetActive(false);
        }

        // Slot 7 needs all three conditions: function bit 554, a shown war pet id above zero, and
        // an active pet skill. If any one fails, the slot is hidden.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
            554))
        {
            long activeWarPetId = ObjManager.Instance.MainPlayer.ShowWarPetId;
            if (activeWarPetId > 0)
            {
                if (WarPetData.IsHaveActiveSkill())
                {
                    m_Skill_7.SetActive(true);
                }
                else
                {
                    m_Skill_7.SetActive(false);
                }
            }
            else
            {
                m_Skill_7.SetActive(false);
            }
        }
        else
        {
            m_Skill_7.SetActive(false);
        }

        CheckStarSoulSkill();
    }

    void CheckStarSoulSkill()
    {

        // Slot 6 is visible only while XingHunData reports that the star soul skill has been
        // learned.
        bool res = GameManager.gameManager.PlayerDataPool.XingHunData.IsStarSoulSkillLearn();
        if (res)
        {
            m_Skill_6.SetActive(true);
        }
        else
        {
            m_Skill_6.SetActive(false);
        }
    }



    #endregion
    /// <summary>
    /// 技能图标
    /// </summary>
    #region 技能图标

    private void SetSkillIcon(int nIndex, string vIcon)
    {
        // Maps slot index 1..7 to that slot's SkillIcon sprite. Any other index leaves vSprite
        // null, so nothing is painted.
        UISprite vSprite =null;
        switch (nIndex)
        {
            case 1:
                vSprite = m_Skill_1.transform.Find("SkillIcon").GetComponent<UISprite>();
                break;
            case 2:
                vSprite = m_Skill_2.transform.Find("SkillIcon").GetComponent<UISprite>();
                break;
            case 3:
                vSprite = m_Skill_3.transform.Find("SkillIcon").GetComponent<UISprite>();
                break;
            case 4:
                vSprite = m_Skill_4.transform.Find("SkillIcon").GetComponent<UISprite>();
                break;
            case 5:
                vSprite = m_Skill_5.transform.Find("SkillIcon").GetComponent<UISprite>();
                break;
            case 6:
                vSprite = m_Skill_6.transform.Find("SkillIcon").GetComponent<UISprite>();
                break;
            case 7:
                vSprite = m_Skill_7.transform.Find("SkillIcon").GetComponent<UISprite>();
                break;
        }
        if (vSprite != null)
            UIManager.SetSkillIcon(vSprite, vIcon);
    }

    void InitSkillIcon()
    {
        // Read once before the icons are built, from the role chosen by SelectRoleNum.
        SkillUsedSymbolNum = GetUsedSkillValueSymbolByMenPai();

        // Reads MenPaiSkills indices 0 to 5, so the list must hold at least six entries.
        for (int i = 0; i < 6; i++)
        {
            int skillId = GameManager.gameManager.PlayerDataPool.MenPaiSkills[i];
            bool ownSkill = true;
            List<int> skillList = GameManager.gameManager.PlayerDataPool.GetShenTongList();
            for (int j = 0; j < skillList.Count; j++)
            {
                // Ids that share id/100 count as the same group. For example, MenPai 10301 and
                // ShenTong 10305 both give 103, so the ShenTong id is recorded in place of the
                // MenPai id. Every matching ShenTong is added.
                if (skillList[j] / 100 == skillId / 100)
                {
                    m_OwnUsedSkills.Add(skillList[j]);
                    ownSkill = false;
                }
            }
            if (ownSkill)
            {
                m_OwnUsedSkills.Add(skillId);
            }
        }
        List<int> mpSkill = GameManager.gameManager.PlayerDataPool.MenPaiSkills;
        // The loop starts at 1 so that list index i is also slot number i; entry 0 gets no slot
        // icon. Any index above 7 makes SetSkillIcon do nothing.
        for (int i = 1; i < mpSkill.Count; i++)
        {
            Tab_SkillEx ExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(mpSkill[i]);
            // A missing SkillEx or SkillBase row is logged and skipped, leaving that slot's icon
            // unchanged.
            if (ExData == null)
            {
                LogModule.ErrorLog("Tab_SkillEx表中不存在id:" + mpSkill[i]);
                continue;
            }
            Tab_SkillBase baseData = DataInstance<Tab_SkillBase>.Instance.GetDataById(ExData.BaseId);
            if (baseData == null)
            {
                LogModule.ErrorLog("Tab_SkillBase表中不存在id:" + ExData.BaseId);
                continue;
            }
            // An id in m_OwnUsedSkills keeps its own base icon. Otherwise the icon comes from the
            // owned skill in the same hundred-group.
            if (m_OwnUsedSkills.Contains(mpSkill[i]))
            {
                SetSkillIcon(i, baseData.Icon);
            }
            else
            {
                SetSkillIcon(i, GetUsedSTIconName(mpSkill[i]));
            }
        }

        InitStarSoulSkillIcon();


    }

    void InitWarPetSkillIcon()
    {
        // For the selected pet, keeps the last skill whose Component equals Active, since later
        // matches overwrite earlier ones. It then shows slot 7 and paints that skill's
        // Tab_WarPetSkill icon. A SelectId of 0 or below, or a pet with no active skill, changes
        // nothing.
        if (WarPetData.SelectId > 0)
        {
            List<SMDWarPetSkillData> System = WarPetData.GetWarPetSkillData(WarPetData.SelectId);
            SMDWarPetSkillData activeSkill = null;
            for (int i = 0; i < System.Count; i++)
            {
                SMDWarPetSkillData skillData = System[i];
                if (skillData.Component == (byte)EPetSkillComponent.Active)
                {
                    activeSkill = skillData;
                }
            }
            if (activeSkill != null)
            {
                m_Skill_7.SetActive(true);
                Transform skillIconTransform = m_Skill_7.transform.Find("SkillIcon");
                if (skillIconTransform != null)
                {
                    Tab_WarPetSkill tableData = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(activeSkill.SkillTabId);

                    UIManager.SetSkillIcon(skillIconTransform.GetComponent<UISprite>(), tableData.Icon);

                }
            }
        }
    }

    void InitStarSoulSkillIcon()
    {

        // Paints slot 6 only when all of these hold: function bit 197 is set, the occupation row
        // and its star soul SkillEx row exist, and ZhuanTelvarelList contains the expected unit
        // id. A failed check returns early and leaves the slot's current icon.
        byte[] functionOpendata = GameManager.gameManager.PlayerDataPool.FunctionOpen;

        bool openStarSoulFunc = BitOperator.GetBitFlag(functionOpendata, 197); //星魂技能是否开启
        if (!openStarSoulFunc)
        {
            return;
        }

        int curMenpaiId = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        Tab_OccupationBase baseOccupation =
            DataInstance<Tab_OccupationBase>.Instance.GetDataById(curMenpaiId);

        if (baseOccupation == null)
        {
            return;
        }

        int skillId = baseOccupation.StarSoulSkillId;

        Tab_SkillEx skillRow = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
        if (skillRow == null)
        {
            return;
        }

        // Null entries in the list are skipped rather than failing the search.
        List<SMDZhuanTelvarelUnitData> allZhuanTelvarelUnits = GameManager.gameManager.PlayerDataPool.XingHunData.ZhuanTelvarelList;

        bool isActiveStarSoulSkill = false;//是否步入到了档次话星魂技能的阶段

        // A null ZhuanTelvarel list sets no icon.
        if (allZhuanTelvarelUnits != null)
        {
            for (int i = 0; i < allZhuanTelvarelUnits.Count; i++)
            {
                var unt = allZhuanTelvarelUnits[i];
                if (unt == null)
                {
                    continue;
                }
                int zhuanTelvarelId = unt.Id;

                //这个地方的规则是门派除以10+01,最高只有4重转魂，但总的门派是10，主修门派一定会在4重转魂中，所以不会出现错误

                //主修门派对应的转魂数是门派除以10+1
                int expectZhuanTelvarelId = curMenpaiId / 10 * 100 + 01;
                // Integer division drops the ones digit before scaling, so MenPai 23 and 29 both
                // expect 2 * 100 + 1 = 201. The first match ends the search.
                if (zhuanTelvarelId == expectZhuanTelvarelId)
                {
                    isActiveStarSoulSkill = true;
                    break;
                }
            }

            if (isActiveStarSoulSkill)
            {
                SetSkillIcon(6, skillRow.Icon);
            }
        }
    }

    private int GetByteOfSkillSymbol(int i)
    {
        // Returns decimal digit i of SkillUsedSymbolNum, where 0 is the ones digit. For i=5 it
        // returns everything from the hundred-thousands digit up, and for any i outside 0..5 it
        // returns 1. For example, 120345 gives 3 for i=2 and 1 for i=5.
        int code = 0;
        switch (i)
        {
            case 0:
                code = SkillUsedSymbolNum % 10;
                break;
            case 1:
                code = SkillUsedSymbolNum % 100 / 10;
                break;
            case 2:
                code = SkillUsedSymbolNum % 1000 / 100;
                break;
            case 3:
                code = SkillUsedSymbolNum % 10000 / 1000;
                break;
            case 4:
                code = SkillUsedSymbolNum % 100000 / 10000;
                break;
            case 5:
                code = SkillUsedSymbolNum / 100000;
                break;
            default:
                code = 1;
                break;
        }
        return code;
    }

    private int GetUsedSkillValueSymbolByMenPai()
    {
        int code = 0;
        // Picks the per-role stored value by SelectRoleNum 0 to 3. Any other role number returns
        // 0.
        switch (GameManager.gameManager.SelectRoleNum)
        {
            case 0:
                code = PlayerPreferenceData.UsedSkillValueSymbolJL;
                break;
            case 1:
                code = PlayerPreferenceData.UsedSkillValueSymbolLX;
                break;
            case 2:
                code = PlayerPreferenceData.UsedSkillValueSymbolQM;
                break;
            case 3:
                code = PlayerPreferenceData.UsedSkillValueSymbolQL;
                break;
        }
        return code;
    }

    /// <summary>
    /// 获取该技能组中自己已经拥有的技能意见图标名称
    /// </summary>
    /// <param name="skillId"></param>
    private string GetUsedSTIconName(int skillId)
    {
        // Returns the SkillEx icon of the first owned id in the same hundred-group as skillId, or
        // null if none matches. InitSkillIcon passes that null straight on to SetSkillIcon.
        string iconName = null;
        for (int j = 0; j < m_OwnUsedSkills.Count; j++)
        {
            if (m_OwnUsedSkills[j] / 100 == skillId / 100)
            {
                Tab_SkillEx ExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(m_OwnUsedSkills[j]);
                iconName = ExData.Icon;
                break;
            }
        }
        return iconName;
    }
    #endregion
    /// <summary>
    /// 战斗日志开关
    /// </summary>
    #region 战斗日志开关
    private void SetSelectFalse(GameObject vObj)
    {
        // Child 0 of a toggle is its mark. The activeSelf check skips SetActive when the mark is
        // already in the wanted state.
        GameObject SelectObj = vObj.transform.GetChild(0).gameObject;
        if (SelectObj.activeSelf)
        {
            SelectObj.SetActive(false);
        }
    }

    private void SetSelectTrue(GameObject vObj)
    {
        // Mirrors SetSelectFalse: it only activates the mark when it is currently inactive.
        GameObject SelectObj = vObj.transform.GetChild(0).gameObject;
        if (!SelectObj.activeSelf)
        {
            SelectObj.SetActive(true);
        }
    }





    #endregion
    /// <summary>
    /// 自动挂机设置
    /// </summary>
    #region 自动挂机设置

    void UpdateGuaJiSet(int nType, int nGuaJieVaule)
    {
        // Event handler. nType selects both the widget and the bit tested in nGuaJieVaule. Types 1
        // to 5 set pick-up marks, types 6 to 9 set switches, and any other type is ignored. The
        // GuaJi click handlers below do not redraw their own widgets; they are redrawn here.
        bool vSelect = BitOperator.GetBitFlag(nGuaJieVaule, nType);
        switch (nType)
        {
            ///拾取
            case 1:
                UpdateDropBtn(m_WhileBtn, vSelect);
                break;
            ///拾取
            case 2:
                UpdateDropBtn(m_BlueBtn, vSelect);
                break;
            ///拾取
            case 3:
                UpdateDropBtn(m_DiamondBtn, vSelect);
                break;
            ///拾取
            case 4:
                UpdateDropBtn(m_YaoBtn, vSelect);
                break;
            ///拾取
            case 5:
                UpdateDropBtn(m_OtherBtn, vSelect);
                break;
            case 6:
                UpdateSwitchItem(m_AutoBuySwitch, vSelect);
                break;
            case 7:
                UpdateSwitchItem(m_AutoSaleSwitch, vSelect);
                break;
            case 8:
                UpdateSwitchItem(m_AutoTunShiSwitch, vSelect);
                break;
            case 9:
                UpdateSwitchItem(m_AutoReliveSwitch, vSelect);
                break;
        }
    }

    /// <summary>
    /// 拾取物品设置
    /// </summary>
    void InitAutoDropItem()
    {
        // Reads each pick-up category from IsGuaJiOpen. The buttons pair with categories the same
        // way as in DropItemBtnOnClick, and with event types 1 to 5 in UpdateGuaJiSet.
        bool vSelect = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_FaBao);
        UpdateDropBtn(m_WhileBtn, vSelect);

        vSelect = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Monster);
        UpdateDropBtn(m_BlueBtn, vSelect);

        vSelect= GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Equip);
        UpdateDropBtn(m_DiamondBtn, vSelect);

        vSelect=GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Drug);
        UpdateDropBtn(m_YaoBtn, vSelect);
        vSelect=GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Other);
        UpdateDropBtn(m_OtherBtn, vSelect);
    }

    void UpdateDropBtn(GameObject vBtn,bool bSet)
    {
        // Sets the mark directly, without the activeSelf check used by SetSelectTrue and
        // SetSelectFalse.
        vBtn.transform.GetChild(0).gameObject.SetActive(bSet);

    }
    void UpdateSwitchItem(GameObject vSwitch,bool bIsOpen)
    {
        // Shows exactly one of Open and Close. Both children must exist under these exact names,
        // or the Find result cannot be dereferenced.
        vSwitch.transform.Find("Open").gameObject.SetActive(bIsOpen);
        vSwitch.transform.Find("Close").gameObject.SetActive(!bIsOpen);

    }


    /// <summary>
    /// Matches the clicked object by reference against the five pick-up buttons and flips that
    /// category's GuaJi flag. An object that matches none of them only plays the sound.
    /// </summary>
    public void DropItemBtnOnClick(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (vObj == m_WhileBtn)
        {
            bool vSelect = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_FaBao);
            GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.EGuaJiGameSetType_FaBao, !vSelect);

        }
        else if (vObj == m_BlueBtn)
        {
            bool vSelect = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Monster);

            GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.EGuaJiGameSetType_Monster, !vSelect);
        }
        else if (vObj == m_DiamondBtn)
        {
            bool vSelect = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Equip);
            GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.EGuaJiGameSetType_Equip, !vSelect);
        }
        else if (vObj == m_YaoBtn)
        {
            bool vSelect = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Drug);
            GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.EGuaJiGameSetType_Drug, !vSelect);
        }
        else if (vObj == m_OtherBtn)
        {
            bool vSelect = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Other);
            GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.EGuaJiGameSetType_Other, !vSelect);
        }
    }

    public void DropItemSwitchBtnOnClick()
    {
        // Flips the DropItem GuaJi flag; no widget is redrawn here.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        bool vOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_DropItem);
        GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.EGuaJiGameSetType_DropItem, !vOpen);


    }
    void InitAutoBuy()
    {
        // The auto-buy switch draws from the Buy flag, which UpdateGuaJiSet type 6 also redraws.
        bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Buy);
        UpdateSwitchItem(m_AutoBuySwitch, isOpen);
    }

    public void AutoBuyBtnOnClick()
    {
        // Flips the Buy flag without touching the switch; the redraw comes through UpdateGuaJiSet.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Buy);
        GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.EGuaJiGameSetType_Buy, !isOpen);
    }

    void InitAutoSale()
    {
        bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Sale);
        UpdateSwitchItem(m_AutoSaleSwitch, isOpen);
    }

    public void AutoSaleBtnOnClick()
    {
        // Flips the Sale flag; the switch is redrawn through UpdateGuaJiSet type 7.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Sale);
        GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.EGuaJiGameSetType_Sale, !isOpen);
    }

    void InitAutoTunShi()
    {
        bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Swallow);
        UpdateSwitchItem(m_AutoTunShiSwitch, isOpen);
    }

    public void TunSHiBtnOnClick()
    {
        // The sound plays before the checks, so a refused click still makes it.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // The click is refused with a tip when function bit 68 is off, and with a different tip
        // below level 80. Swallow is flipped only after both checks pass.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 68))
        {
            MessageTipManager.ShowTips(60008);
            return;
        }
        //判断自动吞噬药品，功能是否已开启
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 80)
        {
            MessageTipManager.ShowTips(1662263);
            return;
        }

        bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Swallow);
        GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.EGuaJiGameSetType_Swallow, !isOpen);
    }

    void InitAutoRelive()
    {
        bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Relive);
        UpdateSwitchItem(m_AutoReliveSwitch, isOpen);
    }

    public void ReliveBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Flips the Relive flag; the switch is redrawn through UpdateGuaJiSet type 9.
        bool isOpen = GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.EGuaJiGameSetType_Relive);
        GameManager.gameManager.GameSettingManager.SetGuaJiParam(EGuaJiGameSetType.EGuaJiGameSetType_Relive, !isOpen);

    }

	#endregion

	/// <summary>
	/// 达人时间
	/// </summary>
	#region 达人时间

	void InitGuaJiTime()
    {
        // Formats OCMinutes. Under an hour it shows plain minutes, so 45 gives 45 followed by
        // Utils.Minute. Otherwise hours and minutes are each padded to two digits, so 125 gives
        // 02, Utils.Hour, 05, Utils.Minute. Hours of 100 or more print all their digits.
        int vTime = GameManager.gameManager.PlayerDataPool.OCMinutes;

        int vTHour = vTime / 60;
        int vTMinute = vTime % 60;
        if (vTHour == 0)
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(vTime);
            sb.Append(Utils.Minute);
            var s = sb.ToString();
            // The builder goes back to the MyStrBuilder pool only after ToString has copied the
            // text, so nothing may touch sb after Recycle.
            MyStrBuilder.Recycle(sb);
            m_TimeLabel.text = s;
        }
        else
        {
            StringBuilder sb = MyStrBuilder.Get();
            if (vTHour < 10)
            {
                sb.Append("0");
            }

            sb.Append(vTHour);
            sb.Append(Utils.Hour);
            if (vTMinute < 10)
            {
                sb.Append("0");
            }
            sb.Append(vTMinute);
            sb.Append(Utils.Minute);
            var s = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_TimeLabel.text = s;
        }
    }

  #endregion
  /// <summary>
  /// AFK
  /// </summary>
  #region 挂机所在地图
   void InitAutoCombatWhenAFK()
    {
        // Unlike the GuaJi switches, this switch reads GoToAutoCombatSwitch directly.
        var isOpen = GameManager.gameManager.GoToAutoCombatSwitch;
        UpdateSwitchItem(m_AutoCombatAFKSwitch, isOpen);
    }
   /// <summary>
   /// After calling the setter, it reads GoToAutoCombatSwitch again and redraws itself from it. The
   /// widget therefore shows whatever state the setter left, not the value it asked for.
   /// </summary>
   void AutoCombatAFKBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        var isOpen = GameManager.gameManager.GoToAutoCombatSwitch;
        GameManager.gameManager.GameSettingManager.SetAFKAutoCombatSwitch(!isOpen);
        UpdateSwitchItem(m_AutoCombatAFKSwitch, GameManager.gameManager.GoToAutoCombatSwitch);
    }

	#endregion


    public void HelpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Replace turns the two-character sequence backslash-n found in dictionary string 60003
        // into real line breaks before the help box opens.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(60003).Replace("\\n", "\n"),
            StrDictionary.GetClientDictionaryString(60002), NGUIText.Alignment.Left);
    }

    /// <summary>
    /// 增加达人时长
    /// </summary>
    public void AddTimeBtnOnClick()
    {
        // Below level 120 it only shows tip 14611 and plays no sound. Otherwise it plays the sound
        // and opens TipGotoOffLineCard.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 120)
        {
            MessageTipManager.ShowTips(14611);
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            UIManager.ShowUI(UIInfo.TipGotoOffLineCard);
        }
    }

   

}
