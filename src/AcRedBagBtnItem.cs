/*
 * Drives one red-envelope button. Init binds an envelope record and shows the looping effect only
 * while that envelope is unopened. A click stores the record as the current one and opens the tip
 * window. A broadcast index event plays a short burst effect on the matching button. Awake must
 * run InitVar before InitInspector, because InitInspector creates the effect from the names that
 * InitVar sets.
 */
using Shark;
using UnityEngine;

public class AcRedBagBtnItem : ComponentBase
{
    // in
    private GameObject m_EffectRoot;
    private GameObject m_EffectRootBaoDian;
    // out
    private SMDTianCiHongFuData mRedData;
    //数据
    private string mEffectName;
    private string mEffectGroupName;

    private string m_EffectBaoDian;
    private string m_EffectGroupBaoDian;

    #region 生命周期
    public override void Awake()
    {
        InitVar();
        InitInspector();
        // Awake calls OnEnable itself, so the burst listener is registered as part of setup;
        // OnDisable is the matching removal.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PlayAcRedBagBtnItemBaoDian, PlayBaoDian);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PlayAcRedBagBtnItemBaoDian, PlayBaoDian);
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }
    #endregion

    #region 对外接口
    // 注：这里传进来的m_RedBag.RedPackageStatu不可能为1，若为1则这种表现层脚本不会被刷新到
    public void Init(SMDTianCiHongFuData m_RedBag)
    {
        mRedData = m_RedBag;
        // Null data or any status other than UnOpen hides the effect root; the activeSelf check
        // skips a redundant SetActive call.
        var isShow = m_RedBag != null && m_RedBag.RedPackageStatu == PackageStatu.UnOpen;
        if (m_EffectRoot.activeSelf != isShow)
            m_EffectRoot.SetActive(isShow);
    }
    #endregion

    #region 私有函数
    // 界面元素初始化
    private void InitInspector()
    {
        var attrList = GetAttrList();
        m_EffectRoot = attrList.m_lstGameObj[0];
        m_EffectRootBaoDian = attrList.m_lstGameObj[1];
        // 播特效
        EffectManager.Instance.CreateEffect(mEffectName, m_EffectRoot, 0, mEffectGroupName);
        // Button事件
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnAcRedBagItemClick));
    }

    // 静态数据初始化
    private void InitVar()
    {
        mEffectName = "WSUIeffect/WS_UI_kaihongbao_02";
        mEffectGroupName = "AcRedBagBtnItemEffect";
        m_EffectBaoDian = "WSUIeffect/WS_UI_TCHF_bd_01";
        m_EffectGroupBaoDian = "AcRedBagBaoDian";
        mRedData = null;
    }
    // 界面元素销毁
    private void ResetInspector()
    {
        m_EffectRoot = null;
        m_EffectRootBaoDian = null;
    }

    // 静态数据销毁
    private void ResetVar()
    {
        mEffectName = "";
        mEffectGroupName = "";
        m_EffectBaoDian = "";
        m_EffectGroupBaoDian = "";
        mRedData = null;
    }

    private void OnBtnAcRedBagItemClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The record is copied into the shared AcRedBagData only inside the callback, after the
        // tip window has been shown, and the fired event then makes that window display it.
        UIManager.ShowUI(EUIID.UIAcRedBagTip, (bool bSync, object[] vParam) =>
        {
            GameManager.gameManager.PlayerDataPool.AcRedBagData.CurAcRedbagData = mRedData;
            CEventManager.Instance.FireEvent(EEventType.Event_ShowTipAcRedBag, true);
        });
    }

    // 做点击之后的爆点表现
    private void PlayBaoDian(int mIndex)
    {
        // 表现不是当前位置的爆点
        if(mRedData != null && !(mIndex == mRedData.GetRedPackageIndex))
            return;
        // An item with no bound data plays for any index; a bound item plays only when the index
        // equals its own envelope index. All items share this group name, and the group is cleared
        // before each new burst is created.
        EffectManager.Instance.RemoveByGroupName(m_EffectGroupBaoDian);
        EffectManager.Instance.CreateEffect(m_EffectBaoDian, m_EffectRootBaoDian, 0, m_EffectGroupBaoDian, 2000);
    }
    #endregion

}
