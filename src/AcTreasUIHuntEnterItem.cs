/*
 * Drives one entry button on the treasure-hunt main screen. Init looks up the config row for the
 * given id and reads that hunt's progress from player data. Negative progress shows the lock
 * sprite. Otherwise it shows a progress label capped at 100 and fills the name sprite in
 * proportion to the progress. Awake resolves inspector references and subscribes to the red-point
 * event, whose handler ignores ids other than m_TreasId, so Init must run before red-point updates
 * take effect. A finger effect appears only on the button whose id matches the last opened hunt,
 * placed from a table indexed by hunt position.
 */
using UnityEngine;
using Shark;
using System.Collections.Generic;

/*
    记录寻宝主界面参与按钮的挂接类。
* */
class AcTreasUIHuntEnterItem : ComponentBase
{
    private GameObject m_SpUnlock;
    private GameObject m_EffectFingerRoot;
    private UILabel m_LabSlider;
    private UILabel m_LabName;
    private UISprite m_SprLock;
    private UISprite m_SprTreasName;
    private UISprite m_SprTreasNameDark;
    private UISprite m_SprRedPoint;
    //-----------------------------------
    private int m_TreasId = -1;
    /// <summary>
    /// Current finger-effect group name. Init removes the group under the old name before
    /// rebuilding it with the new id, so calling Init again does not leave a second finger effect
    /// behind.
    /// </summary>
    private string mEffectGroupName;
    private string mEffectFingerName;
    /// <summary>
    /// Flat x,y pairs, one pair per hunt index starting at 1, covering indices 1 to 4. For example,
    /// index 2 reads elements 2 and 3, giving (-21, 25).
    /// </summary>
    private float[] mEffectFingerPos;

    public override void Awake()
    {
        InitVar();
        InitInspector();

        // Subscribes from Awake as well; OnDisable removes the same handler.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_AcTreasHuntSetRedItemShow, SetRedProShow);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_AcTreasHuntSetRedItemShow, SetRedProShow);
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    /*
        mTreasId：当前参与按钮的四大宝箱之一HuntType。
    * */
    public void Init(int enterItemID)
    {
        Tab_ActivityAncientSealSearch pool = DataInstance<Tab_ActivityAncientSealSearch>.Instance.GetDataById(enterItemID);
        // An unknown id returns before m_TreasId is assigned, so the previous id and display stay
        // as they were.
        if (pool == null) return;
        //----------------------------------------------------
        m_TreasId = enterItemID;
        float huntPro = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntPro(enterItemID);

        // Negative progress is the locked case. SetTreasState(true) shows the lock sprite and
        // hides the unlock object, and the fill is cleared.
        if (huntPro < 0f)
        {
            SetTreasState(true);
            m_SprTreasName.fillAmount = 0f;
        }
        else
        {
            SetTreasState(false);
            // Only the label value is capped; the fill uses the raw value. A progress of 45 shows
            // 45 with fill 0.45, while 130 shows 100 but sets fill to 1.3.
            m_LabSlider.text = StrDictionary.GetClientDictionaryString(2120011, huntPro > 100f ? 100f : huntPro);
            m_SprTreasName.fillAmount = huntPro / 100f;
        }

        m_LabName.text = pool.EnterName;
        // Both sprites use the configured base name, with the dark variant taking a suffix. Both
        // are then resized to their sprite's native size.
        m_SprTreasName.spriteName = pool.SprEnterName;
        m_SprTreasNameDark.spriteName = pool.SprEnterName + "_dark";
        m_SprTreasName.MakePixelPerfect();
        m_SprTreasNameDark.MakePixelPerfect();

        //加载红点提示。
        SetRedProShow(enterItemID);

        //-- 提示当前选中的按钮。--
        int lastOpen = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntEnterLastOpen();
        // Uses the name built by the previous Init, which was the id-less default after InitVar,
        // so only this button's earlier finger effect is removed.
        EffectManager.Instance.RemoveByGroupName(mEffectGroupName);
        mEffectGroupName = "AcTreasHuntEnterItemGroupName" + m_TreasId;
        // Only the button whose id equals the last opened hunt gets the finger effect.
        if (lastOpen != -1 && m_TreasId == lastOpen)      //-1代表当前第一次玩家进入物品寻宝。
        {
            EffectManager.Instance.CreateEffect(mEffectFingerName, m_EffectFingerRoot, 0, mEffectGroupName);
            //修改特效指向位置。
            int index = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntIndex(m_TreasId);
            // The hunt index is treated as 1-based. Index 1 maps to elements 0 and 1, giving (-20,
            // 25). An index of -1 leaves the root at its current position.
            if (index != -1)
                m_EffectFingerRoot.transform.localPosition = new Vector3(mEffectFingerPos[(index - 1) * 2], mEffectFingerPos[(index - 1) * 2 + 1], 0f);
        }
    }
    
    /*
        初始化监视器中的变量。
    * */
    private void InitInspector()
    {
        // Slot order is fixed by the prefab: game objects 0 unlock and 1 finger root; labels 0
        // slider and 1 name; sprites 0 lock, 1 name, 2 dark name and 3 red point; buttons 0 main
        // and 1 preview.
        AttributeList pAttrMap = GetAttrList();
        List<GameObject> tGameObjects = pAttrMap.m_lstGameObj;
        List<UILabel> tLabs = pAttrMap.m_lstLabel;
        List<UISprite> tSprs = pAttrMap.m_lstSprite;

        m_SpUnlock = tGameObjects[0];
        m_EffectFingerRoot = tGameObjects[1];
        m_LabSlider = tLabs[0];
        m_LabName = tLabs[1];
        m_SprLock = tSprs[0];
        m_SprTreasName = tSprs[1];
        m_SprTreasNameDark = tSprs[2];
        m_SprRedPoint = tSprs[3];

        pAttrMap.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnAcTreasUIHuntEnterItem));
        pAttrMap.m_lstUIButton[1].onClick.Add(new EventDelegate(OnBtnPreview));

