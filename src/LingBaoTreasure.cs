/*
 * Specializes CommonTreasure for the LingBao treasure type, mainly by supplying widgets and
 * overriding its hooks. Awake takes widgets from the AttributeList by fixed index, sets the
 * type-specific data and binds the buttons, then calls Start and OnEnable in that order. That
 * order matters, because InitData reads the slider object and label fields that InitAttributes
 * fills. The overrides drive the free-draw display, the red point, the bless slider and the order
 * of item selection. Each button handler forwards a count type to the base class's send method.
 * OnDestroy clears the cached references after the base teardown.
 */
using UnityEngine;
using Shark;
using System.Text;

public class LingBaoTreasure:CommonTreasure
{
    #region Member
    private GameObject m_Panel_ItemList;
    private GameObject m_Obj_BlessSliderBar;
    private GameObject m_Obj_SliderEffectRoot;
    private GameObject m_Obj_OnceRedPoint;
    private GameObject m_Obj_AssetCostRoot;
    private GameObject m_Obj_OnceFreeDesc;

    private UILabel m_Lb_BlessValue;
    private UILabel m_Lb_FreeCountDown;
    private UILabel m_Lb_Once_Asset;
    private UILabel m_Lb_Once_YB;
    private UILabel m_Lb_Ten_Asset;
    private UILabel m_Lb_Ten_YB;
    private UILabel m_Lb_Fifth_Asset;
    private UILabel m_Lb_Fifth_YB;
    private UILabel m_Lb_AssetValue;

    private UIButton m_Btn_Once;
    private UIButton m_Btn_OnceMask; 
    private UIButton m_Btn_Ten;
    private UIButton m_Btn_Fifty;
    private UIButton m_Btn_RateDesc;

    private UISprite m_OneSpr;
    private UISprite m_TenSpr;
    private UISprite m_FifSpr;
    private UISprite m_CostSpr;
    private UISlider m_BlessSlider;
    #endregion

    #region Override

    /// <summary>
    /// Reads and writes the value stored in the player data pool, so the base class's free-time
    /// logic works on that shared value.
    /// </summary>
    protected override long TreasureFreeTime
    {
        get { return GameManager.Instance.PlayerDataPool.LingBaoTreasureFreeTime; }
        set { GameManager.Instance.PlayerDataPool.LingBaoTreasureFreeTime = value; }
    }

    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();