        // The unlock effect is attached to the unlock object, so it appears and disappears as
        // SetTreasState toggles that object.
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_YJXB_saoguang_01", m_SpUnlock, 0, "AcTreasHuntEnterItemGroupUnlockName");
    }

    /*
        初始化类内部变量。
    * */
    private void InitVar()
    {
        m_TreasId = -1;
        mEffectFingerPos = new float[] { -20f, 25f, -21f, 25f, -20.5f, 26f, -20f, 25.5f };
        mEffectGroupName = "AcTreasHuntEnterItemGroupName";
        mEffectFingerName = "WSUIeffect/WS_UI_YJXB_dianji_01";
    }

    /*
        重置监视器中的变量。
    * */
    private void ResetInspector()
    {
        m_SpUnlock = null;
        m_EffectFingerRoot = null;
        m_LabSlider = null;
        m_LabName = null;
        m_SprLock = null;
        m_SprTreasName = null;
        m_SprTreasNameDark = null;
        m_SprRedPoint = null;
    }

    /*
        重置类内部变量。
    * */
    private void ResetVar()
    {
        m_TreasId = -1;
        mEffectFingerPos = null;
        mEffectGroupName = "";
        mEffectFingerName = "";
    }    

    /*
    事件响应。
* */
    private void OnBtnAcTreasUIHuntEnterItem()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        // Progress is re-read at click time, so a hunt unlocked after Init is accepted without
        // calling Init again.
        float process = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntPro(m_TreasId);

        if(process < 0f)
        {
            MessageTipManager.ShowTips(2120010);
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_AcTreasHuntCheckAndAddShowHunt, m_TreasId, true);
    }

    private void OnBtnPreview()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

        // m_TreasId travels as the extra UI parameter and comes back as param[0] in
        // OnShowTipAcTreasPreview.
        UIManager.ShowUI(UIInfo.TipAcTreasPreview, OnShowTipAcTreasPreview, m_TreasId);
    }

    /*
        根据当前按钮锁定状态和HuntType是否大于当前最大开启的HuntType设置按钮锁定状态。
    * */
    private void SetTreasState(bool isLock)
    {
        m_SprLock.enabled = isLock;
        // Calls SetActive only when the current state is wrong; the unlock object is always the
        // opposite of isLock.
        if (m_SpUnlock.activeSelf == isLock)
            m_SpUnlock.SetActive(!isLock);
    }

    /*
        设置红点是否可见。
    * */
    private void SetRedProShow(int mHuntId)
    {
        // The event reaches every entry button, and each one ignores ids that are not its own.
        if (mHuntId != m_TreasId) return;
        m_SprRedPoint.enabled = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsRedCanShowMainItem(mHuntId);
    }

    private void OnShowTipAcTreasPreview(bool bSuccess, params object[] param)
    {
        if (!bSuccess) return;

        GameObject go = UIManager.GetUIByUIInfo(UIInfo.TipAcTreasPreview);
        if(go != null)
        {
            // Adds the preview component if the UI object lacks it, then passes along the id that
            // ShowUI carried.
            TipAcTreasPreview tRet = ComponentFactory.Inst.CheckAndCreateComponent<TipAcTreasPreview>(go);
            tRet.Init((int)param[0]);
        }
    }
}