        Start();
        OnEnable();
    }

    private void InitAttributes()
    {
        // The indices must follow the order of the prefab's lists; note that the once-mask button
        // is at button index 3, after the fifty button.
        AttributeList comList = transform.GetComponent<AttributeList>();
        m_Panel_ItemList = comList.m_lstGameObj[0];
        m_Obj_BlessSliderBar = comList.m_lstGameObj[1];
        m_Obj_SliderEffectRoot = comList.m_lstGameObj[2];
        m_Obj_OnceRedPoint = comList.m_lstGameObj[3];
        m_Obj_AssetCostRoot = comList.m_lstGameObj[4];
        m_Obj_OnceFreeDesc = comList.m_lstGameObj[5];
        m_Lb_BlessValue = comList.m_lstLabel[0];
        m_Lb_FreeCountDown = comList.m_lstLabel[1];
        m_Lb_Once_Asset = comList.m_lstLabel[2];
        m_Lb_Once_YB = comList.m_lstLabel[3];
        m_Lb_Ten_Asset = comList.m_lstLabel[4];
        m_Lb_Ten_YB = comList.m_lstLabel[5];
        m_Lb_Fifth_Asset = comList.m_lstLabel[6];
        m_Lb_Fifth_YB = comList.m_lstLabel[7];
        m_Lb_AssetValue = comList.m_lstLabel[8];
        m_Btn_Once = comList.m_lstUIButton[0];
        m_Btn_Ten = comList.m_lstUIButton[1];
        m_Btn_Fifty = comList.m_lstUIButton[2];
        m_Btn_OnceMask = comList.m_lstUIButton[3];
        m_Btn_RateDesc = comList.m_lstUIButton[4];
        m_OneSpr = comList.m_lstSprite[0];
        m_TenSpr = comList.m_lstSprite[1];
        m_FifSpr = comList.m_lstSprite[2];
        m_CostSpr = comList.m_lstSprite[3];
    }

    private void BindEvents()
    {
        m_Btn_Once.onClick.Add(new EventDelegate(Btn_Once_OnClick));
        m_Btn_OnceMask.onClick.Add(new EventDelegate(Btn_OnceMask_OnClick));
        m_Btn_Ten.onClick.Add(new EventDelegate(Btn_Ten_OnClick));
        m_Btn_Fifty.onClick.Add(new EventDelegate(Btn_Fifty_OnClick));
        m_Btn_RateDesc.onClick.Add(new EventDelegate(Btn_RateDesc_OnClick));
    }

    private void PartMemberDispose()
    {
        m_Panel_ItemList = null;
        m_Obj_BlessSliderBar = null;
        m_Obj_SliderEffectRoot = null;
        m_Obj_OnceRedPoint = null;
        m_Obj_AssetCostRoot = null;
        m_Obj_OnceFreeDesc = null;

        m_Lb_BlessValue = null;
        m_Lb_FreeCountDown = null;
        m_Lb_Once_Asset = null;
        m_Lb_Once_YB = null;
        m_Lb_Ten_Asset = null;
        m_Lb_Ten_YB = null;
        m_Lb_Fifth_Asset = null;
        m_Lb_Fifth_YB = null;
        m_Lb_AssetValue = null;

        m_Btn_Once = null;
        m_Btn_OnceMask = null;
        m_Btn_Ten = null;
        m_Btn_Fifty = null;
        m_Btn_RateDesc = null;

        m_OneSpr = null;
        m_TenSpr = null;
        m_FifSpr = null;
        m_CostSpr = null;
    }

    protected override void InitData()
    {
        // These values are assigned before base.InitData runs, so they are already set for
        // anything it reads.
        FXGROUPNAME = "LingBaoTreasureFx";
        m_TreasureType = ETreasureType.ETT_LingBao;
        m_CostYuanBaoDicId = 30200034;
        base.InitData();
        // Depends on InitAttributes having set m_Obj_BlessSliderBar first.
        m_BlessSlider = m_Obj_BlessSliderBar.GetComponent<UISlider>();
        //添加显示合法元宝文本消耗UILabel
        m_TreasureAssetCostLbList.Add(m_Lb_Once_Asset);
        // Both lists are filled in once, ten, fifty order.
        m_TreasureAssetCostLbList.Add(m_Lb_Ten_Asset);
        m_TreasureAssetCostLbList.Add(m_Lb_Fifth_Asset);
        //添加显示元宝文本消耗UILabel
        m_YuanBaoCostLbList.Add(m_Lb_Once_YB);
        m_YuanBaoCostLbList.Add(m_Lb_Ten_YB);
        m_YuanBaoCostLbList.Add(m_Lb_Fifth_YB);
    }

    private void Start()
    {
        SetSpr();
        InitTreasureItemList();
        UpdateTreasureInfo();
        InitYuanBaoCost();
        UpdateFreeTime();
    }
    
    private void SetSpr()
    {
        // All four sprites get the same coin sprite name.
        m_OneSpr.spriteName = SetCoinSpr();
        m_TenSpr.spriteName = SetCoinSpr();
        m_FifSpr.spriteName = SetCoinSpr();
        m_CostSpr.spriteName = SetCoinSpr();
    }

    private void InitTreasureItemList()
    {
        InitTreasureItemList(m_Panel_ItemList.transform);
    }

    protected override void SetOnceMaskActive(bool isShow)
    {
        UIChecker.SetActive(m_Btn_OnceMask.gameObject, isShow);
    }

    protected override void UpdateOnceBtnRedPoint()
    {
        var checkCanSearch = GameManager.Instance.UpAndRedPointManager.CheckLingBaoTreasureHunt();
        UIChecker.SetActive(m_Obj_OnceRedPoint, checkCanSearch);
    }

    protected override void SwitchFreeOnce()
    {
        // When the single draw is free, the countdown and the cost row are hidden and the free
        // description is shown; otherwise the reverse.
        UIChecker.SetActive(m_Lb_FreeCountDown.gameObject, !m_IsFreeTimeOnce);
        UIChecker.SetActive(m_Obj_AssetCostRoot, !m_IsFreeTimeOnce);
        UIChecker.SetActive(m_Obj_OnceFreeDesc, m_IsFreeTimeOnce);
    }

    protected override void SetFreeTime(string timeStr)
    {
        UIManager.SetLabel(m_Lb_FreeCountDown, timeStr);
    }

    protected override void SetAssetValue(int count)
    {
        UIManager.SetLabel(m_Lb_AssetValue, count.ToString());
    }

    protected override void UpdateTreasureBlessValue()
    {
        // The slider value is the finished count divided by the Blessing maximum; for example, 30
        // of 100 gives 0.3 and the label "30/100". A 0/0 ratio is NaN and is set to 0.
        m_TreasureValueInt = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_LingBaoTreasurefinishTimes);
        var missionMaxValueInt = m_TreasureData.Blessing;
        var rate = (float)m_TreasureValueInt / missionMaxValueInt;
        if (float.IsNaN(rate))
            rate = 0;
        m_BlessSlider.value = rate;
        StringBuilder strBud = MyStrBuilder.Get();
        strBud.Append(m_TreasureValueInt);
        strBud.Append("/");
        strBud.Append(missionMaxValueInt);
        string lbValueStr = strBud.ToString();
        MyStrBuilder.Recycle(strBud);
        UIManager.SetLabel(m_Lb_BlessValue, lbValueStr);
        // The effect is created once, when its root has no children, and is then shown only while
        // the count is non-zero.
        if (m_TreasureValueInt != 0)
        {
            if (m_Obj_SliderEffectRoot.transform.childCount == 0)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_huang_01_pop", m_Obj_SliderEffectRoot, 0, FXGROUPNAME, -1, null, false);
            }
            UIChecker.SetActive(m_Obj_SliderEffectRoot, true);
           
        }
        else
        {
            UIChecker.SetActive(m_Obj_SliderEffectRoot, false);
        }
    }
    
    /// <summary>
    /// After the base order is set, the element at position 2 moves to the end. For example,
    /// [a,b,c,d,e] becomes [a,b,d,e,c], while lists shorter than three stay unchanged.
    /// </summary>
    protected override void SetItemSelectOrder()
    {
        base.SetItemSelectOrder();
        if (m_ItemIndexOrderList.Count < 3)
            return;
        var lessThan3TimeCountIndex = m_ItemIndexOrderList[2];
        m_ItemIndexOrderList.RemoveAt(2);
        m_ItemIndexOrderList.Add(lessThan3TimeCountIndex);
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }

    public override void OnDisable()
    {
        base.OnDisable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // References are cleared only after the base teardown, which may still use them.
        PartMemberDispose();
    }
    #endregion

    #region Handler

    private void Btn_Once_OnClick()
    {
        // A free draw is sent as its own count type instead of the single paid draw.
        if (m_IsFreeTimeOnce)
        {

            SendCheckLevel2PwdMsg(ETreasureCountType.ETCT_Free);

        }
        else
        {
            SendCheckLevel2PwdMsg(ETreasureCountType.ETCT_Once);
        }
    }

    private void Btn_OnceMask_OnClick()
    {
        OnMaskClick();
    }

    private void Btn_Ten_OnClick()
    {
        SendCheckLevel2PwdMsg(ETreasureCountType.ETCT_Ten);
    }

    private void Btn_Fifty_OnClick()
    {
        SendCheckLevel2PwdMsg(ETreasureCountType.ETCT_Fifty);

    }

    private void Btn_RateDesc_OnClick()
    {
        RateDescBtnOnClick();
    }


    #endregion
}
